/*
 * Business-layer wrapper for province records, forwarding each call to SSF_ProvinceService. It
 * covers add, delete by object or by id, modify, and lookups of all provinces, one by numeric id,
 * or one by a string code. No method validates arguments or reports success beyond the entities
 * the service returns, and none combines calls.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_ProvinceManager
    {
        
        /// <summary>
        /// 添加SSF_Province
        /// </summary>
        /// <param name="sSF_Province"></param>
        public static SSF_Province AddSSF_Province(SSF_Province sSF_Province)
        {
            // Returns the object the service hands back after the insert.
            return SSF_ProvinceService.AddSSF_Province(sSF_Province);
        }    
       
        /// <summary>
        /// 删除SSF_Province
        /// </summary>
        /// <param name="sSF_Province"></param>
        public static void DeleteSSF_Province(SSF_Province sSF_Province)
        {
            // Deletes by passing the whole object; callers get no result back.
            SSF_ProvinceService.DeleteSSF_Province(sSF_Province);
        }   

        /// <summary>
        /// 删除SSF_Province
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_ProvinceById(int id)
        {
            // No result is returned, so callers cannot tell from here whether a row was deleted.
            SSF_ProvinceService.DeleteSSF_ProvinceById(id);
        }
        
        /// <summary>
        /// 修改SSF_Province
        /// </summary>
        /// <param name="sSF_Province"></param>
        public static void ModifySSF_Province(SSF_Province sSF_Province)
        {
            SSF_ProvinceService.ModifySSF_Province(sSF_Province);
        }
        
        /// <summary>
        /// 获取所有SSF_Provinces
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Province> GetAllSSF_Provinces()
        {
            // Returns every province record with no paging or filtering.
            return SSF_ProvinceService.GetAllSSF_Provinces();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_Province
        /// </summary>
        /// <returns></returns>
        public static SSF_Province GetSSF_ProvinceById(int id)
        {
            // Looks up by the numeric key, unlike GetSSF_ProvinceByCode, which takes a string
            // code.
            return SSF_ProvinceService.GetSSF_ProvinceById(id);
        }

        /// <summary>
        /// 根据省份码获取实体
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static SSF_Province GetSSF_ProvinceByCode(string code)
        {
            // Forwards the code unchanged; trimming or case handling, if any, happens in the
            // service.
            return SSF_ProvinceService.GetSSF_ProvinceByCode(code);
        }
    }
}
