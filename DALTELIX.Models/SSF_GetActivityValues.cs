/*
 * Extends the template base class with a list of SSF_Activity items that starts empty, so callers
 * can add to it without a null check.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    public class SSF_GetActivityValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 活动列表需要的值
        /// </summary>
        public List<SSF_Activity> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_Activity> iNeedValue = new List<SSF_Activity>();
        
    }
}
