/*
 * Serializable data holder that pairs a record id with a star level; both are plain ints that are
 * stored and returned unchanged and default to 0 until set.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 星级状态类
    /// </summary>
    [Serializable]
    public class SSF_StarState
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

        private int starOrder;

        /// <summary>
        /// 星级
        /// </summary>
        public int StarOrder
        {
            get { return starOrder; }
            set { starOrder = value; }
        }
    }
}
