/*
 * Carries a single int for a template through INeedValue on SSF_TempleteGeValue, starting at 0.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 模板需要的整数值
    /// </summary>
    public class SSF_GetIntValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 模板需要的整数值
        /// </summary>
        public int INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private int iNeedValue = 0;
    }
}
