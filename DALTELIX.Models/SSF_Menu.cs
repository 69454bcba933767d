/*
 * Holds one navigation entry: a top name, two path strings, a link, a sort order and a show flag.
 * The properties are independent of each other, all strings default to empty, and nothing here
 * requires any of them to be set.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 导航类
    /// </summary>
    [Serializable]
    public class SSF_Menu
    {
        private int id;

        /// <summary>
        /// 导航Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string topMenuName = string.Empty;

        /// <summary>
        /// 顶部导航名称
        /// </summary>
        public string TopMenuName
        {
            get { return topMenuName; }
            set { topMenuName = value; }
        }

        /// <summary>
        /// Stored as an empty string when unset, so a length or emptiness check works without a
        /// separate null check, unless a setter assigns null.
        /// </summary>
        private string leftTopMenuName = string.Empty;

        /// <summary>
        /// 顶部导航(文字+图)路径
        /// </summary>
        public string LeftTopMenuName
        {
            get { return leftTopMenuName; }
            set { leftTopMenuName = value; }
        }

        private string leftBodyMenuName = string.Empty;

        /// <summary>
        /// 正文(文字+图)路径
        /// </summary>
        public string LeftBodyMenuName
        {
            get { return leftBodyMenuName; }
            set { leftBodyMenuName = value; }
        }

        private string linkUrl = string.Empty;

        /// <summary>
        /// 链接地址
        /// </summary>
        public string LinkUrl
        {
            get { return linkUrl; }
            set { linkUrl = value; }
        }


        /// <summary>
        /// Sort key with default 0. Equal values are allowed.
        /// </summary>
        private int orderId;

        /// <summary>
        /// 排序ID号
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        /// <summary>
        /// An int rather than a bool, so values other than 0 and 1 pass through unchanged.
        /// </summary>
        private int show;

        /// <summary>
        /// 是否显示
        /// </summary>
        public int Show
        {
            get { return show; }
            set { show = value; }
        }
    }
}
