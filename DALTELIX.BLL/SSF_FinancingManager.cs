/*
 * Records money movements per user and reads them back page by page. Most methods forward to
 * SSF_FinancingService. AddFinancing builds a new record from its arguments, stamps it with the
 * current time and inserts it through this class's own AddSSF_Financing. It then reduces the
 * outcome to 1 or 0, so callers don't handle the returned entity.
 */
using System;
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_FinancingManager
    {
        
        /// <summary>
        /// 添加SSF_Financing
        /// </summary>
        /// <param name="sSF_Financing"></param>
        public static SSF_Financing AddSSF_Financing(SSF_Financing sSF_Financing)
        {
            // Returns the object the service hands back after the insert; AddFinancing below
            // relies on it carrying the new Id.
            return SSF_FinancingService.AddSSF_Financing(sSF_Financing);
        }    
       
        /// <summary>
        /// 删除SSF_Financing
        /// </summary>
        /// <param name="sSF_Financing"></param>
        public static void DeleteSSF_Financing(SSF_Financing sSF_Financing)
        {
            SSF_FinancingService.DeleteSSF_Financing(sSF_Financing);
        }   

        /// <summary>
        /// 删除SSF_Financing
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_FinancingById(int id)
        {
            SSF_FinancingService.DeleteSSF_FinancingById(id);
        }
        
        /// <summary>
        /// 修改SSF_Financing
        /// </summary>
        /// <param name="sSF_Financing"></param>
        public static void ModifySSF_Financing(SSF_Financing sSF_Financing)
        {
            SSF_FinancingService.ModifySSF_Financing(sSF_Financing);
        }
        
        /// <summary>
        /// 获取所有SSF_Financings
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Financing> GetAllSSF_Financings()
        {
            return SSF_FinancingService.GetAllSSF_Financings();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_Financing
        /// </summary>
        /// <returns></returns>
        public static SSF_Financing GetSSF_FinancingById(int id)
        {
            return SSF_FinancingService.GetSSF_FinancingById(id);
        }


        /// <summary>
        /// 获取资金流动
        /// </summary>
        /// <param name="page"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static IList<SSF_Financing> GetFinancingList(int page, string userid)
        {
            // page and userid are forwarded as given; how pages are sized and ordered is set by
            // the service.
            return SSF_FinancingService.GetFinancingList(page, userid);
        }

        /// <summary>
        /// 返回页数
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static int GetPageCount(string userId)
        {
            // Meant to be used together with GetFinancingList for the same user id, giving the
            // page count behind that list.
            return SSF_FinancingService.GetPageCount(userId);
        }

        public static int AddFinancing(string userid, decimal money, int type,string remark)
        {
            // All fields are set here; Id is left at its default so the insert can fill it in.
            SSF_Financing sff = new SSF_Financing();
            sff.UserId = userid;
            sff.Money = money;
            sff.IsType = type; //资金的类型
            sff.Remark = remark;
            // Stamps the record with the server's local time, not a time supplied by the caller.
            sff.AddDate = DateTime.Now;
            // Routed through this class's AddSSF_Financing, so any logic added there also applies
            // to this path.
            SSF_Financing sf = SSF_FinancingManager.AddSSF_Financing(sff);
            // Success needs both a non-null result and a non-zero Id: a returned object whose Id
            // is still 0 counts as failure and gives 0.
            if (sf != null && sf.Id != 0)
            {
                return 1;
            }
            return 0;
        }
    }
}
