/*
 * Page base class for registration settings; it labels a show flag.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.Web;

namespace DALTELIX.PageClass
{
    public class RegSetPublic:System.Web.UI.Page
    {
        /// <summary>
        /// 获得是否显示
        /// </summary>
        /// <param name="isShow"></param>
        /// <returns></returns>
        public string GetIsShow(string isShow)
        {
            // The check is inverted compared with the similar helpers: only "0" gives no, so empty
            // or null shows yes.
            if (isShow == "0")
            {
                return "否";
            }
            else
                return "是";
        }
    }
}
