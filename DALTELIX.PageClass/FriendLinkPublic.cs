/*
 * Page base class for the friend-link list; its one helper turns the display flag into yes or no.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;

namespace DALTELIX.PageClass
{
    public class FriendLinkPublic:System.Web.UI.Page
    {
        #region 获得是否显示
        /// <summary>
        /// 获得是否显示
        /// </summary>
        /// <param name="isdis">1是 0否</param>
        /// <returns></returns>
        public string Display(string isdis)
        {
            // Only "1" shows yes; "0", empty, null and any other value show no.
            if (isdis == "1")
            {
                return "是";
            }
            else
                return "否";
        }
        #endregion
    }
}
