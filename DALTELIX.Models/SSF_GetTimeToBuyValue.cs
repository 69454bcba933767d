/*
 * Carries a list of SSF_TimeToBuy items for a template tag. The list starts empty, and the setter
 * stores the caller's list reference unchanged, so changes made through either reference are seen
 * by both.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 限时抢购列表需要的值
    /// </summary>
    public class SSF_GetTimeToBuyValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 限时抢购列表需要的值
        /// </summary>
        public List<SSF_TimeToBuy> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_TimeToBuy> iNeedValue = new List<SSF_TimeToBuy>();
    }
}
