/*
 * Builds the product recommendation listing page as one HTML string by loading a template and
 * replacing its $...$ placeholders and marker-delimited blocks. GetProRecommendHtml is the entry
 * point. It fills the header, footer and link extension, then passes the string through the
 * navigation title, sort buttons, two pager blocks, two product-list blocks and the side class
 * navigation, in that order. Each helper takes the current string and returns the updated one. To
 * picks which flagged products are listed, desc picks the sort order and pageIndex picks the page.
 * GetSearchProList turns To and desc into a SQL query, and each pager and list helper runs it
 * again on its own, while the static config decides whether generated links point to .aspx pages
 * or to static .html files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using DALTELIX.BLL;
using DALTELIX.DAL;

namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// Every member is static, and the only shared state is the config field, so nothing here is
    /// kept between calls apart from that record.
    /// </summary>
    public class MakeProRecommend
    {
        /// <summary>
        /// Initialised once, when the type is first used, and kept for the life of the application
        /// domain, so a later change to IsHtml in config record 1 is not seen until the type is
        /// loaded again. Every link-building branch here reads IsHtml from this field.
        /// GetPageIndexOnTop, GetPageIndex, GetProList1 and GetProList declare a local config of
        /// the same name for PCount, so inside them the qualified name MakeProRecommend.config is
        /// needed to reach this field.
        /// </summary>
        private static SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        
        /// <summary>
        /// FG is parsed with Convert.ToInt32, so it must be numeric text. The order of the
        /// replacement steps matters in two places. GetProList must run before GetProList1, because
        /// it strips the unused picture-layout blocks. GetOrderBy writes intermediate $orderBy...$
        /// tokens and resolves them in the same call, so those tokens are all gone before the pager
        /// and list helpers run.
        /// </summary>
        public static string GetProRecommendHtml(string FG, int To, int pageIndex, int desc)
        {
            //头部
            List<SSF_NavigateBar> navList = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            SSF_NavigateBar nav = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("ProRecommend.aspx?To=" + To);
            // index counts the top-level entries in list order, and indexCss becomes that position
            // plus one for the entry whose name equals the one registered for this To. For
            // example, a match at the third entry gives 3. No match leaves 0, and if several
            // entries share the name, the last one wins.
            int index = 0;
            int indexCss = 0;
            foreach (var item in navList)
            {
                if (item.NavigateName == nav.NavigateName)
                {
                    indexCss = index + 1;
                }
                index++;
            }
            string ProRecommendHtml = MakePublic.GetModel(FG, "排序商品页");
            SSF_ModelType modelType = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            // Every $path$ in the template is prefixed with /HTMLModel followed by the model
            // type's MUrl, so the template must be stored under the folder that MUrl names.
            ProRecommendHtml = ProRecommendHtml.Replace("$path$", "/HTMLModel" + modelType.MUrl);
            ProRecommendHtml = ProRecommendHtml.Replace("$Header$", MakeTop.GetTopHtml(FG, indexCss, 0));
            ProRecommendHtml = ProRecommendHtml.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            // IsHtml 0 selects .aspx links, and any other value selects .html. Other helpers make
            // the same test with the same static config, so the whole page uses one link style.
            if (config.IsHtml == 0)
            {
                ProRecommendHtml = ProRecommendHtml.Replace("$IsHtml$", "aspx");
            }
            else
            {
                ProRecommendHtml = ProRecommendHtml.Replace("$IsHtml$", "html");
            }
            //导航
            ProRecommendHtml = GetNavigateName(ProRecommendHtml,To);
            //排序
            ProRecommendHtml = GetOrderBy(ProRecommendHtml,To,desc);
            //顶头页数
            ProRecommendHtml = GetPageIndexOnTop(ProRecommendHtml, desc, pageIndex, To);
            //页数
            ProRecommendHtml = GetPageIndex(ProRecommendHtml, desc, pageIndex, To);
            //绑定商品
            ProRecommendHtml = GetProList(ProRecommendHtml, desc, pageIndex, To);
            //绑定一排四个
            ProRecommendHtml = GetProList1(ProRecommendHtml, desc, pageIndex, To);
            //绑定右边分类
            SSF_ProClass c = new SSF_ProClass();
            // The side class navigation is filled from a new SSF_ProClass whose Id and Begl are
            // both 0.
            c.Id = 0;
            c.Begl = 0;
            ProRecommendHtml = MakeProClass.GetProClassNavigate(ProRecommendHtml, c);
            return ProRecommendHtml;
        }
        /// <summary>
        ///绑定导航
        /// </summary>
        private static string GetNavigateName(string ProRecommendHtml,int To)
        {
            // Maps To to a navigation bar record for the page title: To 1 and 5 both use record 1,
            // 3 uses record 2, 4 uses record 4, and every other value, 2 included, uses record 3.
            SSF_NavigateBar sn = new SSF_NavigateBar();
            if (To == 1)
            {
                sn = SSF_NavigateBarManager.GetSSF_NavigateBarById(1);
            }
            else if (To == 3)
            {
                sn = SSF_NavigateBarManager.GetSSF_NavigateBarById(2);
            }
            else if (To == 4)
            {
                sn = SSF_NavigateBarManager.GetSSF_NavigateBarById(4);
            }
            else if (To == 5)
            {
                sn = SSF_NavigateBarManager.GetSSF_NavigateBarById(1);
            }
            else
            {
                sn = SSF_NavigateBarManager.GetSSF_NavigateBarById(3);
            }
            ProRecommendHtml = ProRecommendHtml.Replace("$NavigateName$", sn.NavigateName);
            // $AllTitle$ comes from the static config, not from the navigation record.
            ProRecommendHtml = ProRecommendHtml.Replace("$AllTitle$", config.AllTitle);
            return ProRecommendHtml;
        }
        /// <summary>
        /// 绑定依据
        /// </summary>
        public static string GetOrderBy(string ProRecommendHtml, int To, int desc)
        {
            // Works in two passes. The switch points each of the three sort buttons at an
            // intermediate $orderBy...$ token and picks its image, and the IsHtml block below
            // turns every such token into a URL. The button matching the current desc gets a
            // distinct image, and for price and date it links to the opposite direction. For
            // example, desc 2 (price descending) links the price button to $orderByPriceAsc$, and
            // desc 3 links it back to $orderByPriceDesc$. Any desc outside 1 to 5 behaves like
            // date descending and links the date button to ascending.
            switch (desc)
            {
                case 1:
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderSellHotImg$", "etr_03.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDateImg$", "etr_04.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
                case 2:
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPriceImg$", "etr_08.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDateImg$", "etr_04.jpg");
                    break;
                case 3:
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPrice$", "$orderByPriceDesc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPriceImg$", "etr_09.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDateImg$", "etr_04.jpg");
                    break;
                // For desc 4 the sort buttons are shown in their neutral state.
                case 4:
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDateImg$", "etr_04.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
                case 5:
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDateImg$", "etr_06.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
                default:
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDate$", "$orderByAddDateAsc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByAddDateImg$", "etr_05.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProRecommendHtml = ProRecommendHtml.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
            }
            if (config.IsHtml == 0)
            {
                // The token-to-desc numbering here (SellNum 1, PriceDesc 2, PriceAsc 3, SeeNum 4,
                // AddDateAsc 5, AddDateDesc 6) matches the ORDER BY switch in GetSearchProList, so
                // both must change together. For example, with To 4 the price-ascending token
                // becomes /Pattern_1/Class/ProRecommend.aspx?desc=3&To=4.
                ProRecommendHtml = ProRecommendHtml.Replace("$orderBySellNum$", "/Pattern_1/Class/ProRecommend.aspx?desc=1" + "&To=" + To);
                ProRecommendHtml = ProRecommendHtml.Replace("$orderByPriceDesc$", "/Pattern_1/Class/ProRecommend.aspx?desc=2" + "&To=" + To);
                ProRecommendHtml = ProRecommendHtml.Replace("$orderByPriceAsc$", "/Pattern_1/Class/ProRecommend.aspx?desc=3" + "&To=" + To);
                ProRecommendHtml = ProRecommendHtml.Replace("$orderBySeeNum$", "/Pattern_1/Class/ProRecommend.aspx?desc=4" + "&To=" + To);
                ProRecommendHtml = ProRecommendHtml.Replace("$orderByAddDateAsc$", "/Pattern_1/Class/ProRecommend.aspx?desc=5" + "&To=" + To);
                ProRecommendHtml = ProRecommendHtml.Replace("$orderByAddDateDesc$", "/Pattern_1/Class/ProRecommend.aspx?desc=6" + "&To=" + To);
            }
            else
            {
                // The static file names follow the pattern ProRecommend_{desc}_{page}_{To}.html,
                // and sort links always point at page 0. For example, desc 3 with To 4 gives
                // ProRecommend_3_0_4.html.
                ProRecommendHtml = ProRecommendHtml.Replace("$orderBySellNum$", "/Pattern_1/Class/ProRecommend_1_0_" + To + ".html");
                ProRecommendHtml = ProRecommendHtml.Replace("$orderByPriceDesc$", "/Pattern_1/Class/ProRecommend_2_0_" + To + ".html");
                ProRecommendHtml = ProRecommendHtml.Replace("$orderByPriceAsc$", "/Pattern_1/Class/ProRecommend_3_0_" + To + ".html");
                ProRecommendHtml = ProRecommendHtml.Replace("$orderBySeeNum$", "/Pattern_1/Class/ProRecommend_4_0_" + To + ".html");
                ProRecommendHtml = ProRecommendHtml.Replace("$orderByAddDateDesc$", "/Pattern_1/Class/ProRecommend_6_0_" + To + ".html");
                ProRecommendHtml = ProRecommendHtml.Replace("$orderByAddDateAsc$", "/Pattern_1/Class/ProRecommend_5_0_" + To + ".html");
            }
            return ProRecommendHtml;
        }
        /// <summary>
        /// 顶头页数
        /// </summary>
        private static string GetPageIndexOnTop(string ProRecommendHtml,int desc, int pageIndex,int To)
        {
            // Fills only the block between the pageIndex1 markers with first, previous, next and
            // last links; no numbered page rows are produced here. The block is cut out, edited as
            // a copy and swapped back into the page with Replace.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string configStar = "<!--$pageIndex1_star$-->";
            string configEnd = "<!--$pageIndex1_end$-->";
            string configStr = MakePublic.GetStr(ProRecommendHtml, configStar, configEnd);
            string tempStr = configStr;
            List<SSF_Product> proList = GetSearchProList(desc,To);
            int proCount = proList.Count;
            int pCount = config.PCount;
            if (pCount == 0)
            {
                // A PCount of 0 falls back to 40 items per page here only; the other helpers pass
                // config.PCount to GetTotalPage unchanged.
                pCount = 40;
            }
            int totalPage = MakePublic.GetTotalPage(proCount, pCount);
            // Clamps pageIndex into the available pages. When totalPage is 0, the second branch
            // leaves pageIndex at -1, and SetUpDownPage then renders both the previous and next
            // links as disabled.
            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            else if (pageIndex >= totalPage)
            {
                pageIndex = totalPage - 1;
            }
            string descFolder = "";
            switch (desc)
            {
                case 1:
                    descFolder = "SellNumDesc";
                    break;
                case 2:
                    descFolder = "PriceDesc";
                    break;
                case 3:
                    descFolder = "PriceAsc";
                    break;
                case 4:
                    descFolder = "SeeNumDesc";
                    break;
                case 5:
                    descFolder = "DateAsc";
                    break;
                default:
                    descFolder = "DateDesc";
                    break;
            }
            tempStr = SetUpDownPage(desc,pageIndex, tempStr, totalPage, descFolder, To);
            ProRecommendHtml = ProRecommendHtml.Replace(configStr, tempStr);
            return ProRecommendHtml;
        }
        /// <summary>
        /// 页数
        /// </summary>
        public static string GetPageIndex(string ProRecommendHtml, int desc, int pageIndex, int To)
        {
            // Fills the block between the pageIndex markers. It first sets the previous and next
            // links through SetUpDownPage, then expands two repeated rows inside the block: the
            // Index row for numbered links and the selectIndex row for a page drop-down.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string configStar = "<!--$pageIndex_star$-->";
            string configEnd = "<!--$pageIndex_end$-->";
            string configStr = MakePublic.GetStr(ProRecommendHtml, configStar, configEnd);
            string tempStr = configStr;
            List<SSF_Product> proList = GetSearchProList(desc,To);
            int proCount = proList.Count;
            // This total uses config.PCount as stored, so it can differ from the one in
            // GetPageIndexOnTop when PCount is 0.
            int totalPage = MakePublic.GetTotalPage(proCount, config.PCount);
            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            else if (pageIndex >= totalPage)
            {
                pageIndex = totalPage - 1;
            }
            string descFolder = "";
            switch (desc)
            {
                case 1:
                    descFolder = "SellNumDesc";
                    break;
                case 2:
                    descFolder = "PriceDesc";
                    break;
                case 3:
                    descFolder = "PriceAsc";
                    break;
                case 4:
                    descFolder = "SeeNumDesc";
                    break;
                default:
                    descFolder = "DateDesc";
                    break;
            }
            tempStr = SetUpDownPage(desc,pageIndex, tempStr, totalPage, descFolder, To);
            configStar = "<!--$Index_star$-->";
            configEnd = "<!--$Index_end$-->";
            // model_str1 is cut from the unedited configStr, so the Replace inside GetRowIndex
            // finds it in tempStr only if SetUpDownPage left that row's text unchanged.
            string model_str1 = MakePublic.GetStr(configStr, configStar, configEnd);
            string ProList = string.Empty;
            // Passes tempStr by reference, so the second call below works on the string already
            // expanded by the first. ProList is cleared before each call because GetRowIndex
            // starts its output from it.
            GetRowIndex(desc, pageIndex, ref tempStr, totalPage, descFolder, model_str1, ref ProList,To);
            configStar = "<!--$selectIndex_star$-->";
            configEnd = "<!--$selectIndex_end$-->";
            model_str1 = MakePublic.GetStr(configStr, configStar, configEnd);
            ProList = string.Empty;
            GetRowIndex(desc, pageIndex, ref tempStr, totalPage, descFolder, model_str1, ref ProList,To);
            ProRecommendHtml = ProRecommendHtml.Replace(configStr, tempStr);
            return ProRecommendHtml;
        }
        /// <summary>
        /// Repeats model_str1 once per page, fills each copy, puts the result in place of the
        /// single row template inside str and sets $TotalPage$. str3 is the starting text of the
        /// builder and receives a copy of the final str. Each Replace runs over the whole builder,
        /// but only the newest copy still holds placeholders, so earlier rows are not changed.
        /// </summary>
        public static void GetRowIndex(int desc, int pageIndex, ref string str, int totalPage, string descFolder, string model_str1, ref string str3,int To)
        {
            StringBuilder tempStr = new StringBuilder(str3);
            if (totalPage != 0)
            {
                // For example, with totalPage 3 and pageIndex 1 the rows show 1, then 2 wrapped in
                // a font_2 span and marked selected, then 3. The links point to pages 0, 1 and 2,
                // because the links are zero-based while the labels are one-based.
                for (int i = 0; i < totalPage; i++)
                {

                    tempStr.Append(model_str1);
                    if (config.IsHtml == 0)
                    {
                        tempStr = tempStr.Replace("$PageIndexNav$", "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&" + "pageIndex=" + i + "&To=" + To);
                    }
                    else
                    {
                        tempStr = tempStr.Replace("$PageIndexNav$", "/Pattern_1/Class/ProRecommend_" + desc +"_"+ i  + "_" + To + ".html");
                    }
                    if (pageIndex == i)
                    {
                        tempStr = tempStr.Replace("$Index$", "<span class='font_2'>" + (i + 1) + "</span>");
                        tempStr = tempStr.Replace("$IndexDrow$", (i + 1).ToString());
                        tempStr = tempStr.Replace("$selected$", "selected='selected'");
                        tempStr = tempStr.Replace("$IndexDrow$", (i + 1).ToString());
                        tempStr = tempStr.Replace("$selected$", "selected='selected'");
                    }
                    else
                    {
                        tempStr = tempStr.Replace("$IndexDrow$", (i + 1).ToString());
                        tempStr = tempStr.Replace("$selected$", "");
                        tempStr = tempStr.Replace("$Index$", (i + 1).ToString());
                        tempStr = tempStr.Replace("$IndexDrow$", (i + 1).ToString());
                        tempStr = tempStr.Replace("$selected$", "");
                    }
                }
            }
            else
            {
                // With no pages, one row is still emitted: it shows page 1 as current and
                // selected, and its link does nothing.
                tempStr.Append(model_str1);
                tempStr = tempStr.Replace("$PageIndexNav$", "javaScript:void(0);");
                tempStr = tempStr.Replace("$Index$", "<span class='font_2'>" + 1 + "</span>");
                tempStr = tempStr.Replace("$IndexDrow$", "1");
                tempStr = tempStr.Replace("$selected$", "selected='selected'");
            }
            str = str.Replace(model_str1, tempStr.ToString());
            str = str.Replace("$TotalPage$", totalPage.ToString());
            // str3 receives a copy of the whole updated block, not just the rows.
            str3 = str.ToString();
        }
        /// <summary>
        /// Sets the first, last, previous and next links in a pager block. It uses query-string
        /// links when IsHtml is 0, and ProRecommend_{desc}_{page}_{To}.html names otherwise. When a
        /// neighbouring page does not exist, the link becomes javascript:void(0) and the text is
        /// greyed out with an inline colour.
        /// </summary>
        private static string SetUpDownPage(int desc,int pageIndex, string str, int totalPage, string descFolder, int To)
        {
            if (config.IsHtml == 0)
            {
                str = str.Replace("$firstPage$", "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&pageIndex=0" + "&To=" + To);
                str = str.Replace("$lastPage$", "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&pageIndex=" + (totalPage - 1) + "&To=" + To);
                // On page 0 the previous link is disabled. For example, pageIndex 2 with desc 1
                // and To 3 gives ProRecommend.aspx?desc=1&pageIndex=1&To=3.
                if (pageIndex - 1 < 0)
                {
                    str = str.Replace("$upPage$", "javascript:void(0);");
                    str = str.Replace("$IsupPage$", "style='color:#d4d4d4;'");
                }
                else
                {
                    str = str.Replace("$upPage$", "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&pageIndex=" + (pageIndex - 1) + "&To=" + To);
                    str = str.Replace("$IsupPage$", "");
                }
                // The next link is disabled on the last page (pageIndex totalPage-1) and also when
                // totalPage is 0.
                if (pageIndex + 1 >= totalPage)
                {
                    str = str.Replace("$nextPage$", "javascript:void(0);");
                    str = str.Replace("$IsnextPage$", "style='color:#d4d4d4;'");
                }
                else
                {
                    str = str.Replace("$nextPage$", "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&pageIndex=" + (pageIndex + 1) + "&To=" + To);
                    str = str.Replace("$IsnextPage$", "");
                }
            }
            else
            {
                if (pageIndex - 1 < 0)
                {
                    str = str.Replace("$upPage$", "javascript:void(0);");
                    str = str.Replace("$IsupPage$", "style='color:#d4d4d4;'");
                }
                else
                {
                    str = str.Replace("$upPage$", "/Pattern_1/Class/ProRecommend_" + desc + "_" + (pageIndex - 1) + "_" + To + ".html");
                    str = str.Replace("$IsupPage$", "");
                }
                if (pageIndex + 1 >= totalPage)
                {
                    str = str.Replace("$nextPage$", "javascript:void(0);");
                    str = str.Replace("$IsnextPage$", "style='color:#d4d4d4;'");
                }
                else
                {
                    str = str.Replace("$nextPage$", "/Pattern_1/Class/ProRecommend_" + desc + "_" + (pageIndex + 1) + "_" + To + ".html");
                    str = str.Replace("$IsnextPage$", "");
                }
                str = str.Replace("$firstPage$", "/Pattern_1/Class/ProRecommend_" + desc + "_0_" + To + ".html");
                // The last-page link is built from totalPage - 1. For example, 5 pages with desc 6
                // and To 2 give ProRecommend_6_4_2.html.
                str = str.Replace("$lastPage$", "/Pattern_1/Class/ProRecommend_" + desc + "_" + (totalPage - 1) + "_" + To + ".html");
            }
            return str;
        }
        /// <summary>
        /// 符合条件的商品总数
        /// </summary>
        public static List<SSF_Product> GetSearchProList(int desc,int To)
        {
            // Returns every matching product, not a single page; callers count it for paging or
            // slice it themselves. desc chooses the ORDER BY and To chooses the flag column that
            // filters products, with unknown values falling back to AddDate desc and to no flag
            // filter.
            List<SSF_Product> proList = new List<SSF_Product>();
            string orderby = "";
            switch (desc)
            {
                case 1:
                    orderby = " Order by SellNum desc";
                    break;
                case 2:
                    orderby = " Order by MainPrice desc";
                    break;
                case 3:
                    orderby = " Order by MainPrice asc";
                    break;
                case 4:
                    orderby = " Order by SeeNum desc";
                    break;
                case 5:
                    orderby = " Order by AddDate asc";
                    break;
                default:
                    orderby = " Order by AddDate desc";
                    break;
            }
            string wh = "";
            switch (To)
            {
                case 1:
                    wh = " where IsCx=1 and OnRack=1 ";
                    break;
                case 2:
                    wh = " where ToHotX=1 and OnRack=1";
                    break;
                case 3:
                    wh = " where ToGood=1 and OnRack=1";
                    break;
                case 4:
                    wh = " where ToNew=1 and OnRack=1";
                    break;
                case 5:
                    wh = " where ToHotP=1 and OnRack=1";
                    break;
                default:
                    wh = " where 1=1 ";
                    break;
            }
            // " and OnRack=1" is appended after every WHERE clause, so To 1 to 5 test OnRack
            // twice, and the default becomes "where 1=1 and OnRack=1". Because of this, only
            // on-rack products are ever listed.
            string NumberSql = "SELECT " +
                                     "Id,ProName,Number,MainPrice,MartPrice,SmallPic,SellNum,CxPrice,CxBegDate,CxEndDate,CxDes,OnRack FROM ProductView " + wh + " and OnRack=1 " + orderby;
            // The query runs on every call, and one page build calls this method four times: twice
            // for the pagers and twice for the product lists.
            proList = SSF_ProductService.GetSSF_ProductsListBySqlCx(NumberSql);
            return proList;
        }
        /// <summary>
        /// Lists products flagged IsCx whose promotion window covers the database server's current
        /// time (getdate()), with no OnRack filter and no ordering.
        /// </summary>
        public static List<SSF_Product> GetSearchProList2()
        {
            List<SSF_Product> proList = new List<SSF_Product>();
            string NumberSql = "SELECT Id,ProName,Number,MainPrice,MartPrice,SmallPic,CxPrice,CxBegDate,CxEndDate,CxDes,OnRack FROM ProductView " +
                                " where IsCx=1 and CxBegDate<=getdate() and CxEndDate>getdate()";
            proList = SSF_ProductService.GetSSF_ProductsListBySqlCx(NumberSql);
            return proList;
        }
        /// <summary>
        /// 绑定列表商品A
        /// </summary>
        public static string GetProList1(string ProRecommendHtml, int desc, int pageIndex, int To)
        {
            // Fills the block between the classProList1 markers with one copy per product on the
            // current page. This is a different marker from the classProList_star1 block that
            // GetProList handles. If no product matches, the block is replaced by a fixed
            // no-products message.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            //商品循环开始
            string ProListModelStar = "<!--$classProList1_star$-->";
            string ProListModelEnd = "<!--$classProList1_end$-->";
            string ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
            StringBuilder ProList = new StringBuilder();
            List<SSF_Product> sllProList = GetSearchProList(desc,To);
            if (sllProList.Count == 0)
            {
                ProList = new StringBuilder("无相关商品！");
            }
            else
            {
                List<SSF_Product> ssfProList = new List<SSF_Product>();
                // Same clamping as the pagers. The extra totalPage check makes pageIndex 0 when
                // the clamp above would have left it at -1.
                int totalPage = MakePublic.GetTotalPage(sllProList.Count, config.PCount);
                if (pageIndex < 0)
                {
                    pageIndex = 0;
                }
                else if (pageIndex >= totalPage)
                {
                    pageIndex = totalPage - 1;
                }
                if (totalPage <= 0) { pageIndex = 0; }
                // Takes up to PCount items starting at pageIndex * PCount. For example, with
                // PCount 40, pageIndex 2 and 95 products, it reads indexes 80 to 94 and stops at
                // 95, giving 15 items.
                for (int i = 0; i < config.PCount; i++)
                {
                    if (sllProList.Count - 1 < i + pageIndex * config.PCount)
                        break;
                    if (sllProList[i + pageIndex * config.PCount] != null)
                    {
                        ssfProList.Add(sllProList[i + pageIndex * config.PCount]);
                    }
                }
                if (ssfProList.Count > 0)
                {
                    string model_str2 = ProListModel;
                    foreach (SSF_Product pro in ssfProList)
                    {
                        ProList.Append(model_str2);
                        if (MakeProRecommend.config.IsHtml == 0)
                        {
                            ProList = ProList.Replace("$ProNavigate$", "/Pattern_1/Product/Product.aspx?proId=" + pro.Id);
                        }
                        else
                        {
                            ProList = ProList.Replace("$ProNavigate$", "/Pattern_1/Product/Product_" + pro.Id + ".html");
                        }
                        // Loads all reviews for each product only to count them, so rendering a
                        // page runs one review query per listed product.
                        ProList = ProList.Replace("$CommenCnt$", SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(pro.Number).Count.ToString());
                        ProList = ProList.Replace("$ProNum$", pro.Number);
                        ProList = ProList.Replace("$SellCnt$", pro.SellNum.ToString());
                        ProList = ProList.Replace("$ProBigPic$", MakeAllClass.MakeImage(pro.SmallPic));
                        ProList = ProList.Replace("$ProName$", pro.ProName);
                        // GetProPrice receives the whole text built so far and fills the price
                        // placeholders; its result replaces the builder before the next product is
                        // appended.
                        ProList = new StringBuilder(MakeProduct.GetProPrice(ProList.ToString(), pro,1));
                    }
                }
            }
            ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, ProList.ToString());
            return ProRecommendHtml;
        }
         /// <summary>
        /// 绑定列表商品
        /// </summary>
        public static string GetProList(string ProRecommendHtml, int desc, int pageIndex, int To)
        {
            //$picTotalShow$-------$picShowNumber1$--------$picShowNumber2$
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string ProListModelStar = string.Empty;
            string ProListModelEnd = string.Empty;
            string ProListModel = string.Empty;
            // Pic selects one of three list layouts in the template: the classProList block, the
            // classProList_star1/end1 block or the classProList_star2/end2 block. Pic 1 keeps the
            // star1 block, pic 0 keeps the star2 block, and pic 3 or any other value keeps the
            // plain block. The value defaults to 3 when no config record is returned.
            int pic = 3;
            if (config != null)
            {
                pic = config.Pic;
            }
            if (pic == 1)
            {
                ProListModelStar = "<!--$classProList_star$-->";
                ProListModelEnd = "<!--$classProList_end$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
                // Each unused block is removed with Replace(block, ""), which also removes any
                // identical copy elsewhere. The block that is kept is read last, so ProListModel
                // ends up holding the template that is repeated per product.
                ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, "");
                ProListModelStar = "<!--$classProList_star2$-->";
                ProListModelEnd = "<!--$classProList_end2$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
                ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, "");
                ProListModelStar = "<!--$classProList_star1$-->";
                ProListModelEnd = "<!--$classProList_end1$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
            }
            else if (pic == 3)
            {
                ProListModelStar = "<!--$classProList_star1$-->";
                ProListModelEnd = "<!--$classProList_end1$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
                ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, "");
                ProListModelStar = "<!--$classProList_star2$-->";
                ProListModelEnd = "<!--$classProList_end2$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
                ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, "");
                ProListModelStar = "<!--$classProList_star$-->";
                ProListModelEnd = "<!--$classProList_end$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
            }
            else if (pic == 0)
            {
                ProListModelStar = "<!--$classProList_star1$-->";
                ProListModelEnd = "<!--$classProList_end1$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
                ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, "");
                ProListModelStar = "<!--$classProList_star$-->";
                ProListModelEnd = "<!--$classProList_end$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
                ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, "");
                ProListModelStar = "<!--$classProList_star2$-->";
                ProListModelEnd = "<!--$classProList_end2$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
            }
            else
            {
                ProListModelStar = "<!--$classProList_star1$-->";
                ProListModelEnd = "<!--$classProList_end1$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
                ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, "");
                ProListModelStar = "<!--$classProList_star2$-->";
                ProListModelEnd = "<!--$classProList_end2$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
                ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, "");
                ProListModelStar = "<!--$classProList_star$-->";
                ProListModelEnd = "<!--$classProList_end$-->";
                ProListModel = MakePublic.GetStr(ProRecommendHtml, ProListModelStar, ProListModelEnd);
            }
            //商品循环开始
            StringBuilder ProList = new StringBuilder();
            // From here the paging and slicing match GetProList1. The page shows the same
            // products, with the per-product template taken from the layout block chosen above.
            List<SSF_Product> sllProList = GetSearchProList(desc,To);
            if (sllProList.Count == 0)
            {
                ProList = new StringBuilder("无相关商品！");
            }
            else
            {
                List<SSF_Product> ssfProList = new List<SSF_Product>();
                int totalPage = MakePublic.GetTotalPage(sllProList.Count, config.PCount);
                if (pageIndex < 0)
                {
                    pageIndex = 0;
                }
                else if (pageIndex >= totalPage)
                {
                    pageIndex = totalPage - 1;
                }
                if (totalPage <= 0) { pageIndex = 0; }
                for (int i = 0; i < config.PCount; i++)
                {
                    if (sllProList.Count - 1 < i + pageIndex * config.PCount)
                        break;
                    if (sllProList[i + pageIndex * config.PCount] != null)
                    {
                        ssfProList.Add(sllProList[i + pageIndex * config.PCount]);
                    }
                }
                if (ssfProList.Count > 0)
                {
                    string model_str2 = ProListModel;
                    foreach (SSF_Product pro in ssfProList)
                    {
                        
                        ProList.Append(model_str2);
                        if (MakeProRecommend.config.IsHtml == 0)
                        {
                            ProList = ProList.Replace("$ProNavigate$", "/Pattern_1/Product/Product.aspx?proId=" + pro.Id);
                        }
                        else
                        {
                            ProList = ProList.Replace("$ProNavigate$", "/Pattern_1/Product/Product_" + pro.Id + ".html");
                        }

                        // $picTotalShow$ gets a CSS class name that depends on the layout:
                        // picTotalShow for pic 3 and any unlisted value, picTotalShow1 for pic 1
                        // and picTotalShow3 for pic 0.
                        if (pic == 3)
                        {
                            ProList = ProList.Replace("$ProBigPic$", MakeAllClass.MakeImage(pro.SmallPic));
                            ProList = ProList.Replace("$picTotalShow$", "picTotalShow");
                        }
                        else if (pic == 1)
                        {
                            ProList = ProList.Replace("$ProBigPic$", MakeAllClass.MakeImage(pro.SmallPic));
                            ProList = ProList.Replace("$picTotalShow$", "picTotalShow1");
                        }
                        else if (pic == 0)
                        {
                            ProList = ProList.Replace("$ProBigPic$", MakeAllClass.MakeImage(pro.SmallPic));
                            ProList = ProList.Replace("$picTotalShow$", "picTotalShow3");
                        }
                        else
                        {
                            ProList = ProList.Replace("$ProBigPic$", MakeAllClass.MakeImage(pro.SmallPic));
                            ProList = ProList.Replace("$picTotalShow$", "picTotalShow");
                        }
                        ProList = ProList.Replace("$ProName$", pro.ProName);
                        // The builder is rebuilt from GetProPrice's output for each product, and
                        // $ProBigPic$ is replaced once more afterwards.
                        ProList = new StringBuilder(MakeProduct.GetProPrice(ProList.ToString(), pro,1));
                        ProList = ProList.Replace("$ProBigPic$", MakeAllClass.MakeImage(pro.SmallPic));
                    }
                }
            }
            // Sets the classes and visibility of the two $picShowNumber$ placeholders in the page.
            // Pic 0, 1 and 3 show the second one and hide the first, while any other value does
            // the reverse.
            if (pic == 3)
            {
                ProRecommendHtml = ProRecommendHtml.Replace("$picShowNumber1$", "class='picShowNumber' style='display:none;'");
                ProRecommendHtml = ProRecommendHtml.Replace("$picShowNumber2$", "class='picShowNumber' style='display:block;'");
            }
            else if (pic == 1)
            {
                ProRecommendHtml = ProRecommendHtml.Replace("$picShowNumber1$", "class='picShowNumber1' style='display:none;'");
                ProRecommendHtml = ProRecommendHtml.Replace("$picShowNumber2$", "class='picShowNumber2' style='display:block;'");
            }
            else if (pic == 0)
            {
                ProRecommendHtml = ProRecommendHtml.Replace("$picShowNumber1$", "class='picShowNumber3' style='display:none;'");
                ProRecommendHtml = ProRecommendHtml.Replace("$picShowNumber2$", "class='picShowNumber4' style='display:block;'");
            }
            else
            {
                ProRecommendHtml = ProRecommendHtml.Replace("$picShowNumber1$", "class='picShowNumber' style='display:block;'");
                ProRecommendHtml = ProRecommendHtml.Replace("$picShowNumber2$", "class='picShowNumber' style='display:none;'");
            }
            // Puts the expanded rows in place of the kept layout block. This must come after the
            // unused blocks were removed above, or their text would remain on the page.
            ProRecommendHtml = ProRecommendHtml.Replace(ProListModel, ProList.ToString());
            return ProRecommendHtml;
        }
    }
}
