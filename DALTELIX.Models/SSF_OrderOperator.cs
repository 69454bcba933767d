/*
 * Logs one operation on an order: who did it, what was done, when, and on which order. OrderId is
 * a string here, unlike the int ids used in most classes of this namespace, so it can hold a
 * non-numeric order key.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 订单操作类
    /// </summary>
    [Serializable]
    public class SSF_OrderOperator
    {
        private int id;
        /// <summary>
        /// 操作Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string operatorName=string.Empty;
        /// <summary>
        /// 操作者
        /// </summary>
        public string OperatorName
        {
            get { return operatorName; }
            set { operatorName = value; }
        }

        /// <summary>
        /// A string that defaults to empty. It holds text, not a number.
        /// </summary>
        private string operatorCount = string.Empty;
        /// <summary>
        /// 操作内容
        /// </summary>
        public string OperatorCount
        {
            get { return operatorCount; }
            set { operatorCount = value; }
        }

        /// <summary>
        /// Set to DateTime.Now at construction, so a freshly built record is stamped without the
        /// caller setting it.
        /// </summary>
        private DateTime operatorTime=DateTime.Now;
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperatorTime
        {
            get { return operatorTime; }
            set { operatorTime = value; }
        }

        private string orderId=string.Empty;
        /// <summary>
        /// 订单Id
        /// </summary>
        public string OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }
    }
}
