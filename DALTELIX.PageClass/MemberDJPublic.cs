/*
 * Page base class for the member level list; it labels the special flag.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;

namespace DALTELIX.PageClass
{
    public class MemberDjPublic:System.Web.UI.Page
    {
        #region 获得是否特殊
        /// <summary>
        /// 获得是否特殊
        /// </summary>
        /// <param name="ists">1是 0否</param>
        /// <returns></returns>
        public string GetIsTs(string ists)
        {
            // "1" gives yes; anything else gives no, including null and values other than the
            // documented "0".
            if (ists == "1")
            {
                return "是";
            }
            else
            {
                return "否";
            }
        }
        #endregion
    }
}
