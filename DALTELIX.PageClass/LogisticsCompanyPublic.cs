/*
 * Page base class for the logistics company list; it labels a company's state as suspended or
 * active.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.Web;

namespace DALTELIX.PageClass
{
    public class LogisticsCompanyPublic:System.Web.UI.Page
    {
        /// <summary>
        /// 获得是否激活
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public string GetState(string state)
        {
            // Only "0" means suspended; every other value, even empty or null, is shown as active.
            if (state == "0")
            {
                return "悬挂";
            }
            else
                return "激活";
        }
    }
}
