/*
 * Configures one field of the receiving-address form: its Id, field name, a required flag and the
 * hint text for it.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 收货地址字段设置类
    /// </summary>
    [Serializable]
    public class SSF_ReAddressSet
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

        private string rAName = string.Empty;

        /// <summary>
        /// 字段名称
        /// </summary>
        public string RAName
        {
            get { return rAName; }
            set { rAName = value; }
        }

        /// <summary>
        /// An int, not a bool; the setter accepts any value, and zero is the default for a new
        /// instance.
        /// </summary>
        private int isShow;

        /// <summary>
        /// 是否必填
        /// </summary>
        public int IsShow
        {
            get { return isShow; }
            set { isShow = value; }
        }

        private string hints = string.Empty;

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Hints
        {
            get { return hints; }
            set { hints = value; }
        }
    }
}
