/*
 * Extends the template base class with a single SSF_Brand payload, created at construction so
 * INeedValue is non-null unless a caller assigns null.
 */
namespace DALTELIX.Models
{
    public class SSF_GeProBrandValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 取得产品首页右下广告数据(库存查询)
        /// </summary>
        public SSF_Brand INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_Brand iNeedValue = new SSF_Brand();
    }
}
