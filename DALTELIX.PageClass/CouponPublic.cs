/*
 * Page base class of display helpers for coupon list pages. The flag helpers map codes to Chinese
 * labels by exact string comparison, and every unmatched value falls to the last label. GetCoupon
 * and GetDJ parse an id to an integer, look the record up through the coupon or member-level
 * manager, and return its name. When there is nothing to show they return "&nbsp;" so the table
 * cell still renders. The LANNETRA_ aliases refer to the SSF_ types.
 */
using System;
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;
using LANNETRA_CouponManager = DALTELIX.BLL.SSF_CouponManager;
using LANNETRA_Coupon = DALTELIX.Models.SSF_Coupon;
using LANNETRA_MemberDJ = DALTELIX.Models.SSF_MemberDJ;
using LANNETRA_MemberDJManager = DALTELIX.BLL.SSF_MemberDJManager;
using System.Web;

namespace DALTELIX.PageClass
{
    public class CouponPublic:System.Web.UI.Page
    {
        #region 以下是优惠券类页面公用方法
        /// <summary>
        /// 优惠券模式
        /// </summary>
        /// <param name="mode">1现金 其他打折</param>
        /// <returns>模式名称</returns>
        public string GetCouMode(string mode)
        {
            // Only "1" means cash; any other value, including null, reads as discount.
            if (mode == "1")
            {
                return "现金";
            }
            else
            {
                return "打折";
            }
        }

        /// <summary>
        /// 获得是否启用
        /// </summary>
        /// <param name="isuse"></param>
        /// <returns></returns>
        public string GetUse(string isuse)
        {
            // Only "1" yields yes; "0", empty and null all yield no.
            if (isuse == "1")
            {
                return "是";
            }
            else
                return "否";
        }

        /// <summary>
        /// 获得是否启用线下模式
        /// </summary>
        /// <param name="isout"></param>
        /// <returns></returns>
        public string GetOut(string isout)
        {
            // Same rule as GetUse: only "1" yields yes.
            if (isout == "1")
            {
                return "是";
            }
            else
                return "否";
        }

        /// <summary>
        /// 获得可用对象模式名称
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public string GetOutMode(string mode)
        {
            // Codes 1 to 3 are named; any other value, including "4", which GetDJ shows as a raw
            // value, is labelled as custom members.
            if (mode == "1")
            {
                return "会员等级";
            }
            else if (mode == "2")
            {
                return "线下使用";
            }
            else if (mode == "3")
            {
                return "所有会员";
            }
            else
                return "自定义会员";
        }

        /// <summary>
        /// 获得优惠券名称
        /// </summary>
        /// <param name="id">优惠券Id</param>
        /// <returns>优惠券名称</returns>
        public string GetCoupon(string id)
        {
            // A null id passes this check, and Convert.ToInt32 turns null into 0; non-numeric text
            // throws FormatException to the caller.
            if (id != "")
            {
                int i = Convert.ToInt32(id);
                LANNETRA_Coupon model = LANNETRA_CouponManager.GetLANNETRA_CouponById(i);
                // A missing record yields a non-breaking space so the cell keeps its height.
                if (model != null)
                {
                    return model.CouponName;
                }
                else
                    return "&nbsp;";
            }
            else
                return "&nbsp;";
        }

        /// <summary>
        /// 获得可用对象名称
        /// </summary>
        /// <param name="id">可用对象Id</param>
        /// <returns>可用对象名称</returns>
        public string GetDJ(string mode,string id)
        {
            if (id != "")
            {
                // In mode "1" the id is a member-level key, and the level name is shown.
                if (mode == "1")
                {
                    int i = Convert.ToInt32(id);
                    LANNETRA_MemberDJ model = LANNETRA_MemberDJManager.GetLANNETRA_MemberDJById(i);
                    if (model != null)
                    {
                        return model.DJName;
                    }
                    else
                        return "&nbsp;";
                }
                else if (mode == "4")
                {
                    return id;
                }
                else
                    return "&nbsp;";
            }
            else
                return "&nbsp;";
        }
        #endregion
    }
}
