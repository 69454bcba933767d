/*
 * Serializable record of a referral commission: who recommended whom, the order it came from, the
 * commission amount, the purchase time and an order status code. Each property simply stores and
 * returns its backing field with no validation.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 推广提成记录类
    /// </summary>
    [Serializable]
    public class SSF_TCPopularize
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

        private string recommend = string.Empty;

        /// <summary>
        /// 推荐人
        /// </summary>
        public string Recommend
        {
            get { return recommend; }
            set { recommend = value; }
        }

        private string recommended = string.Empty;

        /// <summary>
        /// 被推荐人
        /// </summary>
        public string Recommended
        {
            get { return recommended; }
            set { recommended = value; }
        }

        private string orderFrom = string.Empty;

        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderFrom
        {
            get { return orderFrom; }
            set { orderFrom = value; }
        }

        private decimal tcPrice;

        /// <summary>
        /// 提成金额
        /// </summary>
        public decimal TcPrice
        {
            get { return tcPrice; }
            set { tcPrice = value; }
        }

        /// <summary>
        /// Defaults to the local time when the object is constructed, not when it is saved, so a
        /// record that is built and stored later carries the earlier time.
        /// </summary>
        private DateTime buyDate = DateTime.Now;

        /// <summary>
        /// 购买时间
        /// </summary>
        public DateTime BuyDate
        {
            get { return buyDate; }
            set { buyDate = value; }
        }

        /// <summary>
        /// The meaning of each status value is not defined in this class; a new record starts at 0.
        /// </summary>
        private int isOrder;

        /// <summary>
        /// 订单状态
        /// </summary>
        public int IsOrder
        {
            get { return isOrder; }
            set { isOrder = value; }
        }
    }
}
