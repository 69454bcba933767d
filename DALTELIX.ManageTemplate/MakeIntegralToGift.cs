/*
 * Builds the points-for-gifts page from the named template for the given template id. It fills the
 * folder, header, footer, link-extension and title placeholders, then runs the product category
 * navigation step. Finally GetIntegralToGift expands the gift block into one filled copy per gift.
 * Each step works on the page string returned by the step before it.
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
    /// 积分换礼模块
    /// </summary>
    public class MakeIntegralToGift
    {
        /// <summary>
        /// 生成积分换礼模块
        /// </summary>

        public static string GetIntegralToGiftHtml(string FG)
        {
            #region 生成页面
            //获取顶级导航
            List<SSF_NavigateBar> topNavigateBars = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            //获取当前导航
            SSF_NavigateBar topNavigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("IntegralToGift.aspx");
            // c ends as the 1-based position of the last top bar whose name matches the
            // IntegralToGift.aspx bar, or 0 if none match.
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
            string str = MakePublic.GetModel(FG, "礼品");
            //获取当前模板
            SSF_ModelType MConfig = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            // $path$ is filled before the header and footer are inserted, so any $path$ inside
            // them is not rewritten here.
            str = str.Replace("$path$", "/HTMLModel" + MConfig.MUrl);

            str = str.Replace("$Header$", MakeTop.GetTopHtml(FG, c, 0));
            str = str.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            //设置导航跳转
            if (SConfig.IsHtml == 0)
            {
                // Only an IsHtml of 0 gives aspx links; every other value gives html.
                str = str.Replace("$IsHtml$", "aspx");

            }
            else
            {
                str = str.Replace("$IsHtml$", "html");
            }

            // Navigate bar id 7 supplies $NavigateName$, and the site config supplies $AllTitle$.
            SSF_NavigateBar nav = SSF_NavigateBarManager.GetSSF_NavigateBarById(7);
            str = str.Replace("$NavigateName$", nav.NavigateName);
            str = str.Replace("$AllTitle$", SConfig.AllTitle);

            // A new product class with Id and Begl set to 0 is handed to the category navigation
            // step.
            SSF_ProClass proclass = new SSF_ProClass();
            proclass.Id = 0;
            proclass.Begl = 0;
            str = MakeProClass.GetProClassNavigate(str, proclass);

            //积分换礼
            str = GetIntegralToGift(str);

            return str;

            #endregion
        }

        /// <summary>
        /// 积分换礼
        /// </summary>
        /// <param name="IntegralToGiftHtml"></param>
        /// <returns></returns>
        private static string GetIntegralToGift(string IntegralToGiftHtml)
        {
            //开始<!--$Giftbox_star$-->
            string star = "<!--$Giftbox_star$-->";
            //结束<!--$Giftbox_end$-->
            string end = "<!--$Giftbox_end$-->";
            string IntegralToGiftStrAll = MakePublic.GetStr(IntegralToGiftHtml, star, end);
            StringBuilder IntegralToGiftStrSBall = new StringBuilder();

            // If GetStr returns "-10-1", no gift is loaded and the page comes back unchanged.
            if (IntegralToGiftStrAll != "-10-1")
            {
                List<SSF_Gift> IntegralToGift = SSF_GiftManager.GetAllSSF_Gifts().ToList();
                //判断是否有礼品
                if (IntegralToGift.Count > 0)
                {

                    foreach (var item in IntegralToGift)
                    {
                        // Each gift appends a fresh copy of the block, and placeholders are
                        // replaced across the builder. Only the new copy still holds them, so
                        // three gifts give three filled copies in list order.
                        IntegralToGiftStrSBall.Append(IntegralToGiftStrAll);
                        IntegralToGiftStrSBall = IntegralToGiftStrSBall.Replace("$Id$", item.Id.ToString());
                        IntegralToGiftStrSBall = IntegralToGiftStrSBall.Replace("$GiftPic$", MakeAllClass.MakeImage(item.GiftPic));
                        IntegralToGiftStrSBall = IntegralToGiftStrSBall.Replace("$GiftName$", item.GiftName);
                        // Prices and point counts are printed with ToString in the current
                        // culture's number format.
                        IntegralToGiftStrSBall = IntegralToGiftStrSBall.Replace("$MartPrice$", item.MartPrice.ToString());
                        IntegralToGiftStrSBall = IntegralToGiftStrSBall.Replace("$NeedJf$", item.NeedJf.ToString());
                    }
                }

                // With no gifts the builder is empty, so the block is removed from the page,
                // unlike the promotions page, which shows a notice.
                IntegralToGiftHtml = IntegralToGiftHtml.Replace(IntegralToGiftStrAll, IntegralToGiftStrSBall.ToString());

            }
            return IntegralToGiftHtml;
        }



    }
}
