/*
 * Holds one navigation link with a name, a URL, a sort key and two int flags. No ordering, URL
 * checks or flag handling happen here; values are stored as they are set.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 导航栏类
    /// </summary>
    [Serializable]
    public class SSF_NavigateBar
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

        private string navigateName = string.Empty;

        /// <summary>
        /// 导航名称
        /// </summary>
        public string NavigateName
        {
            get { return navigateName; }
            set { navigateName = value; }
        }

        /// <summary>
        /// Starts as an empty string, so an unset link reads as empty rather than null.
        /// </summary>
        private string navigateUrl = string.Empty;

        /// <summary>
        /// 导航链接
        /// </summary>
        public string NavigateUrl
        {
            get { return navigateUrl; }
            set { navigateUrl = value; }
        }

        /// <summary>
        /// Stored only; this class does not sort by it.
        /// </summary>
        private int orderId;

        /// <summary>
        /// 排序
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        private int isShow;

        /// <summary>
        /// 是否显示（1显示）
        /// </summary>
        public int IsShow
        {
            get { return isShow; }
            set { isShow = value; }
        }

        /// <summary>
        /// An int flag that defaults to 0; the class itself does not block edits when the flag is
        /// 0.
        /// </summary>
        private int isEdit;

        /// <summary>
        /// 是否可编辑
        /// </summary>
        public int IsEdit
        {
            get { return isEdit; }
            set { isEdit = value; }
        }
    }
}
