/*
 * Carries one string result for a template tag; it starts as an empty string, though the setter
 * also accepts null.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 返回字符串值的模板标签取值类
    /// </summary>
    public class SSF_GetValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 模板需要的字符串值
        /// </summary>
        public string INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private string iNeedValue = string.Empty;
    }
}
