/*
 * A static facade over SSF_StandardService for specification records. Each method forwards its
 * arguments and returns the service's result unchanged, keeping no state. It covers creating,
 * editing, deleting and looking up records by several keys (id, name, type, product, or a list of
 * ids), plus a maximum-id query. No call depends on another having been made first.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;
namespace DALTELIX.BLL
{
    public static class SSF_StandardManager
    {
        /// <summary>
        /// 增加规格
        /// </summary>
        /// <param name="sSF_Standard"></param>
        /// <returns></returns>
        public static SSF_Standard AddSSF_Standard(SSF_Standard sSF_Standard)
        {
            // Returns the object the service hands back after the insert.
            return SSF_StandardService.AddSSF_Standard(sSF_Standard);
        }
        /// <summary>
        /// 删除规格
        /// </summary>
        /// <param name="sSF_Standard"></param>
        public static void DeleteSSF_Standard(SSF_Standard sSF_Standard)
        {
            // Returns nothing, unlike DeleteSSF_StandardById, which returns the service's int.
            SSF_StandardService.DeleteSSF_Standard(sSF_Standard);
        }
        public static int DeleteSSF_StandardById(int id)
        {
            // Returns the service's int result for a delete by a single record id.
            return SSF_StandardService.DeleteSSF_StandardById(id);

        }
        public static int DeleteSSF_StandardByTypeId(int id)
        {
            // Deletes by type id rather than by record id, and returns the service's int result.
            return SSF_StandardService.DeleteSSF_StandardByTypeId(id);

        }
        /// <summary>
        /// 编辑规格
        /// </summary>
        /// <param name="sSF_Standard"></param>
        public static void ModifySSF_Standard(SSF_Standard sSF_Standard)
        {
            // Returns nothing, so the service must report any failure itself.
            SSF_StandardService.ModifySSF_Standard(sSF_Standard);
        } 
        /// <summary>
        /// 获取全部的规格
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Standard> GetAllSSF_Standards()
        {
            return SSF_StandardService.GetAllSSF_Standards();
        }
        /// <summary>
        /// 根据ID获取规格信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_Standard GetSSF_StandardById(int id)
        {
            return SSF_StandardService.GetSSF_StandardById(id);
        }
        /// <summary>
        /// 根据规格名称获取规格
        /// </summary>
        /// <param name="StandardName"></param>
        /// <returns></returns>
        public static SSF_Standard GetSSF_StandardByName(string StandardName)
        {
            // Looks up by name; how duplicates or misses are handled is decided in the service.
            return SSF_StandardService.GetSSF_StandardByName(StandardName);
        }
        /// <summary>
        /// 根据规格类型取规格
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public static IList<SSF_Standard> GetSSF_StandardsByType(int typeid)
        {
            return SSF_StandardService.GetSSF_StandardsByType(typeid);
        }
        public static List<SSF_Standard> GetAllSSF_StandardsByProId(int ProId, List<string> standardIdList)
        {
            // Both the product id and the caller's list of standard ids go to the service as
            // given.
            return SSF_StandardService.GetAllSSF_StandardsByProId(ProId, standardIdList);
        }

        public static int GetMaxId()
        {
            // Returns the value straight from the service, without changing it here.
            return SSF_StandardService.GetMaxId();
        }
        public static int DeleteSSF_StandardByIdList(int PId, string idlist)
        {
            // idlist is a string passed unchanged along with PId; whatever format it needs is set
            // by the service.
            return SSF_StandardService.DeleteSSF_StandardByIdList(PId, idlist);
        }
    }

}
