/*
 * Gives the business layer access to member change records, mostly through one-line calls to
 * DALTELIX.DAL.SSF_MemberChangeService. Only GetSSF_MyCouponByUserId has logic of its own: it
 * takes a raw DataTable from the data layer and turns each row into a small SSF_Coupon model. The
 * class keeps no state, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DALTELIX.BLL
{
    #region SSF_MemberChangeManager

    /// <summary>
    /// SSF_MemberChangeManager
    /// </summary>
    public static class SSF_MemberChangeManager
    {
        #region 常规操作

        /// <summary>
        /// 向数据库里插入一条新的记录
        /// </summary>
        public static DALTELIX.Models.SSF_MemberChange AddSSF_MemberChange(DALTELIX.Models.SSF_MemberChange sSF_MemberChange)
        {
        	return DALTELIX.DAL.SSF_MemberChangeService.AddSSF_MemberChange(sSF_MemberChange);
        }

        /// <summary>
        /// 从数据库里删除一条记录
        /// </summary>
        public static void DeleteSSF_MemberChange(DALTELIX.Models.SSF_MemberChange sSF_MemberChange)
        {
        	DALTELIX.DAL.SSF_MemberChangeService.DeleteSSF_MemberChange(sSF_MemberChange);
        }

        /// <summary>
        /// 从数据库里根据id删除一条记录
        /// </summary>
        public static void DeleteSSF_MemberChangeById(int id)
        {
        	DALTELIX.DAL.SSF_MemberChangeService.DeleteSSF_MemberChangeById(id);
        }

        /// <summary>
        /// 修改数据库里的记录
        /// </summary>
        public static void ModifySSF_MemberChange(DALTELIX.Models.SSF_MemberChange sSF_MemberChange)
        {
        	DALTELIX.DAL.SSF_MemberChangeService.ModifySSF_MemberChange(sSF_MemberChange);
        }
        
        /// <summary>
        /// 返回IList<model>
        /// </summary>
        public static IList<DALTELIX.Models.SSF_MemberChange> GetAllSSF_MemberChanges()
        {
			return DALTELIX.DAL.SSF_MemberChangeService.GetAllSSF_MemberChanges();        	
        }

        /// <summary>
        /// 通过id，获取model
        /// </summary>
        public static DALTELIX.Models.SSF_MemberChange GetSSF_MemberChangeById(int id)
        {
            return DALTELIX.DAL.SSF_MemberChangeService.GetSSF_MemberChangeById(id);
        }

        /// <summary>
        /// Both type and type2 go to the data layer untouched; how they narrow the records is
        /// decided there.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_MemberChange> GetSSF_MemberChangeByUserId(string userId, int type,int type2)
        {
            return DALTELIX.DAL.SSF_MemberChangeService.GetSSF_MemberChangeByUserId(userId, type, type2);
        }

        /// <summary>
        /// Builds coupon models by hand because the data layer returns untyped rows for this query;
        /// the user id and money amount are used only there, to select rows.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Coupon> GetSSF_MyCouponByUserId(string UserId, decimal money)
        {
            List<DALTELIX.Models.SSF_Coupon> coups = new List<DALTELIX.Models.SSF_Coupon>();
            DataTable dt = DALTELIX.DAL.SSF_MemberChangeService.GetSSF_MyCouponByUserId(UserId, money);
            // With no rows the loop is skipped and an empty list, not null, is returned.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    DALTELIX.Models.SSF_Coupon t = new DALTELIX.Models.SSF_Coupon();
                    // Only Id and CouponName are read, and a DBNull column leaves that property at
                    // its default. For example, a row with Id 5 and a null name gives a coupon
                    // with Id 5 and the default CouponName. Other coupon properties are never
                    // filled.
                    if (dr["Id"] != System.DBNull.Value) t.Id = Convert.ToInt32(dr["Id"]);
                    if (dr["CouponName"] != System.DBNull.Value) t.CouponName = dr["CouponName"].ToString();
                    coups.Add(t);
                }
            }
            return coups;
        }

        /// <summary>
        /// Returns a single record for the user and coupon pair, while
        /// GetSSF_MemberChangeByUserIdCoupons below returns every match as a list. When several
        /// records match, the data layer decides which one the single form returns.
        /// </summary>
        public static DALTELIX.Models.SSF_MemberChange GetSSF_MemberChangeByUserIdCoupon(string UserId, int couponId)
        {
            return DALTELIX.DAL.SSF_MemberChangeService.GetSSF_MemberChangeByUserIdCoupon(UserId, couponId);
        }

        public static IList<DALTELIX.Models.SSF_MemberChange> GetSSF_MemberChangeByUserIdCoupons(string UserId, int couponId)
        {
            return DALTELIX.DAL.SSF_MemberChangeService.GetSSF_MemberChangeByUserIdCoupons(UserId, couponId);
        }

        public static IList<DALTELIX.Models.SSF_MemberChange> GetSSF_MemberChangeByCoupon(int couponId)
        {
            return DALTELIX.DAL.SSF_MemberChangeService.GetSSF_MemberChangeByCoupon(couponId);
        }
        #endregion
    }
    #endregion
}
