/*
 * Static pass-through layer between pages and SSF_ActivityService for activity records, holding no
 * state of its own. Every method but GetActivityList forwards its arguments to the service method
 * of the same name and returns its result unchanged. GetActivityList is the only one with logic:
 * it fetches every record and pages them in memory. GetAllSSF_ActivitiesByPage and GetPageCount
 * leave paging to the service.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 卡发放方式记录
    /// </summary>
    public static class SSF_ActivityManager
    {
        /// <summary>
        /// 新增卡发放方式记录
        /// </summary>
        public static SSF_Activity AddSSF_Activity(SSF_Activity sSF_Activity)
        {
            // Returns whatever object the service hands back after the insert; nothing is checked
            // here.
            return SSF_ActivityService.AddSSF_Activity(sSF_Activity);
        }

        /// <summary>
        /// 删除卡发放方式记录
        /// </summary>
        public static void DeleteSSF_Activity(SSF_Activity sSF_Activity)
        {
            SSF_ActivityService.DeleteSSF_Activity(sSF_Activity);
        }

        /// <summary>
        /// 定义删除的方法
        /// </summary>
        public static void DeleteSSF_ActivityById(int id)
        {
            SSF_ActivityService.DeleteSSF_ActivityById(id);
        }

        /// <summary>
        /// 修改的方法
        /// </summary>
        /// <param name="sSF_Activity">方法的参数</param>
        /// <returns></returns>
        public static int ModifySSF_Activity(SSF_Activity sSF_Activity)
        {
            return SSF_ActivityService.ModifySSF_Activity(sSF_Activity);
        }


        /// <summary>
        /// 查询全部卡发放方式记录
        /// </summary>
        public static IList<SSF_Activity> GetAllSSF_Activities()
        {
            return SSF_ActivityService.GetAllSSF_Activities();
        }

        /// <summary>
        /// 通过ID查询卡发放方式记录
        /// </summary>
        public static SSF_Activity GetSSF_ActivityById(int id)
        {
            return SSF_ActivityService.GetSSF_ActivityById(id);
        }

        /// <summary>
        /// 按发放状态查询活动
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Activity> GetAllSSF_ActivitiesByIssue()
        {
            return SSF_ActivityService.GetAllSSF_ActivitiesByIssue();
        }
           /// <summary>
           /// The top argument is passed on as a string without parsing or checking, so its format
           /// is whatever the service expects.
           /// </summary>
           public static IList<SSF_Activity> GetAllSSF_ActivitiesByTop(string top)
        {
            return SSF_ActivityService.GetAllSSF_ActivitiesByTop(top);
        }
        
        /// <summary>
        /// 获取是否存在满多少金额
        /// </summary>
        /// <param name="money"></param>
        /// <returns></returns>
        public static bool GetAllSSF_ActivitiesByMoney(decimal money)
        {
            // Only a bool comes back; GetSSF_ActivityByPrice takes the same kind of decimal amount
            // and returns a record instead.
            return SSF_ActivityService.GetAllSSF_ActivitiesByMoney(money);
        }

        /// <summary>
        /// 定义查询卡发放方式方法
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource GetActivityList(int currentpage)
        {
            PagedDataSource pagedDataSource = new PagedDataSource();
            // The whole table is loaded on each call and sliced in memory, so the cost grows with
            // the total row count, not the page size.
            pagedDataSource.DataSource = SSF_ActivityService.GetAllSSF_Activities();
            pagedDataSource.AllowPaging = true;
            pagedDataSource.PageSize = 30;
            // CurrentPageIndex is zero-based: with 65 records and PageSize 30, index 0 shows rows
            // 1–30, index 2 shows rows 61–65, and PageCount is 3.
            pagedDataSource.CurrentPageIndex = currentpage;
            return pagedDataSource;
        }

        /// <summary>
        /// 通过卡类型(金额)
        /// </summary>
        /// <returns></returns>
        public static SSF_Activity GetSSF_ActivityByPrice(decimal money)
        {
            return SSF_ActivityService.GetSSF_ActivityByPrice(money);
        }

        /// <summary>
        /// 按页查询卡发放方式信息
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Activity> GetAllSSF_ActivitiesByPage(int currentpage)
        {
            // Unlike GetActivityList, paging happens in the service, so its page size and index
            // base are set there, not here.
            return SSF_ActivityService.GetAllSSF_ActivitiesByPage(currentpage);
        }

        public static int GetPageCount()
        {
            return SSF_ActivityService.GetPageCount();
        }
    }


}
