/*
 * Stores one friend link: display name, target address, optional image address, sort order and a
 * display flag. All are plain get/set properties, and the text fields default to empty strings.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 友情链接类
    /// </summary>
    [Serializable]
    public class SSF_FriendLink
    {
        private int id;

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string fName = string.Empty;

        /// <summary>
        /// 链接名称
        /// </summary>
        public string FName
        {
            get { return fName; }
            set { fName = value; }
        }

        private string netAddress = string.Empty;

        /// <summary>
        /// 链接地址
        /// </summary>
        public string NetAddress
        {
            get { return netAddress; }
            set { netAddress = value; }
        }


        /// <summary>
        /// Empty by default, so a link without an image needs no value here. How an empty Icon is
        /// rendered is not decided in this class.
        /// </summary>
        private string icon = string.Empty;

        /// <summary>
        /// 图片链接地址
        /// </summary>
        public string Icon
        {
            get { return icon; }
            set { icon = value; }
        }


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
        /// Int flag with default 0. Any value is stored as it is.
        /// </summary>
        private int isDisplay;

        /// <summary>
        /// 是否显示
        /// </summary>
        public int IsDisplay
        {
            get { return isDisplay; }
            set { isDisplay = value; }
        }
    }
}
