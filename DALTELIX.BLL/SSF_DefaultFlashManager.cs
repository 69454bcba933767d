/*
 * Business-layer wrapper for flash records, forwarding to SSF_DefaultFlashService. It covers add,
 * delete by object or by id, modify, reading every record or one by id, and a separate default
 * listing. No method adds checks or combines calls; results come back exactly as the service
 * returns them.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_DefaultFlashManager
    {
        
        /// <summary>
        /// 添加SSF_DefaultFlash
        /// </summary>
        /// <param name="sSF_DefaultFlash"></param>
        public static SSF_DefaultFlash AddSSF_DefaultFlash(SSF_DefaultFlash sSF_DefaultFlash)
        {
            // Returns the object the service hands back after the insert.
            return SSF_DefaultFlashService.AddSSF_DefaultFlash(sSF_DefaultFlash);
        }    
       
        /// <summary>
        /// 删除SSF_DefaultFlash
        /// </summary>
        /// <param name="sSF_DefaultFlash"></param>
        public static void DeleteSSF_DefaultFlash(SSF_DefaultFlash sSF_DefaultFlash)
        {
            SSF_DefaultFlashService.DeleteSSF_DefaultFlash(sSF_DefaultFlash);
        }   

        /// <summary>
        /// 删除SSF_DefaultFlash
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_DefaultFlashById(int id)
        {
            // No result is returned, so callers cannot confirm from here that a row was deleted.
            SSF_DefaultFlashService.DeleteSSF_DefaultFlashById(id);
        }
        
        /// <summary>
        /// 修改SSF_DefaultFlash
        /// </summary>
        /// <param name="sSF_DefaultFlash"></param>
        public static void ModifySSF_DefaultFlash(SSF_DefaultFlash sSF_DefaultFlash)
        {
            SSF_DefaultFlashService.ModifySSF_DefaultFlash(sSF_DefaultFlash);
        }
        
        /// <summary>
        /// 获取所有SSF_DefaultFlashes
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_DefaultFlash> GetAllSSF_DefaultFlashes()
        {
            // Returns every flash record, unlike the default listing at the end of this class.
            return SSF_DefaultFlashService.GetAllSSF_DefaultFlashes();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_DefaultFlash
        /// </summary>
        /// <returns></returns>
        public static SSF_DefaultFlash GetSSF_DefaultFlashById(int id)
        {
            // Returns the single record the service finds for this id.
            return SSF_DefaultFlashService.GetSSF_DefaultFlashById(id);
        }


        public static IList<SSF_DefaultFlash> GetAllSSF_DefaultFlashesByDefault()
        {
            // Uses a different service query from GetAllSSF_DefaultFlashes, so the two lists can
            // differ; which rows count as default is decided by the service.
            return SSF_DefaultFlashService.GetAllSSF_DefaultFlashesByDefault();
        }
    }
}
