/*
 * Adds an SSF_GetPageNeedValue for paging and hint text as INeedValue on SSF_TempleteGeValue. One
 * is created with each instance, so it starts non-null.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 分页与提示文字需要的值
    /// </summary>
    public class SSF_GetPageValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 分页与提示文字需要的值
        /// </summary>
        public SSF_GetPageNeedValue INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_GetPageNeedValue iNeedValue = new SSF_GetPageNeedValue();
    }
}
