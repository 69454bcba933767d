/*
 * Help-article business layer over SSF_HelpService that adds, modifies and lists articles, filters
 * them by category or sort number, pages through them 30 at a time and suggests the next sort
 * number. GetAllSSF_HelpList and GetPageCount go together for paging.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 帮助信息业务逻辑，调用SSF_HelpService
    /// </summary>
    public static class SSF_HelpManager
    {
        #region SSF_Help

        public static SSF_Help AddSSF_Help(SSF_Help sSF_Help)
        {
            return SSF_HelpService.AddSSF_Help(sSF_Help);
        }

        public static int ModifySSF_Help(SSF_Help sSF_Help)
        {
            // Returns the service's count of modified rows.
            return SSF_HelpService.ModifySSF_Help(sSF_Help);
        }

        public static IList<SSF_Help> GetAllSSF_Helps()
        {
            return SSF_HelpService.GetAllSSF_Helps();
        }

        public static SSF_Help GetSSF_HelpById(int id)
        {
            return SSF_HelpService.GetSSF_HelpById(id);
        }

        /// <summary>
        /// 某帮助分类下的帮助信息
        /// </summary>
        public static IList<SSF_Help> GetHelpByType(int type)
        {
            return SSF_HelpService.GetHelpByType(type);
        }

        /// <summary>
        /// 排序号小于orderId的帮助信息
        /// </summary>
        public static IList<SSF_Help> GetHelpByOrderIdt(int orderId)
        {
            return SSF_HelpService.GetHelpByOrderIdt(orderId);
        }

        /// <summary>
        /// 分页取得帮助信息，每页30条，页码从1开始
        /// </summary>
        public static IList<SSF_Help> GetAllSSF_HelpList(int currentpage)
        {
            // currentpage should lie between 1 and the value of GetPageCount().
            return SSF_HelpService.GetAllSSF_HelpList(currentpage);
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public static int GetPageCount()
        {
            return SSF_HelpService.GetPageCount();
        }

        /// <summary>
        /// 新帮助信息的默认排序号：最大排序号加1
        /// </summary>
        public static int GetMaxOrderId()
        {
            int orderId = SSF_HelpService.GetMaxOrderId();
            // A value below 1, as when there are no entries, counts as 0. Example: a maximum of 12
            // gives 13, and a maximum of 0 gives 1.
            if (orderId < 1)
            {
                orderId = 0;
            }
            return orderId + 1;
        }

        #endregion
    }
}
