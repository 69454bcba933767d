/*
 * Adds a single product category as INeedValue on SSF_TempleteGeValue. A default one is created
 * with each instance.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 商品分类需要的值
    /// </summary>
    public class SSF_GetProClassValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 商品分类需要的值
        /// </summary>
        public SSF_ProClass INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_ProClass iNeedValue = new SSF_ProClass();
    }
}
