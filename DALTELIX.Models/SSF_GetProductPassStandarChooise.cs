/*
 * Base type holding one bool, ComStandar, which defaults to true. SSF_Product inherits it, so
 * every new product starts with it set.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 通过规格选择产品值
    /// </summary>
    public class SSF_GetProductPassStandarChooise
    {
        /// <summary>
        /// 选择的规格参数
        /// </summary>
        public bool ComStandar
        {
            get { return comStandar; }
            set { comStandar = value; }
        }
        private bool comStandar = true;
    }
}
