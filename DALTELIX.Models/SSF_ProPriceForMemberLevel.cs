/*
 * Ties a product and a member level to a discount and a member price; the pair ProId and
 * MemberLevelId has no Id of its own here.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品会员等级价格类
    /// </summary>
    [Serializable]
    public class SSF_ProPriceForMemberLevel
    {
        private int proId;
        /// <summary>
        /// 商品Id
        /// </summary>
        public int ProId
        {
            get { return proId; }
            set { proId = value; }
        }

        private int memberLevelId;
        /// <summary>
        /// 会员等级Id
        /// </summary>
        public int MemberLevelId
        {
            get { return memberLevelId; }
            set { memberLevelId = value; }
        }

        /// <summary>
        /// Discount and MemberPrice are separate decimals that start at zero; neither setter
        /// derives one from the other, so callers must keep them consistent.
        /// </summary>
        private decimal discount;
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        private decimal memberPrice;
        /// <summary>
        /// 会员价
        /// </summary>
        public decimal MemberPrice
        {
            get { return memberPrice; }
            set { memberPrice = value; }
        }
    }
}
