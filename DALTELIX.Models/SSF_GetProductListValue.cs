/*
 * Adds a list of products as INeedValue on SSF_TempleteGeValue. The list is created empty with
 * each instance.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品列表需要的值
    /// </summary>
    public class SSF_GetProductListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 商品列表需要的值
        /// </summary>
        public List<SSF_Product> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_Product> iNeedValue = new List<SSF_Product>();
    }
}
