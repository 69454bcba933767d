/*
 * Forwards adding, deleting, modifying and looking up SSF_ModelType records to
 * SSF_ModelTypeService and returns its results unchanged. Two methods add logic of their own:
 * deleting by id also passes that id to SSF_ModelListManager.DeleteSSF_ModelListByBegl, and
 * UpdateTypeMr loads every type and writes each one back with Mr set to 0. Null or missing records
 * are handled, if at all, by the service.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
	/// <summary>
	/// SSF_ModelType信息维护。
	///    包括SSF_ModelType的添加、删除、修改、查询功能等。
	/// </summary>
	public static class SSF_ModelTypeManager
	{
		/// <summary>
		/// 添加SSF_ModelType。
		/// </summary>
		/// <param name="sSF_ModelType">存放实体数据的SSF_ModelType实例。</param>
		/// <returns>返回添加成功后的SSF_ModelType。</returns>
		public static DALTELIX.Models.SSF_ModelType AddSSF_ModelType(DALTELIX.Models.SSF_ModelType sSF_ModelType)
		{
		    return DALTELIX.DAL.SSF_ModelTypeService.AddSSF_ModelType(sSF_ModelType);
		}
        
		/// <summary>
		/// 删除SSF_ModelType。
		/// </summary>
		/// <param name="sSF_ModelType">存放实体数据的SSF_ModelType实例。</param>
		public static void DeleteSSF_ModelType(DALTELIX.Models.SSF_ModelType sSF_ModelType)
		{
		    DALTELIX.DAL.SSF_ModelTypeService.DeleteSSF_ModelType(sSF_ModelType);
		}
		/// <summary>
		/// 根据Id删除SSF_ModelType。
		/// </summary>
		/// <param name="id">要删除纪录的唯一标识。</param>
		public static void DeleteSSF_ModelTypeById(int id)
		{
		    DALTELIX.DAL.SSF_ModelTypeService.DeleteSSF_ModelTypeById(id);
            // The two deletes are separate calls with the same id, so if the first throws, this
            // one never runs.
            SSF_ModelListManager.DeleteSSF_ModelListByBegl(id);
		}

		
		/// <summary>
		/// 修改SSF_ModelType。
		/// </summary>
		/// <param name="sSF_ModelType">存放实体数据的SSF_ModelType实例。</param>
		public static void ModifySSF_ModelType(DALTELIX.Models.SSF_ModelType sSF_ModelType)
		{
            DALTELIX.DAL.SSF_ModelTypeService.ModifySSF_ModelType(sSF_ModelType);
		}

		/// <summary>
		/// 查询所有SSF_ModelType。
		/// </summary>
		/// <returns>返回SSF_ModelType实体列表。</returns>
		public static System.Collections.Generic.IList<DALTELIX.Models.SSF_ModelType> GetAllSSF_ModelTypes()
		{
            return DALTELIX.DAL.SSF_ModelTypeService.GetAllSSF_ModelTypes();
		}
		

		/// <summary>
		/// 查询SSF_ModelType。
		/// </summary>
		/// <param name="id">SSF_ModelType的唯一标识</param>
		/// <returns>返回获取到的SSF_ModelType。</returns>
		public static DALTELIX.Models.SSF_ModelType GetSSF_ModelTypeById(int id)
		{
            return DALTELIX.DAL.SSF_ModelTypeService.GetSSF_ModelTypeById(id);
		}
        /// <summary>
        /// 将所有类型的推荐栏 修改为不推荐
        /// </summary>
        /// <param name="mr">状态码，1为修改操作</param>
        public static void UpdateTypeMr(int mr)
        {
            // Any value other than 1 leaves every record untouched.
            if (mr == 1)
            {
                // The result is cast with as, so it must be a List<SSF_ModelType> at run time;
                // otherwise l is null and reading Count throws.
                List<SSF_ModelType> l = GetAllSSF_ModelTypes() as List<SSF_ModelType>;
                if (l.Count > 0)
                {
                    foreach (SSF_ModelType mt in l)
                    {
                        // Each record is saved one at a time through ModifySSF_ModelType, so after
                        // the loop every loaded type has Mr 0 and none is marked until one is
                        // modified again.
                        mt.Mr = 0;
                        ModifySSF_ModelType(mt);
                    }
                }
            }
        }

        /// <summary>
        ///  获取首页默认显示的模版
        /// </summary>
        public static SSF_ModelType GetSSF_ModelTypeByMr()
        {
            return DALTELIX.DAL.SSF_ModelTypeService.GetSSF_ModelTypeByMr();
        }
        /// <summary>
        /// 获取未推荐的模版类型
        /// </summary>
        public static IList<SSF_ModelType> GetSSF_ModelTypesByNoMr()
        {
            return DALTELIX.DAL.SSF_ModelTypeService.GetSSF_ModelTypesByNoMr();
        }

        /// <summary>
        /// 根据名称查询
        /// </summary>
        public static SSF_ModelType GetSSF_ModelTypeByName(string p)
        {
            return DALTELIX.DAL.SSF_ModelTypeService.GetSSF_ModelTypeByName(p);
        }

        /// <summary>
        /// Passes md to the service and returns its yes/no answer unchanged; the service decides
        /// what counts as existing.
        /// </summary>
        public static bool getExistHTMLModel(string md)
        {
            return DALTELIX.DAL.SSF_ModelTypeService.getExistHTMLModel(md);

        }
    }
}
