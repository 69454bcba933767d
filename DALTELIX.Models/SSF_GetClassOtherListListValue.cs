/*
 * Adds a list of other-category values as INeedValue on SSF_TempleteGeValue. The list starts empty
 * and is replaced, not merged, when the setter is used.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 分类附属属性值列表需要的值
    /// </summary>
    public class SSF_GetClassOtherListListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 分类附属属性值列表需要的值
        /// </summary>
        public List<SSF_ClassOtherList> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<SSF_ClassOtherList> iNeedValue = new List<SSF_ClassOtherList>();
    }
}
