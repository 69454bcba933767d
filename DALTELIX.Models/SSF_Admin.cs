/*
 * Serializable data holder for one administrator account. Each property reads and writes its own
 * backing field with no checks, so any value assigned, including a null string, is stored exactly
 * as given.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 管理员类
    /// </summary>
    [Serializable]
    public class SSF_Admin
    {
        private int id;

        /// <summary>
        /// 编号
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The string fields start as empty strings rather than null, so a new object reads back ""
        /// until a setter runs, though assigning null through a setter still stores null.
        /// </summary>
        private string adminId = string.Empty;

        /// <summary>
        /// 管理员账号
        /// </summary>
        public string AdminId
        {
            get { return adminId; }
            set { adminId = value; }
        }

        private string password = string.Empty;

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private string trueName = string.Empty;

        /// <summary>
        /// 真实姓名
        /// </summary>
        public string TrueName
        {
            get { return trueName; }
            set { trueName = value; }
        }

        /// <summary>
        /// jiBie has no initializer, so it is 0 on every new instance, which is the level the
        /// property's own doc calls highest until another value is assigned.
        /// </summary>
        private int jiBie;

        /// <summary>
        /// 级别(0为最高级别,否则为部门权限Id)
        /// </summary>
        public int JiBie
        {
            get { return jiBie; }
            set { jiBie = value; }
        }

        private string limits = string.Empty;

        /// <summary>
        /// 权限
        /// </summary>
        public string Limits
        {
            get { return limits; }
            set { limits = value; }
        }

        /// <summary>
        /// The local clock is read once, when the object is constructed, so AddDate holds that
        /// instance's creation time unless the setter replaces it.
        /// </summary>
        private DateTime addDate = DateTime.Now;

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }
    }
}
