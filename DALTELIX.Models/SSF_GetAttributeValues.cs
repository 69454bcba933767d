/*
 * Extends the template base class with one SSF_Attribute payload, created at construction so a new
 * instance starts with a non-null value.
 */
namespace DALTELIX.Models
{
    public class SSF_GetAttributeValues : SSF_TempleteGeValue
    {
        /// <summary>
        ///属性列表页面模版需要数据
        /// </summary>
        public SSF_Attribute INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_Attribute iNeedValue = new SSF_Attribute();
    }
}
