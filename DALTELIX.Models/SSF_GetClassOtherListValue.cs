/*
 * Adds a list of category attribute groups as INeedValue on SSF_TempleteGeValue. The list is
 * created with each instance, so it starts empty instead of null.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 分类附属属性列表需要的值
    /// </summary>
    public class SSF_GetClassOtherListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 分类附属属性列表需要的值
        /// </summary>
        public List<SSF_ClassOther> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_ClassOther> iNeedValue = new List<SSF_ClassOther>();
    }
}
