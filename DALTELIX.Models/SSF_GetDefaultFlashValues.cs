/*
 * Extends the template base class with a single SSF_DefaultFlash payload, created at construction
 * so INeedValue is not null by default.
 */
namespace DALTELIX.Models
{
    public class SSF_GetDefaultFlashValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 首页左侧特效使用的数据
        /// </summary>
        public SSF_DefaultFlash INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_DefaultFlash iNeedValue = new SSF_DefaultFlash();
    }
}
