/*
 * Business-layer wrapper around SSF_CrrcyManageService, covering add, delete by object or id,
 * modify, and lookups of all records or one by id. Each method passes its arguments straight
 * through. The lookup by currency id returns a bool from the service rather than an entity,
 * despite what its summary says.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_CrrcyManageManager
    {
        
        /// <summary>
        /// 添加SSF_CrrcyManage
        /// </summary>
        /// <param name="sSF_CrrcyManage"></param>
        public static SSF_CrrcyManage AddSSF_CrrcyManage(SSF_CrrcyManage sSF_CrrcyManage)
        {
            // Returns the object the service hands back after the insert.
            return SSF_CrrcyManageService.AddSSF_CrrcyManage(sSF_CrrcyManage);
        }    
       
        /// <summary>
        /// 删除SSF_CrrcyManage
        /// </summary>
        /// <param name="sSF_CrrcyManage"></param>
        public static void DeleteSSF_CrrcyManage(SSF_CrrcyManage sSF_CrrcyManage)
        {
            // Deletes by passing the whole object; callers get no result back.
            SSF_CrrcyManageService.DeleteSSF_CrrcyManage(sSF_CrrcyManage);
        }   

        /// <summary>
        /// 删除SSF_CrrcyManage
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_CrrcyManageById(int id)
        {
            // No result is returned, so a missing id cannot be told apart from a successful delete
            // here.
            SSF_CrrcyManageService.DeleteSSF_CrrcyManageById(id);
        }
        
        /// <summary>
        /// 修改SSF_CrrcyManage
        /// </summary>
        /// <param name="sSF_CrrcyManage"></param>
        public static void ModifySSF_CrrcyManage(SSF_CrrcyManage sSF_CrrcyManage)
        {
            SSF_CrrcyManageService.ModifySSF_CrrcyManage(sSF_CrrcyManage);
        }
        
        /// <summary>
        /// 获取所有SSF_CrrcyManages
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_CrrcyManage> GetAllSSF_CrrcyManages()
        {
            return SSF_CrrcyManageService.GetAllSSF_CrrcyManages();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_CrrcyManage
        /// </summary>
        /// <returns></returns>
        public static SSF_CrrcyManage GetSSF_CrrcyManageById(int id)
        {
            // Returns the single record the service finds for this id.
            return SSF_CrrcyManageService.GetSSF_CrrcyManageById(id);
        }

        /// <summary>
        /// 根据货币ID获取货币专业实体
        /// </summary>
        /// <param name="crrcyId"></param>
        /// <returns></returns>
        public static bool GetSSF_CrrcyManagesByCrrcyId(int crrcyId)
        {
            // Forwards the currency id and returns the service's bool unchanged; what true means
            // is decided in the service.
            return SSF_CrrcyManageService.GetSSF_CrrcyManagesByCrrcyId(crrcyId);
        }
    }
}
