/*
 * Describes one payment method: name, sort order, online flag, merchant id and key strings,
 * description, enabled flag, a user-related string and a display mode. Every field has an explicit
 * default of 0 or empty. A new instance therefore has IsOnline 0, which the summary below
 * describes as offline, and empty merchant strings.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 支付方式类
    /// </summary>
    [Serializable]
    public class SSF_PayType
    {
        private int id;

        /// <summary>
        /// 支付方式Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string payTypeName = string.Empty;

        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string PayTypeName
        {
            get { return payTypeName; }
            set { payTypeName = value; }
        }

        private int orderId=0;
        /// <summary>
        /// 排序
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        private int isOnline = 0;

        /// <summary>
        /// 是否为在线支付(0线下支付,1在线支付)
        /// </summary>
        public int IsOnline
        {
            get { return isOnline; }
            set { isOnline = value; }
        }


        /// <summary>
        /// Empty unless configured. Nothing here ties it to IsOnline, so an offline method can
        /// still carry a value.
        /// </summary>
        private string onLineId = string.Empty;

        /// <summary>
        /// 加密商家Id
        /// </summary>
        public string OnLineId
        {
            get { return onLineId; }
            set { onLineId = value; }
        }

        /// <summary>
        /// Kept as a plain string. Any encoding of it happens outside this class.
        /// </summary>
        private string onLineKey = string.Empty;

        /// <summary>
        /// 加密商家密钥
        /// </summary>
        public string OnLineKey
        {
            get { return onLineKey; }
            set { onLineKey = value; }
        }

        private string shuoMing = string.Empty;

        /// <summary>
        /// 支付方式说明
        /// </summary>
        public string ShuoMing
        {
            get { return shuoMing; }
            set { shuoMing = value; }
        }

        private int show = 0;

        /// <summary>
        /// 是否启用
        /// </summary>
        public int Show
        {
            get { return show; }
            set { show = value; }
        }

        /// <summary>
        /// A free-form string. No parsing of it is done here.
        /// </summary>
        private string userId=string.Empty;//会员权限设置

        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// The field name differs in case from IfType, but both refer to the same value. Defaults
        /// to 0, the first mode in the list.
        /// </summary>
        private int iftype=0;
        /// <summary>
        /// 显示方式(0文本关键字，1图片+文字，2图片)
        /// </summary>
        public int IfType
        {
            get { return iftype; }
            set { iftype = value; }
        }
    }
}
