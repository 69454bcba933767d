/*
 * Builds the help index page from the help template for the given template id. It fills the title,
 * header, footer, folder and home-link placeholders, then runs two list passes. GetHelpTypeList
 * and GetHelpTypeListRigh expand the same kind of nested block: one section per help type, with
 * one row per article in that type. They differ mainly in the marker names they search for, so one
 * template can carry a main list and a right-hand list. Each pass reads the site config and help
 * types again, and each returns the page string for the next step.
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
    /// 帮助列表模块
    /// </summary>
    public class MakeHelpList
    {
        /// <summary>
        /// 生成帮助列表模块
        /// </summary>

        public static string GetHelpListHtml(string FG)
        {
            #region 生成页面
            //获取顶级导航
            List<SSF_NavigateBar> topNavigateBars = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            //获取当前导航
            SSF_NavigateBar topNavigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("HelpList.aspx");
            // c ends as the 1-based position of the last top bar whose name matches the
            // HelpList.aspx bar, or 0 if none match.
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
            //获取导航
            SSF_NavigateBar NConfig = SSF_NavigateBarManager.GetSSF_NavigateBarById(13);
            //获取当前模板
            SSF_ModelType MConfig = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));

            //获取模块
            string str = MakePublic.GetModel(FG, "帮助首页");
            int IsHtml = 0;
            // The title joins the name of navigate bar 13 and the site-wide title with a hyphen,
            // as in NavName-SiteTitle.
            str = str.Replace("$Title$", NConfig.NavigateName + "-" + SConfig.AllTitle);
            str = str.Replace("$Header$", MakeTop.GetTopHtml(FG, c, 0));
            // The header and footer are inserted before $path$ is replaced, so $path$ inside them
            // is rewritten too.
            str = str.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            //替换文件夹
            str = str.Replace("$path$", "/HTMLModel" + MConfig.MUrl);
            //设置导航跳转
            if (SConfig.IsHtml == 1)
            {
                IsHtml = 1;
                str = str.Replace("$GetDefaltNav$", "/Default.html");
            }
            else
            {
                IsHtml = 0;
                str = str.Replace("$GetDefaltNav$", "/Default.aspx");
            }

            //帮助列表
            str = GetHelpTypeList(str);
            //右侧帮助列表
            str = GetHelpTypeListRigh(str);

            return str;

            #endregion
        }


        /// <summary>
        /// 帮助列表
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <returns></returns>
        public static string GetHelpTypeList(string htmlPageStr)
        {
            //获取网站配置文件
            SSF_Config SConfig = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);

            //开始<!--$helpTypeList_star$-->
            string star = "<!--$helpTypeList_star$-->";
            //结束<!--$helpTypeList_end$-->
            string end = "<!--$helpTypeList_end$-->";
            // The outer block is the template for one help-type section. If GetStr returns
            // "-10-1", the page is left untouched.
            string helpTypeStrAll = MakePublic.GetStr(htmlPageStr, star, end);
            StringBuilder helpTypeStrSBall = new StringBuilder();
            if (helpTypeStrAll != "-10-1")
            {

                // The as cast yields null if the manager returns anything other than a List. In
                // that case the builder stays empty and the block is replaced with nothing.
                List<SSF_HelpType> stHelpTypes = SSF_HelpTypeManager.GetAllSSF_HelpTypes() as List<SSF_HelpType>;

                if (stHelpTypes != null)
                {

                    foreach (var item in stHelpTypes)
                    {
                        //开始标签
                        string starTitle = "<!--$HelpTypeListItem_star$-->";
                        //结束标签
                        string EndTitle = "<!--$HelpTypeListItem_end$-->";
                        // The item template is cut from the unfilled block on every pass, so it is
                        // the same for each help type.
                        string Title1Model = MakePublic.GetStr(helpTypeStrAll, starTitle, EndTitle);
                        StringBuilder moduleStr1SB = new StringBuilder();
                        // A new copy of the block is appended and $HelpType$ is filled across the
                        // whole builder. Earlier copies no longer contain the placeholder, so only
                        // the new copy changes.
                        helpTypeStrSBall.Append(helpTypeStrAll);
                        helpTypeStrSBall = helpTypeStrSBall.Replace("$HelpType$", item.TypeName);

                        List<SSF_Help> stHelps = SSF_HelpManager.GetHelpByType(item.Id) as List<SSF_Help>;
                        if (stHelps.Count > 0)
                        {
                            foreach (var helpItem in stHelps)
                            {
                                // One row is added per article. With IsHtml 0, the link for
                                // article 5 is ../../Pattern_1/Help/Help.aspx?helpId=5; otherwise
                                // it is ../../Pattern_1/Help/Help_5.html.
                                moduleStr1SB.Append(Title1Model);
                                moduleStr1SB = moduleStr1SB.Replace("$HelpTypeListItem$", helpItem.Title);
                                if (SConfig.IsHtml == 0)
                                {
                                    moduleStr1SB = moduleStr1SB.Replace("$HelpNav$", "../../Pattern_1/Help/Help.aspx?helpId=" + helpItem.Id);
                                }
                                else
                                {
                                    moduleStr1SB = moduleStr1SB.Replace("$HelpNav$", "../../Pattern_1/Help/Help_" + helpItem.Id + ".html");
                                }
                            }

                        }
                        // The item markers are removed from the builder, then the raw item
                        // template is swapped for the generated rows. A help type with no articles
                        // therefore ends up with an empty list.
                        helpTypeStrSBall = helpTypeStrSBall.Replace("<!--$HelpTypeListItem_star$-->", "");
                        helpTypeStrSBall = helpTypeStrSBall.Replace("<!--$HelpTypeListItem_end$-->", "");
                        // Earlier copies already had their item template replaced, so this
                        // replacement lands in the newest copy.
                        helpTypeStrSBall = helpTypeStrSBall.Replace(Title1Model, moduleStr1SB.ToString());
                    }


                }
                // Every occurrence of the block text in the page is replaced by all of the
                // generated sections.
                htmlPageStr = htmlPageStr.Replace(helpTypeStrAll, helpTypeStrSBall.ToString());
            }
            return htmlPageStr;
        }

        /// <summary>
        /// 右侧帮助列表
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <returns></returns>
        public static string GetHelpTypeListRigh(string htmlPageStr)
        {
            //获取网站配置文件
            SSF_Config SConfig = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);

            //开始<!--$helpTypeList_starr$-->
            string star = "<!--$helpTypeList_starr$-->";
            //结束<!--$helpTypeList_endr$-->
            string end = "<!--$helpTypeList_endr$-->";
            // The r-suffixed markers let this pass find the right-hand block without matching the
            // main list's markers.
            string helpTypeStrAll = MakePublic.GetStr(htmlPageStr, star, end);
            StringBuilder helpTypeStrSBall = new StringBuilder();
            if (helpTypeStrAll != "-10-1")
            {

                List<SSF_HelpType> stHelpTypes = SSF_HelpTypeManager.GetAllSSF_HelpTypes() as List<SSF_HelpType>;

                // Unlike the main list, this also checks for an empty type list. A null or empty
                // list leaves the builder empty, and the block is removed from the page.
                if (stHelpTypes != null && stHelpTypes.Count > 0)
                {

                    foreach (var item in stHelpTypes)
                    {
                        //开始标签
                        string starTitle = "<!--$HelpTypeListItem_starr$-->";
                        //结束标签
                        string EndTitle = "<!--$HelpTypeListItem_endr$-->";
                        // The item template uses its own r-suffixed markers and comes from the
                        // unfilled right-hand block on each pass.
                        string Title1Model = MakePublic.GetStr(helpTypeStrAll, starTitle, EndTitle);
                        StringBuilder moduleStr1SB = new StringBuilder();
                        helpTypeStrSBall.Append(helpTypeStrAll);
                        helpTypeStrSBall = helpTypeStrSBall.Replace("$HelpType$", item.TypeName);

                        List<SSF_Help> stHelps = SSF_HelpManager.GetHelpByType(item.Id) as List<SSF_Help>;
                        if (stHelps.Count > 0)
                        {
                            foreach (var helpItem in stHelps)
                            {
                                // Rows and links are built exactly as in the main list.
                                moduleStr1SB.Append(Title1Model);
                                moduleStr1SB = moduleStr1SB.Replace("$HelpTypeListItem$", helpItem.Title);
                                if (SConfig.IsHtml == 0)
                                {
                                    moduleStr1SB = moduleStr1SB.Replace("$HelpNav$", "../../Pattern_1/Help/Help.aspx?helpId=" + helpItem.Id);
                                }
                                else
                                {
                                    moduleStr1SB = moduleStr1SB.Replace("$HelpNav$", "../../Pattern_1/Help/Help_" + helpItem.Id + ".html");
                                }
                            }

                        }
                        // The r-suffixed item markers are stripped before the item template in the
                        // newest copy is replaced by its rows.
                        helpTypeStrSBall = helpTypeStrSBall.Replace("<!--$HelpTypeListItem_starr$-->", "");
                        helpTypeStrSBall = helpTypeStrSBall.Replace("<!--$HelpTypeListItem_endr$-->", "");
                        helpTypeStrSBall = helpTypeStrSBall.Replace(Title1Model, moduleStr1SB.ToString());
                    }


                }
                // The right-hand block text is replaced everywhere in the page with the generated
                // sections.
                htmlPageStr = htmlPageStr.Replace(helpTypeStrAll, helpTypeStrSBall.ToString());
            }
            return htmlPageStr;
        }
    }



}
