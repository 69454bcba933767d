/*
 * Builds the HTML for a timed-sale page from a stored template. GetProRecommendHtml loads the
 * template for the given template-type id, fills the site-wide tokens (heading, title, asset path,
 * header, footer and link extension), and then passes the string to the class navigation builder
 * and two product-list builders. Each list builder takes the template text between a pair of HTML
 * comment markers, repeats that fragment once per product with the product tokens filled, and puts
 * the repeated text in place of the fragment. The first list also totals the units ordered for
 * each product during its sale window by walking cart and order records. The static config record,
 * loaded once, is the only state the methods share.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;

namespace DALTELIX.ManageTemplate
{
    public class MakeSecKill
    {
        /// <summary>
        /// Initialised once, when the class is first used, and shared by every call. Later changes
        /// to config record 1 are not seen by this class for the life of the application domain.
        /// </summary>
        static SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        /// <summary>
        /// FG is the template-type id as text and must parse with Convert.ToInt32. The result is
        /// the complete page string with every handled token substituted.
        /// </summary>
        public static string GetProRecommendHtml(string FG, int pageIndex, int desc)
        {
            // navigate must be found, because its NavigateName is read on every pass of the loop
            // below.
            List<SSF_NavigateBar> list = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            SSF_NavigateBar navigate = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("SecKill.aspx");
            // typeTop becomes the 1-based position of the top bar whose name equals the bar
            // registered for SecKill.aspx. For example, a match at list index 3 gives 4. If
            // several names match, the last one wins. If none match, the value stays 0, and
            // MakeTop then highlights no bar, because its positions start at 1.
            int i = 0;
            int typeTop = 0;
            foreach (SSF_NavigateBar x in list)
            {
                if (x.NavigateName == navigate.NavigateName)
                {
                    typeTop = i + 1;    
                }

                i++;
            }
            // The template text for this template type and page name. Every token below is
            // replaced in this one string.
            string Html = MakePublic.GetModel(FG, "秒杀");

            SSF_ModelType XModel = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            // The heading text comes from the bar with fixed Id 16, not from the bar matched in
            // the loop above.
            SSF_NavigateBar  mynavigate = SSF_NavigateBarManager.GetSSF_NavigateBarById(16);
            Html = Html.Replace("$NavigateName$", mynavigate.NavigateName);
            Html = Html.Replace("$AllTitle$", config.AllTitle);
            // MUrl is appended to /HTMLModel, so the template's asset references resolve under
            // that folder.
            Html = Html.Replace("$path$", "/HTMLModel" + XModel.MUrl);
            Html = Html.Replace("$Header$", MakeTop.GetTopHtml(FG, typeTop, 0));
            Html = Html.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            // IsHtml 0 selects .aspx links and any other value selects .html. The header built at
            // $Header$ uses its own test on the same flag.
            if (config.IsHtml == 0)//aspx
            {
                Html = Html.Replace("$IsHtml$", "aspx");
            }
            else
            {
                Html = Html.Replace("$IsHtml$", "html");
            }

            // GetProClassNavigate receives a newly created class record whose Id and Begl are both
            // set to 0.
            SSF_ProClass xClass = new SSF_ProClass();
            xClass.Id = 0;
            xClass.Begl = 0;
            Html = MakeProClass.GetProClassNavigate(Html, xClass);

            // The product lists are filled last, after the header and footer have been inlined.
            // Marker pairs are therefore searched for in the fully merged page.
            Html = GetXianShiPro(Html, config.IsHtml);
            Html = GetMiaoShaPro(Html, config.IsHtml);
           

          
            return Html;
        }
        /// <summary>
        /// 限时开抢
        /// </summary>
        public static string GetXianShiPro(string DefaultHtml, int AspxHtml)
        {
            string str = "<!--$XianShiProStart$-->";
            string str1 = "<!--$XianShiProEnd$-->";
            string str2 = MakePublic.GetStr(DefaultHtml, str, str1);
            if (str2 != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(str2, GetXianShiProList(str2, AspxHtml));
            }
            return DefaultHtml;
        }
        /// <summary>
        ///限时开枪
        /// </summary>
        public static string GetXianShiProList(string Str, int AspxHtml)
        {
            StringBuilder xBuilder = new StringBuilder();
            List<SSF_Product> IList = MakeProRecommend.GetSearchProList2();
            // $num$ is the 0-based position in the list, so three products get 0, 1 and 2.
            int i = 0;
            if (IList.Count > 0)
            {
                foreach (SSF_Product xpro in IList)
                {
                    string str = Str;
                    str = str.Replace("$num$", i.ToString());
                    str = str.Replace("$ProImg$", MakeAllClass.MakeImage(xpro.SmallPic));
                    str = str.Replace("$ProName$", xpro.ProName);
                    str = str.Replace("$ProNum$", xpro.Number);
                    str = str.Replace("$MartPrice$", xpro.MartPrice.ToString());
                    str = str.Replace("$MainPrice$", xpro.MainPrice.ToString());
                    str = str.Replace("$MSPrice$", xpro.CxPrice.ToString());
                    if (AspxHtml == 1)
                    {
                        str = str.Replace("$ProLink$", "Product_" + xpro.Id.ToString() + ".html");
                    }
                    else
                    {
                        str = str.Replace("$ProLink$", "Product.aspx?ProId=" + xpro.Id.ToString());
                    }


                    // m totals the units of this product ordered in its sale window. For each cart
                    // row with this product number, the orders for that row's form id between
                    // CxBegDate and CxEndDate are fetched. Every cart row of each such order is
                    // then scanned, and the ProCount of rows with the same product number is
                    // added.
                    string pronum = xpro.Number;
                    int m = 0;
                    List<SSF_ShopCart> slist1 = SSF_ShopCartManager.GetAllSSF_ShopCartsByProNumber(pronum);

                    foreach (SSF_ShopCart cd1 in slist1)
                    {
                        string oformid = cd1.OderFormId;
                        List<SSF_OrderForm> ls1 = SSF_OrderFormManager.GetAllSSF_OrderForms3(oformid, xpro.CxBegDate.ToString(), xpro.CxEndDate.ToString());
                        foreach (SSF_OrderForm order in ls1)
                        {
                            string fm = order.FormId;
                            List<SSF_ShopCart> ss = SSF_ShopCartManager.GetAllSSF_ShopCartFormid(fm);
                            if (ss.Count > 0)
                            {
                                foreach (SSF_ShopCart shop in ss)
                                {
                                    if (pronum == shop.ProNumber)
                                    {
                                        m = m + shop.ProCount;
                                    }
                                }
                            }
                        }
                    }
                    DateTime xstart = xpro.CxBegDate;
                    DateTime xend = xpro.CxEndDate;
                    // The countdown to the sale end is measured against the server clock.
                    // totalHours folds whole days into hours: 2 days 5 hours 10 minutes gives
                    // $tian$ 2, $xiaoshi$ 53 and $Fen$ 10. Once the end has passed, these TimeSpan
                    // parts come out negative.
                    TimeSpan CompareTime = xpro.CxEndDate - DateTime.Now;
                    int totalHours = (CompareTime.Days * 24) + CompareTime.Hours;
                    str = str.Replace("$tian$", CompareTime.Days.ToString());
                    str = str.Replace("$xiaoshi$", totalHours.ToString());
                    str = str.Replace("$Fen$", CompareTime.Minutes.ToString());
                    str = str.Replace("$miao$", CompareTime.Seconds.ToString());
                    str = str.Replace("$jianshu$", m.ToString());

                    // The start time is also emitted as separate numeric parts. No singular token
                    // is a substring of its s-suffixed twin (for example $year$ and $years$), so
                    // the replacement order does not matter.
                    str = str.Replace("$year$", xstart.Year.ToString());
                    str = str.Replace("$month$", xstart.Month.ToString());
                    str = str.Replace("$day$", xstart.Day.ToString());
                    str = str.Replace("$hours$", xstart.Hour.ToString());
                    str = str.Replace("$munite$", xstart.Minute.ToString());
                    str = str.Replace("$second$", xstart.Second.ToString());
                    // DateTime.ToString() formats by the server's current culture, so the text of
                    // $endtime$ depends on that setting.
                    str = str.Replace("$endtime$", xpro.CxEndDate.ToString());

                    // The tokens with an extra s carry the matching parts of the sale end time.
                    str = str.Replace("$years$", xend.Year.ToString());
                    str = str.Replace("$months$", xend.Month.ToString());
                    str = str.Replace("$days$", xend.Day.ToString());
                    str = str.Replace("$hourss$", xend.Hour.ToString());
                    str = str.Replace("$munites$", xend.Minute.ToString());
                    str = str.Replace("$seconds$", xend.Second.ToString());

                    xBuilder.Append(str);
                    i++;
                }
            }
            return xBuilder.ToString();
        }
        /// <summary>
        /// 秒杀商品
        /// </summary>
        /// <param name="DefaultHtml"></param>
        /// <param name="AspxHtml"></param>
        /// <returns></returns>
        public static string GetMiaoShaPro(string DefaultHtml, int AspxHtml)
        {
            string str = "<!--$MiaoShaProStart$-->";
            string str1 = "<!--$MiaoShaProEnd$-->";
            string str2 = MakePublic.GetStr(DefaultHtml, str, str1);

            List<SSF_Product> list = MakeProRecommend.GetSearchProList(0, 1);
            if (str2 != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(str2, GetXianShiProListS(str2, AspxHtml));
            }
            return DefaultHtml;
        }
        /// <summary>
        ///限时开枪
        /// </summary>
        public static string GetXianShiProListS(string Str, int AspxHtml)
        {
            string strs = "";
            StringBuilder xBuilder = new StringBuilder();
            int i = 0;
            List<SSF_Product> proList = MakeProRecommend.GetSearchProList(0, 1);
            if (proList.Count > 0)
            {
                foreach (SSF_Product xpro in proList)
                {
                    strs = Str;
                    // The status is chosen by comparing the sale window with the server clock. A
                    // start before now and an end after now gives the first text. A start and an
                    // end both after now gives the second. Any other case, including an ended sale
                    // or a start exactly equal to now, gives the third.
                    if (xpro.CxBegDate.CompareTo(DateTime.Now) < 0 && xpro.CxEndDate.CompareTo(DateTime.Now) > 0)
                    {
                        strs = strs.Replace("$miaosha$", "正在抢购中");
                    }
                    else if (xpro.CxBegDate.CompareTo(DateTime.Now) > 0 && xpro.CxEndDate.CompareTo(DateTime.Now) > 0)
                    {
                        strs = strs.Replace("$miaosha$", "还没开始");
                    }
                    else
                    {
                        strs = strs.Replace("$miaosha$", "已结束");
                    }
                    strs = strs.Replace("$NesProImg$", MakeAllClass.MakeImage(xpro.SmallPic));
                    strs = strs.Replace("$NesProName$", xpro.ProName);
                    strs = strs.Replace("$NesProName$", xpro.ProName);
                    strs = strs.Replace("$NesProNum$", xpro.Number);
                    strs = strs.Replace("$NesMartPrice$", xpro.MartPrice.ToString());
                    strs = strs.Replace("$NesMainPrice$", xpro.MainPrice.ToString());
                    strs = strs.Replace("$NesMSPrice$", xpro.CxPrice.ToString());
                    // $num$ is the 0-based position in the list, as in the other product list.
                    strs = strs.Replace("$num$", i.ToString());
                    if (AspxHtml == 1)
                    {
                        strs = strs.Replace("$NesProLink$", "Product_" + xpro.Id.ToString() + ".html");
                    }
                    else
                    {
                        strs = strs.Replace("$NesProLink$", "Product.aspx?ProId=" + xpro.Id.ToString());
                    }

                    // The date tokens are filled in the same way as in GetXianShiProList: singular
                    // tokens for the start and s-suffixed tokens for the end.
                    DateTime xstart = xpro.CxBegDate;
                    DateTime xend = xpro.CxEndDate;

                    strs = strs.Replace("$year$", xstart.Year.ToString());
                    strs = strs.Replace("$month$", xstart.Month.ToString());
                    strs = strs.Replace("$day$", xstart.Day.ToString());
                    strs = strs.Replace("$hours$", xstart.Hour.ToString());
                    strs = strs.Replace("$munite$", xstart.Minute.ToString());
                    strs = strs.Replace("$second$", xstart.Second.ToString());
                    strs = strs.Replace("$endtime$", xpro.CxEndDate.ToString());

                    strs = strs.Replace("$years$", xend.Year.ToString());
                    strs = strs.Replace("$months$", xend.Month.ToString());
                    strs = strs.Replace("$days$", xend.Day.ToString());
                    strs = strs.Replace("$hourss$", xend.Hour.ToString());
                    strs = strs.Replace("$munites$", xend.Minute.ToString());
                    strs = strs.Replace("$seconds$", xend.Second.ToString());

                    xBuilder.Append(strs);
                    i++;

                }
            }
            return xBuilder.ToString();
        }

    }
}
