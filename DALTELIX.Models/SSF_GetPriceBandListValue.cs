/*
 * Adds a list of category price bands as INeedValue on SSF_TempleteGeValue. The list is created
 * empty, so reading it before filling gives no items rather than null.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 分类价格带列表需要的值
    /// </summary>
    public class SSF_GetPriceBandListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 分类价格带列表需要的值
        /// </summary>
        public List<SSF_PriceBand> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_PriceBand> iNeedValue = new List<SSF_PriceBand>();
    }
}
