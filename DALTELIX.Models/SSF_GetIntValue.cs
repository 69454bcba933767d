/*
 * Extends the template parameter set with one integer result, IntValue, which starts at 0.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 返回整数值类,用于RdPage标签
    /// </summary>
    public class SSF_GetIntValue : SSF_TempleteParamter
    {
        private int intValue = 0; //值

        public int IntValue
        {
            get { return intValue; }
            set { intValue = value; }
        }
    }
}
