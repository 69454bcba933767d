/*
 * Gives the business layer access to postage type records through
 * DALTELIX.DAL.SSF_PostTypeService. Most methods pass straight through, with two exceptions.
 * Deleting by id first walks the types returned for the target's OrderId and updates each one.
 * GetMaxOrderId turns the stored maximum into the next order value to assign. Together these two
 * keep the ordering column up to date across inserts and deletes.
 */
using System.Collections.Generic;
using System.Data;

namespace DALTELIX.BLL
{
    #region SSF_PostTypeManager

    /// <summary>
    /// SSF_PostTypeManager
    /// </summary>
    public static class SSF_PostTypeManager
    {
        #region 常规操作

        /// <summary>
        /// 向数据库里插入一条新的记录
        /// </summary>
        public static DALTELIX.Models.SSF_PostType AddSSF_PostType(DALTELIX.Models.SSF_PostType sSF_PostType)
        {
        	return DALTELIX.DAL.SSF_PostTypeService.AddSSF_PostType(sSF_PostType);
        }

        /// <summary>
        /// 从数据库里删除一条记录
        /// </summary>
        public static void DeleteSSF_PostType(DALTELIX.Models.SSF_PostType sSF_PostType)
        {
        	DALTELIX.DAL.SSF_PostTypeService.DeleteSSF_PostType(sSF_PostType);
        }

        /// <summary>
        /// 从数据库里根据id删除一条记录
        /// </summary>
        public static bool DeleteSSF_PostTypeById(int id)
        {
            // Must run before the delete, because the helper reloads this record by id to read its
            // OrderId; after deletion that lookup would no longer find it.
            UpdateSSF_PostTypeOrderId(id);
            return DALTELIX.DAL.SSF_PostTypeService.DeleteSSF_PostTypeById(id);
        }
        /// <summary>
        /// Reads the target's OrderId, asks the data layer for the types tied to that order value,
        /// and updates each one. What each update changes in the ordering is set in the data layer.
        /// </summary>
        private static void UpdateSSF_PostTypeOrderId(int id) {
            DALTELIX.Models.SSF_PostType s = GetSSF_PostTypeById(id);
            List<DALTELIX.Models.SSF_PostType> types = DALTELIX.DAL.SSF_PostTypeService.GetSSF_PostTypeByOrderId(s.OrderId) as List<DALTELIX.Models.SSF_PostType>;
            foreach (DALTELIX.Models.SSF_PostType type in types) {
                // This is one database call per returned type, so the cost grows with the number
                // of types.
                DALTELIX.DAL.SSF_PostTypeService.UpdateSSF_PostTypeById(type.Id);
            }
        }

        /// <summary>
        /// 修改数据库里的记录
        /// </summary>
        public static bool ModifySSF_PostType(DALTELIX.Models.SSF_PostType sSF_PostType)
        {
        	return DALTELIX.DAL.SSF_PostTypeService.ModifySSF_PostType(sSF_PostType);
        }
        
        /// <summary>
        /// 返回IList<model>
        /// </summary>
        public static IList<DALTELIX.Models.SSF_PostType> GetAllSSF_PostTypes()
        {
			return DALTELIX.DAL.SSF_PostTypeService.GetAllSSF_PostTypes();        	
        }

        /// <summary>
        /// 通过id，获取model
        /// </summary>
        public static DALTELIX.Models.SSF_PostType GetSSF_PostTypeById(int id)
        {
            return DALTELIX.DAL.SSF_PostTypeService.GetSSF_PostTypeById(id);
        }

        /// <summary>
        /// Returns the rows the data layer produces for the given query text as a DataTable,
        /// without mapping them to models.
        /// </summary>
        public static DataTable GetAllSSF_PostTypesBysSql(string sql)
        {
            return DALTELIX.DAL.SSF_PostTypeService.GetAllSSF_PostTypesBysSql(sql);
        }

        /// <summary>
        /// 得到最大排序值
        /// </summary>
        public static int GetMaxOrderId()
        {
            int orderId = DAL.SSF_PostTypeService.GetMaxOrderId();
            // A stored maximum of 7 gives 8. A result below 1, such as 0 when there are no rows,
            // is clamped to 0, so the first type gets 1.
            if (orderId < 1)
            {
                orderId = 0;
            }
            return orderId + 1;
        }

        /// <summary>
        /// 获取运费类型
        /// </summary>
        public static IList<DALTELIX.Models.SSF_PostType> GetPostTypeList()
        {
            return DALTELIX.DAL.SSF_PostTypeService.GetPostTypeList();
        }

        /// <summary>
        /// unify is passed to the data layer unchanged to choose which postage types are returned.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_PostType> GetPostTypeListByUn(int unify)
        {
            return DALTELIX.DAL.SSF_PostTypeService.GetPostTypeListByUn(unify);
        }

        #endregion

    }
    #endregion
}
