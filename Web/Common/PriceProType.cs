namespace DALTELIX.Models
{
    /// <summary>
    /// 商品的会员价格方式(SSF_Product.MemberPriceOrDiscount)
    /// </summary>
    public enum PriceProType
    {
        /// <summary>
        /// 不使用会员价格
        /// </summary>
        NoUseSpecial = 0,
        /// <summary>
        /// 按会员等级折扣
        /// </summary>
        Discount = 1,
        /// <summary>
        /// 按会员等级价格
        /// </summary>
        Price = 2
    }
}
