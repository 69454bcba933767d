/*
 * Builds the promotions page from the named template for the given template id. It fills the
 * folder, header, footer, link-extension and title placeholders, then runs the product category
 * navigation step. Finally GetCxActivity expands the coupon block into one filled copy per
 * activity. Each step takes the page string returned by the step before it, so the template has to
 * be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;

namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// 促销活动模块
    /// </summary>
    public class MakeCxActivity
    {
        /// <summary>
        /// 生成促销活动模块
        /// </summary>

        public static string GetCxActivityHtml(string FG)
        {
            #region 生成页面
            //获取顶级导航
            List<SSF_NavigateBar> topNavigateBars = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            //获取当前导航
            SSF_NavigateBar topNavigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("CxActivity.aspx");
            // c ends as the 1-based position of the last top bar whose name matches the
            // CxActivity.aspx bar, or 0 if none match.
            int k = 0;
            int c = 0;
            foreach (var nmTop in topNavigateBars)
            {
                if (nmTop.NavigateName == topNavigateBar.NavigateName)
                {
                    c = k + 1;
                }
                k++;
            }
            //获取网站配置文件
            SSF_Config SConfig = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);

            //获取模块
            string str = MakePublic.GetModel(FG, "促销活动");
            //获取当前模板
            SSF_ModelType MConfig = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            // $path$ is filled before the header and footer are inserted, so any $path$ inside
            // their markup is not rewritten by this method.
            str = str.Replace("$path$", "/HTMLModel" + MConfig.MUrl);
            str = str.Replace("$Header$", MakeTop.GetTopHtml(FG, c, 0));
            str = str.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            //设置导航跳转
            if (SConfig.IsHtml == 0)
            {
                // Only an IsHtml of 0 gives aspx links. Every other value gives html, which
                // differs from the all-categories page, where only 1 gives html.
                str = str.Replace("$IsHtml$", "aspx");

            }
            else
            {
                str = str.Replace("$IsHtml$", "html");
            }

            SSF_NavigateBar nav = SSF_NavigateBarManager.GetSSF_NavigateBarById(15);
            str = str.Replace("$NavigateName$", nav.NavigateName);
            str = str.Replace("$AllTitle$", SConfig.AllTitle);

            // A new product class with Id and Begl set to 0 is handed to the category navigation
            // step.
            SSF_ProClass proclass = new SSF_ProClass();
            proclass.Id = 0;
            proclass.Begl = 0;
            str = MakeProClass.GetProClassNavigate(str, proclass);

            //优惠活动
            str = GetCxActivity(str);
            return str;

            #endregion
        }

        /// <summary>
        /// 优惠活动
        /// </summary>
        /// <param name="CxActivityHtml"></param>
        /// <returns></returns>
        private static string GetCxActivity(string CxActivityHtml)
        {
            //开始<!--$Couponbox_star$-->
            string star = "<!--$Couponbox_star$-->";
            //结束<!--$Couponbox_end$-->
            string end = "<!--$Couponbox_end$-->";
            string CxActivityStrAll = MakePublic.GetStr(CxActivityHtml, star, end);
            StringBuilder CXActivityStrSBall = new StringBuilder();

            // If GetStr returns "-10-1", nothing is filled and the page comes back unchanged.
            if (CxActivityStrAll != "-10-1")
            {
                List<SSF_Activity> CXActivity = SSF_ActivityManager.GetAllSSF_ActivitiesByIssue().ToList();
                //判断是否有商品
                if (CXActivity.Count != 0)
                {
                    foreach (var item in CXActivity)
                    {
                        // Each pass appends a fresh copy of the block and replaces placeholders
                        // across the whole builder. Earlier copies are already filled, so only the
                        // new copy changes. Two activities give two filled copies in list order.
                        CXActivityStrSBall.Append(CxActivityStrAll);
                        CXActivityStrSBall = CXActivityStrSBall.Replace("$ID$", item.Id.ToString());
                        CXActivityStrSBall = CXActivityStrSBall.Replace("$CouponName$", item.ActivityName);
                        CXActivityStrSBall = CXActivityStrSBall.Replace("$CouPic$", MakeAllClass.MakeImage(item.ActPic));
                        // Date clears the time part, but ToString still prints a midnight time in
                        // the current culture's format.
                        CXActivityStrSBall = CXActivityStrSBall.Replace("$BegDate$", item.BegDate.Date.ToString());
                        CXActivityStrSBall = CXActivityStrSBall.Replace("$EndDate$", item.EndDate.Date.ToString());
                        CXActivityStrSBall = CXActivityStrSBall.Replace("$LowestMoney$", item.AppointMoney.ToString());
                        CXActivityStrSBall = CXActivityStrSBall.Replace("$ActivityDes$", item.ActivityDes.ToString());
                    }
                    // string.Replace swaps every occurrence of the block text in the page, not
                    // only the first.
                    CxActivityHtml = CxActivityHtml.Replace(CxActivityStrAll, CXActivityStrSBall.ToString());
                }
                else
                {
                    //无商品提示
                    CXActivityStrSBall = new StringBuilder("<div style='padding-left:20px; padding-top:8px; padding-bottom:3px; color:Red'>无相关商品！</div> ");
                    // With no activities, the block becomes a red notice rather than disappearing.
                    CxActivityHtml = CxActivityHtml.Replace(CxActivityStrAll, CXActivityStrSBall.ToString());
                }

            }
            return CxActivityHtml;
        }



    }
}
