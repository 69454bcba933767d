/*
 * Serves the points-to-coupon exchange page. One method puts the name of navigation bar 6 and all
 * coupons into a Velocity context. The other returns the points cost of a single coupon, wrapped
 * in an SSF_GetValue.
 */
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;
using System.Linq;
using System.Collections.Generic;

namespace DALTELIX.TemplateCommon
{
    internal static class IntegralToCouponPage
    {
        /// <summary>
        /// 方法：获取积分兑换优惠券信息
        /// </summary>
        /// <param name="vcp"></param>
        /// <returns></returns>
        public static VelocityContext getCouponlist(VelocityContext vcp)
        {
            vcp.Put("NavigateName", SSF_NavigateBarManager.GetSSF_NavigateBarById(6).NavigateName);
            vcp.Put("coupList", SSF_CouponManager.GetAllSSF_Coupons().ToList());
            return vcp;
        }

        /// <summary>
        /// 方法： 获得积分兑换优惠券指定id所耗费的积分
        /// </summary>
        /// <param name="id">优惠券ID</param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetIntegralToCoupon(int id)
        {
            SSF_GetValue intg = new SSF_GetValue();
            List<SSF_JFConpon> jfconpon = SSF_JFConponManager.GetSSF_JFConponByCouponId(id);
            // When no exchange record exists for the coupon, INeedValue keeps whatever value
            // SSF_GetValue starts with; when there are several records, only the first one's Jf is
            // used.
            if (jfconpon.Count != 0)
            {
                intg.INeedValue = jfconpon[0].Jf.ToString();
            }
            return intg;
        }

    }
}
