/*
 * Builds the shared page header from the header template. GetTopHtml fills the site tokens from
 * the config and the template-type record, then passes the string through a fixed chain of section
 * builders. Each builder in that chain receives the string returned by the one before it. Most
 * builders cut a fragment between a pair of HTML comment markers with MakePublic.GetStr, repeat it
 * once per database row, and put the result back in the page. Type is a 1-based top-bar position
 * used to highlight the current bar, ClassId marks the current product class in the menu, and the
 * config's IsHtml flag switches links between static .html paths and .aspx pages.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Web;
using System.Linq;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;

namespace DALTELIX.ManageTemplate
{
    public static  class MakeTop
    {
        /// <summary>
        /// FG must parse with Convert.ToInt32 for the template-type lookup. Type 0 together with
        /// ClassId 0 is the case GetMenuOn treats as the home page.
        /// </summary>
        public static string GetTopHtml(string FG,int Type,int ClassId)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string Html = MakePublic.GetModel(FG, "页面头部");
            // ishtml stays 0 when either the config or the template-type record is missing. In
            // that case every section below builds .aspx links and the site tokens are left in the
            // text.
            int ishtml = 0;
            // The bars with fixed Ids 11 and 13 supply the $NewTitle$ and $HelpTitle$ text, so
            // both records must exist when config and XModel are present.
            SSF_NavigateBar navigateBarMyOrder = SSF_NavigateBarManager.GetSSF_NavigateBarById(11);
            SSF_NavigateBar navigateBarHelp = SSF_NavigateBarManager.GetSSF_NavigateBarById(13);
            SSF_ModelType XModel = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            if (config != null && XModel != null)
            {
                Html = Html.Replace("$Logo$", config.LOGO);
                Html = Html.Replace("$ServicePhone$", config.MainPhone);
                Html = Html.Replace("$JiaThis$", config.JiaThis);
                Html = Html.Replace("$MyOrder$", "/Pattern_1/Help/SerOrd.aspx");
                Html = Html.Replace("$liveMessgae$", "/Pattern_1/Public/liveMessage.aspx");
                Html = Html.Replace("$NewTitle$", navigateBarMyOrder.NavigateName);
                Html = Html.Replace("$HelpTitle$", navigateBarHelp.NavigateName);
                Html = Html.Replace("$path$", "/HTMLModel" + XModel.MUrl);
                Html = Html.Replace("$Title$", config.AllTitle);
                Html = Html.Replace("$ServicePhone$", config.MainPhone);
                // Only IsHtml 1 selects static links here, and every other value falls to the
                // .aspx branch. GetNavigateBar instead tests for 0, so a value other than 0 or 1
                // gives .aspx links here but static bar links there.
                if (config.IsHtml == 1)
                {
                    Html = Html.Replace("$AspxHtml$", "Html");
                    Html = Html.Replace("$NewsList$", "/Pattern_1/News/NewsList/0/NewsList_0_0.html");
                    Html = Html.Replace("$Help$", "/Pattern_1/Help/HelpList.html");
                    ishtml = 1;
                }
                else
                {
                    Html = Html.Replace("$AspxHtml$", "aspx");
                    Html = Html.Replace("$NewsList$", "/Pattern_1/News/NewsList.aspx");
                    Html = Html.Replace("$Help$", "/Pattern_1/Help/HelpList.aspx");
                    ishtml = 0;
                }
            }
            // This order matters because each builder finds its markers in the string left by the
            // previous step, including any markers that MakeDefault.GetChannel1 leaves for
            // GetProSecondClass.
            Html = GetNavigateBar(Html, Type);
            Html = GetGg(Html, ishtml);
            Html = GetMenuOn(Html, ishtml, Type, ClassId);
            Html = GetSearchKey(Html, ishtml, Type);
            Html = GetMenu(Html, ishtml, Type, ClassId);
            Html = MakeDefault.GetChannel1(Html, ishtml);
            Html = GetProSecondClass(Html, ishtml);
            return Html;
        }

      
        /// <summary>
        /// 顶部导航栏
        /// </summary>
        private static string GetNavigateBar(string TopHtml, int type)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string StarStr = "<!--$NavigateBar_Star$-->";
            string EndStr = "<!--$NavigateBar_End$-->";
            string content = MakePublic.GetStr(TopHtml, StarStr, EndStr);

            StringBuilder strBuilder = new StringBuilder();
            if (content != "-10-1")
            {
                List<SSF_NavigateBar> list = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    strBuilder.Append(content);
                    // In .aspx mode the bar's stored NavigateUrl is used directly.
                    if (config.IsHtml == 0)//aspx
                    {
                        strBuilder = strBuilder.Replace("$NavigateBarUrl$", list[i].NavigateUrl);
                    }
                    else 
                    {
                        // Fixed static URLs are mapped only for the first 16 list positions, and
                        // then chosen by record Id rather than by position. An Id outside 1 to 16
                        // leaves the token for the class lookup or the bar's own URL.
                        if (i<16)
                        {
                            switch (list[i].Id)//根据为静态表中的ID来进行选择链接
                        {
                            case 1:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/ProRecommend_6_0_1.html");
                                break;
                            case 2:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/ProRecommend_6_0_3.html");
                                break;
                            case 3:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/ProRecommend_6_0_2.html");
                                break;
                            case 4:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/ProRecommend_6_0_4.html");
                                break;
                            case 5:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/ProCollocation.html");
                                break;
                            case 6:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/IntegralToCoupon.html");
                                break;
                            case 7:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/IntegralToGift.html");
                                break;
                            case 8:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/AllClass.html");
                                break;
                            case 9:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Public/BrandList.html");
                                break;
                            case 10:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Public/FriendLink.html");
                                break;
                            case 11:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/News/NewsList/0/NewsList_0_0.html");
                                break;
                            case 12:

                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Member/UserCenter.aspx");
                                break;
                            case 13:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Help/HelpList.aspx");
                                break;
                            case 14:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/ProGroupBuy.html");
                                break;
                            case 15:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/CxActivity.html");
                                break;
                            case 16:
                                strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/SecKill.html");
                                break;
                            default:
                                break;
                            }
                        }

                        //如果为分类链接
                        SSF_ProClass xClass = SSF_ProClassManager.GetSSF_ProClassByCN(list[i].NavigateName);
                        // The replacements run in priority order. A fixed URL from the switch wins
                        // first. A class page comes next, when a class exists with the bar's name
                        // and a nonzero Id. The bar's stored URL is used last. Once one step fills
                        // the token, the later Replace calls find nothing. For example, a bar with
                        // Id 20 whose name matches class 7 links to that class's static page under
                        // /Pattern_1/Class/7/.
                        if (xClass != null && xClass.Id!=0)
                        {
                            strBuilder = strBuilder.Replace("$NavigateBarUrl$", "/Pattern_1/Class/" + xClass.Id.ToString() + "/SellNumDesc/Class_" + xClass.Id.ToString() + "_0_0-以上_6_0_0.Html");

                        }
                        strBuilder = strBuilder.Replace("$NavigateBarUrl$", list[i].NavigateUrl);

                     
                    }
                    // type is 1-based, so bar index 2 is highlighted when type is 3. The first
                    // Replace takes the token, and the default menuone below then finds nothing in
                    // that copy. A type of 0 highlights no bar.
                    if (i + 1 == type)
                    {
                            strBuilder = strBuilder.Replace("$menu$", "menuoneon");
                        }
                  
                    strBuilder = strBuilder.Replace("$menu$", "menuone");
                    strBuilder = strBuilder.Replace("$NavigateBarName$", list[i].NavigateName);
                    // $num$ receives the 0-based index of the bar.
                    strBuilder = strBuilder.Replace("$num$", i.ToString());
                }
                // The filled copies replace the fragment, and then the two marker comments
                // themselves are removed from the header.
                TopHtml = TopHtml.Replace(content, strBuilder.ToString());
                TopHtml = TopHtml.Replace("<!--$NavigateBar_Star$-->", "");
                TopHtml = TopHtml.Replace("<!--$NavigateBar_End$-->", "");
            }
            return TopHtml;
        }


        /// <summary>
        /// 热搜关键字
        /// </summary>
        /// <param name="type"></param>
        public static string GetSearchKey(string TopHtml, int AspxHtml,int Type)
        {
            string mystr = "<!--$HotSearchKey_Star$-->";
            string mystr1 = "<!--$HotSearchKey_End$-->";
            string mystr2 = MakePublic.GetStr(TopHtml, mystr, mystr1);
            StringBuilder XBuilder = new StringBuilder();
            if (mystr2 != "-10-1")
            {
                List<SSF_SearchKey> list = (SSF_SearchKeyManager.GetAllSSF_SearchKeys() as List<SSF_SearchKey>);
                for (int i = 0; i < list.Count; i++)
                {
                    XBuilder.Append(mystr2);
                    XBuilder = XBuilder.Replace("$SearchKey$", list[i].SearchKey);
                    XBuilder = XBuilder.Replace("$SearchKeyID$", list[i].Id.ToString());
                }
                TopHtml = TopHtml.Replace(mystr2, XBuilder.ToString());
            }
            return TopHtml;
        }
        /// <summary>
        /// 购物车内容数量
        /// </summary>
        private static string GetShopCartInfo(string TopHtml)
        {
            HttpCookie xCookies = HttpContext.Current.Request.Cookies["login"];
            HttpCookie noLoginCookie = HttpContext.Current.Request.Cookies["NoLogin"];
            string user = "";
            string cartCount = "0";
            if (xCookies != null)
            {
                user = xCookies.Values["UserId"].ToString();
            }
            else if (noLoginCookie != null)
            {
                user = HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();
            }
            if (user != "")
            {
                cartCount = SSF_ShopManager.GetSSF_ShopCartsCount(user);
            }
            TopHtml = TopHtml.Replace("$shopCartProCount$", cartCount.ToString());
            return TopHtml;
        }

        /// <summary>
        /// 页面公用的公告数据
        /// </summary>
        /// <param name="TopHtml"></param>
        /// <returns></returns>
        public static string GetGg(string TopHtml, int AspxHtml)
        {
            string str = "<!--$GgStart$-->";
            string str1 = "<!--$GgEnd$-->";
            string str2 = MakePublic.GetStr(TopHtml, str, str1);
            TopHtml = TopHtml.Replace(str2, GetGgList(str2, AspxHtml));
            return TopHtml;
        }

        /// <summary>
        /// 公告列表
        /// </summary>
        public static string GetGgList(string Str, int AspxHtml)
        {
            StringBuilder XBuilder = new StringBuilder();
            List<SSF_Bulletin> IList = new List<SSF_Bulletin>();
            IList = SSF_BulletinManager.GetAllSSF_Bulletins().ToList();

            if (IList != null)
            {
                for (int i = 0; i < IList.Count; i++)
                {
                    string str = Str;
                    str = str.Replace("$GgName$", IList[i].Title.ToString());
                    str = str.Replace("$GgLink$", "/Pattern_1/Public/CommGG.aspx?Id=" + IList[i].Id.ToString());
                    XBuilder.Append(str);
                }
            }
            return XBuilder.ToString();
        }

        /// <summary>
        /// 右上角菜单
        /// </summary>
        /// <param name="TopHtml"></param>
        /// <returns></returns>
        public static string GetMenu(string TopHtml, int AspxHtml, int Type, int ClassId)
        {
            string str = "<!--$MenuStart$-->";
            string str1 = "<!--$MenuEnd$-->";
            string str2 = MakePublic.GetStr(TopHtml, str, str1);
            if (str2 != "-10-1")
            {
                TopHtml = TopHtml.Replace(str2, GetMenuList(str2, AspxHtml, Type, ClassId));
            }
            return TopHtml;
        }

        /// <summary>
        /// 菜单列表
        /// </summary>
        public static string GetMenuList(string Str, int AspxHtml, int Type, int ClassId)
        {
            StringBuilder XBuilder = new StringBuilder();
            List<SSF_ProClass> IList = new List<SSF_ProClass>();
            IList = SSF_ProClassManager.GetSSF_ProClassesTop().ToList();
            if (IList != null)
            {
                for (int i = 0; i < IList.Count; i++)
                {
                    string str = Str;
                    str = str.Replace("$ClassName$", IList[i].ClassName.ToString());
                    string OtherStr = MakeProClass.GetClassOtherStr(IList[i]);
                    if (AspxHtml == 1)
                    {
                        str = str.Replace("$ClassLink$", "/Pattern_1/Class/" + IList[i].Id.ToString() + "/SellNumDesc/Class_" + IList[i].Id.ToString() + "_0_0-以上_6_0_" + OtherStr + ".Html".Replace(" ", ""));
                    }
                    else
                    {
                        str = str.Replace("$ClassLink$", "/Pattern_1/Class/Class.aspx?ClassId=" + IList[i].Id.ToString());
                    }
                    if (IList[i].Id == ClassId)
                    {
                        str = str.Replace("menuone", "menuoneon");
                    }
                    XBuilder.Append(str);
                }
            }
            return XBuilder.ToString();
        }

        /// <summary>
        /// 首页菜单
        /// </summary>
        /// <param name="TopHtml"></param>
        /// <returns></returns>
        public static string GetMenuOn(string TopHtml, int AspxHtml, int Type, int classId)
        {
            string str = "<!--$IndexStart$-->";
            string str1 = "<!--$IndexEnd$-->";
            string str2 = MakePublic.GetStr(TopHtml, str, str1);
            if (Type == 0 && classId == 0)
            {
                string str3 = str2;
                str3 = str3.Replace("menuone", "menuoneon");
                TopHtml = TopHtml.Replace(str2, str3);
                return TopHtml;
            }
            else
            {
                string str3 = str2;
                str3 = str3.Replace("menuone", "menuone");
                TopHtml = TopHtml.Replace(str2, str3);
                return TopHtml;
            }
        }
        /// <summary>
        /// Splits on '|' and drops the empty pieces. For example, "a||b|" gives ["a","b"], and ""
        /// gives an empty list. upheader must not be null.
        /// </summary>
        public static List<string> GetString(string upheader)
        {
            List<string> list = new List<string>();
            string[] str = upheader.Split('|');
            if (str.Length > 0)
            {
                foreach (string i in str)
                {
                    if (i != "")
                    {
                        list.Add(i);
                    }
                }
            }
            return list;
        }
        //二级分类列表
        public static string GetProSecondClass(string DefaultHtml,int AspxHtml)
        {
            string str = "<!--$SecondProClassStart$-->";
            string str1 = "<!--$SecondProClassEnd$-->";
            string str2 = MakePublic.GetStr(DefaultHtml, str, str1);
            if (str2 != "-10-1")
            {
                DefaultHtml = DefaultHtml.Replace(str2, GetProSecondClasslList(str2, AspxHtml));
            }
            return DefaultHtml;
        }
        /// <summary>
        /// Collects the child classes of every top-level class, skipping null entries, and emits
        /// one fragment copy per child with an anchor tag in $TopSecondClassList$. AspxHtml 0 gives
        /// Class.aspx links, and any other value gives the static class path.
        /// </summary>
        public static string GetProSecondClasslList(string str,int AspxHtml)
        {
            StringBuilder XBuilder = new StringBuilder();
            List<SSF_ProClass> IList = (SSF_ProClassManager.GetSSF_ProClassesTop() as List<SSF_ProClass>);

            List<SSF_ProClass> IList1 = new List<SSF_ProClass>();
            if (IList.Count > 0)
            {
                foreach (SSF_ProClass xCata in IList)
                {
                    List<SSF_ProClass> IList3 = (SSF_ProClassManager.GetFirSSF_ProClass(xCata.Id) as List<SSF_ProClass>);
                    if (IList3.Count > 0)
                    {
                        foreach (SSF_ProClass cla in IList3)
                        {
                            if (cla != null)
                            {
                                IList1.Add(cla);
                            }
                        }
                    }
                }
            }
            // The sort runs after gathering, so children of different parents are interleaved by
            // OrderId. For example, OrderIds 3 and 1 under one parent and 2 under another come out
            // as 1, 2, 3.
            IList1.Sort(ProClassComparer);
            for (int i = 0; i < IList1.Count; i++)
            {
                string muBuilder = str;
              
                if (AspxHtml == 0)
                {
                    muBuilder = muBuilder.Replace("$TopSecondClassList$", "<a href='/Pattern_1/Class/Class.aspx?ClassId=" + IList1[i].Id.ToString() + "'>" + IList1[i].ClassName + "</a>");
                }
                else
                {
                   muBuilder = muBuilder.Replace("$TopSecondClassList$", "<a href='/Pattern_1/Class/" + IList1[i].Id.ToString() + "/SellNumDesc/Class_" + IList1[i].Id.ToString() + "_0_0-以上_6_0_0.Html'>" + IList1[i].ClassName + "</a>");
                }
                XBuilder.Append(muBuilder);
            }
            return XBuilder.ToString();
        }
        /// <summary>
        /// This comparison orders by OrderId and returns 0 for equal keys. List.Sort is not
        /// stable, so items with equal OrderId keep no particular order.
        /// </summary>
        public static int ProClassComparer(SSF_ProClass x, SSF_ProClass y)
        {
            if (x.OrderId < y.OrderId)
                return -1;
            else if (x.OrderId > y.OrderId)
                return 1;
            else
                return 0;
        }

      
    }
}
