/*
 * Forwards adding, modifying, deleting and looking up per-member-level product prices to
 * SSF_ProPriceForMemberLevelService. Records are identified by a product id paired with a member
 * level id rather than by a single id. So the by-id delete and lookup take both ids, while the
 * ProId methods cover every level of one product at once.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
	/// <summary>
	/// SSF_ProPriceForMemberLevel信息维护。
	///    包括SSF_ProPriceForMemberLevel的添加、删除、修改、查询功能等。
	/// </summary>
	public static class SSF_ProPriceForMemberLevelManager
	{
		/// <summary>
		/// 添加SSF_ProPriceForMemberLevel。
		/// </summary>
		/// <param name="sSF_ProPriceForMemberLevel">存放实体数据的SSF_ProPriceForMemberLevel实例。</param>
		/// <returns>返回添加成功后的SSF_ProPriceForMemberLevel。</returns>
		public static DALTELIX.Models.SSF_ProPriceForMemberLevel AddSSF_ProPriceForMemberLevel(DALTELIX.Models.SSF_ProPriceForMemberLevel sSF_ProPriceForMemberLevel)
		{
		    return DALTELIX.DAL.SSF_ProPriceForMemberLevelService.AddSSF_ProPriceForMemberLevel(sSF_ProPriceForMemberLevel);
		}
        
		/// <summary>
		/// 删除SSF_ProPriceForMemberLevel。
		/// </summary>
		/// <param name="sSF_ProPriceForMemberLevel">存放实体数据的SSF_ProPriceForMemberLevel实例。</param>
		public static void DeleteSSF_ProPriceForMemberLevel(DALTELIX.Models.SSF_ProPriceForMemberLevel sSF_ProPriceForMemberLevel)
		{
		    DALTELIX.DAL.SSF_ProPriceForMemberLevelService.DeleteSSF_ProPriceForMemberLevel(sSF_ProPriceForMemberLevel);
		}
		/// <summary>
		/// 根据产品Id和会员等级Id删除SSF_ProPriceForMemberLevel。
		/// </summary>
		/// <param name="ProId">产品Id。</param>
		/// <param name="MemberLevelId">会员等级Id。</param>
		public static void DeleteSSF_ProPriceForMemberLevelById(int ProId, int MemberLevelId)
		{
		    // Both ids are needed: ProId alone may match several records, as
		    // GetSSF_ProPriceForMemberLevelByProId returns a list.
		    DALTELIX.DAL.SSF_ProPriceForMemberLevelService.DeleteSSF_ProPriceForMemberLevelById(ProId, MemberLevelId);
		}

		
		/// <summary>
		/// 修改SSF_ProPriceForMemberLevel。
		/// </summary>
		/// <param name="sSF_ProPriceForMemberLevel">存放实体数据的SSF_ProPriceForMemberLevel实例。</param>
		public static void ModifySSF_ProPriceForMemberLevel(DALTELIX.Models.SSF_ProPriceForMemberLevel sSF_ProPriceForMemberLevel)
		{
            DALTELIX.DAL.SSF_ProPriceForMemberLevelService.ModifySSF_ProPriceForMemberLevel(sSF_ProPriceForMemberLevel);
		}

		/// <summary>
		/// 查询所有SSF_ProPriceForMemberLevel。
		/// </summary>
		/// <returns>返回SSF_ProPriceForMemberLevel实体列表。</returns>
		public static System.Collections.Generic.IList<DALTELIX.Models.SSF_ProPriceForMemberLevel> GetAllSSF_ProPriceForMemberLevels()
		{
            return DALTELIX.DAL.SSF_ProPriceForMemberLevelService.GetAllSSF_ProPriceForMemberLevels();
		}
		

		/// <summary>
		/// 查询SSF_ProPriceForMemberLevel。
		/// </summary>
		/// <param name="ProId">产品Id。</param>
		/// <param name="MemberLevelId">会员等级Id。</param>
		/// <returns>返回获取到的SSF_ProPriceForMemberLevel。</returns>
		public static DALTELIX.Models.SSF_ProPriceForMemberLevel GetSSF_ProPriceForMemberLevelById(int ProId, int MemberLevelId)
		{
            // ProId comes first and MemberLevelId second. Both are int, so swapping them still
            // compiles but looks up a different record.
            return DALTELIX.DAL.SSF_ProPriceForMemberLevelService.GetSSF_ProPriceForMemberLevelById(ProId, MemberLevelId);
		}

		/// <summary>
		/// 根据产品Id查询SSF_ProPriceForMemberLevel。
		/// </summary>
		/// <param name="ProId">产品Id。</param>
		/// <returns>返回获取到的SSF_ProPriceForMemberLevel列表。</returns>
		public static System.Collections.Generic.IList<DALTELIX.Models.SSF_ProPriceForMemberLevel> GetSSF_ProPriceForMemberLevelByProId(int ProId)
		{
            // Returns the records for all member levels of the product, as the service gives them.
            return DALTELIX.DAL.SSF_ProPriceForMemberLevelService.GetSSF_ProPriceForMemberLevelByProId(ProId);
		}

        /// <summary>
        /// Unlike DeleteSSF_ProPriceForMemberLevelById, this takes only ProId, so the price records
        /// of every level for that product go in one call.
        /// </summary>
        public static void DeleteSSF_ProPriceForMemberLevelByProId(int ProId)
        {
            DALTELIX.DAL.SSF_ProPriceForMemberLevelService.DeleteSSF_ProPriceForMemberLevelByProId(ProId);
        }
    }
}
