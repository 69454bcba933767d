/*
 * Adds a plain list of strings as INeedValue on SSF_TempleteGeValue. The list is created empty
 * with each instance.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 模板需要的字符串列表
    /// </summary>
    public class SSF_GetStringValueListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 模板需要的字符串列表
        /// </summary>
        public List<string> INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private List<string> iNeedValue = new List<string>();
    }
}
