/*
 * Adds a list of help entries as INeedValue on SSF_TempleteGeValue. The list starts empty and not
 * null.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 帮助列表需要的值
    /// </summary>
    public class SSF_GetHelpListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 帮助列表需要的值
        /// </summary>
        public List<SSF_Help> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_Help> iNeedValue = new List<SSF_Help>();
    }
}
