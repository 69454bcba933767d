/*
 * Shows no for an isShow value of "0" and yes for every other value, including null.
 */
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 第三方快递管理管理员页面-用来连接后台
    /// </summary>
    public class ReAddressSetPublic : System.Web.UI.Page
    {
        public string GetIsShow(string isShow)
        {
            if (isShow=="0")
            {
                return "否";
            }
            else
            {
                return "是";
            }
        }
    }
}
