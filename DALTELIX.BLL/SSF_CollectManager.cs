/*
 * Business-layer wrapper for collect records, forwarding to SSF_CollectService for add, delete,
 * modify and lookups. Lookups go by record id, user id, product number, or user plus product
 * number. The one method with its own logic turns the user-and-product lookup into a yes/no answer
 * by checking whether the service found any matching rows.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_CollectManager
    {
        
        /// <summary>
        /// 添加SSF_Collect
        /// </summary>
        /// <param name="sSF_Collect"></param>
        public static SSF_Collect AddSSF_Collect(SSF_Collect sSF_Collect)
        {
            // Returns the object the service gives back after the insert.
            return SSF_CollectService.AddSSF_Collect(sSF_Collect);
        }    
       
        /// <summary>
        /// 删除SSF_Collect
        /// </summary>
        /// <param name="sSF_Collect"></param>
        public static void DeleteSSF_Collect(SSF_Collect sSF_Collect)
        {
            SSF_CollectService.DeleteSSF_Collect(sSF_Collect);
        }   

        /// <summary>
        /// 删除SSF_Collect
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_CollectById(int id)
        {
            SSF_CollectService.DeleteSSF_CollectById(id);
        }
        
        /// <summary>
        /// 修改SSF_Collect
        /// </summary>
        /// <param name="sSF_Collect"></param>
        public static void ModifySSF_Collect(SSF_Collect sSF_Collect)
        {
            SSF_CollectService.ModifySSF_Collect(sSF_Collect);
        }
        
        /// <summary>
        /// 获取所有SSF_Collects
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Collect> GetAllSSF_Collects()
        {
            return SSF_CollectService.GetAllSSF_Collects();
        }
        public static IList<SSF_Collect> GetAllSSF_CollectsByUserId(string UserId)
        {

            // Returns every collect record stored under the given user id string.
            return SSF_CollectService.GetAllSSF_CollectsByUserId(UserId);
        }
        
        /// <summary>
        /// 根据id获取单个SSF_Collect
        /// </summary>
        /// <returns></returns>
        public static SSF_Collect GetSSF_CollectById(int id)
        {
            return SSF_CollectService.GetSSF_CollectById(id);
        }

        public static SSF_Collect GetSSF_CollectByProNumber(string pronumber)
        {
            // Returns one record for a product number; when several users share the number, which
            // one comes back is up to the service.
            return SSF_CollectService.GetSSF_CollectByProNumber(pronumber);
        }

        /// <summary>
        /// 根据用户ID和产品编号获取收藏信息
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="ProNumber"></param>
        /// <returns></returns>
        public static bool GetAllSSF_CollectsByUserIdProNumber(string UserId, string ProNumber)
        {
            // True when the service finds at least one record for this user and product number,
            // false for none; duplicates still give true.
            if (SSF_CollectService.GetAllSSF_CollectsByUserIdProNumber(UserId, ProNumber).Count > 0)
                return true;
            else
                return false;
        }



        public static IList<SSF_Collect> GetAllSSF_CollectsByProNumber(string pronumber)
        {
            // Returns all records for one product number across every user.
            return SSF_CollectService.GetAllSSF_CollectsByProNumber(pronumber);
        }
    }
}
