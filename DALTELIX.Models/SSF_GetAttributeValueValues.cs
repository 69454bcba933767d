/*
 * Extends the template base class with one SSF_AttributeValue payload, constructed at field
 * initialization so reads do not see null by default.
 */
namespace DALTELIX.Models
{
    public class SSF_GetAttributeValueValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 属性值列表页面模版需要数据
        /// </summary>
        public SSF_AttributeValue INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_AttributeValue iNeedValue = new SSF_AttributeValue();
    }
}
