/*
 * Adds a single product as INeedValue on SSF_TempleteGeValue. A default product is created with
 * each instance, so the value starts non-null.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 单个商品需要的值
    /// </summary>
    public class SSF_GetProductValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 单个商品需要的值
        /// </summary>
        public SSF_Product INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_Product iNeedValue = new SSF_Product();
    }
}
