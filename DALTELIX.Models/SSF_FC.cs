/*
 * Holds one word entry with an id and a sort order, as plain serializable properties.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 分词类
    /// </summary>
    [Serializable]
    public class SSF_FC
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

        private string fCName = string.Empty;

        /// <summary>
        /// 词语
        /// </summary>
        public string FCName
        {
            get { return fCName; }
            set { fCName = value; }
        }

        /// <summary>
        /// Zero by default. Ties between equal OrderId values are not resolved here.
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
    }
}
