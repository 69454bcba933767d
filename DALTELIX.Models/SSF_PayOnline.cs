/*
 * Records one online payment: the member's string Id, the amount, the time it was added, whether
 * it was paid, the int Id of the payment method and the order number as a string. Nothing here
 * changes PayOk or checks the amount.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 在线支付记录类
    /// </summary>
    [Serializable]
    public class SSF_PayOnline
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

        private string userId = string.Empty;

        /// <summary>
        /// 会员Id
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// Decimal, so amounts stay exact; defaults to 0, and negative values are not rejected.
        /// </summary>
        private decimal payPrice;

        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal PayPrice
        {
            get { return payPrice; }
            set { payPrice = value; }
        }

        private DateTime addDate = DateTime.Now;

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

        /// <summary>
        /// Starts at 0, so a new record reads as unpaid until it is set to 1.
        /// </summary>
        private int payOk;

        /// <summary>
        /// 是否已付款(1已付,0未付)
        /// </summary>
        public int PayOk
        {
            get { return payOk; }
            set { payOk = value; }
        }

        private int payType;

        /// <summary>
        /// 支付方式Id
        /// </summary>
        public int PayType
        {
            get { return payType; }
            set { payType = value; }
        }

        /// <summary>
        /// The order number is a string, not an int key.
        /// </summary>
        private string formId = string.Empty;

        /// <summary>
        /// 订单号
        /// </summary>
        public string FormId
        {
            get { return formId; }
            set { formId = value; }
        }
    }
}
