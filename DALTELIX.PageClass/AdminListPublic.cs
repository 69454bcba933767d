/*
 * Page base class whose one helper turns an administrator level code into the label shown on admin
 * list pages.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;

namespace DALTELIX.PageClass
{
    public class AdminListPublic:System.Web.UI.Page
    {
        #region 管理员级别
        /// <summary>
        /// 管理员级别
        /// </summary>
        /// <param name="jibie"></param>
        /// <returns></returns>
        public string GetJiBie(string jibie)
        {
            // Only the exact string "0" gives the super administrator label; every other value,
            // including null or empty, is shown as department administrator.
            if (jibie == "0")
            {
                return "超级管理员";
            }
            else
                return "部门管理员";
        }
        #endregion
    }
}
