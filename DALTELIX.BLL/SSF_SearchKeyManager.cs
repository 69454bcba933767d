/*
 * Business-layer wrapper for search-key records, forwarding each call to SSF_SearchKeyService.
 * Besides add, delete, modify and lookups by id or by the key text, it offers a toolbar listing
 * limited by a top value passed as a string. It also has a query for the highest order value,
 * which callers can use when placing a new key after the existing ones. Delete by id returns the
 * service's int result; delete by object returns nothing.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_SearchKeyManager
    {
        
        /// <summary>
        /// 添加SSF_SearchKey
        /// </summary>
        /// <param name="sSF_SearchKey"></param>
        public static SSF_SearchKey AddSSF_SearchKey(SSF_SearchKey sSF_SearchKey)
        {
            // Returns the object the service hands back after the insert.
            return SSF_SearchKeyService.AddSSF_SearchKey(sSF_SearchKey);
        }    
       
        /// <summary>
        /// 删除SSF_SearchKey
        /// </summary>
        /// <param name="sSF_SearchKey"></param>
        public static void DeleteSSF_SearchKey(SSF_SearchKey sSF_SearchKey)
        {
            SSF_SearchKeyService.DeleteSSF_SearchKey(sSF_SearchKey);
        }   

        /// <summary>
        /// 删除SSF_SearchKey
        /// </summary>
        /// <param name="id"></param>
        public static int DeleteSSF_SearchKeyById(int id)
        {
            // Passes on the service's int so callers can check whether a row was removed.
            return SSF_SearchKeyService.DeleteSSF_SearchKeyById(id);
        }
        
        /// <summary>
        /// 修改SSF_SearchKey
        /// </summary>
        /// <param name="sSF_SearchKey"></param>
        public static void ModifySSF_SearchKey(SSF_SearchKey sSF_SearchKey)
        {
            SSF_SearchKeyService.ModifySSF_SearchKey(sSF_SearchKey);
        }
        
        /// <summary>
        /// 获取所有SSF_SearchKeys
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_SearchKey> GetAllSSF_SearchKeys()
        {
            // Returns every search key, unlike the toolbar list, which is limited by top.
            return SSF_SearchKeyService.GetAllSSF_SearchKeys();
        }


        /// <summary>
        /// 获取工具栏对象
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_SearchKey> GetAllSSF_SearchKeyTools(string top)
        {
            // top is passed as a string and forwarded unconverted.
            return SSF_SearchKeyService.GetAllSSF_SearchKeyTools(top);
        }
        
        /// <summary>
        /// 根据id获取单个SSF_SearchKey
        /// </summary>
        /// <returns></returns>
        public static SSF_SearchKey GetSSF_SearchKeyById(int id)
        {
            return SSF_SearchKeyService.GetSSF_SearchKeyById(id);
        }

        /// <summary>
        /// 根据searchkey查找实体
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static SSF_SearchKey GetSSF_SearchKeysBySearchKey(string search)
        {
            // Returns the single entity matching the given text; how matching is done is up to the
            // service.
            return SSF_SearchKeyService.GetSSF_SearchKeysBySearchKey(search);
        }

        public static int GetSSF_SearchKeysMaxOrder()
        {
            // Returns the current highest order value as an int.
            return SSF_SearchKeyService.GetSSF_SearchKeysMaxOrder();
        }
    }
}
