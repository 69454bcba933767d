/*
 * Pairs a product with its group-buy data for loading onto a page. The template base class wraps
 * an SSF_GroupBuyValuePart, which holds one SSF_Product and one SSF_GroupBuy, both constructed at
 * creation so no member is null by default.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 获取加载到页面的GroupBuy中的值
    /// </summary>
    public class SSF_GroupBuyValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 加载到页面的值
        /// </summary>
        public SSF_GroupBuyValuePart INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_GroupBuyValuePart iNeedValue=new SSF_GroupBuyValuePart();
    }

    public class SSF_GroupBuyValuePart
    {
        /// <summary>
        /// 绑定的产品信息
        /// </summary>
        public SSF_Product Product
        {
            get { return product; }
            set { product = value; }
        }
        private SSF_Product product = new SSF_Product();
        /// <summary>
        /// 绑定的购买数据
        /// </summary>
        public SSF_GroupBuy GroupBuy
        {
            get { return groupBuy; }
            set { groupBuy = value; }
        }
        /// <summary>
        /// Product and GroupBuy are set independently, and nothing here checks that the group-buy
        /// data belongs to the assigned product.
        /// </summary>
        private SSF_GroupBuy groupBuy = new SSF_GroupBuy();
    }
}
