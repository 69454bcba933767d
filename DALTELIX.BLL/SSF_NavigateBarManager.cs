/*
 * Forwards all SSF_NavigateBar work to SSF_NavigateBarService: adding, deleting by instance or id,
 * modifying, and lookups by id, by name, by the Ad value, for the front-end subset and for the
 * highest OrderId. No method adds checks or changes results, so duplicate names, missing ids and
 * null arguments behave as the service makes them.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
	/// <summary>
	/// SSF_NavigateBar信息维护。
	///    包括SSF_NavigateBar的添加、删除、修改、查询功能等。
	/// </summary>
	public static class SSF_NavigateBarManager
	{
		/// <summary>
		/// 添加SSF_NavigateBar。
		/// </summary>
		/// <param name="sSF_NavigateBar">存放实体数据的SSF_NavigateBar实例。</param>
		/// <returns>返回添加成功后的SSF_NavigateBar。</returns>
		public static DALTELIX.Models.SSF_NavigateBar AddSSF_NavigateBar(DALTELIX.Models.SSF_NavigateBar sSF_NavigateBar)
		{
		    // The instance returned is whatever the service hands back after the insert.
		    return DALTELIX.DAL.SSF_NavigateBarService.AddSSF_NavigateBar(sSF_NavigateBar);
		}
        
		/// <summary>
		/// 删除SSF_NavigateBar。
		/// </summary>
		/// <param name="sSF_NavigateBar">存放实体数据的SSF_NavigateBar实例。</param>
		public static void DeleteSSF_NavigateBar(DALTELIX.Models.SSF_NavigateBar sSF_NavigateBar)
		{
		    DALTELIX.DAL.SSF_NavigateBarService.DeleteSSF_NavigateBar(sSF_NavigateBar);
		}
		/// <summary>
		/// 根据Id删除SSF_NavigateBar。
		/// </summary>
		/// <param name="id">要删除纪录的唯一标识。</param>
		public static void DeleteSSF_NavigateBarById(int id)
		{
		    // Only the id is passed; the service decides what happens when no bar has that id.
		    DALTELIX.DAL.SSF_NavigateBarService.DeleteSSF_NavigateBarById(id);
		}

		
		/// <summary>
		/// 修改SSF_NavigateBar。
		/// </summary>
		/// <param name="sSF_NavigateBar">存放实体数据的SSF_NavigateBar实例。</param>
		public static void ModifySSF_NavigateBar(DALTELIX.Models.SSF_NavigateBar sSF_NavigateBar)
		{
            DALTELIX.DAL.SSF_NavigateBarService.ModifySSF_NavigateBar(sSF_NavigateBar);
		}

		/// <summary>
		/// 查询所有SSF_NavigateBar。
		/// </summary>
		/// <returns>返回SSF_NavigateBar实体列表。</returns>
		public static System.Collections.Generic.IList<DALTELIX.Models.SSF_NavigateBar> GetAllSSF_NavigateBars()
		{
            return DALTELIX.DAL.SSF_NavigateBarService.GetAllSSF_NavigateBars();
		}
		

		/// <summary>
		/// 查询SSF_NavigateBar。
		/// </summary>
		/// <param name="id">SSF_NavigateBar的唯一标识</param>
		/// <returns>返回获取到的SSF_NavigateBar。</returns>
		public static DALTELIX.Models.SSF_NavigateBar GetSSF_NavigateBarById(int id)
		{
            return DALTELIX.DAL.SSF_NavigateBarService.GetSSF_NavigateBarById(id);
		}
        /// <summary>
        /// 查询前台显示的导航。
        /// </summary>
        /// <returns>导航集合</returns>
        public static System.Collections.Generic.IList<DALTELIX.Models.SSF_NavigateBar> GetTopAllSSF_NavigateBars()
        {
            // The service query decides which bars count as front-end ones.
            return DALTELIX.DAL.SSF_NavigateBarService.GetTopAllSSF_NavigateBars();
        }
        /// <summary>
        /// 根据NavName查询已经存在的导航，判断导航名称是否重复。
        /// </summary>
        /// <returns>NavName</returns>
        public static DALTELIX.Models.SSF_NavigateBar GetSSF_NavigateBarByName(string name)
        {
            // Nothing here enforces unique names; a caller has to make this lookup and act on its
            // result.
            return DALTELIX.DAL.SSF_NavigateBarService.GetSSF_NavigateBarByName(name);
        }
        /// <summary>
        /// 根据传入的值查询导航。
        /// </summary>
        public static DALTELIX.Models.SSF_NavigateBar GetSSF_NavigateBarByAd(string name)
        {
            return DALTELIX.DAL.SSF_NavigateBarService.GetSSF_NavigateBarByAd(name);
        }


        /// <summary>
        /// 找出最 大的 OrderId 的值
        /// </summary>
        /// <returns>最大的OrderId</returns>
        public static int getMaxOrderId()
        {
            // Adding to this value gives a new bar an order after the existing ones; the service
            // decides the result when there are no bars.
            return SSF_NavigateBarService.getMaxOrderId();
        }
    }
}
