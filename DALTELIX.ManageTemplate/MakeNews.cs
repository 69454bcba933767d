/*
 * Builds the news list page and the single-news page as HTML strings by loading a template for the
 * style FG and replacing $name$ placeholders and marked blocks in it. GetNewsListHtml and
 * GetNewsHtml fill the header, footer, title, breadcrumb and path fields, then pass the page
 * through the block builders in turn. Each builder cuts a block out between a pair of HTML comment
 * markers with MakePublic.GetStr, repeats it once per item and puts the result back in place of
 * the original block. The list page runs GetNewsTypeList, GetNewsList, GetBulletinListList and
 * GetPageIndex in that order, each taking the string the previous one returned. Config record 1 is
 * read by the page builders and by GetMapPath; an IsHtml value of 0 picks .aspx query links, and
 * any other value picks static .html paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using DALTELIX.BLL;
using System.Text;

namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// Holds only static methods and no fields, so every call reads its data again from the manager
    /// classes.
    /// </summary>
    public class MakeNews
    {
        /// <summary>
        /// 生成新闻列表html
        /// </summary>
        /// <returns></returns>
        public static string GetNewsListHtml(string FG, int pageIndex, int ShowCnt, int newsTypeId)
        {
            // n becomes the 1-based position of the top bar whose NavigateName equals that of the
            // bar registered for NewsList.aspx, for example 2 when it is the second of three bars.
            // It stays 0 if none matches, and the last match wins on duplicate names. The
            // looked-up bar is read on every pass, so it must not be null while the list has bars.
            List<SSF_NavigateBar> navigateBars = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList<SSF_NavigateBar>();
            SSF_NavigateBar currentNavigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("NewsList.aspx");
            int i = 0;
            int n = 0;
            foreach (SSF_NavigateBar item in navigateBars)
            {
                if (item.NavigateName == currentNavigateBar.NavigateName)
                {
                    n = i + 1;
                }
                i++;
            }
            // Config record 1 supplies the site-wide AllTitle that is appended to the page title.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            SSF_NavigateBar currentNav = SSF_NavigateBarManager.GetSSF_NavigateBarById(11);
            string str = MakePublic.GetModel(FG, "新闻列表");
            // When this lookup yields null the page is built as the all-news view: nav bar 11's
            // name heads the title, the all entry is highlighted and news of every type is listed.
            SSF_NewsType currentNewsType = SSF_NewsTypeManager.GetSSF_NewsTypeById(newsTypeId);
            // FG must be numeric text here, since Convert.ToInt32 throws FormatException
            // otherwise; the model type's MUrl gives the folder prefix used for $path$.
            SSF_ModelType modelType = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            #region 标头替换
            // Description is always emptied; the keywords get the type name only when a type is
            // selected.
            if (currentNewsType == null)
            {
                str = str.Replace("$Title$", currentNav.NavigateName + "-" + config.AllTitle);
                str = str.Replace("$Description$", "");
                str = str.Replace("$keywords$", "");
            }
            else
            {
                str = str.Replace("$Title$", currentNewsType.TypeName + "-" + config.AllTitle);
                str = str.Replace("$Description$", "");
                str = str.Replace("$keywords$", currentNewsType.TypeName);
            }
            #endregion
            // The header, footer and breadcrumb fragments are inserted before the block builders
            // run, so the builders search a page that already contains them.
            str = str.Replace("$Header$", MakeTop.GetTopHtml(FG, n, 0));
            str = str.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            str = str.Replace("$MapPath$", GetMapPath());
            str = str.Replace("$path$", "/HTMLModel" + modelType.MUrl);

            // The four builders share one string, each returning the page with its own block
            // expanded; GetNewsList and GetPageIndex each clamp their own copy of pageIndex
            // against their own news count.
            str = GetNewsTypeList(str, currentNewsType);
            str = GetNewsList(str, currentNewsType, pageIndex, ShowCnt);
            str = GetBulletinListList(str);
            str = GetPageIndex(str, pageIndex, ShowCnt, currentNewsType);

            return str;
        }


        /// <summary>
        ///  生成分页导航HTML
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="pageIndex"></param>
        /// <param name="ShowCnt"></param>
        /// <returns></returns>
        public static string GetPageIndex(string htmlPageStr, int pageIndex, int ShowCnt, SSF_NewsType currentNewsType)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string bStartStr = "<!--$pageIndex_star$-->";
            string bEndStr = "<!--$pageIndex_end$-->";
            // strPageIndex is the whole pager block and stays unchanged as the search key for the
            // final Replace, while strPageInd receives the substitutions.
            string strPageIndex = MakePublic.GetStr(htmlPageStr, bStartStr, bEndStr);
            string strPageInd = string.Empty;

            List<SSF_New> newsList = new List<SSF_New>();
            if (currentNewsType == null)
            {
                // With no type, every news record is counted; with a type, only that type's
                // records are counted, and this count drives the page total.
                newsList = SSF_NewManager.GetAllSSF_News() as List<SSF_New>;
            }
            else
            {
                newsList = SSF_NewManager.GetNewsListByType(currentNewsType.Id) as List<SSF_New>;
            }
            // A newsTypeId of 0 in the generated links stands for the all-news view, the same 0
            // that GetNewsTypeList uses for its all entry.
            string newsTypeId = string.Empty;
            if (currentNewsType == null)
            {
                newsTypeId = "0";
            }
            else
            {
                newsTypeId = currentNewsType.Id.ToString();
            }

            strPageInd = strPageIndex;

            string aStartStr = "<!--$Index_star$-->";
            string aEndStr = "<!--$Index_end$-->";
            // strIndexNav is the template for one page-number link, cut from inside the pager
            // block.
            string strIndexNav = MakePublic.GetStr(strPageIndex, aStartStr, aEndStr);
            StringBuilder sb = new StringBuilder();
            int TotalPage = MakePublic.GetTotalPage(newsList.Count, ShowCnt);
            // pageIndex is clamped into 0..TotalPage-1, for example 7 becomes 2 when TotalPage is
            // 3. It becomes 0 when there are no pages, so the previous and next links below start
            // from a page that exists.
            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            else if (pageIndex >= TotalPage)
            {
                if (TotalPage != 0)
                {
                    pageIndex = TotalPage - 1;
                }
                else
                {
                    pageIndex = 0;
                }
            }
            // The loop runs while i < TotalPage, so it emits TotalPage links labelled 1 to
            // TotalPage.
            for (int i = 0; i < TotalPage; i++)
            {
                // Replace runs over the whole builder, but earlier copies no longer contain the
                // placeholders, so only the copy just appended is filled. For type 4 in HTML mode,
                // i = 2 gives /Pattern_1/News/NewsList/4/NewsList_4_2.html with label 3.
                sb.Append(strIndexNav);
                if (config.IsHtml == 0)
                {
                    sb = sb.Replace("$PageIndexNav$", "/Pattern_1/News/NewsList.aspx?newsTypeId=" + newsTypeId + "&pageIndex=" + i.ToString());
                }
                else
                {
                    sb = sb.Replace("$PageIndexNav$", "/Pattern_1/News/NewsList/" + newsTypeId + "/NewsList_" + newsTypeId + "_" + i.ToString() + ".html");
                }
                sb = sb.Replace("$Index$", (i+1).ToString());
            }
            // With one page or none, all four arrow links become #, while the page-number links
            // still come from sb; with no pages sb is empty and the link template is removed.
            if (TotalPage > 1)
            {
                if (config.IsHtml == 0)
                {
                    strPageInd = strPageInd.Replace("$firstPage$", "/Pattern_1/News/NewsList.aspx?pageIndex=0&newsTypeId=" + newsTypeId);
                    strPageInd = strPageInd.Replace("$lastPage$", "/Pattern_1/News/NewsList.aspx?pageIndex=" + (newsList.Count - 1).ToString() + "&newsTypeId=" + newsTypeId);
                    strPageInd = strPageInd.Replace("$upPage$", "/Pattern_1/News/NewsList.aspx?pageIndex=" + (pageIndex - 1).ToString() + "&newsTypeId=" + newsTypeId);
                    strPageInd = strPageInd.Replace("$nextPage$", "/Pattern_1/News/NewsList.aspx?pageIndex=" + (pageIndex + 1).ToString() + "&newsTypeId=" + newsTypeId);
                }
                else
                {
                    strPageInd = strPageInd.Replace("$firstPage$", "/Pattern_1/News/NewsList/" + newsTypeId + "/NewsList_" + newsTypeId + "_0.html");
                    strPageInd = strPageInd.Replace("$lastPage$", "/Pattern_1/News/NewsList/" + newsTypeId + "/NewsList_" + newsTypeId + "_" + (TotalPage - 1).ToString() + ".html");
                    // In static mode the previous link is held at page 0 on the first page, so
                    // pageIndex 0 links to NewsList_X_0.html rather than to a page -1.
                    if ((pageIndex - 1) < 0)
                    {
                        strPageInd = strPageInd.Replace("$upPage$", "/Pattern_1/News/NewsList/" + newsTypeId + "/NewsList_" + newsTypeId + "_0.html");
                    }
                    else
                    {
                        strPageInd = strPageInd.Replace("$upPage$", "/Pattern_1/News/NewsList/" + newsTypeId + "/NewsList_" + newsTypeId + "_" + (pageIndex - 1).ToString() + ".html");
                    }

                    // On the last page the next link stays on the last page.
                    if (pageIndex >= (TotalPage - 1))
                    {
                        strPageInd = strPageInd.Replace("$nextPage$", "/Pattern_1/News/NewsList/" + newsTypeId + "/NewsList_" + newsTypeId + "_" + (TotalPage - 1).ToString() + ".html");
                    }
                    else
                    {
                        strPageInd = strPageInd.Replace("$nextPage$", "/Pattern_1/News/NewsList/" + newsTypeId + "/NewsList_" + newsTypeId + "_" + (pageIndex + 1).ToString() + ".html");
                    }
                }
            }
            else
            {
                strPageInd = strPageInd.Replace("$firstPage$", "#");
                strPageInd = strPageInd.Replace("$lastPage$", "#");
                strPageInd = strPageInd.Replace("$upPage$", "#");
                strPageInd = strPageInd.Replace("$nextPage$", "#");
            }
            strPageInd = strPageInd.Replace("$TotalPage$", newsList.Count.ToString());



            // The single link template inside the pager is swapped for the generated run of links,
            // and then the filled pager replaces the original block in the page.
            strPageInd = strPageInd.Replace(strIndexNav, sb.ToString());


            htmlPageStr = htmlPageStr.Replace(strPageIndex, strPageInd);
            return htmlPageStr;
        }

        /// <summary>
        /// 生成公告栏列表HTML
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <returns></returns>
        public static string GetBulletinListList(string htmlPageStr)
        {
            string bStartStr = "<!--$BulletinList_star$-->";
            string bEndStr = "<!--$BulletinList_end$-->";
            // When GetStr returns the string "-10-1", the page is returned unchanged; otherwise
            // the block is repeated once per bulletin.
            string strBulletinList = MakePublic.GetStr(htmlPageStr, bStartStr, bEndStr);
            StringBuilder sb = new StringBuilder();

            if (strBulletinList != "-10-1")
            {
                List<SSF_Bulletin> bulletins = SSF_BulletinManager.GetAllSSF_BulletinByDefault("") as List<SSF_Bulletin>;
                // Output is capped at 15 entries and ends early when the list is shorter, so an
                // empty list replaces the block with nothing.
                for (int i = 0; i < 15; i++)
                {
                    if (bulletins.Count == i)
                    {
                        break;
                    }
                    sb.Append(strBulletinList);
                    // Bulletin links always use the CommGG.aspx query form, whatever IsHtml is set
                    // to.
                    sb = sb.Replace("$BulletinListNav$", "/Pattern_1/Public/CommGG.aspx?Id=" + bulletins[i].Id);
                    sb = sb.Replace("$BulletinListTitle$", bulletins[i].Title);
                }
                htmlPageStr = htmlPageStr.Replace(strBulletinList, sb.ToString());
            }
            return htmlPageStr;
        }

        /// <summary>
        /// 生成新闻列表HTML
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <returns></returns>
        public static string GetNewsList(string htmlPageStr, SSF_NewsType currentNewsType, int pageIndex, int showCnt)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string bStartStr = "<!--$NewsList_star$-->";
            string bEndStr = "<!--$NewsList_end$-->";
            // As in the bulletin list, a "-10-1" result from GetStr leaves the page unchanged.
            string strNewsList = MakePublic.GetStr(htmlPageStr, bStartStr, bEndStr);
            StringBuilder sb = new StringBuilder();
            if (strNewsList != "-10-1")
            {
                List<SSF_New> listNews = new List<SSF_New>();
                if (currentNewsType == null)
                {
                    listNews = SSF_NewManager.GetAllSSF_NewListDefault() as List<SSF_New>;
                }
                else
                {
                    listNews = SSF_NewManager.GetNewsListByType(currentNewsType.Id) as List<SSF_New>;
                }

                int TotalPage = MakePublic.GetTotalPage(listNews.Count, showCnt);
                // Same clamp as in GetPageIndex, applied to this method's own list count.
                if (pageIndex < 0)
                {
                    pageIndex = 0;
                }
                else if (pageIndex >= TotalPage)
                {
                    if (TotalPage != 0)
                    {
                        pageIndex = TotalPage - 1;
                    }
                    else
                    {
                        pageIndex = 0;
                    }
                }
                SSF_NewsType currentNT;
                // Row i of the page is listNews[i + pageIndex * showCnt]. With showCnt 10 and
                // pageIndex 2 the rows are items 20 to 29, stopping at the first index past the
                // end; a showCnt of 0 or less renders no rows.
                for (int i = 0; i < showCnt; i++)
                {
                    if ((i + (pageIndex * showCnt)) < listNews.Count)
                    {
                        sb.Append(strNewsList);
                        // Each row's category comes from that news item's own TypeId, so rows in
                        // the all-news view link to differing categories. The TypeId must match a
                        // news type record, because currentNT is dereferenced right after.
                        currentNT = SSF_NewsTypeManager.GetSSF_NewsTypeById(listNews[i + (pageIndex * showCnt)].TypeId);
                        if (config.IsHtml == 0)
                        {
                            // The category link points to page 0 of that category.
                            sb = sb.Replace("$NewsTypeNav$", "/Pattern_1/News/NewsList.aspx?pageIndex=0&newsTypeId=" + currentNT.Id);
                            sb = sb.Replace("$NewsNav$", "/Pattern_1/News/News.aspx?Id=" + listNews[i + (pageIndex * showCnt)].Id);
                        }
                        else
                        {
                            sb = sb.Replace("$NewsTypeNav$", "/Pattern_1/News/NewsList/" + currentNT.Id.ToString() + "/NewsList_" + currentNT.Id.ToString() + "_0.html");
                            sb = sb.Replace("$NewsNav$", "/Pattern_1/News/NewsInfo/News_" + listNews[i + (pageIndex * showCnt)].Id.ToString() + ".html");
                        }
                        sb = sb.Replace("$NewsTypeName$", currentNT.TypeName);
                        sb = sb.Replace("$NewsTitle$", listNews[i + (pageIndex * showCnt)].Title);
                        // ToShortDateString is used, so the date format follows the current
                        // culture.
                        sb = sb.Replace("$AddDate$", listNews[i + (pageIndex * showCnt)].AddDate.ToShortDateString());
                    }
                    else
                    {
                        // Only an empty selected type gets one placeholder row, with a fixed
                        // no-news title, a javascript void link and a blank date. An empty
                        // all-news list, or running past the last item on a page, just ends the
                        // loop.
                        if (currentNewsType != null && listNews.Count == 0)
                        {
                            sb.Append(strNewsList);
                            currentNT = currentNewsType;
                            if (config.IsHtml == 0)
                            {
                                sb = sb.Replace("$NewsTypeNav$", "/Pattern_1/News/NewsList.aspx?pageIndex=" + (pageIndex) + "&newsTypeId=" + currentNT.Id);
                                sb = sb.Replace("$NewsNav$", "javascript:void(0);");
                            }
                            else
                            {
                                sb = sb.Replace("$NewsTypeNav$", "/Pattern_1/News/NewsList/" + currentNT.Id.ToString() + "/NewsList_" + currentNT.Id.ToString() + "_" + (pageIndex).ToString() + ".html");
                                sb = sb.Replace("$NewsNav$", "javascript:void(0);");
                            }
                            sb = sb.Replace("$NewsTypeName$", currentNT.TypeName);
                            sb = sb.Replace("$NewsTitle$", "无相关新闻");
                            sb = sb.Replace("$AddDate$", "");
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // Every occurrence of the row template text in the page is replaced by the
                // generated rows.
                htmlPageStr = htmlPageStr.Replace(strNewsList, sb.ToString());
            }
            return htmlPageStr;
        }

        /// <summary>
        /// 生成新闻分类HTML
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <returns></returns>
        public static string GetNewsTypeList(string htmlPageStr, SSF_NewsType currentNewsType)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            SSF_NavigateBar currentNav = SSF_NavigateBarManager.GetSSF_NavigateBarById(11);
            string bStartStr = "<!--$newsType_star$-->";
            string bEndStr = "<!--$newsType_end$-->";
            // No sentinel check is made here, and the first entry is always built as the all-news
            // entry, using nav bar 11's name and newsTypeId 0.
            string strNewsType = MakePublic.GetStr(htmlPageStr, bStartStr, bEndStr);
            StringBuilder sb = new StringBuilder();
            sb.Append(strNewsType);
            sb = sb.Replace("$NewsTypeName$", currentNav.NavigateName);
            if (config.IsHtml == 0)
            {
                sb = sb.Replace("$NewsTypeNav$", "/Pattern_1/News/NewsList.aspx?newsTypeId=0");
            }
            else
            {
                sb = sb.Replace("$NewsTypeNav$", "/Pattern_1/News/NewsList/0/NewsList_0_0.html");
            }
            // The all entry carries currentNewsClass only when no type is selected; the loop below
            // gives that class to the entry whose Id equals the selected type's Id.
            if (currentNewsType == null)
            {
                sb = sb.Replace("$currentNewsClass$", "currentNewsClass");
            }
            else
            {
                sb = sb.Replace("$currentNewsClass$", "");
            }
            List<SSF_NewsType> newsTypes = SSF_NewsTypeManager.GetAllSSF_NewsTypes() as List<SSF_NewsType>;
            // With no news types, only the all entry is output.
            if (newsTypes.Count > 0)
            {
                foreach (SSF_NewsType item in newsTypes)
                {
                    // Same append-then-replace pattern as the other builders: only the newest copy
                    // still holds the placeholders.
                    sb.Append(strNewsType);
                    sb = sb.Replace("$NewsTypeName$", item.TypeName);
                    if (config.IsHtml == 0)
                    {
                        sb = sb.Replace("$NewsTypeNav$", "/Pattern_1/News/NewsList.aspx?newsTypeId=" + item.Id);
                    }
                    else
                    {
                        sb = sb.Replace("$NewsTypeNav$", "/Pattern_1/News/NewsList/" + item.Id.ToString() + "/NewsList_" + item.Id.ToString() + "_0.html");
                    }
                    if (currentNewsType != null)
                    {
                        if (item.Id == currentNewsType.Id)
                        {
                            sb = sb.Replace("$currentNewsClass$", "currentNewsClass");
                        }
                        else
                        {
                            sb = sb.Replace("$currentNewsClass$", "");
                        }
                    }
                    else
                    {
                        sb = sb.Replace("$currentNewsClass$", "");
                    }
                }
            }
            htmlPageStr = htmlPageStr.Replace(strNewsType, sb.ToString());
            return htmlPageStr;
        }

        /// <summary>
        /// 导航HTML
        /// </summary>
        /// <returns></returns>
        public static string GetMapPath()
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string mappath = string.Empty;
            // The tail holds the current-page label and the closing tag of the MapPath div that
            // the prefix opens, so the prefix must be joined in front of it.
            mappath = "&gt;&gt;<span class='font_2'>新闻列表</span></div>";
            if (config.IsHtml == 0)
            {
                mappath = "<div class='MapPath'><div class='bgimg'></div>&nbsp;您当前的位置：<a href='/Default.htm'>首页</a>" + mappath;
            }
            else
            {
                mappath = "<div class='MapPath'><div class='bgimg'></div>&nbsp;您当前的位置：<a href='/Default.aspx'>首页</a>" + mappath;
            }
            return mappath;
        }



        /// <summary>
        /// Builds the detail page for one news record. It follows the list page's header, footer
        /// and breadcrumb steps, highlights the record's own type in the type list and fills in the
        /// record's title, date and content.
        /// </summary>
        public static string GetNewsHtml(string FG, SSF_New news)
        {
            // n is found the same way as in GetNewsListHtml, but keyed on the bar registered for
            // News.aspx.
            List<SSF_NavigateBar> navigateBars = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList<SSF_NavigateBar>();
            SSF_NavigateBar currentNavigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("News.aspx");
            int i = 0;
            int n = 0;
            foreach (SSF_NavigateBar item in navigateBars)
            {
                if (item.NavigateName == currentNavigateBar.NavigateName)
                {
                    n = i + 1;
                }
                i++;
            }
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);

            SSF_ModelType modelType = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            string str = MakePublic.GetModel(FG, "新闻详细");
            str = str.Replace("$Header$", MakeTop.GetTopHtml(FG, n, 0));
            // The record title feeds both the page title, joined to AllTitle by a double dash, and
            // the keywords.
            str = str.Replace("$Title$", news.Title + "--" + config.AllTitle);
            str = str.Replace("$Description$", "");
            str = str.Replace("$keywords$", news.Title);
            str = str.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            str = str.Replace("$MapPath$", GetMapPath());
            SSF_NewsType currentNT=SSF_NewsTypeManager.GetSSF_NewsTypeById(news.TypeId);
            str = GetNewsTypeList(str,currentNT);
            str = GetBulletinListList(str);
            str = str.Replace("$newsTitle$", news.Title);
            // The full DateTime.ToString output is used here, date and time in the current
            // culture, unlike the short date in the list rows.
            str = str.Replace("$AddDate$", news.AddDate.ToString());
            str = str.Replace("$newsContent$", news.Content);
            // Because $path$ is replaced after the content is inserted, any $path$ text inside the
            // news title or body is replaced as well.
            str = str.Replace("$path$", "/HTMLModel" + modelType.MUrl);
            return str;
        }

    }
}
