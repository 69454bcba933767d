/*
 * Extends the template base class with a list of SSF_SearchKey entries that starts empty, so it is
 * non-null on a new instance.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    public class SSF_GetSearchKeyValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 搜索关键字需要的值
        /// </summary>
        public List<SSF_SearchKey> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_SearchKey> iNeedValue = new List<SSF_SearchKey>();
    }
}
