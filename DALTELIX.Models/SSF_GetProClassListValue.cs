/*
 * Adds a list of product categories as INeedValue on SSF_TempleteGeValue. The list starts empty
 * rather than null.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    public class SSF_GetProClassListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 商品分类列表需要的值
        /// </summary>
        public List<SSF_ProClass> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_ProClass> iNeedValue = new List<SSF_ProClass>();
    }
}
