/*
 * Records one search keyword with its Id, a sort position and how many times it was searched; all
 * are plain properties with no checks.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 搜索关键字类
    /// </summary>
    [Serializable]
    public class SSF_SearchKey
    {
        private int id;

        /// <summary>
        /// Id索引
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string searchKey = string.Empty;

        /// <summary>
        /// 关键字
        /// </summary>
        public string SearchKey
        {
            get { return searchKey; }
            set { searchKey = value; }
        }

        private int orderId;

        /// <summary>
        /// 排序
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        /// <summary>
        /// An int starting at zero; this class never increments it, and an unchecked increment past
        /// int.MaxValue would wrap to a negative number.
        /// </summary>
        private int searchCount;

        /// <summary>
        /// 搜索次数
        /// </summary>
        public int SearchCount
        {
            get { return searchCount; }
            set { searchCount = value; }
        }
    }
}
