/*
 * Turns a numeric state string into yes for 1 and no for any other number; num must parse as an
 * integer.
 */
using System;
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 购物咨询管理管理员页面-用来连接后台
    /// </summary>
    public class JuPopularizePublic : System.Web.UI.Page
    {
        public string GetOrderState(string num)
        {
            if (Convert.ToInt32(num) == 1)
            {
                return "是";
            }
            else
                return "否";
        }
    }
}
