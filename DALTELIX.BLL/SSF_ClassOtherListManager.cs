/*
 * Forwards every call unchanged to SSF_ClassOtherListService and returns its result, adding no
 * validation, caching or error handling of its own. Behavior on missing ids or null entities is
 * therefore whatever the service does. Deletion comes in three forms: by entity, by row id, and by
 * a ClassOtherId value.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    ///SSF_ClassOtherListManager 的摘要说明
    /// </summary>
    public static class SSF_ClassOtherListManager
    {

        /// <summary>
        /// 添加新的SSF_ClassOtherList
        /// </summary>
        public static SSF_ClassOtherList AddSSF_ClassOtherList(SSF_ClassOtherList sSF_ClassOtherList)
        {
            return SSF_ClassOtherListService.AddSSF_ClassOtherList(sSF_ClassOtherList);
        }

        /// <summary>
        /// 删除一个SSF_ClassOtherList
        /// </summary>
        public static void DeleteSSF_ClassOtherList(SSF_ClassOtherList sSF_ClassOtherList)
        {
            SSF_ClassOtherListService.DeleteSSF_ClassOtherList(sSF_ClassOtherList);
        }
        public static void DeleteSSF_ClassOtherListById(int id)
        {
            SSF_ClassOtherListService.DeleteSSF_ClassOtherListById(id);
        }
        /// <summary>
        /// The id given here goes to the service's ClassOtherId delete, not to the row-id delete
        /// used by DeleteSSF_ClassOtherListById.
        /// </summary>
        public static void DeleteSSF_ClassOtherListByClassOtherId(int id)
        {
            SSF_ClassOtherListService.DeleteSSF_ClassOtherListByClassOtherId(id);
        }

        /// <summary>
        /// 更新一个SSF_ClassOtherList
        /// </summary>
        public static void ModifySSF_ClassOtherList(SSF_ClassOtherList sSF_ClassOtherList)
        {
            SSF_ClassOtherListService.ModifySSF_ClassOtherList(sSF_ClassOtherList);
        }

        public static IList<SSF_ClassOtherList> GetAllSSF_ClassOtherLists()
        {
            return SSF_ClassOtherListService.GetAllSSF_ClassOtherLists();
        }
        /// <summary>
        /// The class id is taken as a string and passed through as is, unlike the int-keyed lookups
        /// beside it.
        /// </summary>
        public static IList<SSF_ClassOtherList> GetAllSSF_ClassOtherListsByCid(string cid)
        {
            return SSF_ClassOtherListService.GetAllSSF_ClassOtherListsByCid(cid);
        }

        /// <summary>
        /// Filters by ClassOtherId, the same key that DeleteSSF_ClassOtherListByClassOtherId
        /// deletes by.
        /// </summary>
        public static IList<SSF_ClassOtherList> GetAllSSF_ClassOtherListsByClassOtherId(int classotherid)
        {
            return SSF_ClassOtherListService.GetAllSSF_ClassOtherListsByClassOtherId(classotherid);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static SSF_ClassOtherList GetSSF_ClassOtherListById(int id)
        {
            return SSF_ClassOtherListService.GetSSF_ClassOtherListById(id);
        }
    }
}
