/*
 * Adds a list of category side-column ads as INeedValue on SSF_TempleteGeValue. The list starts
 * empty rather than null.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 分类侧栏广告列表需要的值
    /// </summary>
    public class SSF_GetSideAdListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 分类侧栏广告列表需要的值
        /// </summary>
        public List<SSF_SideAd> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_SideAd> iNeedValue = new List<SSF_SideAd>();
    }
}
