/*
 * Reads and writes login log entries through the data service, keyed by user id and a numeric log
 * type. Most methods forward calls unchanged. GetNowLogByUserId and GetPreLogByUserId take
 * positions 0 and 1 from the service's list for a user and type, which their summaries call the
 * current and previous login. Paging returns either a PagedDataSource for binding or one page as a
 * list. GetPageCount takes the same user, type and bt/et arguments as GetLogByTime.
 */
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Collections.Generic;
using System.Collections;
using System.Web.UI.WebControls;

namespace DALTELIX.BLL
{
	public static class SSF_LoginLogManager 
	{
        /// <summary>
        /// 增加登录纪录日志
        /// </summary>
        /// <param name="sSF_LoginLog"></param>
        /// <returns></returns>
		public static SSF_LoginLog AddSSF_LoginLog(SSF_LoginLog sSF_LoginLog)
        {
			return SSF_LoginLogService.AddSSF_LoginLog(sSF_LoginLog);
        }
		
		public static void DeleteSSF_LoginLog(SSF_LoginLog sSF_LoginLog)
		{
			SSF_LoginLogService.DeleteSSF_LoginLog(sSF_LoginLog);
		}
        
        public static void DeleteSSF_LoginLogById(int id)
        {
            SSF_LoginLogService.DeleteSSF_LoginLogById(id);
        }
        
        public static void ModifySSF_LoginLog(SSF_LoginLog sSF_LoginLog)
        {
            SSF_LoginLogService.ModifySSF_LoginLog(sSF_LoginLog);
        }
        
        public static IList<SSF_LoginLog> GetAllSSF_LoginLogs()
        {
            return SSF_LoginLogService.GetAllSSF_LoginLogs();
        }
        
        public static SSF_LoginLog GetSSF_LoginLogById(int id)
        {
            return SSF_LoginLogService.GetSSF_LoginLogById(id);
        }

        /// <summary>
        /// 获得当前用户的登录日志
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static SSF_LoginLog GetNowLogByUserId(string userId,int type) 
        {
            // The same service query runs up to three times here. Position 0 is what the summary
            // calls the current login, and null is returned when the list is null or empty.
            if (SSF_LoginLogService.GetLogByUserId(userId, type) != null && SSF_LoginLogService.GetLogByUserId(userId, type).Count > 0)
            { 
                return SSF_LoginLogService.GetLogByUserId(userId, type)[0]; 
            
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得上次登录日志
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static SSF_LoginLog GetPreLogByUserId(string userId,int type)
        {
            // At least two entries are needed. With zero or one entry null is returned; otherwise
            // index 1 is returned, read by a second query.
            if (SSF_LoginLogService.GetLogByUserId(userId,type).Count>1)
            {
                return SSF_LoginLogService.GetLogByUserId(userId,type)[1];

            }
            else 
            {
                return null;
            }
        
        }

        /// <summary>
        /// 获得分页信息
        /// </summary>
        /// <param name="currentpage"></param>
        /// <returns></returns>
        public static PagedDataSource GetLoginLogList(int currentpage,int type)
        {
            // Returns a Web Forms PagedDataSource, so paging by page number and type is set up in
            // the service rather than here.
            return SSF_LoginLogService.GetLoginLogList(currentpage,type);
        }

        /// <summary>
        /// 通过userid查询登录日志
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static IList<SSF_LoginLog> GetLogByTime(string userId,int currentpage,int type,string bt,string et)
        {
            // bt and et are passed on as strings, together with the page number, the user and the
            // type.
            return SSF_LoginLogService.GetLogByTime(userId,currentpage,type,bt,et);
        }

        /// <summary>
        /// 获取密码修改纪录
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static IList<SSF_LoginLog> GetTodayByUserId(string userId) 
        {
            return SSF_LoginLogService.GetTodayByUserId(userId);
        }

        /// <summary>
        /// 默认获取十条记录
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="type"></param>
        /// <param name="bt"></param>
        /// <param name="et"></param>
        /// <returns></returns>
        public static int GetPageCount(string userId,int type,string bt,string et)
        {
            // Takes the same filters as GetLogByTime minus the page number. Calling the two with
            // matching values keeps the page count in step with the pages actually read.
            return SSF_LoginLogService.GetPageCount(userId,type,bt,et);
        }
	}
}
