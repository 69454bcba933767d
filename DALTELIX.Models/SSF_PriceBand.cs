/*
 * Stores one price boundary for a product class: the record Id, the class Id and the boundary
 * itself as an int, so boundaries are whole numbers. Nothing here sorts boundaries or checks that
 * ClassId exists.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 分类价格区间类
    /// </summary>
    [Serializable]
    public class SSF_PriceBand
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

        private int classId;

        /// <summary>
        /// 分类编号
        /// </summary>
        public int ClassId
        {
            get { return classId; }
            set { classId = value; }
        }

        private int priceBand;

        /// <summary>
        /// 价格区间分界价格
        /// </summary>
        public int PriceBand
        {
            get { return priceBand; }
            set { priceBand = value; }
        }
    }
}
