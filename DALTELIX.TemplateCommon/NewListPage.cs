/*
 * Builds the data for a paged news list and for a single news item. GetNewList chooses either all
 * news or the news of one type and clamps the requested page against the page count from
 * TemplateUse.GetTotalPage. It then fetches that page and fills an SSF_GetNewsListValues with
 * navigation links, a window of up to five page numbers, the type id and the names. Links point to
 * the .aspx list when isHtml is "False" and to generated .html files otherwise. GetNewsdetails
 * copies one news item's fields into an SSF_GetNewsValues.
 */
using System;
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;
using System.Linq;
using System.Collections.Generic;

namespace DALTELIX.TemplateCommon
{
    internal static class NewListPage
    {
        /// <summary>
        /// 方法： 获得新闻列表
        /// </summary>
        /// <param name="newsTypeId">新闻类别</param>
        /// <param name="ShowCnt">显示条数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="isHtml">是否是HTML 静态页面</param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetNewList(int newsTypeId, int ShowCnt, int pageIndex, string isHtml)
        {
            SSF_GetNewsListValues newList = new SSF_GetNewsListValues();
            // A null type (no type has this id) sends every later step down the all-news path with
            // type id "0".
            SSF_NewsType nt = SSF_NewsTypeManager.GetSSF_NewsTypeById(newsTypeId);
            List<SSF_New> newsList = new List<SSF_New>();
            List<SSF_New> news = new List<SSF_New>();
            // Navigation bar 11 supplies the name used for NewsTypeName and, when no type is
            // found, for CurrentNewsType.
            SSF_NavigateBar sna = SSF_NavigateBarManager.GetSSF_NavigateBarById(11);
            if (nt == null)
            {
                newsList = SSF_NewManager.GetAllSSF_News() as List<SSF_New>;
            }
            else
            {
                newsList = SSF_NewManager.GetNewsListByType(nt.Id) as List<SSF_New>;
            }
            //判断总页数
            int totalPage = TemplateUse.GetTotalPage(newsList.Count, ShowCnt);
            //判断页数
            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            else if (pageIndex >= totalPage)
            {
                // With 0 pages any index becomes 0; otherwise an index of totalPage or more is set
                // to totalPage itself, e.g. 3 pages and index 7 gives 3.
                if (totalPage != 0)
                {
                    pageIndex = totalPage;
                }
                else
                {
                    pageIndex = 0;
                }
            }
            if (nt == null)
            {
                // The page is fetched with the clamped index and ShowCnt as the page size;
                // newsList is loaded again here, and its Count is stored as TotalPage further
                // down.
                news = SSF_NewManager.GetAllSSF_NewsLists(pageIndex, ShowCnt);
                newsList = SSF_NewManager.GetAllSSF_News() as List<SSF_New>;
                newList.INeedValue.NewsList = news;
            }
            else
            {
                news = SSF_NewManager.GetAllSSF_NewsLista(pageIndex, ShowCnt, nt.Id);
                newsList = SSF_NewManager.GetNewsListByType(nt.Id) as List<SSF_New>;
                newList.INeedValue.NewsList = news;
            }
            // 类型
            string ntTypeid = string.Empty;
            if (nt == null)
            {
                // Type id "0" marks the all-news list and is written into every link built below.
                ntTypeid = "0";
                newList.INeedValue.NewsNewsType = ntTypeid;
            }
            else
            {
                ntTypeid = nt.Id.ToString();
                newList.INeedValue.NewsNewsType = ntTypeid;
            }
            //判断第一页，最后一页，上一页，下一页分页路径修改
            if (totalPage > 1)
            {
                for (int x = 0; x <= totalPage; x++)
                {
                    // isHtml is compared with the exact string "False"; any other value, including
                    // null, selects the static .html links.
                    if (isHtml== "False")
                    {
                        newList.INeedValue.FirstPage = "/Pattern_1/News/NewsList.aspx?pageIndex=1&newsTypeId=" + ntTypeid;
                        newList.INeedValue.LastPage = "/Pattern_1/News/NewsList.aspx?pageIndex=" + totalPage + "&newsTypeId=" + ntTypeid;
                        // The previous link never goes below page 1: at pageIndex 1 or 0 it points
                        // to page 1. The next link is pageIndex + 1 with no upper bound in this
                        // branch.
                        if ((pageIndex - 1) > 0)
                        {
                            newList.INeedValue.UpPage = "/Pattern_1/News/NewsList.aspx?pageIndex=" + (pageIndex - 1) + "&newsTypeId=" + ntTypeid;
                        }
                        else
                        {
                            newList.INeedValue.UpPage = "/Pattern_1/News/NewsList.aspx?pageIndex=1&newsTypeId=" + ntTypeid;
                        }
                        newList.INeedValue.NextPage = "/Pattern_1/News/NewsList.aspx?pageIndex=" + (pageIndex + 1) + "&newsTypeId=" + ntTypeid;

                    }
                    else
                    {
                        // Static file names follow NewsList_{type}_{n}.html inside a folder named
                        // after the type id, and here the first page is number 0, not 1.
                        newList.INeedValue.FirstPage = "/Pattern_1/News/NewsList/" + ntTypeid + "/NewsList_" + ntTypeid + "_0.html";
                        newList.INeedValue.LastPage = "/Pattern_1/News/NewsList/" + ntTypeid + "/NewsList_" + ntTypeid + "_" + totalPage + ".html";
                        if ((pageIndex - 1) > 0)
                        {
                            newList.INeedValue.UpPage = "/Pattern_1/News/NewsList/" + ntTypeid + "/NewsList_" + ntTypeid + "_" + (pageIndex - 1) + ".html";
                        }
                        else
                        {
                            newList.INeedValue.UpPage = "/Pattern_1/News/NewsList/" + ntTypeid + "/NewsList_" + ntTypeid + "_0.html";
                        }
                        // The next link is capped at totalPage: with 4 pages, index 4 links to
                        // _4.html and index 2 links to _3.html.
                        if (pageIndex > (totalPage - 1))
                        {
                            newList.INeedValue.NextPage = "/Pattern_1/News/NewsList/" + ntTypeid + "/NewsList_" + ntTypeid + "_" + totalPage + ".html";
                        }
                        else
                        {
                            newList.INeedValue.NextPage = "/Pattern_1/News/NewsList/" + ntTypeid + "/NewsList_" + ntTypeid + "_" + (pageIndex + 1) + ".html";
                        }
                    }
                }
            }
            else
            {
                // With one page or none, every navigation link is "#".
                newList.INeedValue.FirstPage = "#";
                newList.INeedValue.LastPage = "#";
                newList.INeedValue.UpPage = "#";
                newList.INeedValue.NextPage = "#";
            }

            #region 逐个页面跳转分页

            // x1 and y1 bound a window of page indexes [x1, y1) that is turned into 1-based page
            // numbers below.
            int x1 = 0;
            int y1 = 0;
            //总页数小于5页时，循环输出1到totalPage的数字
            if (totalPage <= 5)
            {
                y1 = totalPage;
            }
            else
            {
                //总页数大于5页时，判断当前页，如果为第一页和第二页时，循环输出1到5的数字
                if (pageIndex >=2)
                {
                    //如果当前页为倒数第一页和倒数第二页的时候输出倒数5个页面
                    if (pageIndex >= totalPage - 2)
                    {
                        // Near the end the window is the last five pages: totalPage 10 with
                        // pageIndex 9 gives x1 5 and y1 10, so the numbers are 6 to 10.
                        x1 = totalPage - 5;
                        y1 = totalPage;
                    }
                    else //当前页为其它非边界值的时候，输出， 当前页，上面两个页数，下面两个页数
                    {
                        // Otherwise the window is centred on the current index: pageIndex 4 gives
                        // x1 2 and y1 7, so the numbers are 3 to 7.
                        x1 = pageIndex - 2;
                        y1 = pageIndex + 3;
                    }
                }
                else  //当前页等于第一页的时候输出1 到5页
                {
                    x1 = 0;
                    y1 = 5;
                }
            }

            // 输出总页数
            List<int> TotalPages = new List<int>();
            if (totalPage != 0)
            {
                for (int i = x1; i < y1; i++)
                {
                    // Each index i in the window is shown as i + 1, e.g. x1 0 and y1 3 give 1, 2
                    // and 3.
                    TotalPages.Add(i + 1);
                }
            }
            newList.INeedValue.TotalPages = TotalPages;
            #endregion

            // TotalPage receives the number of news items in the selection, not the page count
            // computed above.
            newList.INeedValue.TotalPage = newsList.Count;
            newList.INeedValue.PageInd = pageIndex;
            if (nt != null)
            {
                newList.INeedValue.CurrentNewsType = nt;
            }
            else
            {
                // When no type was found, a new SSF_NewsType carrying only the navigation bar name
                // is supplied, so the template still has a CurrentNewsType.
                SSF_NewsType sNt = new SSF_NewsType();
                sNt.TypeName = sna.NavigateName;
                newList.INeedValue.CurrentNewsType = sNt;
            }
            newList.INeedValue.NewsTypeName = sna.NavigateName;
            return newList;
        }

        /// <summary>
        /// 方法：获得新闻的详细信息
        /// </summary>
        /// <param name="newsid">新闻ID</param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetNewsdetails(int newsid)
        {
            SSF_GetNewsValues newDetail = new SSF_GetNewsValues();
            SSF_New news = SSF_NewManager.GetSSF_NewById(newsid);
            // Only Title, AddDate (in its default string form), Content and Color are copied into
            // the result.
            newDetail.INeedValue.Title = news.Title;
            newDetail.INeedValue.AddDate = news.AddDate.ToString();
            newDetail.INeedValue.Content = news.Content;
            newDetail.INeedValue.Color = news.Color;
            return newDetail;
        }



    }
}
