/*
 * Extends the template base class with a list of SSF_New items for the news tool, initialized
 * empty so it is non-null by default.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    public class SSF_GetNewsToolValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 新闻工具需要值
        /// </summary>
        public List<SSF_New> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_New> iNeedValue = new List<SSF_New>();
    }
}
