/*
 * Holds one stock-count row: the Id and ProId integers, the ProStandardValue string and a ProCount
 * total, exposed as plain get/set properties with no checks.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品规格库存类
    /// </summary>
    [Serializable]
    public class SSF_ProCount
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

        private int proId;

        /// <summary>
        /// 商品Id
        /// </summary>
        public int ProId
        {
            get { return proId; }
            set { proId = value; }
        }

        /// <summary>
        /// Starts as string.Empty rather than null, so reading ProStandardValue on a new instance
        /// gives an empty string.
        /// </summary>
        private string proStandardValue = string.Empty;

        /// <summary>
        /// 规格值
        /// </summary>
        public string ProStandardValue
        {
            get { return proStandardValue; }
            set { proStandardValue = value; }
        }

        /// <summary>
        /// A long, so counts above int.MaxValue fit; nothing here stops a negative value.
        /// </summary>
        private long proCount;

        /// <summary>
        /// 数量
        /// </summary>
        public long ProCount
        {
            get { return proCount; }
            set { proCount = value; }
        }
    }
}
