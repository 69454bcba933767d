/*
 * Builds the storefront home page HTML by loading the "首页" template for a template type and
 * filling its $...$ tokens and marked blocks from configuration, navigation bars, products, news,
 * bulletins, banners, brands, categories, activities, gifts and coupons. GetDefaultHtml drives
 * everything: it fills the simple page-level tokens itself, then passes the string through a fixed
 * chain of section methods, and each of those returns the updated HTML for the next. Most sections
 * follow one pattern: MakePublic.GetStr cuts out the text between a start and an end comment
 * marker, a companion List method repeats that text once per record with its tokens replaced, and
 * the result replaces the original block. The AspxHtml flag, 0 or 1, chooses between dynamic .aspx
 * links and static .html links throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using DALTELIX.DAL;

namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// 生成默认页面
    /// </summary>
    public static class MakeDefault
    {
        /// <summary>
        /// 获取默认页面信息
        /// </summary>
        /// <param name="FG">字符串型,模板类型编号</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetDefaultHtml(string FG)
        {
            #region 根据对象属性获取数据显示

            // The site configuration with id 1 drives the titles, the meta tokens and the
            // static-or-dynamic choice. When it comes back null, the whole token block below is
            // skipped, AspxHtml stays 0, and those tokens stay in the page unreplaced, while the
            // section chain after the block still runs.
            SSF_Config Config = BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            //首页模板
            string DefaultHtml = MakePublic.GetModel(FG, "首页");
            // FG does two jobs: it selects the "首页" template above, and here it is parsed as an
            // integer to load the model type whose MUrl builds $path$. It must be a numeric
            // string, or Convert.ToInt32 throws before any token is replaced.
            SSF_ModelType Type = BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));

            // Starts at 0 (dynamic links) and is switched to 1 only by the IsHtml check near the
            // end of the Config block. Every section method called after that block therefore
            // receives the final value.
            int AspxHtml = 0;
            if (Config != null)
            {
                // An empty Trait falls back to AllTitle for $Title$, and any non-empty Trait wins.
                // Only the empty string triggers the fallback, so a Trait made of spaces is used
                // as is.
                if (Config.Trait == "")
                {
                    DefaultHtml = DefaultHtml.Replace("$Title$", Config.AllTitle);
                }
                else
                {
                    DefaultHtml = DefaultHtml.Replace("$Title$", Config.Trait);
                }
                DefaultHtml = DefaultHtml.Replace("$Description$", Config.Describe);
                DefaultHtml = DefaultHtml.Replace("$keywords$", Config.Keyword);
                // AspxHtml is still 0 at this point because the IsHtml check that may raise it
                // comes later in this block. The search-key section is therefore always built with
                // the dynamic value here, whatever the configuration says.
                DefaultHtml = MakeTop.GetSearchKey(DefaultHtml, AspxHtml, 0);
                // The header and footer are produced by their own builders for the same template
                // type FG, and each whole fragment replaces its single token.
                DefaultHtml = DefaultHtml.Replace("$Header$", MakeTop.GetTopHtml(FG, 0, 0));
                DefaultHtml = DefaultHtml.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
                // $path$ becomes "/HTMLModel" followed by the model type's MUrl. For example, an
                // MUrl of "/Purple" (a value GetChannelList1 tests for) gives "/HTMLModel/Purple".
                // This line dereferences Type, so FG must name an existing model type.
                DefaultHtml = DefaultHtml.Replace("$path$", "/HTMLModel" + Type.MUrl);
                // The help tokens are filled before the section chain runs. They are page-level
                // tokens rather than a marked block, so their position in the order only matters
                // if a later section's data contains the same token text.
                DefaultHtml = getHelpList(DefaultHtml);

                // $TJProCount$ uses the same source order as GetXianShiProList: the search list
                // from GetSearchProList(0, 1) when it has items, otherwise the "ToHotP" list
                // capped at 10. For example, 3 search results give 3; no search results and 15 hot
                // items give 10; no search results and 7 hot items give 7.
                int ToJpCount = 0;
                List<SSF_Product> l_p = MakeProRecommend.GetSearchProList(0, 1);
                if (l_p.Count > 0)
                {
                    ToJpCount = l_p.Count;
                }
                else
                {
                    // ToList copies the "ToHotP" result only to count it. The list is read again
                    // independently by GetHotPProList and GetXianShiProList later in the chain.
                    List<SSF_Product> m = MakeDefaultService.GetNewList("ToHotP").ToList();
                    if (m.Count > 10)
                    {
                        ToJpCount = 10;
                    }
                    else
                    {
                        ToJpCount = m.Count;
                    }
                }
                DefaultHtml = DefaultHtml.Replace("$TJProCount$", ToJpCount.ToString());

                // When IsHtml equals 1, static output is chosen: AspxHtml becomes 1 and the
                // news-list link points at the first static list page. Any other value keeps
                // dynamic links and NewsList.aspx.
                if (Config.IsHtml == 1)
                {
                    AspxHtml = 1;
                    DefaultHtml = DefaultHtml.Replace("$NewsListPage$", "NewsList/0/NewsList_0_0.html");
                }
                else
                {
                    AspxHtml = 0;
                    DefaultHtml = DefaultHtml.Replace("$NewsListPage$", "NewsList.aspx");
                }

            }
            //头条资讯
            DefaultHtml = GetNews(DefaultHtml, AspxHtml);
            //官方公告
            DefaultHtml = GetGg(DefaultHtml, AspxHtml);
            //Flash
            DefaultHtml = GetFlash(DefaultHtml, AspxHtml);
            //广告
            DefaultHtml = GetAd(DefaultHtml);
            //新品上架
            DefaultHtml = GetNewPro(DefaultHtml, AspxHtml);
            //抢购推荐
            DefaultHtml = GetGoodPro(DefaultHtml, AspxHtml);

            // GetChannels runs before GetChannel1, and both search for the ChannelListStart1 and
            // ChannelListEnd1 markers. GetChannels fills that block through GetChannelLists and
            // then deletes both markers, so by the time GetChannel1 runs, the markers it looks for
            // have already been removed by this call.
            DefaultHtml = GetChannels(DefaultHtml, AspxHtml);
            //热销新品
            DefaultHtml = GetHotXPro(DefaultHtml, AspxHtml);
            //精品推荐
            DefaultHtml = GetHotPPro(DefaultHtml, AspxHtml);
            //限时促销
            DefaultHtml = GetXianShiPro(DefaultHtml, AspxHtml);
            //秒杀产品
            DefaultHtml = GetCxPro(DefaultHtml, AspxHtml);
            //频道
            DefaultHtml = GetChannel(DefaultHtml, AspxHtml);
            DefaultHtml = GetChannel1(DefaultHtml, AspxHtml);
            //导航
            DefaultHtml = GetIndexClassNav(DefaultHtml, AspxHtml);
            // The brand section runs late in the chain. Brand names and logos put into the page by
            // earlier sections are not searched for brand tokens, because GetAllBrand only works
            // inside its own allBrandbox markers.
            DefaultHtml = GetAllBrand(DefaultHtml, AspxHtml);
            //团购积分优惠卷
            DefaultHtml = GetActivity(DefaultHtml, AspxHtml);
            //家电精品推荐
            DefaultHtml = GetApplianceNewPro1(DefaultHtml, AspxHtml);
            //家电抢购
            DefaultHtml = GetApplianceNewPro2(DefaultHtml, AspxHtml);
            //家电抢购推荐2
            DefaultHtml = GetApplianceNewPro3(DefaultHtml, AspxHtml);
            //家电推荐
            DefaultHtml = GetApplianceNewPro4(DefaultHtml, AspxHtml);
            #endregion
            // Tokens belonging to a section whose markers or data are absent are left as they were
            // in the template. The exceptions are the methods that explicitly strip their markers,
            // such as GetGoodPro, GetChannel1, GetChannels and GetTopClass.
            return DefaultHtml;
        }
        /// <summary>
        /// 购物指南
        /// </summary>
        public static string getHelpList(string html)
        {
            List<SSF_Help> list = new List<SSF_Help>();
            // The new list created on the line above is replaced by the result of
            // GetHelpByOrderIdt(4), cast with as. If that result is some other IList type, the
            // cast yields null, and none of the six help tokens is touched.
            list = BLL.SSF_HelpManager.GetHelpByOrderIdt(4) as List<SSF_Help>;
            if (list != null && list.Count > 0)
            {
                if (list.Count > 0)
                {
                    // The first title is cut to 30 characters by CutString, and both the title and
                    // the content lose their "<p>" tags. $helpList1$ is replaced before
                    // $helpList11$, but the closing $ stops the shorter token from matching inside
                    // the longer one.
                    html = html.Replace("$helpList1$", BLL.MakePublicManager.CutString(list[0].Title, 30).Replace("<p>", ""));
                    html = html.Replace("$helpList11$", list[0].HelpContent.Replace("<p>", ""));
                }
                else
                {
                    html = html.Replace("$helpList1$", "");
                    html = html.Replace("$helpList11$", "");
                }
                // The test Count - 1 > 0 means there are at least two entries. For example, with 2
                // entries the second slot is filled, while Count - 2 > 0 is false, so $helpList3$
                // and $helpList31$ become empty strings. The second and third titles are cut to 30
                // characters but keep any "<p>" in the title, because only their content is
                // stripped.
                if (list.Count - 1 > 0)
                {
                    html = html.Replace("$helpList2$", BLL.MakePublicManager.CutString(list[1].Title, 30));
                    html = html.Replace("$helpList21$", list[1].HelpContent.Replace("<p>", ""));
                }
                else
                {
                    html = html.Replace("$helpList2$", "");
                    html = html.Replace("$helpList21$", "");
                }
                if (list.Count - 2 > 0)
                {
                    html = html.Replace("$helpList3$", BLL.MakePublicManager.CutString(list[2].Title, 30));
                    html = html.Replace("$helpList31$", list[2].HelpContent.Replace("<p>", ""));
                }
                else
                {
                    html = html.Replace("$helpList3$", "");
                    html = html.Replace("$helpList31$", "");
                }
            }
            // When the list is null or empty, the outer guard skips everything and all six help
            // tokens stay in the page.
            return html;
        }
        /// <summary>
        /// Fills the all-brands box. The block between the allBrandbox markers gets its title,
        /// brand count and list links from navigation bar 9, and the inner allBrand block is
        /// repeated once per brand. All edits go into ResultTitle, so the page itself is changed by
        /// a single Replace at the end.
        /// </summary>
        public static string GetAllBrand(string DefaultHtml, int AspxHtml)
        {

            string titleStart = "<!--$allBrandbox_Star$-->";
            string titleEnd = "<!--$allBrandbox_End$-->";
            string Title = MakePublic.GetStr(DefaultHtml, titleStart, titleEnd);
            if (Title != "-10-1")
            {

                string ResultTitle = Title;
                SSF_NavigateBar Nav3 = BLL.SSF_NavigateBarManager.GetSSF_NavigateBarById(9);
                // Every default brand is loaded once. listBrand.Count feeds $Con$, so the count
                // shown always equals the number of repeated brand entries.
                List<SSF_Brand> listBrand = BLL.SSF_BrandManager.GetAllSSF_BrandsDefault().ToList<SSF_Brand>();
                ResultTitle = ResultTitle.Replace("$Brandtitle$", Nav3.NavigateName);
                ResultTitle = ResultTitle.Replace("$BrandNav$", "/Pattern_1/Public/BrandList.aspx");
                ResultTitle = ResultTitle.Replace("$Con$", listBrand.Count.ToString());

                // In dynamic mode the box link is navigation bar 9's own URL. In static mode it is
                // the fixed BrandList.html path.
                if (AspxHtml == 0)
                {
                    ResultTitle = ResultTitle.Replace("$BrandbarNav$", Nav3.NavigateUrl);
                }
                else
                {
                    ResultTitle = ResultTitle.Replace("$BrandbarNav$", "/Pattern_1/Public/BrandList.html");
                }

                string start = "<!--$allBrand_Star$-->";
                string end = " <!--$allBrand_End$-->";
                // ClassList is cut from ResultTitle, not from the page, so it already carries the
                // outer replacements made above. The end marker string here begins with a space,
                // and GetStr receives it exactly as written.
                string ClassList = MakePublic.GetStr(ResultTitle, start, end);
                if (ClassList != "-10-1")
                {
                    StringBuilder CBuilder = new StringBuilder();
                    if (listBrand.Count > 0)
                    {
                        foreach (SSF_Brand smp in listBrand)
                        {
                            // Calling Replace on the whole builder each time does not disturb
                            // earlier brands. Their tokens were replaced as soon as they were
                            // appended, so only the newly appended copy still contains $Logo$,
                            // $BrandName$, $Id$ and $BrandNav$.
                            CBuilder.Append(ClassList);


                            CBuilder = CBuilder.Replace("$Logo$", MakeAllClass.MakeImage(smp.Logo));
                            CBuilder = CBuilder.Replace("$BrandName$", smp.BrandName);
                            CBuilder = CBuilder.Replace("$Id$", smp.Id.ToString());
                            if (AspxHtml == 0)
                            {
                                CBuilder = CBuilder.Replace("$BrandNav$", "/Pattern_1/Class/ProBrand.aspx?brandId=" + smp.Id.ToString());
                            }
                            else
                            {
                                // Static brand pages follow the ProBrand_6_0_{Id}.html pattern.
                                // For example, brand 15 gives
                                // /Pattern_1/Class/ProBrand_6_0_15.html, while the dynamic form is
                                // ProBrand.aspx?brandId=15.
                                CBuilder = CBuilder.Replace("$BrandNav$", "/Pattern_1/Class/ProBrand_6_0_" + smp.Id.ToString() + ".html");
                            }
                        }
                    }
                    // With no brands, the builder stays empty and the inner block is removed from
                    // the box, leaving only the title and count parts.
                    ResultTitle = ResultTitle.Replace(ClassList, CBuilder.ToString());
                }
                // Title holds the original block text, so this Replace swaps every occurrence of
                // that text in the page for the filled box.
                DefaultHtml = DefaultHtml.Replace(Title, ResultTitle);
            }
            return DefaultHtml;
        }
        #region 导航下边各级分类
        /// <summary>
        /// 导航下边各级分类
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetIndexClassNav(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$SecondProClass_star$-->";
            string end = "<!--$SecondProClass_end$-->";
            // The SecondProClass block is handed whole to MakeProClass.GetSecondProClass, which
            // returns the text that replaces it.
            string Nav = MakePublic.GetStr(DefaultHtml, start, end);
            if (Nav != "-10-1")
            {
                // Two newly constructed SSF_ProClass objects are passed instead of categories
                // loaded from data, since the home page has no selected category.
                SSF_ProClass p = new SSF_ProClass();
                SSF_ProClass currentProClass = new SSF_ProClass();
                DefaultHtml = DefaultHtml.Replace(Nav, MakeProClass.GetSecondProClass(Nav, p, currentProClass));
            }
            return DefaultHtml;
        }
        #endregion
        #region 头条资讯
        /// <summary>
        /// 头条资讯
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetNews(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$NewsListStart$-->";
            string end = "<!--$NewsListEnd$-->";
            // The headline block follows the cut-and-repeat pattern. The block text is the row
            // template, and GetNewsList returns that template repeated once per headline.
            string News = MakePublic.GetStr(DefaultHtml, start, end);
            if (News != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(News, GetNewsList(News, AspxHtml));
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 获取头条资讯列表
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetNewsList(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_New> List = new List<SSF_New>();
            // All default news items are loaded, but only indices 0 to 4 are rendered, so at most
            // five headlines appear. The loop still visits the remaining items without producing
            // output.
            List = BLL.SSF_NewManager.GetAllSSF_NewListDefault().ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (i < 5)
                    {
                        string s = Str;
                        s = s.Replace("$NewsTitle$", List[i].Title.ToString());
                        // Static links point to NewsInfo/News_{Id}.html and dynamic links to
                        // News.aspx?Id={Id}. Both are relative, so they resolve against the page's
                        // own folder. For example, item 42 in static mode gives
                        // NewsInfo/News_42.html.
                        if (AspxHtml == 1)
                        {
                            s = s.Replace("$NewsLink$", "NewsInfo/News_" + List[i].Id.ToString() + ".html");
                        }
                        else
                        {
                            s = s.Replace("$NewsLink$", "News.aspx?Id=" + List[i].Id.ToString());
                        }
                        CBuilder.Append(s);
                    }
                }
            }
            return CBuilder.ToString();
        }
        #endregion
        #region 官方公告
        /// <summary>
        /// 官方公告
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetGg(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$GgListStart$-->";
            string end = "<!--$GgListEnd$-->";
            // Bulletins use the same pattern, with the GgList markers around a single row
            // template.
            string Gg = MakePublic.GetStr(DefaultHtml, start, end);
            if (Gg != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(Gg, GetGgList(Gg, AspxHtml));
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 获取官方消息列表
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetGgList(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Bulletin> List = new List<SSF_Bulletin>();
            // Every bulletin from GetAllSSF_BulletinByDefault("") is rendered and numbered from 1
            // through $GgNum$. The link always targets CommGG.aspx with the Id, whatever AspxHtml
            // says.
            List = BLL.SSF_BulletinManager.GetAllSSF_BulletinByDefault("").ToList();
            if (List.Count > 0)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    s = s.Replace("$GgNum$", (i + 1).ToString());
                    s = s.Replace("$GgName$", List[i].Title.ToString());
                    s = s.Replace("$GgLink$", "/Pattern_1/Public/CommGG.aspx?Id=" + List[i].Id.ToString());
                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        #endregion

        #region Flash广告
        /// <summary>
        /// Flash轮播
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetFlash(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$FlashListStart$-->";
            string end = "<!--$FlashListEnd$-->";
            // Two independent blocks share one record list: FlashList receives image links and
            // FlashWz receives text links. Each is built in its own builder, so entry n in one
            // matches entry n in the other.
            string Flash = MakePublic.GetStr(DefaultHtml, start, end);
            StringBuilder FlashBuilder = new StringBuilder();
            string starts = "<!--$FlashWzStart$-->";
            string ends = "<!--$FlashWzEnd$-->";
            string FlashWz = MakePublic.GetStr(DefaultHtml, starts, ends);
            StringBuilder FlashWzBuilder = new StringBuilder();
            List<SSF_DefaultFlash> List = new List<SSF_DefaultFlash>();
            List = BLL.SSF_DefaultFlashManager.GetAllSSF_DefaultFlashesByDefault().ToList();
            if (List != null)
            {
                // The loop runs a fixed four times and checks each index against List.Count. At
                // most the first four records become carousel entries; records from index 4 on are
                // used by GetAd. With two records, i = 2 and 3 fail the check and only two entries
                // are built.
                for (int i = 0; i < 4; i++)
                {
                    if (i < List.Count)
                    {
                        if (Flash != "-10-1")
                        {
                            string s = Flash;
                            // Each image link adds "#" after OutLink, opens in a new window, takes
                            // its picture from OutLinkBigPic through MakeImage, and uses ShuoMing
                            // as both alt and title.
                            s = s.Replace("$FlashList$", "<a href='" + List[i].OutLink + "#' target='_blank'><img id='lunbo_img_" + i + 1 + "' src='" + MakeAllClass.MakeImage(List[i].OutLinkBigPic) + "' alt='" + List[i].ShuoMing + "' title='" + List[i].ShuoMing + "' /></a>");
                            FlashBuilder.Append(s);
                        }
                        if (FlashWz != "-10-1")
                        {
                            string s = FlashWz;
                            s = s.Replace("$FlashWz$", "<a href='" + List[i].OutLink + "#' target='_blank' >" + List[i].Title + "</a>");
                            FlashWzBuilder.Append(s);
                        }
                    }
                }
            }

            // Each block is replaced only if its own markers produced text other than "-10-1", so
            // a template may carry just one of the two blocks.
            if (Flash != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(Flash, FlashBuilder.ToString());
            }
            if (FlashWz != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(FlashWz, FlashWzBuilder.ToString());
            }
            return DefaultHtml;
        }
        #endregion
        #region 广告
        /// <summary>
        /// 广告
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetAd(string DefaultHtml)
        {
            List<SSF_DefaultFlash> List = new List<SSF_DefaultFlash>();
            // This reads the same default flash list as GetFlash but uses only records 4 through
            // 11. Each record fills the placeholder set whose suffix is one lower than its index:
            // List[4] fills the _3 tokens and List[11] fills the _10 tokens. With six records only
            // _3 and _4 are filled, and _5 to _10 stay in the page.
            List = BLL.SSF_DefaultFlashManager.GetAllSSF_DefaultFlashesByDefault().ToList();
            if (List != null)
            {
                // The loop visits every index but acts only on 4 to 11. Lower and higher indices
                // fall through all branches, so a list longer than twelve records adds nothing
                // beyond _10.
                for (int i = 0; i < List.Count; i++)
                {
                    if (i == 4)
                    {
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashimg_3$", MakeAllClass.MakeImage(List[4].OutLinkBigPic));
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashlink_3$", List[4].OutLink);
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashtitle_3$", List[4].Title);
                    }
                    else if (i == 5)
                    {
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashimg_4$", MakeAllClass.MakeImage(List[5].OutLinkBigPic));
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashlink_4$", List[5].OutLink);
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashtitle_4$", List[5].Title);
                    }
                    else if (i == 6)
                    {
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashimg_5$", MakeAllClass.MakeImage(List[6].OutLinkBigPic));
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashlink_5$", List[6].OutLink);
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashtitle_5$", List[6].Title);
                    }
                    else if (i == 7)
                    {
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashimg_6$", MakeAllClass.MakeImage(List[7].OutLinkBigPic));
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashlink_6$", List[7].OutLink);
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashtitle_6$", List[7].Title);
                    }
                    else if (i == 8)
                    {
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashimg_7$", MakeAllClass.MakeImage(List[8].OutLinkBigPic));
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashlink_7$", List[8].OutLink);
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashtitle_7$", List[8].Title);
                    }
                    else if (i == 9)
                    {
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashimg_8$", MakeAllClass.MakeImage(List[9].OutLinkBigPic));
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashlink_8$", List[9].OutLink);
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashtitle_8$", List[9].Title);
                    }
                    else if (i == 10)
                    {
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashimg_9$", MakeAllClass.MakeImage(List[10].OutLinkBigPic));
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashlink_9$", List[10].OutLink);
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashtitle_9$", List[10].Title);
                    }
                    else if (i == 11)
                    {
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashimg_10$", MakeAllClass.MakeImage(List[11].OutLinkBigPic));
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashlink_10$", List[11].OutLink);
                        DefaultHtml = DefaultHtml.Replace("$Defaultflashtitle_10$", List[11].Title);
                    }
                }
            }
            return DefaultHtml;
        }
        #endregion
        #region 公告、新品上架
        /// <summary>
        /// 新品、推荐商品
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetNewPro(string DefaultHtml, int AspxHtml)
        {
            // Fills the new-product section. The $xptitle$ and $xpNav$ tokens come from navigation
            // bar 4, and the tjlist block is then repeated for every "ToNew" product.
            string start = "<!--$tjliststart$-->";
            string end = "<!--$tjlistend$-->";
            string NewPro = MakePublic.GetStr(DefaultHtml, start, end);
            SSF_NavigateBar xp_Nav = BLL.SSF_NavigateBarManager.GetSSF_NavigateBarById(4);

            DefaultHtml = DefaultHtml.Replace("$xptitle$", xp_Nav.NavigateName);
            // Dynamic mode uses navigation bar 4's URL. Static mode uses the fixed
            // ProRecommend_6_0_4.html page.
            if (AspxHtml == 0)
            {
                DefaultHtml = DefaultHtml.Replace("$xpNav$", xp_Nav.NavigateUrl);
            }
            else
            {
                DefaultHtml = DefaultHtml.Replace("$xpNav$", "/Pattern_1/Class/ProRecommend_6_0_4.html");
            }

            DefaultHtml = DefaultHtml.Replace(NewPro, GetNewProList(NewPro, AspxHtml));
            return DefaultHtml;
        }
        /// <summary>
        /// 获取最新的产品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetNewProList(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            // Every product returned for "ToNew" is rendered with no cap and numbered from 1 in
            // $TopSellNum$. Product links are relative: Product_{Id}.html when AspxHtml is 1,
            // Product.aspx?ProId={Id} otherwise.
            List = MakeDefaultService.GetNewList("ToNew").ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    s = s.Replace("$TopSellNum$", (i + 1).ToString());
                    s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                    s = s.Replace("$ProName$", List[i].ProName);
                    s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                    s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                    if (AspxHtml == 1)
                    {
                        s = s.Replace("$ProLink$", "Product_" + List[i].Id.ToString() + ".html");
                    }
                    else
                    {
                        s = s.Replace("$ProLink$", "Product.aspx?ProId=" + List[i].Id.ToString());
                    }
                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        #endregion
        #region 抢购推荐商品
        /// <summary>
        /// 抢购推荐商品
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetGoodPro(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$czliststart_1$-->";
            string end = "<!--$czlistend_1$-->";
            // Flash-sale recommendations take their title and link from navigation bar 2, and
            // static mode links to ProRecommend_6_0_3.html. The title and link tokens are filled
            // only when the block exists.
            string GoodPro = MakePublic.GetStr(DefaultHtml, start, end);
            if (GoodPro != "-10-1")
            {
                SSF_NavigateBar xp_Nav = BLL.SSF_NavigateBarManager.GetSSF_NavigateBarById(2);
                DefaultHtml = DefaultHtml.Replace("$jptjtitle$", xp_Nav.NavigateName);
                if (AspxHtml == 0)
                {
                    DefaultHtml = DefaultHtml.Replace("$jptjNav$", xp_Nav.NavigateUrl);
                }
                else
                {
                    DefaultHtml = DefaultHtml.Replace("$jptjNav$", "/Pattern_1/Class/ProRecommend_6_0_3.html");
                }
                DefaultHtml = DefaultHtml.Replace(GoodPro, GetGoodProList(GoodPro, AspxHtml));
            }
            // Both markers are removed from the page whether or not the block was found, so they
            // never reach the output.
            DefaultHtml = DefaultHtml.Replace(start, "");
            DefaultHtml = DefaultHtml.Replace(end, "");
            return DefaultHtml;
        }
        /// <summary>
        /// 抢购推荐商品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetGoodProList(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            List = MakeDefaultService.GetNewList("ToGood").ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    // Output stops after ten items: at i = 10 the loop breaks. For example, a
                    // 14-item "ToGood" list yields rows numbered 1 to 10.
                    if (i < 10)
                    {
                        string s = Str;
                        s = s.Replace("$czNum$", (i + 1).ToString());
                        s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                        s = s.Replace("$ProName$", List[i].ProName);
                        s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                        s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                        if (AspxHtml == 1)
                        {
                            s = s.Replace("$ProLink$", "Product_" + List[i].Id.ToString() + ".html");
                        }
                        else
                        {
                            s = s.Replace("$ProLink$", "Product.aspx?ProId=" + List[i].Id.ToString());
                        }
                        CBuilder.Append(s);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return CBuilder.ToString();
        }
        #endregion
        #region 热销新品
        /// <summary>
        /// 热销新品
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetHotXPro(string DefaultHtml, int AspxHtml)
        {
            // Uses the tjlist_2 markers, navigation bar 3 for the title and link, and
            // ProRecommend_6_0_2.html for static mode. The $rxtitle$ and $rxNav$ tokens are set
            // only when the block exists.
            string start = "<!--$tjliststart_2$-->";
            string end = "<!--$tjlistend_2$-->";
            string NewPro = MakePublic.GetStr(DefaultHtml, start, end);
            if (NewPro != "-10-1")
            {
                SSF_NavigateBar hx_Nav = BLL.SSF_NavigateBarManager.GetSSF_NavigateBarById(3);
                DefaultHtml = DefaultHtml.Replace("$rxtitle$", hx_Nav.NavigateName);

                if (AspxHtml == 0)
                {
                    DefaultHtml = DefaultHtml.Replace("$rxNav$", hx_Nav.NavigateUrl);
                }
                else
                {
                    DefaultHtml = DefaultHtml.Replace("$rxNav$", "/Pattern_1/Class/ProRecommend_6_0_2.html");
                }
                DefaultHtml = DefaultHtml.Replace(NewPro, GetHotXProList(NewPro, AspxHtml));
            }
            return DefaultHtml;
        }
        #endregion
        /// <summary>
        /// 获取最热产品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetHotXProList(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            // The row layout matches GetNewProList, but the rows come from the "ToHotX" list with
            // no cap.
            List = MakeDefaultService.GetNewList("ToHotX").ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    s = s.Replace("$TopSellNum$", (i + 1).ToString());
                    s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                    s = s.Replace("$ProName$", List[i].ProName);
                    s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                    s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                    if (AspxHtml == 1)
                    {
                        s = s.Replace("$ProLink$", "Product_" + List[i].Id.ToString() + ".html");
                    }
                    else
                    {
                        s = s.Replace("$ProLink$", "Product.aspx?ProId=" + List[i].Id.ToString());
                    }
                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        #region 精品推荐
        /// <summary>
        /// 精品推荐
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetHotPPro(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$tjliststart_cx$-->";
            string end = "<!--$tjlistend_cx$-->";
            // Unlike the sections above, this one sets no title or navigation tokens; only the
            // tjlist_cx block is filled.
            string NewPro = MakePublic.GetStr(DefaultHtml, start, end);
            if (NewPro != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(NewPro, GetHotPProList(NewPro, AspxHtml));
            }
            return DefaultHtml;
        }
        #endregion
        /// <summary>
        /// 获取最热产品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetHotPProList(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            // All "ToHotP" items are rendered. Rows are numbered through $num$, and $ProNum$ takes
            // each product's Number.
            List = MakeDefaultService.GetNewList("ToHotP").ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    s = s.Replace("$num$", (i + 1).ToString());
                    s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                    s = s.Replace("$ProName$", List[i].ProName);
                    s = s.Replace("$ProNum$", List[i].Number);
                    s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                    s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                    if (AspxHtml == 1)
                    {
                        s = s.Replace("$ProLink$", "Product_" + List[i].Id.ToString() + ".html");
                    }
                    else
                    {
                        s = s.Replace("$ProLink$", "Product.aspx?ProId=" + List[i].Id.ToString());
                    }
                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        #region 限时促销
        /// <summary>
        /// 限时促销
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetXianShiPro(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$XianShiProStart$-->";
            string end = "<!--$XianShiProEnd$-->";
            // The XianShiPro block is filled by GetXianShiProList. The markers stay in the page
            // around the result.
            string NewPro = MakePublic.GetStr(DefaultHtml, start, end);
            if (NewPro != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(NewPro, GetXianShiProList(NewPro, AspxHtml));
            }
            return DefaultHtml;
        }
        #endregion
        /// <summary>
        /// 限时促销
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetXianShiProList(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            // GetSearchProList(0, 1) is preferred, with the "ToHotP" list as the fallback when it
            // is empty. This is the same choice GetDefaultHtml makes for $TJProCount$, but here
            // every item of the chosen list is rendered. For example, no search results and 15 hot
            // items give 15 rows here and a count of 10 there.
            List<DALTELIX.Models.SSF_Product> List = MakeProRecommend.GetSearchProList(0, 1);
            if (List.Count == 0)
            {
                List = MakeDefaultService.GetNewList("ToHotP").ToList();
            }
            if (List.Count > 0)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    s = s.Replace("$num$", (i + 1).ToString());
                    s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                    s = s.Replace("$ProName$", List[i].ProName);
                    s = s.Replace("$ProNum$", List[i].Number);
                    s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                    s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                    if (AspxHtml == 1)
                    {
                        s = s.Replace("$ProLink$", "Product_" + List[i].Id.ToString() + ".html");
                    }
                    else
                    {
                        s = s.Replace("$ProLink$", "Product.aspx?ProId=" + List[i].Id.ToString());
                    }
                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        /// <summary>
        /// 频道商品分类
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetChannel(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$ChannelListStart$-->";
            string end = "<!--$ChannelListEnd$-->";
            // The ChannelList block is repeated once per top-level class through GetChannelList.
            // Each copy gets its own nested class, brand, product and ad sections.
            string ClassList = MakePublic.GetStr(DefaultHtml, start, end);
            if (ClassList != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(ClassList, GetChannelList(ClassList, AspxHtml));
            }
            return DefaultHtml;
        }
        #region 频道商品分类
        /// <summary>
        /// 频道商品分类
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetChannel1(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$ChannelListStart1$-->";
            string end = "<!--$ChannelListEnd1$-->";
            // Same pattern with the ChannelListStart1 and ChannelListEnd1 markers, which are
            // stripped afterwards whether or not a block was found.
            string ClassList = MakePublic.GetStr(DefaultHtml, start, end);
            if (ClassList != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(ClassList, GetChannelList1(ClassList, AspxHtml));
            }
            DefaultHtml = DefaultHtml.Replace("<!--$ChannelListStart1$-->", "");
            DefaultHtml = DefaultHtml.Replace("<!--$ChannelListEnd1$-->", "");
            return DefaultHtml;
        }
        /// <summary>
        /// 手风琴
        /// </summary>
        public static string GetChannelList1(string Str, int AspxHtml)
        {
            // The configuration is loaded again here, and the model type is looked up by
            // Config.Model rather than by the FG passed to GetDefaultHtml. The "/Purple" check
            // below therefore follows the configured model.
            SSF_Config Config = BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            SSF_ModelType Type = BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(Config.Model);
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_ProClass> List = new List<SSF_ProClass>();
            List = BLL.SSF_ProClassManager.GetSSF_ProClassesTop().ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    // For the "/Purple" model, the loop breaks once i exceeds 6, so at most seven
                    // categories (indices 0 to 6) are rendered. Other models render every top
                    // class.
                    if (Type.MUrl == "/Purple")
                    {
                        if (i > 6)
                        {
                            break;
                        }
                    }
                    string s = Str;
                    s = s.Replace("$ChannelName$", List[i].ClassName.ToString());
                    s = s.Replace("$ChannelId$", List[i].Id.ToString());
                    string Class3Str3 = MakeProClass.GetClassOtherStr(List[i]);
                    // The channel link follows Config.IsHtml, while the nested class and brand
                    // sections follow AspxHtml. Both come from the same configuration flag when
                    // GetDefaultHtml loads it.
                    if (Config.IsHtml == 0)
                    {
                        s = s.Replace("$ChannelLink$", "/Pattern_1/Class/Class.aspx?ClassId=" + List[i].Id.ToString());
                    }
                    else
                    {
                        // Static category URL. For example, class 12 with a GetClassOtherStr
                        // result X gives
                        // /Pattern_1/Class/12/SellNumDesc/Class_12_0_0-以上_6_0_X.Html; the dynamic
                        // form is Class.aspx?ClassId=12.
                        s = s.Replace("$ChannelLink$", "/Pattern_1/Class/" + List[i].Id.ToString() + "/SellNumDesc/Class_" + List[i].Id.ToString() + "_0_0-以上_6_0_" + Class3Str3 + ".Html");
                    }


                    s = s.Replace("$Def_Class_Bottom_Ggnav$", List[i].SHT_LongLink);
                    s = s.Replace("$Def_Class_Bottom_Gglink$", MakeAllClass.MakeImage(List[i].SHT_LongLinkPic));
                    // The nested sections are filled inside this channel's own copy s. Each
                    // channel therefore shows its own child classes and brands, and the template's
                    // nested markers are consumed copy by copy.
                    s = GetTopClass(s, AspxHtml, List[i].Id);
                    s = GetTopBrand(s, AspxHtml, List[i].Id);
                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        #endregion
        /// <summary>
        /// 获取频道分类代码
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetChannelList(string Str, int AspxHtml)
        {
            // Same channel header as GetChannelList1, but the classes come from
            // MakePublicService.GetCLassList("0") and there is no per-model limit.
            SSF_Config Config = BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_ProClass> List = new List<SSF_ProClass>();
            List = MakePublicService.GetCLassList("0").ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    s = s.Replace("$ChannelName$", List[i].ClassName.ToString());
                    s = s.Replace("$ChannelId$", List[i].Id.ToString());
                    string Class3Str3 = MakeProClass.GetClassOtherStr(List[i]);
                    if (Config.IsHtml == 0)
                    {
                        s = s.Replace("$ChannelLink$", "/Pattern_1/Class/Class.aspx?ClassId=" + List[i].Id.ToString());
                    }
                    else
                    {
                        s = s.Replace("$ChannelLink$", "/Pattern_1/Class/" + List[i].Id.ToString() + "/SellNumDesc/Class_" + List[i].Id.ToString() + "_0_0-以上_6_0_" + Class3Str3 + ".Html");
                    }


                    s = s.Replace("$Def_Class_Bottom_Ggnav$", List[i].SHT_LongLink);
                    s = s.Replace("$Def_Class_Bottom_Gglink$", MakeAllClass.MakeImage(List[i].SHT_LongLinkPic));
                    s = GetTopClass(s, AspxHtml, List[i].Id);
                    s = GetTopBrand(s, AspxHtml, List[i].Id);
                    // ShowType 1 shows six ranked products and tags the block "one" through
                    // $shownum$; any other value shows twelve and tags it "two". Both branches
                    // also fill the side-ad texts and up to ten hot sellers.
                    if (List[i].ShowType == 1)
                    {
                        //前六个
                        s = GetTopPro(s, AspxHtml, List[i].Id, 6);

                        s = GetGgText(s, AspxHtml, List[i].Id);

                        s = GetHotPro(s, AspxHtml, List[i].Id);
                        s = s.Replace("$shownum$", "one");
                    }
                    else
                    {
                        //商品排序
                        s = GetTopPro(s, AspxHtml, List[i].Id, 12);
                        //广告文字
                        s = GetGgText(s, AspxHtml, List[i].Id);
                        //热销商品
                        s = GetHotPro(s, AspxHtml, List[i].Id);
                        s = s.Replace("$shownum$", "two");
                    }



                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        /// <summary>
        /// 获取顶级商品分类
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetTopClass(string DefaultHtml, int AspxHtml, int ClassId)
        {
            string start = "<!--$TopClassListStart$-->";
            string end = "<!--$TopClassListEnd$-->";
            // The block is replaced by its filled list and both markers are then removed, so no
            // TopClassList marker survives into the channel copy.
            string Class = MakePublic.GetStr(DefaultHtml, start, end);
            if (Class != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(Class, GetTopClassList(Class, AspxHtml, ClassId));
            }
            DefaultHtml = DefaultHtml.Replace("<!--$TopClassListStart$-->", "");
            DefaultHtml = DefaultHtml.Replace("<!--$TopClassListEnd$-->", "");
            return DefaultHtml;
        }
        /// <summary>
        /// 获取顶级商品分类
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetTopClassList(string Str, int AspxHtml, int ClassId)
        {
            // This uses GetSSF_ConfigById rather than the Default variant. Its IsHtml chooses the
            // third-level link form, while AspxHtml chooses the second-level link form.
            SSF_Config Config = BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_ProClass> List = new List<SSF_ProClass>();
            // Loads the second-level classes under ClassId. When there are none, the whole result
            // is a single empty wxgflys div instead of rows.
            List = BLL.SSF_ProClassManager.GetFirSSF_ProClass(ClassId).ToList<SSF_ProClass>();
            if (List != null)
            {
                if (List.Count <= 0)
                {
                    CBuilder = new StringBuilder("<div class='wxgflys'></div>");
                }
                else
                {
                    for (int i = 0; i < List.Count; i++)
                    {
                        string s = Str;
                        string Class3Str3 = MakeProClass.GetClassOtherStr(List[i]);
                        // "|" separates entries and the last one gets none. For example, three
                        // classes get "|", "|" and "".
                        if ((i != List.Count - 1))
                        {
                            s = s.Replace("$separator$", "|");
                        }
                        else
                        {
                            s = s.Replace("$separator$", "");
                        }
                        string starts = "<!--$TopClassListnextStart$-->";
                        string ends = "<!--$TopClassListnextEnd$-->";
                        // The inner TopClassListnext block is cut from this class's copy after the
                        // separator replacement. Every second-level entry therefore carries its
                        // own third-level template.
                        string nextClass = MakePublic.GetStr(s, starts, ends);
                        StringBuilder CBuilders = new StringBuilder();

                        // Third-level classes are those whose Begl equals this class's Id, ordered
                        // by OrderId from ProClassView. The query text is built by concatenating
                        // the integer Id.
                        List<SSF_ProClass> list = BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from ProClassView where Begl=" + List[i].Id + " order by OrderId asc");
                        // A class with no children gets an empty wxgflyst div in place of its
                        // inner list.
                        if (list.Count == 0)
                        {
                            CBuilders = new StringBuilder("<div class='wxgflyst'></div>");
                        }
                        else
                        {
                            int j = 0;
                            foreach (SSF_ProClass smp in list)
                            {
                                // As in GetAllBrand, builder-wide Replace only changes the newly
                                // appended copy. $separatorThird$ follows the same last-item rule,
                                // using the counter j.
                                CBuilders.Append(nextClass);
                                string Class3Str = MakeProClass.GetClassOtherStr(smp);
                                if (Config.IsHtml == 0)
                                {
                                    CBuilders = CBuilders.Replace("$TopCLassnavList$", "/Pattern_1/Class/Class.aspx?classId=" + smp.Id.ToString());
                                }
                                else
                                {
                                    CBuilders = CBuilders.Replace("$TopCLassnavList$", "/Pattern_1/Class/" + smp.Id + "/SellNumDesc/Class_" + smp.Id + "_0_0-以上_6_0_" + Class3Str + ".html");
                                }
                                CBuilders = CBuilders.Replace("$TopCLassnameList$", smp.ClassName);
                                CBuilders = CBuilders.Replace("$TopCLassidList$", smp.Id.ToString());
                                if ((j != list.Count - 1))
                                {
                                    CBuilders = CBuilders.Replace("$separatorThird$", "|");
                                }
                                else
                                {
                                    CBuilders = CBuilders.Replace("$separatorThird$", "");
                                }
                                j++;
                            }
                        }
                        // The inner block is swapped for its rows first. $TopCLassList$ then
                        // becomes the link for the second-level class itself.
                        s = s.Replace(nextClass, CBuilders.ToString());
                        if (AspxHtml == 0)
                        {
                            s = s.Replace("$TopCLassList$", "<a href='/Pattern_1/Class/Class.aspx?ClassId=" + List[i].Id.ToString() + "'>" + List[i].ClassName + "</a>");
                        }
                        else
                        {
                            s = s.Replace("$TopCLassList$", "<a href='/Pattern_1/Class/" + List[i].Id.ToString() + "/SellNumDesc/Class_" + List[i].Id.ToString() + "_0_0-以上_6_0_" + Class3Str3 + ".Html'>" + List[i].ClassName + "</a>");
                        }
                        CBuilder.Append(s);
                    }
                }
            }
            return CBuilder.ToString();
        }
        /// <summary>
        /// 获取商品分类品牌
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetTopBrand(string DefaultHtml, int AspxHtml, int ClassId)
        {
            string start = "<!--$TopBrandListStart$-->";
            string end = "<!--$TopBrandListEnd$-->";
            // The brand block inside a channel copy is replaced by its rows. Its markers are not
            // stripped here, so they remain around the filled list.
            string Class = MakePublic.GetStr(DefaultHtml, start, end);
            if (Class != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(Class, GetTopBrandList(Class, AspxHtml, ClassId));
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 获取商品分类品牌
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetTopBrandList(string Str, int AspxHtml, int ClassId)
        {
            StringBuilder CBuilder = new StringBuilder();
            // Brands are found in two steps: GetBrandByClass turns the class id into a
            // class-number string, and GetAllSSF_BrandByClass loads the brands for that string.
            string classNo = BLL.MakeClassManager.GetBrandByClass(ClassId.ToString());
            List<SSF_Brand> List = new List<SSF_Brand>();
            List = MakeClassService.GetAllSSF_BrandByClass(classNo).ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    // The separator rule matches GetTopClassList: "|" after every brand except the
                    // last.
                    if ((i != List.Count - 1))
                    {
                        s = s.Replace("$separator$", "|");
                    }
                    else
                    {
                        s = s.Replace("$separator$", "");
                    }
                    if (AspxHtml == 0)
                    {
                        // Dynamic links use ProBrand.aspx?brandId={Id}. Static links use
                        // ProBrand_6_0_{Id}.html, the same form as in GetAllBrand.
                        s = s.Replace("$TopBrandList$", "<a href='/Pattern_1/class/ProBrand.aspx?brandId=" + List[i].Id + "'>" + List[i].BrandName.ToString() + "</a>");
                    }
                    else
                    {
                        s = s.Replace("$TopBrandList$", "<a href='/Pattern_1/Class/ProBrand_6_0_" + List[i].Id + ".html'>" + List[i].BrandName.ToString() + "</a>");
                    }
                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        /// <summary>
        /// 获取分类排行商品
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetTopPro(string DefaultHtml, int AspxHtml, int ClassId, int count)
        {
            string start = "<!--$ClassTopProStart$-->";
            string end = "<!--$ClassTopProEnd$-->";
            // The count argument, 6 or 12 from the channel builders, is passed through unchanged
            // to GetTopProList.
            string Class = MakePublic.GetStr(DefaultHtml, start, end);
            if (Class != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(Class, GetTopProList(Class, AspxHtml, ClassId, count));
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 获取分类排行商品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetTopProList(string Str, int AspxHtml, int ClassId, int count)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            // How many products appear is decided by GetCLassSixList with ClassId and count; this
            // method adds no cap of its own. Rows are numbered through $ProcntNum$, and links use
            // absolute /Pattern_1/product paths, unlike the relative links in the home-page
            // product lists.
            List = MakeDefaultService.GetCLassSixList(ClassId.ToString(), count).ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    if (AspxHtml == 0)
                    {
                        s = s.Replace("$ProLink$", "/Pattern_1/product/product.aspx?ProId=" + List[i].Id.ToString());
                    }
                    else
                    {
                        s = s.Replace("$ProLink$", "/Pattern_1/product/product_" + List[i].Id.ToString() + ".html");
                    }
                    s = s.Replace("$ProcntNum$", (i + 1).ToString());
                    s = s.Replace("$ProName$", List[i].ProName);
                    s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                    s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                    s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        /// <summary>
        /// 获取分类推荐商品
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetHotPro(string DefaultHtml, int AspxHtml, int ClassId)
        {
            string start = "<!--$ChannelRightSStart$-->";
            string end = "<!--$ChannelRightSEnd$-->";
            // The ChannelRightS block inside a channel copy is filled with hot sellers for that
            // class.
            string Class = MakePublic.GetStr(DefaultHtml, start, end);
            if (Class != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(Class, GetHotProList(Class, AspxHtml, ClassId));
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 获取分类推荐商品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetHotProList(string Str, int AspxHtml, int ClassId)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            // Ten hot sellers are requested, and the loop also breaks at i = 10, so even a longer
            // result renders at most ten rows, numbered through $ChannelRightSNum$.
            List = MakeDefaultService.GetCLassHotSell(ClassId.ToString(), 10).ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (i < 10)
                    {
                        string s = Str;
                        if (AspxHtml == 0)
                        {
                            s = s.Replace("$ChannelRightFirLink$", "/Pattern_1/product/product.aspx?ProId=" + List[i].Id.ToString());
                        }
                        else
                        {
                            s = s.Replace("$ChannelRightFirLink$", "/Pattern_1/product/product_" + List[i].Id.ToString() + ".html");
                        }
                        s = s.Replace("$ChannelRightSProName$", List[i].ProName);
                        s = s.Replace("$ChannelRightSProimg$", MakeAllClass.MakeImage(List[i].SmallPic));
                        s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                        s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                        s = s.Replace("$ChannelRightSNum$", (i + 1).ToString());
                        CBuilder.Append(s);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return CBuilder.ToString();
        }
        /// <summary>
        /// 秒杀产品
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetCxPro(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$CxProStart$-->";
            string end = "<!--$CxProEnd$-->";
            // Flash-deal products fill the CxPro block. The markers are left in place.
            string Cxpro = MakePublic.GetStr(DefaultHtml, start, end);
            if (Cxpro != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(Cxpro, GetCxProList(Cxpro, AspxHtml));
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 秒杀产品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetCxProList(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            // Ten products are requested from SSF_ProductService.GetProductsByCx directly. The as
            // cast yields null for any result that is not a List, and the guard then leaves the
            // output empty.
            List<SSF_Product> List = DALTELIX.DAL.SSF_ProductService.GetProductsByCx(10) as List<SSF_Product>;
            if (List != null && List.Count > 0)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    if (AspxHtml == 0)
                    {
                        s = s.Replace("$ProLink$", "/Pattern_1/product/product.aspx?ProId=" + List[i].Id.ToString());
                    }
                    else
                    {
                        s = s.Replace("$ProLink$", "/Pattern_1/product/product_" + List[i].Id.ToString() + ".html");
                    }
                    s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                    s = s.Replace("$TopSellNum$", (i + 1).ToString());
                    s = s.Replace("$ProName$", List[i].ProName);
                    s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                    s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        /// <summary>
        /// 团购积分优惠卷
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetActivity(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$ActivityStart$-->";
            string end = "<!--$ActivityEnd$-->";
            // After the activity block, coupons and then gifts are filled. Those two steps run
            // even when the activity markers are absent.
            string Activity = MakePublic.GetStr(DefaultHtml, start, end);
            if (Activity != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(Activity, GetCXActivityList(Activity, AspxHtml));
            }
            DefaultHtml = initCouPon(DefaultHtml, AspxHtml);
            DefaultHtml = initGift(DefaultHtml, AspxHtml);
            return DefaultHtml;
        }
        /// <summary>
        /// 团购
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetCXActivityList(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Activity> List = new List<SSF_Activity>();
            // The as cast gives null for any result that is not a List, and the guard then returns
            // an empty string.
            List = BLL.SSF_ActivityManager.GetAllSSF_Activities() as List<SSF_Activity>;
            if (List != null && List.Count > 0)
            {
                string s;
                s = Str;
                // Pictures A and B come from the first two activities only and are placed into the
                // shared template before the loop. With a single activity, $CxPicB$ stays in every
                // copy.
                s = s.Replace("$CxPicA$", MakeAllClass.MakeImage(List[0].ActPic));
                if (List.Count > 1)
                {
                    s = s.Replace("$CxPicB$", MakeAllClass.MakeImage(List[1].ActPic));
                }
                Str = s;

                for (int i = 0; i < List.Count; i++)
                {
                    // Every activity appends a fresh copy of the template, with the pictures
                    // above already filled in, plus its own name.
                    s = Str.Replace("$ActName$", BLL.MakePublicManager.CutString(List[i].ActivityName, 22));
                    CBuilder.Append(s);                    
                }
            }
            return CBuilder.ToString();
        }

        /// <summary>
        /// Fills the gift banner. The title and link come from navigation bar 7, and the inner
        /// BannerGift block is repeated for gifts whose date range contains the current time. When
        /// no gift counts, products bought with points are used instead.
        /// </summary>
        private static string initGift(String DefaultHtml, int AspxHtml)
        {
            String start = "<!--$BannerGiftbox_Star$-->";
            String end = "<!--$BannerGiftbox_End$-->";
            String gift = MakePublic.GetStr(DefaultHtml, start, end);
            StringBuilder builder1 = new StringBuilder();
            // gift_copy receives all edits while gift keeps the original text. The final Replace
            // needs the original to locate the block in the page.
            String gift_copy = gift;

            String starts = "<!--$BannerGift_Star$-->";
            String ends = "<!--$BannerGift_End$-->";
            String gift_product = MakePublic.GetStr(gift, starts, ends);
            StringBuilder builder = new StringBuilder();

            SSF_NavigateBar gift_nav = BLL.SSF_NavigateBarManager.GetSSF_NavigateBarById(7);
            gift_copy = gift_copy.Replace("$lptitle$", gift_nav.NavigateName);
            if (AspxHtml == 0)
            {
                gift_copy = gift_copy.Replace("$lpNav$", gift_nav.NavigateUrl);
            }
            else
            {
                gift_copy = gift_copy.Replace("$lpNav$", "/Pattern_1/Class/IntegralToGift.html");
            }

            //gift_product列表
            List<SSF_Gift> list = BLL.SSF_GiftManager.GetAllSSF_Gifts().ToList();
            // compose_num starts at the total number of gifts and loses one for each gift skipped
            // among the first ten. It reaches 0 only when every gift is out of range and there are
            // at most ten.
            int compose_num = list.Count;
            for (int i = 0; i < 10; i++)
            {
                if (list.Count > i)
                {
                    // A gift is skipped when it ended before now or starts after now. A gift whose
                    // range contains the current time is appended, and builder-wide Replace again
                    // touches only the new copy.
                    if (list[i].EndDate < DateTime.Now || list[i].BegDate > DateTime.Now)
                    {
                        compose_num--;//过滤掉时间范围外的赠品；
                        continue;
                    }
                    builder.Append(gift_product);
                    builder = builder.Replace("$GiftPic$", MakeAllClass.MakeImage(list[i].GiftPic));
                    builder = builder.Replace("$GiftName$", list[i].GiftName);
                    builder = builder.Replace("$MartPrice$", list[i].MartPrice.ToString());
                    builder = builder.Replace("$NeedJf$", list[i].NeedJf.ToString());
                    builder = builder.Replace("$Id$", list[i].Id.ToString());
                    builder = builder.Replace("$JFName$", "所需");
                    builder = builder.Replace("$ImgName$", "jaiyy_22");
                    builder = builder.Replace("$Url$", "/Pattern_1/Product/Gift.aspx?Id=" + list[i].Id);
                }
            }
            // Example: 8 gifts, all expired, give compose_num 0, so the fallback runs. 12 gifts
            // with the first ten expired give 2, so there is no fallback, and gifts 11 and 12 are
            // never examined, which leaves the list empty.
            if (compose_num == 0)//如果赠品数量为0，则查询赠送商品，补充赠品
            {
                // The fallback takes products from GetProductByJf and stops after ten, breaking
                // when i exceeds 9. $NeedJf$ takes JFNum, and $JFName$ and $ImgName$ switch to the
                // "赠送" and jaiyy_222 variants.
                List<SSF_Product> j_list = BLL.SSF_ProductManager.GetProductByJf() as List<SSF_Product>;
                for (int i = 0; i < j_list.Count; i++)
                {
                    if (i > 9)
                    {
                        break;
                    }
                    builder.Append(gift_product);
                    builder = builder.Replace("$GiftPic$", MakeAllClass.MakeImage(j_list[i].SmallPic));
                    builder = builder.Replace("$GiftName$", j_list[i].ProName);
                    builder = builder.Replace("$MartPrice$", j_list[i].MartPrice.ToString());
                    builder = builder.Replace("$NeedJf$", j_list[i].JFNum.ToString());
                    builder = builder.Replace("$Id$", j_list[i].Id.ToString());
                    builder = builder.Replace("$JFName$", "赠送");
                    builder = builder.Replace("$ImgName$", "jaiyy_222");
                    // Fallback product links depend on AspxHtml, while gift entries above always
                    // link to Gift.aspx.
                    if (AspxHtml == 1)
                    {
                        builder = builder.Replace("$Url$", "/Pattern_1/Product/product_" + j_list[i].Id + ".html");
                    }
                    else
                    {
                        builder = builder.Replace("$Url$", "/Pattern_1/Product/product.aspx?ProId=" + j_list[i].Id);
                    }
                }
            }
            // The inner block inside the edited box is swapped for the rows, then the whole
            // original box is replaced in the page.
            gift_copy = gift_copy.Replace(gift_product, builder.ToString());
            DefaultHtml = DefaultHtml.Replace(gift, gift_copy);
            return DefaultHtml;
        }

        private static string initCouPon(String DefaultHtml, int AspxHtml)
        {
            String start = "<!--$BannerCoup_Star$-->";
            String end = " <!--$BannerCoup_End$-->";
            // The coupon block is cut directly from the page. Its end marker string begins with a
            // space and is passed to GetStr exactly as written.
            String coupon = MakePublic.GetStr(DefaultHtml, start, end);
            StringBuilder builder = new StringBuilder();
            if (coupon != "-10-1")
            {
                //coupon列表
                List<SSF_Coupon> list = BLL.SSF_CouponManager.GetAllSSF_Coupons().ToList();
                // The for loop has no braces, so the following if statement is its whole body.
                // Only coupons 0 and 1 are examined, and each one outside its date range is
                // skipped.
                for (int i = 0; i < 2; i++)

                    if (list.Count > i)
                    {
                        if (list[i].EndDate < DateTime.Now || list[i].BegDate > DateTime.Now)
                        {
                            continue;
                        }
                        builder.Append(coupon);
                        // The coupon picture goes through MakeImage and is then wrapped by
                        // GetBigPicOk with the sizes "250" and "90" and the coupon name. The
                        // resulting markup replaces $CouPic$.
                        builder = builder.Replace("$CouPic$", BLL.MakePublicManager.GetBigPicOk(MakeAllClass.MakeImage(list[i].CouPic), "250", "90", list[i].CouponName, ""));
                        builder = builder.Replace("$CouponName$", list[i].CouponName);
                        // ToShortDateString formats with the current thread culture, so the date
                        // text depends on the server's culture settings.
                        builder = builder.Replace("$BegDate$", list[i].BegDate.ToShortDateString());
                        builder = builder.Replace("$EndDate$", list[i].EndDate.ToShortDateString());
                    }
                // When both coupons are skipped, the builder is empty and the coupon block
                // disappears from the page.
                DefaultHtml = DefaultHtml.Replace(coupon, builder.ToString());
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 分类扩展
        /// </summary>
        public static string GetGgText(string DefaultHtml, int AspxHtml, int cid)
        {
            string start = "<!--$ClassGgStart$-->";
            string end = "<!--$ClassGgEnd$-->";
            string ClassGg;

            // A non-zero class id fills the ClassGg block with that class's side ads. An id of 0
            // removes the block.
            if (cid != 0)
            {
                ClassGg = MakePublic.GetStr(DefaultHtml, start, end);
                if (ClassGg != "-10-1")
                {
                    DefaultHtml = DefaultHtml.Replace(ClassGg, GetGgTextl(ClassGg, AspxHtml, cid));
                }
            }
            else
            {
                // The else path replaces whatever GetStr returned with an empty string without
                // comparing it to "-10-1".
                ClassGg = MakePublic.GetStr(DefaultHtml, start, end);
                DefaultHtml = DefaultHtml.Replace(ClassGg, "");
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 分类扩展内容
        /// </summary>
        public static string GetGgTextl(string DefaultHtml, int AspxHtml, int cid)
        {
            string start = "<!--$ClassGgTextStart$-->";
            string end = "<!--$ClassGgTextEnd$-->";
            // The inner ClassGgText block is the per-ad row template. The surrounding ClassGg text
            // is kept as it is.
            string ClassGgText = MakePublic.GetStr(DefaultHtml, start, end);
            if (ClassGgText != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(ClassGgText, GetGgTextList(ClassGgText, AspxHtml, cid));
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 广告文字绑定
        /// </summary>
        public static string GetGgTextList(string Str, int AspxHtml, int cid)
        {
            // The class is loaded by id, and its Id is then used to fetch side ads. Each ad
            // appends one copy of the row with $ClassGgLink$ and $ClassGgText$ filled.
            SSF_ProClass pc = BLL.SSF_ProClassManager.GetSSF_ProClassById(cid);
            StringBuilder CBuilder = new StringBuilder();
            IList<SSF_SideAd> sa = BLL.SSF_SideAdManager.GetSSF_SideAdListByClassId(pc.Id);
            if (sa != null && sa.Count > 0)
            {
                foreach (SSF_SideAd s in sa)
                {
                    string s1 = Str;
                    s1 = s1.Replace("$ClassGgLink$", s.AdLinkUrl);
                    s1 = s1.Replace("$ClassGgText$", s.AdText);
                    CBuilder.Append(s1);

                }
            }
            return CBuilder.ToString();

        }

        #region 家电精品推荐
        /// <summary>
        /// 家电精品推荐
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetApplianceNewPro1(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$NewPro1Start$-->";
            string end = "<!--$NewPro1End$-->";
            // The four appliance sections each fill their own NewProN block. The first three read
            // slices of the same "ToNew" list, and the fourth requests up to 12 products
            // separately.
            string NewPro1 = MakePublic.GetStr(DefaultHtml, start, end);
            if (NewPro1 != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(NewPro1, GetNewPro1(NewPro1, AspxHtml));
            }
            return DefaultHtml;
        }
        #endregion
        #region 家电抢购
        /// <summary>
        /// 家电抢购
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetApplianceNewPro2(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$NewPro2Start$-->";
            string end = "<!--$NewPro2End$-->";
            string NewPro2 = MakePublic.GetStr(DefaultHtml, start, end);
            if (NewPro2 != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(NewPro2, GetNewPro2(NewPro2, AspxHtml));
            }
            return DefaultHtml;
        }
        #endregion
        #region 家电抢购推荐2
        /// <summary>
        /// 家电抢购推荐2
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetApplianceNewPro3(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$NewPro3Start$-->";
            string end = "<!--$NewPro3End$-->";
            string NewPro3 = MakePublic.GetStr(DefaultHtml, start, end);
            if (NewPro3 != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(NewPro3, GetNewPro3(NewPro3, AspxHtml));
            }
            return DefaultHtml;
        }
        #endregion
        #region 家电推荐
        /// <summary>
        /// 家电推荐
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetApplianceNewPro4(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$NewPro4Start$-->";
            string end = "<!--$NewPro4End$-->";
            string NewPro4 = MakePublic.GetStr(DefaultHtml, start, end);
            if (NewPro4 != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(NewPro4, GetNewPro4(NewPro4, AspxHtml));
            }
            return DefaultHtml;
        }
        #endregion

        /// <summary>
        /// 获取最新家电的产品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetNewPro1(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            // Renders only indices 0 to 3 of the "ToNew" list. GetNewPro2 and GetNewPro3 continue
            // from index 4, so the three blocks never show the same product.
            List = MakeDefaultService.GetNewList("ToNew").ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (i < 4)
                    {
                        string s = Str;
                        s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                        s = s.Replace("$ProName$", List[i].ProName);
                        s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                        s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                        if (AspxHtml == 1)
                        {
                            s = s.Replace("$ProLink$", "Product_" + List[i].Id.ToString() + ".html");
                        }
                        else
                        {
                            s = s.Replace("$ProLink$", "Product.aspx?ProId=" + List[i].Id.ToString());
                        }
                        CBuilder.Append(s);
                    }
                }
            }
            return CBuilder.ToString();
        }
        /// <summary>
        /// 获取最新的产品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetNewPro2(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            List = MakeDefaultService.GetNewList("ToNew").ToList();
            if (List != null)
            {
                // Starts at index 4 and renders only indices below 6, giving at most two items.
                // For example, an 8-item list gives 4, 2 and 2 rows across the first three
                // appliance blocks.
                for (int i = 4; i < List.Count; i++)
                {
                    if (i < 6)
                    {
                        string s = Str;
                        s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                        s = s.Replace("$ProName$", List[i].ProName);
                        s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                        s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                        if (AspxHtml == 1)
                        {
                            s = s.Replace("$ProLink$", "Product_" + List[i].Id.ToString() + ".html");
                        }
                        else
                        {
                            s = s.Replace("$ProLink$", "Product.aspx?ProId=" + List[i].Id.ToString());
                        }
                        CBuilder.Append(s);
                    }
                }
            }
            return CBuilder.ToString();
        }

        /// <summary>
        /// 获取最新的产品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetNewPro3(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            List = MakeDefaultService.GetNewList("ToNew").ToList();
            if (List != null)
            {
                // Renders indices 6 to 9, at most four items. A list of six or fewer leaves this
                // block empty.
                for (int i = 6; i < List.Count; i++)
                {
                    if (i < 10)
                    {
                        string s = Str;
                        s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                        s = s.Replace("$ProName$", List[i].ProName);
                        s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                        s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                        if (AspxHtml == 1)
                        {
                            s = s.Replace("$ProLink$", "Product_" + List[i].Id.ToString() + ".html");
                        }
                        else
                        {
                            s = s.Replace("$ProLink$", "Product.aspx?ProId=" + List[i].Id.ToString());
                        }
                        CBuilder.Append(s);
                    }
                }
            }
            return CBuilder.ToString();
        }
        /// <summary>
        /// 获取最新的产品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetNewPro4(string Str, int AspxHtml)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            // Requests up to 12 "ToNew" products through GetToDifProList and caps the loop at 12.
            // Unlike the three slices above, rows are numbered through $num$.
            List = MakeDefaultService.GetToDifProList(12, "ToNew").ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (i < 12)
                    {
                        string s = Str;
                        s = s.Replace("$ProImg$", MakeAllClass.MakeImage(List[i].SmallPic));
                        s = s.Replace("$ProName$", List[i].ProName);
                        s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                        s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                        if (AspxHtml == 1)
                        {
                            s = s.Replace("$ProLink$", "Product_" + List[i].Id.ToString() + ".html");
                        }
                        else
                        {
                            s = s.Replace("$ProLink$", "Product.aspx?ProId=" + List[i].Id.ToString());
                        }
                        s = s.Replace("$num$", (i + 1).ToString());
                        CBuilder.Append(s);
                    }
                }
            }
            return CBuilder.ToString();
        }
        #region 频道商品分类
        /// <summary>
        /// 手风琴
        /// </summary>
        public static string GetChannelLists(string Str, int AspxHtml)
        {
            // Same channel rendering as GetChannelList, with one addition: GetHotPros fills a
            // second, six-item hot-seller block marked with the _1 markers.
            SSF_Config Config = BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_ProClass> List = new List<SSF_ProClass>();
            List = MakePublicService.GetCLassList("0").ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    string s = Str;
                    s = s.Replace("$ChannelName$", List[i].ClassName.ToString());
                    s = s.Replace("$ChannelId$", List[i].Id.ToString());
                    string Class3Str3 = MakeProClass.GetClassOtherStr(List[i]);
                    if (Config.IsHtml == 0)
                    {
                        s = s.Replace("$ChannelLink$", "/Pattern_1/Class/Class.aspx?ClassId=" + List[i].Id.ToString());
                    }
                    else
                    {
                        s = s.Replace("$ChannelLink$", "/Pattern_1/Class/" + List[i].Id.ToString() + "/SellNumDesc/Class_" + List[i].Id.ToString() + "_0_0-以上_6_0_" + Class3Str3 + ".Html");
                    }


                    s = s.Replace("$Def_Class_Bottom_Ggnav$", List[i].SHT_LongLink);
                    s = s.Replace("$Def_Class_Bottom_Gglink$", MakeAllClass.MakeImage(List[i].SHT_LongLinkPic));
                    s = GetTopClass(s, AspxHtml, List[i].Id);
                    s = GetTopBrand(s, AspxHtml, List[i].Id);
                    if (List[i].ShowType == 1)
                    {
                        //前六个
                        s = GetTopPro(s, AspxHtml, List[i].Id, 6);

                        s = GetGgText(s, AspxHtml, List[i].Id);

                        s = GetHotPro(s, AspxHtml, List[i].Id);
                        // The _1 block comes after the ten-item ChannelRightS block and uses
                        // different markers, so each list fills only its own block.
                        s = GetHotPros(s, AspxHtml, List[i].Id);
                        s = s.Replace("$shownum$", "one");
                    }
                    else
                    {
                        //商品排序
                        s = GetTopPro(s, AspxHtml, List[i].Id, 12);
                        //广告文字
                        s = GetGgText(s, AspxHtml, List[i].Id);
                        //热销商品
                        s = GetHotPro(s, AspxHtml, List[i].Id);
                        s = GetHotPros(s, AspxHtml, List[i].Id);
                        s = s.Replace("$shownum$", "two");
                    }



                    CBuilder.Append(s);
                }
            }
            return CBuilder.ToString();
        }
        #endregion
        #region 频道商品分类
        /// <summary>
        /// 频道商品分类
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetChannels(string DefaultHtml, int AspxHtml)
        {
            string start = "<!--$ChannelListStart1$-->";
            string end = "<!--$ChannelListEnd1$-->";
            // Fills the ChannelListStart1 block through GetChannelLists and then strips both
            // markers. GetDefaultHtml calls this before GetChannel1, which looks for the same
            // markers.
            string ClassList = MakePublic.GetStr(DefaultHtml, start, end);
            if (ClassList != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(ClassList, GetChannelLists(ClassList, AspxHtml));
            }
            DefaultHtml = DefaultHtml.Replace("<!--$ChannelListStart1$-->", "");
            DefaultHtml = DefaultHtml.Replace("<!--$ChannelListEnd1$-->", "");
            return DefaultHtml;
        }
        #endregion
        #region 分类右下热销商品
        /// <summary>
        /// 获取分类推荐商品
        /// </summary>
        /// <param name="DefaultHtml">字符串型,模板页面中的html</param>
        /// <returns>字符串型,处理后的html</returns>
        public static string GetHotPros(string DefaultHtml, int AspxHtml, int ClassId)
        {
            string start = "<!--$ChannelRightSStart_1$-->";
            string end = "<!--$ChannelRightSEnd_1$-->";
            // Looks for the ChannelRightSStart_1 and ChannelRightSEnd_1 markers, so it leaves the
            // block filled by GetHotPro untouched.
            string Class = MakePublic.GetStr(DefaultHtml, start, end);
            if (Class != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(Class, GetHotProLists(Class, AspxHtml, ClassId));
            }
            return DefaultHtml;
        }
        /// <summary>
        /// 获取分类推荐商品
        /// </summary>
        /// <param name="Str">字符串型,页面模板中的格式化字符串</param>
        /// <returns>字符串型,获取的数据生成的字符串</returns>
        public static string GetHotProLists(string Str, int AspxHtml, int ClassId)
        {
            StringBuilder CBuilder = new StringBuilder();
            List<SSF_Product> List = new List<SSF_Product>();
            // Six hot sellers are requested, and the loop also breaks at i = 6. The rows use the
            // same tokens as GetHotProList, numbered from 1.
            List = MakeDefaultService.GetCLassHotSell(ClassId.ToString(), 6).ToList();
            if (List != null)
            {
                for (int i = 0; i < List.Count; i++)
                {
                    if (i < 6)
                    {
                        string s = Str;
                        if (AspxHtml == 0)
                        {
                            s = s.Replace("$ChannelRightFirLink$", "/Pattern_1/product/product.aspx?ProId=" + List[i].Id.ToString());
                        }
                        else
                        {
                            s = s.Replace("$ChannelRightFirLink$", "/Pattern_1/product/product_" + List[i].Id.ToString() + ".html");
                        }
                        s = s.Replace("$ChannelRightSProName$", List[i].ProName);
                        s = s.Replace("$ChannelRightSProimg$", MakeAllClass.MakeImage(List[i].SmallPic));
                        s = s.Replace("$MartPrice$", List[i].MartPrice.ToString());
                        s = s.Replace("$MainPrice$", List[i].MainPrice.ToString());
                        s = s.Replace("$ChannelRightSNum$", (i + 1).ToString());
                        CBuilder.Append(s);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return CBuilder.ToString();
        }
        #endregion
    }
}
