/*
 * Reports an online payment as succeeded only for "1", and every other value, including null, as
 * not succeeded.
 */
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 在线支付管理管理员页面-用来连接后台
    /// </summary>
    public class PayOnlinePublic : System.Web.UI.Page
    {
        public string GetPass(string pass)
        {
            if (pass == "1")
            {
                return "支付成功";
            } 
            else
            {
                return "未支付成功";
            }
        }
    }
}
