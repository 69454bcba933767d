/*
 * Describes one purchasable specification of a product: which standard values it combines, its
 * stock, code, two prices, weight and a packed member-price string. The combination and the member
 * prices are each kept as a single string, and no parsing of either happens in this class; it only
 * holds them. Money and weight use decimal, which avoids binary rounding, and all numbers start at
 * zero.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品规格详情类
    /// </summary>
    [Serializable]
    public class SSF_ProStandardValue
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

        private int proId;
        /// <summary>
        /// 商品Id
        /// </summary>
        public int ProId
        {
            get { return proId; }
            set { proId = value; }
        }

        private string standardValueId = string.Empty;
        /// <summary>
        /// 规格值Id串
        /// </summary>
        public string StandardValueId
        {
            get { return standardValueId; }
            set { standardValueId = value; }
        }

        /// <summary>
        /// An int, so unlike SSF_ProCount.ProCount it cannot exceed int.MaxValue; negative values
        /// are not rejected.
        /// </summary>
        private int stock;
        /// <summary>
        /// 库存
        /// </summary>
        public int Stock
        {
            get { return stock; }
            set { stock = value; }
        }

        private string sNember = string.Empty;
        /// <summary>
        /// 规格编号
        /// </summary>
        public string SNember
        {
            get { return sNember; }
            set { sNember = value; }
        }

        private decimal bPrice;
        /// <summary>
        /// 销售价（本店价）
        /// </summary>
        public decimal BPrice
        {
            get { return bPrice; }
            set { bPrice = value; }
        }

        private decimal sPrice;
        /// <summary>
        /// 市场价
        /// </summary>
        public decimal SPrice
        {
            get { return sPrice; }
            set { sPrice = value; }
        }

        private decimal oWeight;
        /// <summary>
        /// 重量
        /// </summary>
        public decimal OWeight
        {
            get { return oWeight; }
            set { oWeight = value; }
        }

        /// <summary>
        /// Holds both lists in one string; no splitting or matching of prices to level Ids happens
        /// here, and it starts as string.Empty.
        /// </summary>
        private string mPList = string.Empty;
        /// <summary>
        /// 会员价格串：价格列表;会员等级Id列表
        /// </summary>
        public string MPList
        {
            get { return mPList; }
            set { mPList = value; }
        }
    }
}
