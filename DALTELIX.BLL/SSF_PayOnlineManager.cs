/*
 * Gives the business layer access to online payment records, calling
 * DALTELIX.DAL.SSF_PayOnlineService for each operation without adding checks or state. Records can
 * be found by numeric id or by a form id string. There are two list forms: a ready PagedDataSource
 * for one user, and a filtered page with a matching count for a pager. The filtered pair takes the
 * same user, bt, et and payok strings, which are passed on unparsed.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace DALTELIX.BLL
{
    #region SSF_PayOnlineManager

    /// <summary>
    /// SSF_PayOnlineManager
    /// </summary>
    public static class SSF_PayOnlineManager
    {
        #region 常规操作

        /// <summary>
        /// 向数据库里插入一条新的记录
        /// </summary>
        public static DALTELIX.Models.SSF_PayOnline AddSSF_PayOnline(DALTELIX.Models.SSF_PayOnline sSF_PayOnline)
        {
            return DALTELIX.DAL.SSF_PayOnlineService.AddSSF_PayOnline(sSF_PayOnline);
        }

        /// <summary>
        /// 从数据库里删除一条记录
        /// </summary>
        public static void DeleteSSF_PayOnline(DALTELIX.Models.SSF_PayOnline sSF_PayOnline)
        {
            DALTELIX.DAL.SSF_PayOnlineService.DeleteSSF_PayOnline(sSF_PayOnline);
        }

        /// <summary>
        /// 从数据库里根据id删除一条记录
        /// </summary>
        public static void DeleteSSF_PayOnlineById(int id)
        {
            DALTELIX.DAL.SSF_PayOnlineService.DeleteSSF_PayOnlineById(id);
        }

        /// <summary>
        /// 修改数据库里的记录
        /// </summary>
        public static void ModifySSF_PayOnline(DALTELIX.Models.SSF_PayOnline sSF_PayOnline)
        {
            DALTELIX.DAL.SSF_PayOnlineService.ModifySSF_PayOnline(sSF_PayOnline);
        }

        /// <summary>
        /// 返回IList<model>
        /// </summary>
        public static IList<DALTELIX.Models.SSF_PayOnline> GetAllSSF_PayOnlines()
        {
            return DALTELIX.DAL.SSF_PayOnlineService.GetAllSSF_PayOnlines();
        }

        /// <summary>
        /// 通过id，获取model
        /// </summary>
        public static DALTELIX.Models.SSF_PayOnline GetSSF_PayOnlineById(int id)
        {
            return DALTELIX.DAL.SSF_PayOnlineService.GetSSF_PayOnlineById(id);
        }

        /// <summary>
        /// Looks up by the form id string instead of the numeric id; the data layer decides what
        /// comes back when nothing matches.
        /// </summary>
        public static DALTELIX.Models.SSF_PayOnline GetSSF_PayOnlineByFormId(string formid)
        {
            return DALTELIX.DAL.SSF_PayOnlineService.GetSSF_PayOnlineByFormId(formid);
        }

        /// <summary>
        /// Returns a web-control PagedDataSource built by the data layer, so the caller can bind it
        /// to a list control directly instead of handling a model list.
        /// </summary>
        public static PagedDataSource GetAllSSF_PayOnlineByUserId(int currentpage, string userid)
        {
            return DALTELIX.DAL.SSF_PayOnlineService.GetAllSSF_PayOnlineByUserId(currentpage, userid);
        }

        /// <summary>
        /// bt, et and payok reach the data layer as raw strings; any parsing, and how empty values
        /// are treated, happens there.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_PayOnline> GetAllSSF_PayOnlineList(int currentpage, string userid, string bt, string et, string payok)
        {
            return DALTELIX.DAL.SSF_PayOnlineService.GetAllSSF_PayOnlineList(currentpage, userid, bt, et, payok);
        }

        /// <summary>
        /// Call with the same four filters as GetAllSSF_PayOnlineList so the count matches the list
        /// being paged.
        /// </summary>
        public static int GetPageCount(string userid, string bt, string et, string payok)
        {
            return DALTELIX.DAL.SSF_PayOnlineService.GetPageCount(userid, bt, et, payok);
        }
        #endregion
    }
    #endregion
}
