/*
 * Forwards SSF_DanjuMana operations to SSF_DanjuManaService without changing arguments or results;
 * ids here are long rather than int.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    ///SSF_DanjuManaManager 的摘要说明
    /// </summary>
    public static class SSF_DanjuManaManager
    {

        /// <summary>
        /// 添加新的SSF_DanjuMana
        /// </summary>
        public static SSF_DanjuMana AddSSF_DanjuMana(SSF_DanjuMana sSF_DanjuMana)
        {
            return SSF_DanjuManaService.AddSSF_DanjuMana(sSF_DanjuMana);
        }

        /// <summary>
        /// 删除一个SSF_DanjuMana
        /// </summary>
        public static void DeleteSSF_DanjuMana(SSF_DanjuMana sSF_DanjuMana)
        {
            SSF_DanjuManaService.DeleteSSF_DanjuMana(sSF_DanjuMana);
        }

        /// <summary>
        /// Returns the service's bool result, unlike DeleteSSF_DanjuMana which returns nothing, so
        /// callers can tell whether the delete reported success.
        /// </summary>
        public static bool DeleteSSF_DanjuManaById(long id)
        {
            return SSF_DanjuManaService.DeleteSSF_DanjuManaById(id);
        }

        /// <summary>
        /// 更新一个SSF_DanjuMana
        /// </summary>
        public static bool ModifySSF_DanjuMana(SSF_DanjuMana sSF_DanjuMana)
        {
          return  SSF_DanjuManaService.ModifySSF_DanjuMana(sSF_DanjuMana);
        }

        /// <summary>
        /// The three filters go straight to the service, which decides how an empty orderId or
        /// gatherName is treated.
        /// </summary>
        public static IList<SSF_DanjuMana> GetAllSSF_DanjuManas(int type, string orderId, string gatherName)
        {
            return SSF_DanjuManaService.GetAllSSF_DanjuManas(type, orderId, gatherName);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static SSF_DanjuMana GetSSF_DanjuManaById(long id)
        {
            return SSF_DanjuManaService.GetSSF_DanjuManaById(id);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static IList<SSF_DanjuMana> GetSSF_DanjuManasBySql(string safeSql)
        {
            // The SQL text is handed to the service as given, so the caller is responsible for
            // what it contains.
            return SSF_DanjuManaService.GetSSF_DanjuManasBySql(safeSql);
        }

        /// <summary>
        /// Returns a PagedDataSource for binding to Web Forms list controls, with currentpage
        /// picking the page.
        /// </summary>
        public static PagedDataSource GetAllSSF_DanjuManaList1(int currentpage, int paytype, string orderId, string gatherName)
        {
            return SSF_DanjuManaService.GetAllSSF_DanjuManaList1(currentpage, paytype, orderId, gatherName);
        }
    }
}
