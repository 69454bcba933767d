/*
 * Extends the template base class with a list of SSF_NewsType entries that starts as an empty
 * list, so callers can add to it without a null check.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    public class SSF_GetNewsTypeValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 新闻类别需要的值
        /// </summary>
        public List<SSF_NewsType> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_NewsType> iNeedValue = new List<SSF_NewsType>();
    }
}
