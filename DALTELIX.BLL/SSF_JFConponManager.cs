/*
 * Business-layer wrapper for JFConpon records, forwarding each call to SSF_JFConponService. It
 * covers add, delete by object or id, modify and several lookups. Modify returns the service's int
 * result, where most sibling classes return nothing. The coupon-id lookup returns a concrete List
 * rather than IList.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_JFConponManager
    {
        
        /// <summary>
        /// 添加SSF_JFConpon
        /// </summary>
        /// <param name="sSF_JFConpon"></param>
        public static SSF_JFConpon AddSSF_JFConpon(SSF_JFConpon sSF_JFConpon)
        {
            // Returns the object the service hands back after the insert.
            return SSF_JFConponService.AddSSF_JFConpon(sSF_JFConpon);
        }    
       
        /// <summary>
        /// 删除SSF_JFConpon
        /// </summary>
        /// <param name="sSF_JFConpon"></param>
        public static void DeleteSSF_JFConpon(SSF_JFConpon sSF_JFConpon)
        {
            SSF_JFConponService.DeleteSSF_JFConpon(sSF_JFConpon);
        }   

        /// <summary>
        /// 删除SSF_JFConpon
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_JFConponById(int id)
        {
            // No result is returned, so callers cannot confirm the delete from here.
            SSF_JFConponService.DeleteSSF_JFConponById(id);
        }
        
        /// <summary>
        /// 修改SSF_JFConpon
        /// </summary>
        /// <param name="sSF_JFConpon"></param>
        public static int ModifySSF_JFConpon(SSF_JFConpon sSF_JFConpon)
        {
            // Passes on the service's int so callers can check whether the update took effect.
            return SSF_JFConponService.ModifySSF_JFConpon(sSF_JFConpon);
        }
        
        /// <summary>
        /// 获取所有SSF_JFConpons
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_JFConpon> GetAllSSF_JFConpons()
        {
            // Returns every record; order and contents are set by the service.
            return SSF_JFConponService.GetAllSSF_JFConpons();
        }
        
        /// <summary>
        /// 根据id获取单个SSF_JFConpon
        /// </summary>
        /// <returns></returns>
        public static SSF_JFConpon GetSSF_JFConponById(int id)
        {
            return SSF_JFConponService.GetSSF_JFConponById(id);
        }
        public static List<SSF_JFConpon> GetSSF_JFConponByCouponId(int CouponId)
        {
            // Returns every record tied to one coupon id, as a concrete List.
            return SSF_JFConponService.GetSSF_JFConponByCouponId(CouponId);
        }
    }
}
