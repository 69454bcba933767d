/*
 * Builds the points-for-coupon page for a channel from its "优惠券" template. GetIntegralToCouponHtml
 * fills the header, footer, link-extension, title and secondary-navigation placeholders, then
 * hands the partly filled HTML to GetIntegralToCoupon. That method cuts out the block between the
 * coupon comment markers and puts one filled copy of it in place for each coupon. All data comes
 * from the manager classes, and no state is kept between calls.
 */
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// 积分换券
    /// </summary>
    public class MakeIntegralToCoupon
    {
        /// <summary>
        /// 获取积分换券页面模板
        /// </summary>
        /// <param name="FG">频道ID</param>
        /// <returns></returns>
        public static string GetIntegralToCouponHtml(string FG)
        {
            List<SSF_NavigateBar> listNavi = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();//顶部导航
            SSF_NavigateBar NaviModel = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("IntegralToCoupon.aspx");

            // NaID ends as the 1-based position of the top navigation item whose name matches the
            // entry for "IntegralToCoupon.aspx" (a match at the third item gives 3). If several
            // match, the last one wins; if none match, it stays 0.
            int i = 0;
            int NaID = 0;
            foreach (SSF_NavigateBar item in listNavi)
            {
                if (item.NavigateName == NaviModel.NavigateName)
                {
                    NaID = i + 1;
                }
                i++;
            }
            SSF_Config configModel = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);

            string IntegralToCouponHtml = MakePublic.GetModel(FG, "优惠券");
            // FG must parse as an integer, or Convert.ToInt32 throws.
            SSF_ModelType modelTypeModel = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            IntegralToCouponHtml = IntegralToCouponHtml.Replace("$path$", "/HTMLModel" + modelTypeModel.MUrl);
            IntegralToCouponHtml = IntegralToCouponHtml.Replace("$Header$", MakeTop.GetTopHtml(FG, NaID, 0));
            IntegralToCouponHtml = IntegralToCouponHtml.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            // An IsHtml of 0 makes the page's links use the aspx extension; any other value makes
            // them use html.
            if (configModel.IsHtml == 0)
            {
                IntegralToCouponHtml = IntegralToCouponHtml.Replace("$IsHtml$", "aspx");
            }
            else
            {
                IntegralToCouponHtml = IntegralToCouponHtml.Replace("$IsHtml$", "html");
            }

            // The navigation record with id 6 supplies the page's $NavigateName$.
            SSF_NavigateBar navi = SSF_NavigateBarManager.GetSSF_NavigateBarById(6);

            IntegralToCouponHtml = IntegralToCouponHtml.Replace("$NavigateName$", navi.NavigateName);
            IntegralToCouponHtml = IntegralToCouponHtml.Replace("$AllTitle$", configModel.AllTitle);

            // A class with Id 0 and Begl 0 is what is passed when building the secondary
            // navigation for this page.
            SSF_ProClass proclassModel = new SSF_ProClass();
            proclassModel.Id = 0;
            proclassModel.Begl = 0;
            IntegralToCouponHtml = MakeProClass.GetProClassNavigate(IntegralToCouponHtml, proclassModel);//二级导航

            IntegralToCouponHtml = GetIntegralToCoupon(IntegralToCouponHtml);
            return IntegralToCouponHtml;
        }

        /// <summary>
        /// 生成积分换券界面
        /// </summary>
        /// <param name="IntegralToCouponHtml">html源码</param>
        /// <returns></returns>
        private static string GetIntegralToCoupon(string IntegralToCouponHtml)
        {
            string Couponbox_star = "<!--$Couponbox_star$-->";
            string Couponbox_end = "<!--$Couponbox_end$-->";

            string html = MakePublic.GetStr(IntegralToCouponHtml, Couponbox_star, Couponbox_end);
            StringBuilder sb = new StringBuilder();
            // When GetStr returns "-10-1", nothing is generated and the template is returned
            // unchanged.
            if (html != "-10-1")
            {
                List<SSF_Coupon> listCoupon = SSF_CouponManager.GetAllSSF_Coupons().ToList();
                if (listCoupon.Count > 0)
                {
                    foreach (SSF_Coupon item in listCoupon)
                    {
                        // Each Replace runs over the whole builder, so it relies on the earlier
                        // copies already having had their placeholders filled.
                        sb.Append(html);
                        sb = sb.Replace("$ID$", item.Id.ToString());
                        sb = sb.Replace("$CouponName$", item.CouponName);
                        sb = sb.Replace("$CouPic$", MakeAllClass.MakeImage(item.CouPic)); ;
                        // Only the date part is kept, but ToString still prints a midnight time in
                        // the current culture's format.
                        sb = sb.Replace("$BegDate$", item.BegDate.Date.ToString());
                        sb = sb.Replace("$EndDate$", item.EndDate.Date.ToString());
                        sb = sb.Replace("$LowestMoney$", item.LowestMoney.ToString());
                        List<SSF_JFConpon> listJFcoupon = SSF_JFConponManager.GetSSF_JFConponByCouponId(item.Id).ToList();
                        // The points cost comes from the first matching record. Without one,
                        // $main$ becomes display:none so that part is hidden.
                        if (listJFcoupon.Count != 0)
                        {
                            sb = sb.Replace("$NeedJF$", listJFcoupon[0].Jf.ToString());
                            sb = sb.Replace("$main$", "");
                        }
                        else
                        {
                            sb = sb.Replace("$main$", "display:none;");
                        }
                    }
                }
                // With no coupons the builder is empty, so the template block is removed.
                IntegralToCouponHtml = IntegralToCouponHtml.Replace(html, sb.ToString());
            }
            return IntegralToCouponHtml;
        }
    }
}
