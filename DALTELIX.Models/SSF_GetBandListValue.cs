/*
 * Adds a typed INeedValue brand list to SSF_TempleteGeValue. The list is created with the object,
 * so it is empty rather than null until a caller assigns null.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 品牌列表需要的值
    /// </summary>
    public class SSF_GetBandListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 品牌列表需要的值
        /// </summary>
        public List<SSF_Brand> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_Brand> iNeedValue = new List<SSF_Brand>();
    }
}
