/*
 * Business-layer wrapper for withdrawal records, forwarding each call to SSF_WthdrawService. It
 * covers add, delete by object or by id, modify and lookups. Per-user access comes in two paged
 * forms, a page of records and a page count, which go together for the same user id. A third
 * per-user method returns the requests not yet verified.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_WthdrawManager
    {
        
        /// <summary>
        /// 添加SSF_Wthdraw
        /// </summary>
        /// <param name="sSF_Wthdraw"></param>
        public static SSF_Wthdraw AddSSF_Wthdraw(SSF_Wthdraw sSF_Wthdraw)
        {
            // Returns the object the service hands back after the insert.
            return SSF_WthdrawService.AddSSF_Wthdraw(sSF_Wthdraw);
        }    
       
        /// <summary>
        /// 删除SSF_Wthdraw
        /// </summary>
        /// <param name="sSF_Wthdraw"></param>
        public static void DeleteSSF_Wthdraw(SSF_Wthdraw sSF_Wthdraw)
        {
            // Deletes by passing the whole object; callers get no result back.
            SSF_WthdrawService.DeleteSSF_Wthdraw(sSF_Wthdraw);
        }   

        /// <summary>
        /// 删除SSF_Wthdraw
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_WthdrawById(int id)
        {
            // No result is returned, so callers cannot tell from here whether a row was deleted.
            SSF_WthdrawService.DeleteSSF_WthdrawById(id);
        }
        
        /// <summary>
        /// 修改SSF_Wthdraw
        /// </summary>
        /// <param name="sSF_Wthdraw"></param>
        public static void ModifySSF_Wthdraw(SSF_Wthdraw sSF_Wthdraw)
        {
            SSF_WthdrawService.ModifySSF_Wthdraw(sSF_Wthdraw);
        }
        
        /// <summary>
        /// 获取所有SSF_Wthdraws
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Wthdraw> GetAllSSF_Wthdraws()
        {
            // Returns every withdrawal record for all users with no paging.
            return SSF_WthdrawService.GetAllSSF_Wthdraws();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_Wthdraw
        /// </summary>
        /// <returns></returns>
        public static SSF_Wthdraw GetSSF_WthdrawById(int id)
        {
            return SSF_WthdrawService.GetSSF_WthdrawById(id);
        }


        /// <summary>
        /// 获取提现服务
        /// </summary>
        /// <param name="currentpage"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static IList<SSF_Wthdraw> GetWthdrawList(int currentpage, string userid)
        {
            // The page size is set by the service; pair this with GetPageCount for the same user
            // to bound currentpage.
            return SSF_WthdrawService.GetWthdrawList(currentpage, userid);
        }

        /// <summary>
        /// 返回页数
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static int GetPageCount(string userid)
        {
            // Counts pages for one user's records, matching GetWthdrawList.
            return SSF_WthdrawService.GetPageCount(userid);
        }

        /// <summary>
        /// 获取未审核的提现需求
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static IList<SSF_Wthdraw> GetWthdrawByNoVerify(string userid)
        {
            // Returns that user's unverified requests without paging; what counts as unverified is
            // decided by the service.
            return SSF_WthdrawService.GetWthdrawByNoVerify(userid);
        }
    }
}
