/*
 * Serializable announcement record: title, body and title color as text, the publishing admin, a
 * creation timestamp, and several integer flags that choose where it is shown and to which member
 * levels. Each property simply reads and writes its backing field, so no value is validated or
 * normalized here.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 公告类
    /// </summary>
    [Serializable]
    public class SSF_Bulletin
    {
        private int id;

        /// <summary>
        /// 公告Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The publisher is held as a string, not as an integer like SSF_Admin.Id, and it is empty
        /// until assigned.
        /// </summary>
        private string manageId = string.Empty;

        /// <summary>
        /// 发布管理员
        /// </summary>
        public string ManageId
        {
            get { return manageId; }
            set { manageId = value; }
        }

        private string title = string.Empty;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        private string cont = string.Empty;

        /// <summary>
        /// 内容
        /// </summary>
        public string Cont
        {
            get { return cont; }
            set { cont = value; }
        }

        /// <summary>
        /// This flag and the display flags below are ints that default to 0 on construction, and
        /// their setters do not limit them to 0 or 1.
        /// </summary>
        private int toTop;

        /// <summary>
        /// 是否置顶
        /// </summary>
        public int ToTop
        {
            get { return toTop; }
            set { toTop = value; }
        }

        /// <summary>
        /// Stamped with DateTime.Now when the object is constructed, so a new bulletin carries its
        /// local creation time unless the setter overwrites it.
        /// </summary>
        private DateTime addDate = DateTime.Now;

        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

        /// <summary>
        /// The meaning of each showXz number is not defined in this class; any integer is stored,
        /// and the default is 0.
        /// </summary>
        private int showXz;

        /// <summary>
        /// 显示位置
        /// </summary>
        public int ShowXz
        {
            get { return showXz; }
            set { showXz = value; }
        }

        private int toHeader;

        /// <summary>
        /// 是否显示在头部
        /// </summary>
        public int ToHeader
        {
            get { return toHeader; }
            set { toHeader = value; }
        }

        private int toIndex;

        /// <summary>
        /// 是否显示在首页
        /// </summary>
        public int ToIndex
        {
            get { return toIndex; }
            set { toIndex = value; }
        }

        private int toUserCenter;

        /// <summary>
        /// 是否显示在会员中心
        /// </summary>
        public int ToUserCenter
        {
            get { return toUserCenter; }
            set { toUserCenter = value; }
        }

        /// <summary>
        /// The visible member levels are packed into one string rather than a collection. No format
        /// is parsed or checked here, and the value stays empty until assigned.
        /// </summary>
        private string userDjList = string.Empty;

        /// <summary>
        /// 可见会员等级列表
        /// </summary>
        public string UserDjList
        {
            get { return userDjList; }
            set { userDjList = value; }
        }

        /// <summary>
        /// The title color is free text with an empty default, and no format is checked before it
        /// is stored.
        /// </summary>
        private string color = string.Empty;

        /// <summary>
        /// 标题颜色
        /// </summary>
        public string Color
        {
            get { return color; }
            set { color = value; }
        }
    }
}
