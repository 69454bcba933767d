/*
 * Static facade over SSF_CouponService for coupon records, keeping no state; most methods forward
 * to the same-named service call and return its result unchanged. GetLANNETRA_CouponById is a
 * second entry point onto the by-id lookup. GetCouponList pages the full record set in memory at
 * 30 per page. GetCouponIsRUseById turns the service's integer flag into a bool.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 卡券的记录
    /// </summary>
    public static class SSF_CouponManager
    {
        /// <summary>
        /// 新增卡券记录
        /// </summary>
        public static SSF_Coupon AddSSF_Coupon(SSF_Coupon sSF_Coupon)
        {
            return SSF_CouponService.AddSSF_Coupon(sSF_Coupon);
        }

        /// <summary>
        /// 删除卡券记录
        /// </summary>
        public static void DeleteSSF_Coupon(SSF_Coupon sSF_Coupon)
        {
            SSF_CouponService.DeleteSSF_Coupon(sSF_Coupon);
        }

        /// <summary>
        /// 定义删除的方法
        /// </summary>
        public static void DeleteSSF_CouponById(int id)
        {
            SSF_CouponService.DeleteSSF_CouponById(id);
        }

        /// <summary>
        /// 修改的方法
        /// </summary>
        /// <param name="sSF_Coupon">方法的参数</param>
        /// <returns></returns>
        public static int ModifySSF_Coupon(SSF_Coupon sSF_Coupon)
        {
            return SSF_CouponService.ModifySSF_Coupon(sSF_Coupon);
        }


        /// <summary>
        /// 查询全部卡券记录
        /// </summary>
        public static IList<SSF_Coupon> GetAllSSF_Coupons()
        {
            return SSF_CouponService.GetAllSSF_Coupons();
        }

        /// <summary>
        /// 通过ID查询卡券记录
        /// </summary>
        public static SSF_Coupon GetSSF_CouponById(int id)
        {
            return SSF_CouponService.GetSSF_CouponById(id);
        }

        /// <summary>
        /// 通过ID查询卡券记录(LANNETRA_CouponManager 调用的名字)
        /// </summary>
        public static SSF_Coupon GetLANNETRA_CouponById(int id)
        {
            // Identical to GetSSF_CouponById; both call the same service method with the same id.
            return SSF_CouponService.GetSSF_CouponById(id);
        }

        /// <summary>
        /// 组发卷数列表
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource GetCouponList(int currentpage)
        {
            PagedDataSource pagedDataSource = new PagedDataSource();
            // Every coupon is fetched and then sliced; with PageSize 30 and a zero-based
            // CurrentPageIndex, index 1 of 70 records shows rows 31–60.
            pagedDataSource.DataSource = SSF_CouponService.GetAllSSF_Coupons();
            pagedDataSource.AllowPaging = true;
            pagedDataSource.PageSize = 30;
            pagedDataSource.CurrentPageIndex =  currentpage;
            return pagedDataSource;
        }

        /// <summary>
        /// 判断是否在线发卷
        /// </summary>
        /// <returns></returns>
        public static bool GetCouponIsRUseById(int id)
        {
            // Only a value of exactly 1 yields true; 0, 2, -1 or any other integer from the
            // service yields false.
            int s=SSF_CouponService.GetCouponIsRUseById(id);
            if (s == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 按页查询卡券信息
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Coupon> GetAllSSF_CouponsByPage(int currentpage)
        {
            // Paging is done by the service rather than in memory as in GetCouponList.
            return SSF_CouponService.GetAllSSF_CouponsByPage(currentpage);
        }

        public static int GetPageCount()
        {
            // Comes straight from the service; it is not derived from GetCouponList's
            // PagedDataSource.
            return SSF_CouponService.GetPageCount();
        }
    }


}
