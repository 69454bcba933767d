/*
 * Pairs a level id with a minimum count and a price to form one price tier row. It holds values
 * only.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 采购价格类
    /// </summary>
    [Serializable]
    public class SSF_GroupPrice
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

        private int gId;
        /// <summary>
        /// 等级Id
        /// </summary>
        public int GId
        {
            get { return gId; }
            set { gId = value; }
        }

        private int minCount;
        /// <summary>
        /// 分组内商品成交总数区间的最小值(下限)
        /// </summary>
        public int MinCount
        {
            get { return minCount; }
            set { minCount = value; }
        }

        /// <summary>
        /// One decimal carries two meanings, depending on its value. This class stores it without
        /// interpreting it, so any code that reads it must apply that rule itself.
        /// </summary>
        private decimal price;
        /// <summary>
        /// 折扣价(如果此字段为0或者小数，表示为折扣价，否则表示为会员优惠价)
        /// </summary>
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

    }
}
