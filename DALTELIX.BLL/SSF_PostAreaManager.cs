/*
 * Gives the business layer access to postal area records, calling DALTELIX.DAL.SSF_PostAreaService
 * for each operation without adding state. Besides the basic operations, areas can be listed under
 * a first-level id, looked up by code and type as one record or as a list, and deleted by parent
 * id.
 */
using System.Collections.Generic;

namespace DALTELIX.BLL
{
    #region SSF_PostAreaManager

    /// <summary>
    /// SSF_PostAreaManager
    /// </summary>
    public static class SSF_PostAreaManager
    {
        #region 常规操作

        /// <summary>
        /// 向数据库里插入一条新的记录
        /// </summary>
        public static DALTELIX.Models.SSF_PostArea AddSSF_PostArea(DALTELIX.Models.SSF_PostArea sSF_PostArea)
        {
            return DALTELIX.DAL.SSF_PostAreaService.AddSSF_PostArea(sSF_PostArea);
        }

        /// <summary>
        /// 从数据库里删除一条记录
        /// </summary>
        public static void DeleteSSF_PostArea(DALTELIX.Models.SSF_PostArea sSF_PostArea)
        {
            DALTELIX.DAL.SSF_PostAreaService.DeleteSSF_PostArea(sSF_PostArea);
        }

        /// <summary>
        /// 从数据库里根据id删除一条记录
        /// </summary>
        public static void DeleteSSF_PostAreaById(int id)
        {
            DALTELIX.DAL.SSF_PostAreaService.DeleteSSF_PostAreaById(id);
        }

        /// <summary>
        /// 修改数据库里的记录
        /// </summary>
        public static void ModifySSF_PostArea(DALTELIX.Models.SSF_PostArea sSF_PostArea)
        {
            DALTELIX.DAL.SSF_PostAreaService.ModifySSF_PostArea(sSF_PostArea);
        }

        /// <summary>
        /// 返回IList<model>
        /// </summary>
        public static IList<DALTELIX.Models.SSF_PostArea> GetAllSSF_PostAreas()
        {
            return DALTELIX.DAL.SSF_PostAreaService.GetAllSSF_PostAreas();
        }

        /// <summary>
        /// 通过id，获取model
        /// </summary>
        public static DALTELIX.Models.SSF_PostArea GetSSF_PostAreaById(int id)
        {
            return DALTELIX.DAL.SSF_PostAreaService.GetSSF_PostAreaById(id);
        }

        /// <summary>
        /// 根据一级ID获取地区
        /// </summary>
        public static IList<DALTELIX.Models.SSF_PostArea> GetPostAreaListByMoneyId(int moneyId)
        {
            // Returns the areas stored under the given first-level id as a list; the parent record
            // itself is not looked up here.
            return DALTELIX.DAL.SSF_PostAreaService.GetPostAreaListByMoneyId(moneyId);
        }

        /// <summary>
        /// 根据地区和类型得到地区
        /// </summary>
        public static DALTELIX.Models.SSF_PostArea GetPostAreaByCodeandType(string code, int type)
        {
            // Returns a single record; GetPostAreaListByCodeandType below takes the same code and
            // type but returns every match.
            return DALTELIX.DAL.SSF_PostAreaService.GetPostAreaByCodeandType(code, type);
        }
        public static IList<DALTELIX.Models.SSF_PostArea> GetPostAreaListByCodeandType(string code, int type)
        {
            return DALTELIX.DAL.SSF_PostAreaService.GetPostAreaListByCodeandType(code, type);
        }
        /// <summary>
        /// 根据父ID删除
        /// </summary>
        public static void DeleteSSF_PostAreaByMId(int id)
        {
            // Deletes by parent id, not by the row's own id as DeleteSSF_PostAreaById does.
            DALTELIX.DAL.SSF_PostAreaService.DeleteSSF_PostAreaByMId(id);
        }
        #endregion
    }
    #endregion
}
