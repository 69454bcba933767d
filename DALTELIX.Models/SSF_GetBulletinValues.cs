/*
 * Extends the template base class with a list of SSF_Bulletin items that starts empty rather than
 * null, so callers can append to it directly.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    public class SSF_GetBulletinValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 公告需要的值
        /// </summary>
        public List<SSF_Bulletin> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_Bulletin> iNeedValue = new List<SSF_Bulletin>();
    }
}
