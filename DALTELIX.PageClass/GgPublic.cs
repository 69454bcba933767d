/*
 * Page base class for the advertisement list; it turns the pin-to-top flag into a yes or no label.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;

namespace DALTELIX.PageClass
{
    public class GgPublic:System.Web.UI.Page
    {
        #region 置顶公用方法
        /// <summary>
        /// 置顶公用方法
        /// </summary>
        /// <param name="top"></param>
        /// <returns></returns>
        public string GetToTop(string top)
        {
            // Only "1" counts as pinned; any other value, including null, reads as no.
            if (top == "1")
            {
                return "是";
            }
            else
                return "否";
        }
        #endregion
    }
}
