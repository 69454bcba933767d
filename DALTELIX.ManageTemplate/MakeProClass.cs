using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;

namespace DALTELIX.ManageTemplate
{
    public class MakeProClass
    {
        /// <summary>
        /// Builds the whole category page. Placeholder replacement is order-dependent: blocks are
        /// cut out and filled before the generic product boxes are filled at the end.
        /// </summary>
        public static string GetProClassHtml(string FG, int classId, string priceBand, int brandId,
            string otherproClass, int desc, int pageIndex, int showCnt)
        {
            List<SSF_NavigateBar> lnbList = DALTELIX.BLL.SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            SSF_NavigateBar lnb = DALTELIX.BLL.SSF_NavigateBarManager.GetSSF_NavigateBarByAd("Class.aspx?ClassId=" + classId);
            int m = 0;
            int top = 0;
            // top is the 1-based position of the nav bar entry whose name matches the entry linked
            // to this class. It stays 0 when there is no match.
            foreach (SSF_NavigateBar lnbs in lnbList)
            {
                if (lnbs.NavigateName == lnb.NavigateName)
                {
                    top = (m + 1); break;
                }
                m++;
            }
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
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
            string str = MakePublic.GetModel(FG, "分类页");
            SSF_ProClass proClass = new SSF_ProClass();
            // classId 0, or an id with no class (as a missing brand below), stands for a root-level
            // pseudo-class with Id 0 and parent 0.
            if (classId == 0)
            {
                proClass.Id = 0;
                proClass.Begl = 0;
            }
            else
            {
                proClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(classId) ?? proClass;
            }
            SSF_Brand proBrand = new SSF_Brand();
            if (DALTELIX.BLL.SSF_BrandManager.GetSSF_BrandById(brandId) == null)
            {
                proBrand.Id = 0;
            }
            else
            {
                proBrand = DALTELIX.BLL.SSF_BrandManager.GetSSF_BrandById(brandId);
            }
            if (proClass != null)
            {
                if (proClass.Trait == "")
                {
                    str = str.Replace("$Title$", proClass.ClassName + "—" + model.AllTitle);
                }
                else
                {
                    str = str.Replace("$Title$", proClass.Trait);
                }
                str = str.Replace("$Description$", proClass.Description);
                str = str.Replace("$keywords$", proClass.Keyword);
            }
            // The caller's showCnt is kept only when the class and site page sizes are equal.
            // Otherwise the class size wins if it is non-zero, else the site size applies.
            if (model.PCount != proClass.PCount)
            {
                if (proClass.PCount != 0)
                {
                    //默认显示数量
                    showCnt = proClass.PCount;
                }
                else
                {
                    showCnt = model.PCount;
                }
            }
            SSF_ModelType modelType = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            //头样式
            str = str.Replace("$Header$", DALTELIX.ManageTemplate.MakeTop.GetTopHtml(FG, top, classId));
            //尾样式
            str = str.Replace("$Bottom$", DALTELIX.ManageTemplate.MakeBottom.GetBottomHtml(FG));
            //导航条
            str = str.Replace("$MapPath$", GetMapPath(proClass, "ProClass"));
            str = str.Replace("$path$", "/HTMLModel" + modelType.MUrl);
            str = str.Replace("$ProAllCount$", GetProCount(str, priceBand, otherproClass, proClass, desc,
                proBrand, pageIndex, showCnt));
            // The image is taken from HT_Short without its first character; an empty HT_Short
            // makes Remove throw.
            if ((proClass.HT_Long != "" && proClass.HT_Long != "0") && proClass.HT_Long != null)
            {
                if (model.IsHtml == 0)
                {
                    str = str.Replace("$leftFoodGG$", "<img src='/"
                        + proClass.HT_Short.Remove(0, 1) + "' alt='' />");
                }
                else
                {
                    str = str.Replace("$leftFoodGG$", "<img src='/"
                        + proClass.HT_Short.Remove(0, 1) + "' alt='' />");
                }
            }
            else
            {
                str = str.Replace("$leftFoodGG$", "");
            }
            str = getTopRightGg(str, proClass);
            str = str.Replace("$ProClassName$", proClass.ClassName);
            //排序
            str = GetOrderBy(priceBand, otherproClass, str, proClass, proBrand, desc);
            //页码
            str = GetPageIndexOnTop(str, priceBand, otherproClass, proClass, desc, proBrand, pageIndex, showCnt);
            str = GetPageIndex(str, priceBand, otherproClass, proClass, desc, proBrand, pageIndex, showCnt);
            str = GetPageDispaly(str, priceBand, otherproClass, proClass, desc, proBrand, pageIndex, showCnt);
            //导航
            if (modelType.MUrl.ToLower() == "/english")
            {
                str = MakeDefault.GetIndexClassNav(str, model.IsHtml);
            }
            else
            {
                str = GetProClassNavigate(str, proClass);
                str = GetProClassNavigates(str, proClass);
            }
            str = GetOrderByRequi1(str, proClass);
            str = GetOrderByRequirement1(str, proClass);
            str = GetOrderByRequirement2(str);
            str = GetOrderByRequirement3(str);
            str = GetOrderByRequirement4(str);
            //查询条件
            str = GetTiaojian(priceBand, otherproClass, str, proClass, proBrand);
            str = GetProList(str, priceBand, otherproClass, proClass, desc, proBrand, pageIndex, showCnt);

            str = GetProList1(str, priceBand, otherproClass, proClass, desc, proBrand, pageIndex, showCnt);

            str = MakeDefault.GetCxPro(str, model.IsHtml);
            str = MakeDefault.GetAllBrand(str, model.IsHtml);

            str = MakeDefault.GetNews(str, model.IsHtml);
            str = MakeDefault.GetNewPro(str, model.IsHtml);
            str = MakeDefault.GetGoodPro(str, model.IsHtml);
            str = MakeDefault.GetHotPPro(str, model.IsHtml);
            str = MakeDefault.GetChannel1(str, model.IsHtml);
            return str;
        }
        #region 查询条件
     

        /// <summary>
        /// 查询条件
        /// </summary>
        /// <param name="priceBand"></param>
        /// <param name="otherproClass"></param>
        /// <param name="htmlPageStr"></param>
        /// <param name="proClass"></param>
        /// <param name="proBrand"></param>
        /// <returns></returns>
        private static string GetTiaojian(string priceBand, string otherproClass, string htmlPageStr, 
            SSF_ProClass proClass, SSF_Brand proBrand)
        {
            // When brand, price and attribute filters are all disabled, the whole filter block is
            // cut from the page.
            if (proClass.IsEnableOther == 0 && proClass.IsEnableBrand == 0 && proClass.IsEnablePriceBand == 0)
            {
                string str_icon_star = "<!--$IsEnable_star$-->";
                string str_icon_end = "<!--$IsEnable_end$-->";
                string text_icon = MakePublic.GetStr(htmlPageStr, str_icon_star, str_icon_end);
                htmlPageStr = htmlPageStr.Replace(text_icon, "");
            }
            else {
                htmlPageStr = GetBrand(htmlPageStr, proClass, proBrand, priceBand, otherproClass);
                htmlPageStr = GetPriceBand(htmlPageStr, proClass, proBrand, otherproClass, priceBand);
                htmlPageStr = GetOtherProClas(htmlPageStr, proClass, otherproClass, proBrand, priceBand);
            }
            return htmlPageStr;
        }

        #endregion
        //排序
        #region 排序
        
        /// <summary>
        /// 排序:$OrderByXLNum$:销量,$OrderByXLImg$:销量图片,$OrderByZKNum$:折扣
        ///      ,$OrderByZKImg$:折扣图片,$OrderByUPNum$:价格
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="proClass"></param>
        /// <param name="Priceband"></param>
        /// <param name="desc"></param>
        /// <returns></returns>
        public static string GetOrderBy(string priceBand, string otherproClass, string htmlPageStr,
            SSF_ProClass proClass, SSF_Brand proBrand, int desc)
        {
            // Step one maps each sort placeholder to a second-stage token and picks its arrow
            // image. The active sort's link points to the opposite direction, for example desc 3
            // makes the price link use the price-descending token. The second-stage tokens are
            // resolved to URLs below, so this switch must run before those replacements.
            switch (desc)
            {
                //销量'etr_03.jpg','etr_07.jpg'
                case 1:
                    htmlPageStr = htmlPageStr.Replace("$OrderBySellHot$",
                      "$orderBySellNum$");
                    htmlPageStr = htmlPageStr.Replace("$OrderSellHotImg$",
                        "etr_03.jpg");

                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDate$",
                      "$orderByAddDateDesc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDateImg$",
                        "etr_04.jpg");

                    htmlPageStr = htmlPageStr.Replace("$OrderByPrice$",
                      "$orderByPriceAsc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByPriceImg$",
                        "etr_07.jpg");
                    break;
                //价格降序
                case 2:
                    htmlPageStr = htmlPageStr.Replace("$OrderByPrice$",
                       "$orderByPriceAsc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByPriceImg$",
                        "etr_08.jpg");

                    htmlPageStr = htmlPageStr.Replace("$OrderBySellHot$",
                       "$orderBySellNum$");
                    htmlPageStr = htmlPageStr.Replace("$OrderSellHotImg$",
                        "etr_01.jpg");

                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDate$",
                      "$orderByAddDateDesc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDateImg$",
                        "etr_04.jpg");
                    break;
                //价格升序
                case 3:
                    htmlPageStr = htmlPageStr.Replace("$OrderBySellHot$",
                     "$orderBySellNum$");
                    htmlPageStr = htmlPageStr.Replace("$OrderSellHotImg$",
                        "etr_01.jpg");

                    htmlPageStr = htmlPageStr.Replace("$OrderByPrice$", "$orderByPriceDesc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByPriceImg$", "etr_09.jpg");

                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDate$",
                      "$orderByAddDateDesc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDateImg$",
                        "etr_04.jpg");
                    break;
                //浏览数降序
                case 4:
                    htmlPageStr = htmlPageStr.Replace("$OrderBySellHot$",
                     "$orderBySellNum$");
                    htmlPageStr = htmlPageStr.Replace("$OrderSellHotImg$",
                        "etr_01.jpg");
                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDate$",
                      "$orderByAddDateDesc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDateImg$",
                        "etr_04.jpg");
                    htmlPageStr = htmlPageStr.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
                //添加时间升序
                case 5:
                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDate$",
                      "$orderByAddDateDesc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDateImg$",
                        "etr_06.jpg");
                    htmlPageStr = htmlPageStr.Replace("$OrderBySellHot$",
                     "$orderBySellNum$");
                    htmlPageStr = htmlPageStr.Replace("$OrderSellHotImg$",
                        "etr_01.jpg");
                    htmlPageStr = htmlPageStr.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
                //默认排序
                default:
                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDate$",
                      "$orderByAddDateAsc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByAddDateImg$",
                        "etr_05.jpg");
                    htmlPageStr = htmlPageStr.Replace("$OrderBySellHot$",
                     "$orderBySellNum$");
                    htmlPageStr = htmlPageStr.Replace("$OrderSellHotImg$",
                        "etr_01.jpg");
                    htmlPageStr = htmlPageStr.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    htmlPageStr = htmlPageStr.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
            }
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            priceBand = EncodeUrlPart(priceBand);
            otherproClass = EncodeUrlPart(otherproClass);
            if (model.IsHtml == 0)
            {
                //销量
                htmlPageStr = htmlPageStr.Replace("$orderBySellNum$",
                    "/Pattern_1/Class/Class.aspx?desc=1&classId=" + proClass.Id.ToString()
                    + "&pageIndex=0&brandId=" + proBrand.Id
                    + "&otherproClass=" + otherproClass + "&priceBand=" + priceBand);
                //价格降序
                htmlPageStr = htmlPageStr.Replace("$orderByPriceDesc$", "/Pattern_1/Class/"
                    + "Class.aspx?desc=2&classId=" + proClass.Id.ToString() + "&pageIndex=0"
                    + "&brandId=" + proBrand.Id + "&otherproClass=" + otherproClass + "&priceBand="
                    + priceBand);
                //价格升序
                htmlPageStr = htmlPageStr.Replace("$orderByPriceAsc$", "/Pattern_1/Class/"
                    + "Class.aspx?desc=3&classId=" + proClass.Id.ToString()
                    + "&pageIndex=0&brandId=" + proBrand.Id + "&otherproClass=" + otherproClass
                    + "&priceBand=" + priceBand);
                //浏览数降序
                htmlPageStr = htmlPageStr.Replace("$orderBySeeNum$", "/Pattern_1/Class/"
                    + "Class.aspx?desc=4&classId=" + proClass.Id.ToString()
                    + "&pageIndex=0&brandId=" + proBrand.Id + "&otherproClass=" + otherproClass
                    + "&priceBand=" + priceBand);
                //添加时间升序
                htmlPageStr = htmlPageStr.Replace("$orderByAddDateAsc$", "/Pattern_1/Class/"
                    + "Class.aspx?desc=5&classId=" + proClass.Id.ToString()
                    + "&pageIndex=0&brandId=" + proBrand.Id + "&otherproClass=" + otherproClass
                    + "&priceBand=" + priceBand);
                //默认排序
                htmlPageStr = htmlPageStr.Replace("$orderByAddDateDesc$", "/Pattern_1/Class/"
                    + "Class.aspx?desc=6&classId=" + proClass.Id.ToString()
                    + "&pageIndex=0&brandId=" + proBrand.Id + "&otherproClass=" + otherproClass
                    + "&priceBand=" + priceBand);
                
            }
            else {
                // These static sort links always reset brand, band, page and attributes to their
                // defaults: brand 0, band "0-以上", page 0 and no attributes.
                htmlPageStr = htmlPageStr.Replace("$orderBySellNum$",
                   "/Pattern_1/Class/" + proClass.Id.ToString() + "/"
                   + "SellNumDesc/Class_" + proClass.Id.ToString() + "_0_0-以上_1_0_"
                   + "_0.html");
                htmlPageStr = htmlPageStr.Replace("$orderByPriceDesc$", "/Pattern_1/Class/"
                    + proClass.Id.ToString() + "/PriceDesc/Class_"
                    + proClass.Id.ToString() + "_0_0-以上_2_0_"
                    + "_0.html");
                htmlPageStr = htmlPageStr.Replace("$orderByPriceAsc$", "/Pattern_1/Class/"
                    + proClass.Id.ToString() + "/PriceAsc/Class_"
                    + proClass.Id.ToString() + "_0_0-以上_3_0_"
                    + "_0.html");
                htmlPageStr = htmlPageStr.Replace("$orderBySeeNum$", "/Pattern_1/Class/"
                    + proClass.Id.ToString() + "/SeeNumDesc/Class_"
                    + proClass.Id.ToString() + "_0_0-以上_4_0_" + "_0.html");
                htmlPageStr = htmlPageStr.Replace("$orderByAddDateDesc$", "/Pattern_1/Class/"
                    + proClass.Id.ToString() + "/DateDesc/Class_"
                    + proClass.Id.ToString() + "_0_0-以上_6_0_" + "_0.html");

                htmlPageStr = htmlPageStr.Replace("$orderByAddDateAsc$", "/Pattern_1/Class/"
                    + proClass.Id.ToString() + "/DateAsc/Class_"
                    + proClass.Id.ToString() + "_0_0-以上_5_0_" + "_0.html");  
            }
            return htmlPageStr;
        }
        
        #endregion
        #region 分页
        /// <summary>
        ///  页码：$pageIndex$:当前页数,$TotalPage$:总页数
        ///        $firstPage$:首页地址,$lastPage$:尾页地址
        ///        $upPage$:上一页,$nextPage$下一页
        /// </summary>
        /// <param name="htmlPageStr">要替换的htmlpage页面</param>
        /// <returns></returns>
        private static string GetPageIndexOnTop(string htmlPageStr, string priceBand, string otherproClass, SSF_ProClass proClass, int desc, SSF_Brand proBrand, int pageIndex, int showCnt)
        {
            // The block between these markers is filled only when the template contains it.
            string pageIndex_str_star = "<!--$pageIndex1_star$-->";
            string pageIndex_str_end = "<!--$pageIndex1_end$-->";
            string pageIndex_str = MakePublic.GetStr(htmlPageStr, pageIndex_str_star, pageIndex_str_end);
            string str1 = pageIndex_str;
            if (pageIndex_str != "-10-1")
            {
                int cnt = MakeProduct.GetProductCnt(proClass, priceBand, otherproClass, proBrand);//查找总数
                int totalPage = MakePublic.GetTotalPage(cnt, showCnt);//商品显示数量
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
                str1 = SetUpDownPage(priceBand, otherproClass, proClass, desc, proBrand, pageIndex, str1, totalPage, descFolder);
                htmlPageStr = htmlPageStr.Replace(pageIndex_str, str1);
            }
            return htmlPageStr;
        }
        /// <summary>
        /// 分页数量的显示
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="priceBand"></param>
        /// <param name="otherproClass"></param>
        /// <param name="proClass"></param>
        /// <param name="desc"></param>
        /// <param name="proBrand"></param>
        /// <param name="pageIndex"></param>
        /// <param name="showCnt"></param>
        /// <returns></returns>
        public static string GetPageDispaly(string htmlPageStr, string priceBand, string otherproClass,
            SSF_ProClass proClass, int desc, SSF_Brand proBrand, int pageIndex, int showCnt)
        {
            string str_icon_star = "<!--$pageDisplay_star$-->";
            string str_icon_end = "<!--$pageDisplay_end$-->";
            string text_icon = MakePublic.GetStr(htmlPageStr, str_icon_star, str_icon_end);
            string str1 = text_icon;
            int cnt = MakeProduct.GetProductCnt(proClass, priceBand, otherproClass, proBrand);//查找总数
            int totalPage = MakePublic.GetTotalPage(cnt, showCnt);//商品显示数量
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
            str1 = SetUpDownPage(priceBand, otherproClass, proClass, desc, proBrand, pageIndex, str1, totalPage, descFolder);

            string model_star = "<!--$Index_star$-->";
            string model_end = "<!--$Index_end$-->";
            string model_str1 = MakePublic.GetStr(text_icon, model_star, model_end);
            string str2 = string.Empty;
            GetPageDisplayMethod(priceBand, otherproClass, proClass, desc, proBrand, pageIndex, ref str1, totalPage,
                descFolder, model_str1, ref str2);

            model_star = "<!--$selectIndex_star$-->";
            model_end = "<!--$selectIndex_end$-->";
            model_str1 = MakePublic.GetStr(text_icon, model_star, model_end);
            str2 = string.Empty;
            GetPageDisplayMethod(priceBand, otherproClass, proClass, desc, proBrand, pageIndex, ref str1, totalPage,
                       descFolder, model_str1, ref str2);
            htmlPageStr = htmlPageStr.Replace(text_icon, str1);
            return htmlPageStr;
        }

        /// <summary>
        /// 页码生成
        /// </summary>
        /// <param name="priceBand"></param>
        /// <param name="otherproClass"></param>
        /// <param name="proClass"></param>
        /// <param name="desc"></param>
        /// <param name="proBrand"></param>
        /// <param name="pageIndex"></param>
        /// <param name="str"></param>
        /// <param name="totalPage"></param>
        /// <param name="descFolder"></param>
        /// <param name="model_str1"></param>
        /// <param name="strs"></param>
        public static void GetPageDisplayMethod(string priceBand, string otherproClass, SSF_ProClass proClass,
            int desc, SSF_Brand proBrand, int pageIndex, ref string str, int totalPage, string descFolder,
            string model_str1, ref string strs)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            priceBand = EncodeUrlPart(priceBand);
            otherproClass = EncodeUrlPart(otherproClass);
            StringBuilder sb = new StringBuilder(strs);
            // pageIndex 0 is checked first, so a single page gets the first-page classes. The last
            // page is only recognised when it is not page 0.
            if (pageIndex == 0)
            {
                str = str.Replace("$AlterInforBegin$", "font_hidden");
                str = str.Replace("$AlterInforend$", "font_PageAlter");

            }
            else if (pageIndex == totalPage - 1)
            {
                str = str.Replace("$AlterInforBegin$", "font_PageAlter");
                str = str.Replace("$AlterInforend$", "font_hidden");
            }
            else
            {
                str = str.Replace("$AlterInforBegin$", "font_PageAlter");
                str = str.Replace("$AlterInforend$", "font_PageAlter");
            }

            int start = 0;
            int end = 0;
            // Shows a window of at most 5 page numbers. For example, with totalPage 12 and
            // pageIndex 6 the window is 4..9 (pages 5 to 9 on screen); with pageIndex 11 it is
            // 7..12; with pageIndex 0 or 1 it is 0..5.
            if (totalPage <= 5)
            {
                end = totalPage;
            }
            else
            {
                if (pageIndex >= 2)
                {
                    if (pageIndex >= totalPage - 2)
                    {
                        start = totalPage - 5;
                        end = totalPage;
                    }
                    else
                    {
                        start = pageIndex - 2;
                        end = pageIndex + 3;
                    }
                }
                else
                {
                    start = 0;
                    end = 5;
                }
            }
            // With no pages at all, one inert "1" entry is rendered and the outer block is
            // emptied, so the replacement leaves nothing.
            if (totalPage != 0)
            {
                for (int i = start; i < end; i++)
                {
                    sb.Append(model_str1);

                    if (model.IsHtml == 0)
                    {
                        sb = sb.Replace("$PageIndexNav$", "/Pattern_1/Class/"
                            + "Class.aspx?desc=" + desc + "&classId=" + proClass.Id.ToString()
                            + "&pageIndex=" + i.ToString() + "&brandId=" + proBrand.Id + "&otherproClass="
                            + otherproClass + "&priceBand=" + priceBand);
                    }
                    else
                    {
                        sb = sb.Replace("$PageIndexNav$", "/Pattern_1/Class/" + proClass.Id.ToString() + "/"
                            + descFolder + "/Class_" + proClass.Id.ToString() + "_" + proBrand.Id + "_"
                            + priceBand + "_" + desc + "_" + i.ToString() + "_" + otherproClass + ".html");
                    }
                    if (pageIndex == i)
                    {
                        sb = sb.Replace("$Index$", "<span class='font_2'>" + (i + 1).ToString() + "</span>");
                        sb = sb.Replace("$IndexNum$", "<span class='font_2'>" + (i + 1).ToString() + "</span>");
                        sb = sb.Replace("$Index1$", "<div class='font_222'>" + (i + 1).ToString() + "</div>");
                        sb = sb.Replace("$IndexDrow$", (i + 1).ToString());
                        sb = sb.Replace("$selected$", "selected='selected'");
                    }
                    else
                    {
                        sb = sb.Replace("$Index$", (i + 1).ToString());
                        sb = sb.Replace("$Index1$", "<div class='font_22'>" + (i + 1).ToString() + "</div>");
                        sb = sb.Replace("$IndexNum$", (i + 1).ToString());
                        sb = sb.Replace("$IndexDrow$", (i + 1).ToString());
                        sb = sb.Replace("$selected$", "");
                    }
                }
            }
            else
            {
                sb.Append(model_str1);
                sb = sb.Replace("$PageIndexNav$", "javaScript:void(0);");
                sb = sb.Replace("$Index$", "<span class='font_2'>1</span>");
                sb = sb.Replace("$Index1$", "<div class='font_22'>1</div>");
                sb = sb.Replace("$IndexDrow$", "1");
                sb = sb.Replace("$selected$", "selected='selected'");
                str = "";
            }

            // Each loop pass appends a fresh copy of the item template and replaces its
            // placeholders right away. Only the newly added copy still holds them, so the earlier
            // items keep their own values.
            str = str.Replace(model_str1, sb.ToString());
            str = str.Replace("$TotalPage$", totalPage.ToString());
        }
        public static string GetPageIndex(string htmlPageStr, string priceBand, string otherproClass,
            SSF_ProClass proClass, int desc, SSF_Brand proBrand, int pageIndex, int showCnt)
        {
            string str_icon_star = "<!--$pageIndex_star$-->";
            string str_icon_end = "<!--$pageIndex_end$-->";
            string text_icon = MakePublic.GetStr(htmlPageStr, str_icon_star, str_icon_end);
            string str1 = text_icon;
            int cnt = MakeProduct.GetProductCnt(proClass, priceBand, otherproClass, proBrand);//查找总数
            int totalPage = MakePublic.GetTotalPage(cnt, showCnt);//商品显示数量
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
            str1 = SetUpDownPage(priceBand, otherproClass, proClass, desc, proBrand, pageIndex, str1, totalPage, descFolder);
            string model_star = "<!--$Index_star$-->";
            string model_end = "<!--$Index_end$-->";
            string model_str1 = MakePublic.GetStr(text_icon, model_star, model_end);
            string str2 = string.Empty;
            GetRowIndex(priceBand, otherproClass, proClass, desc, proBrand, pageIndex, ref str1, totalPage,
                descFolder, model_str1, ref str2);

            model_star = "<!--$selectIndex_star$-->";
            model_end = "<!--$selectIndex_end$-->";
            model_str1 = MakePublic.GetStr(text_icon, model_star, model_end);
            str2 = string.Empty;
            GetRowIndex(priceBand, otherproClass, proClass, desc, proBrand, pageIndex, ref str1, totalPage,
           descFolder, model_str1, ref str2);
            htmlPageStr = htmlPageStr.Replace(text_icon, str1);
            return htmlPageStr;
        }
        /// <summary>
        /// 页码生成
        /// </summary>
        /// <param name="priceBand"></param>
        /// <param name="otherproClass"></param>
        /// <param name="proClass"></param>
        /// <param name="desc"></param>
        /// <param name="proBrand"></param>
        /// <param name="pageIndex"></param>
        /// <param name="str"></param>
        /// <param name="totalPage"></param>
        /// <param name="descFolder"></param>
        /// <param name="model_str1"></param>
        /// <param name="strs"></param>
        public static void GetRowIndex(string priceBand, string otherproClass, SSF_ProClass proClass,
            int desc, SSF_Brand proBrand, int pageIndex, ref string str, int totalPage, string descFolder,
            string model_str1, ref string strs)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            priceBand = EncodeUrlPart(priceBand);
            otherproClass = EncodeUrlPart(otherproClass);
            StringBuilder sb = new StringBuilder(strs);
            if (totalPage != 0)
            {
                // Unlike GetPageDisplayMethod, this lists every page with no 5-number window.
                for (int i = 0; i < totalPage; i++)
                {
                    sb.Append(model_str1);

                    if (model.IsHtml == 0)
                    {
                        sb = sb.Replace("$PageIndexNav$", "/Pattern_1/Class/"
                            + "Class.aspx?desc=" + desc + "&classId=" + proClass.Id.ToString()
                            + "&pageIndex=" + i.ToString() + "&brandId=" + proBrand.Id + "&otherproClass="
                            + otherproClass + "&priceBand=" + priceBand);
                    }
                    else
                    {
                        sb = sb.Replace("$PageIndexNav$", "/Pattern_1/Class/" + proClass.Id.ToString() + "/"
                            + descFolder + "/Class_" + proClass.Id.ToString() + "_" + proBrand.Id + "_"
                            + priceBand + "_" + desc + "_" + i.ToString() + "_" + otherproClass + ".html");
                    }
                    if (pageIndex == i)
                    {
                        sb = sb.Replace("$Index$", "<span class='font_2'>" + (i + 1).ToString() + "</span>");
                        sb = sb.Replace("$IndexNum$", "<span class='font_2'>" + (i + 1).ToString() + "</span>");
                        sb = sb.Replace("$Index1$", "<div class='font_222'>" + (i + 1).ToString() + "</div>");
                        sb = sb.Replace("$IndexDrow$", (i + 1).ToString());
                        sb = sb.Replace("$selected$", "selected='selected'");
                    }
                    else
                    {
                        sb = sb.Replace("$Index$", (i + 1).ToString());
                        sb = sb.Replace("$Index1$", "<div class='font_22'>" + (i + 1).ToString() + "</div>");
                        sb = sb.Replace("$IndexNum$", "<span class='font_a'>" + (i + 1).ToString() + "</span>");
                        sb = sb.Replace("$IndexDrow$", (i + 1).ToString());
                        sb = sb.Replace("$selected$", "");
                    }
                }
            }
            else
            {
                sb.Append(model_str1);
                sb = sb.Replace("$PageIndexNav$", "javaScript:void(0);");
                sb = sb.Replace("$Index$", "<span class='font_2'>1</span>");
                sb = sb.Replace("$Index1$", "<div class='font_22'>1</div>");
                sb = sb.Replace("$IndexDrow$", "1");
                sb = sb.Replace("$selected$", "selected='selected'");
            }

            str = str.Replace(model_str1, sb.ToString());
            str = str.Replace("$TotalPage$", totalPage.ToString());
        }
        #region 前一页后一页链接设置
        /// <summary>
        /// 设置前一页后一页链接
        /// </summary>
        /// <param name="priceBand"></param>
        /// <param name="otherproClass"></param>
        /// <param name="proClass"></param>
        /// <param name="desc"></param>
        /// <param name="proBrand"></param>
        /// <param name="pageIndex"></param>
        /// <param name="str"></param>
        /// <param name="totalPage"></param>
        /// <param name="descFolder"></param>
        /// <returns></returns>
        private static string SetUpDownPage(string priceBand, string otherproClass, SSF_ProClass proClass,
            int desc, SSF_Brand proBrand, int pageIndex, string str, int totalPage, string descFolder)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            priceBand = EncodeUrlPart(priceBand);
            otherproClass = EncodeUrlPart(otherproClass);
            if (model.IsHtml == 0)
            {
                str = str.Replace("$firstPage$", "/Pattern_1/Class/"
                           + "Class.aspx?desc=" + desc + "&classId=" + proClass.Id.ToString()
                           + "&pageIndex=0&brandId=" + proBrand.Id + "&otherproClass="
                           + otherproClass + "&priceBand=" + priceBand);
                str = str.Replace("$lastPage$", "/Pattern_1/Class/"
                       + "Class.aspx?desc=" + desc + "&classId=" + proClass.Id.ToString()
                       + "&pageIndex=" + (totalPage - 1).ToString() + "&brandId=" + proBrand.Id + "&otherproClass="
                       + otherproClass + "&priceBand=" + priceBand);
                // When there is no previous or next page, the link becomes a no-op script URL and
                // is greyed out with an inline style.
                if (pageIndex - 1 < 0)
                {
                    str = str.Replace("$upPage$", "javascript:void(0);");
                    str = str.Replace("$IsupPage$", "style='color:#d4d4d4;'");
                }
                else
                {
                    str = str.Replace("$upPage$", "/Pattern_1/Class/"
                        + "Class.aspx?desc=" + desc + "&classId=" + proClass.Id.ToString()
                        + "&pageIndex=" + (pageIndex - 1).ToString() + "&brandId=" + proBrand.Id + "&otherproClass="
                        + otherproClass + "&priceBand=" + priceBand);
                    str = str.Replace("$IsupPage$", "");
                }

                if (pageIndex + 1 >= totalPage)
                {
                    str = str.Replace("$nextPage$", "javascript:void(0);");
                    str = str.Replace("$IsnextPage$", "style='color:#d4d4d4;'");
                }
                else
                {
                    str = str.Replace("$nextPage$", "/Pattern_1/Class/"
                        + "Class.aspx?desc=" + desc + "&classId=" + proClass.Id.ToString()
                        + "&pageIndex=" + (pageIndex + 1).ToString() + "&brandId=" + proBrand.Id + "&otherproClass="
                        + otherproClass + "&priceBand=" + priceBand);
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
                    str = str.Replace("$upPage$", "/Pattern_1/Class/" + proClass.Id.ToString()
                        + "/" + descFolder + "/Class_" + proClass.Id.ToString() + "_" + proBrand.Id + "_"
                        + priceBand + "_" + desc + "_" + (pageIndex - 1).ToString() + "_" + otherproClass + ".html");
                    str = str.Replace("$IsupPage$", "");
                }

                if (pageIndex + 1 >= totalPage)
                {
                    str = str.Replace("$nextPage$", "javascript:void(0);");
                    str = str.Replace("$IsnextPage$", "style='color:#d4d4d4;'");
                }
                else
                {
                    str = str.Replace("$nextPage$", "/Pattern_1/Class/"
                        + proClass.Id.ToString() + "/" + descFolder + "/Class_" + proClass.Id.ToString() + "_"
                        + proBrand.Id + "_" + priceBand + "_" + desc + "_" + (pageIndex + 1).ToString() + "_"
                        + otherproClass + ".html");
                    str = str.Replace("$IsnextPage$", "");
                }
                // Static page names follow
                // Class_{class}_{brand}_{priceBand}_{desc}_{page}_{attributes}.html under
                // /Pattern_1/Class/{class}/{sort folder}/. For example, class 5, brand 0, band
                // "0-以上", desc 1, page 2 and no attributes give Class_5_0_0-以上_1_2_.html.
                str = str.Replace("$firstPage$", "/Pattern_1/Class/"
                    + proClass.Id.ToString() + "/" + descFolder + "/Class_" + proClass.Id.ToString() + "_"
                    + proBrand.Id + "_" + priceBand + "_" + desc + "_0_" + otherproClass + ".html");
                str = str.Replace("$lastPage$", "/Pattern_1/Class/"
                    + proClass.Id.ToString() + "/" + descFolder + "/Class_" + proClass.Id.ToString() + "_"
                    + proBrand.Id + "_" + priceBand + "_" + desc + "_" + (totalPage - 1).ToString() + "_"
                    + otherproClass + ".html");
            }
            str = str.Replace("$TotalPages$", totalPage.ToString());
            // Pages are 0-based in links and 1-based on screen.
            str = str.Replace("$pageIndex$", (pageIndex + 1).ToString());
            return str;
        }
        /// <summary>
        /// Null and empty values pass through unchanged. Others are percent-escaped, so "以上"
        /// becomes its UTF-8 escape while digits and "-" stay as they are.
        /// </summary>
        private static string EncodeUrlPart(string value)
        {
            return string.IsNullOrEmpty(value) ? value : Uri.EscapeDataString(value);
        }
        #endregion
        #endregion
        #region 顶部4张图片
        /// <summary>
        /// 顶部的四张图片
        /// </summary>
        /// <returns></returns>
        public static string getTopRightGg(string str, SSF_ProClass proClass)
        {
            string str_star = "<!--$rightTopGGStart$-->";
            string str_end = "<!--$rightTopGGEnd$-->";
            string temStr = MakePublic.GetStr(str, str_star, str_end);
            string str1 = temStr;
            if (temStr != "-10-1")
            {
                // Without a picture the whole block is removed from the page.
                if (proClass.SZTLinkPic != null && proClass.SZTLinkPic != "0" && proClass.SZTLinkPic != "")
                {
                    str1 = str1.Replace("$rightTopGGImg$", MakeAllClass.MakeImage(proClass.SZTLinkPic));
                    str1 = str1.Replace("$rightTopGGUrl$", proClass.SZTLink);
                    str1 = str1.Replace("$Newdisplay$", "");
                }
                else
                {
                    str1 = "";
                    str1 = str1.Replace("$Newdisplay$", "display:none;");
                }
                str = str.Replace(temStr, str1);
            }
            return str;
        }
        #endregion
        #region 右二级显示商品列表
        /// <summary>
        /// 右二级显示商品列表
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="Priceband"></param>
        /// <param name="otherproClass"></param>
        /// <param name="proClass"></param>
        /// <param name="desc"></param>
        /// <param name="brand"></param>
        /// <param name="pageIndex"></param>
        /// <param name="showCnt"></param>
        /// <returns></returns>
        public static string GetProList1(string htmlPageStr, string priceBand, string otherproClass,
            SSF_ProClass proClass, int desc, SSF_Brand brand, int pageIndex, int showCnt)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string model_star = "<!--$classProList1_star$-->";
            string model_end = "<!--$classProList1_end$-->";
            string model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
          
            StringBuilder sb = new StringBuilder();
           
            if (model_str != "-10-1")
            {
          
                List<SSF_Product> list = GetAllSSF_Products(proClass, priceBand, otherproClass, desc, brand,
                   pageIndex, showCnt);
                if (list.Count == 0)
                {
                    sb = new StringBuilder("无相关商品！");
                }
                else {
                    foreach (SSF_Product model1 in list)
                    {
                        sb.Append(model_str);
                        if (model.IsHtml == 0)
                        {
                            sb = sb.Replace("$ProNavigate$",
                                "/Pattern_1/Product/Product.aspx?proId=" + model1.Id.ToString());
                        }
                        else
                        {
                            sb = sb.Replace("$ProNavigate$",
                                "/Pattern_1/Product/Product_" + model1.Id.ToString() + ".html");
                        }
                       
                        sb = sb.Replace("$ProName$", model1.ProName);
                        sb = sb.Replace("$CommenCnt$", DALTELIX.BLL.SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(model1.Number).Count.ToString());
                        sb = sb.Replace("$ProNum$", model1.Number);
                        sb = sb.Replace("$SellCnt$", model1.SellNum.ToString());
                        sb = sb.Replace("$ProBigPic$", MakeAllClass.MakeImage(model1.SmallPic));
                        // $SellCnt$ was already replaced on the line above, so this second lookup
                        // only matters if the copy still holds the placeholder.
                        sb = sb.Replace("$SellCnt$", DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(model1.Id).SellNumF.ToString());
                        sb = sb.Replace("$ProClassId$", model1.Id.ToString());
                        sb = sb.Replace("$ClassId$", model1.ClassId.ToString());
                        sb = sb.Replace("$Discribe$", model1.ProSContent.ToString());//显示简介
                        sb = new StringBuilder(MakeProduct.GetProPrice(sb.ToString(), model1, 1));
                    }
                }
                htmlPageStr = htmlPageStr.Replace(model_str, sb.ToString());
            }
            return htmlPageStr;
        }
        
        #endregion
        #region 显示商品列表
        /// <summary>
        /// 分类页显示商品列表
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="Priceband"></param>
        /// <param name="otherproClass"></param>
        /// <param name="proClass"></param>
        /// <param name="desc"></param>
        /// <param name="brand"></param>
        /// <param name="pageIndex"></param>
        /// <param name="showCnt"></param>
        /// <returns></returns>
        public static string GetProList(string htmlPageStr, string priceBand, string otherproClass,
            SSF_ProClass proClass, int desc, SSF_Brand brand, int pageIndex, int showCnt)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string model_star = string.Empty;
            string model_end = string.Empty;
            string model_str = string.Empty;
            int OneLineNum = 0;
            // OnelineNum picks which of three product templates stays in the page: 1 keeps the "1"
            // block, 4 keeps the "2" block, and any other value keeps the unmarked block. The
            // other two blocks are cut out first so only one remains.
            if (model.Pic == proClass.OnelineNum)
            {
                OneLineNum = model.Pic;
            }
            else
            {
                OneLineNum = proClass.OnelineNum;
            }
            if (OneLineNum == 1)
            {
                model_star = "<!--$classProList_star$-->";
                model_end = "<!--$classProList_end$-->";
                model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                htmlPageStr = htmlPageStr.Replace(model_str, "");
                model_star = "<!--$classProList_star2$-->";
                model_end = "<!--$classProList_end2$-->";
                model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                htmlPageStr = htmlPageStr.Replace(model_str, "");
                model_star = "<!--$classProList_star1$-->";
                model_end = "<!--$classProList_end1$-->";
                model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
            }
            else
            {
                if (OneLineNum == 3)
                {
                    model_star = "<!--$classProList_star1$-->";
                    model_end = "<!--$classProList_end1$-->";
                    model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                    htmlPageStr = htmlPageStr.Replace(model_str, "");
                    model_star = "<!--$classProList_star2$-->";
                    model_end = "<!--$classProList_end2$-->";
                    model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                    htmlPageStr = htmlPageStr.Replace(model_str, "");
                    model_star = "<!--$classProList_star$-->";
                    model_end = "<!--$classProList_end$-->";
                    model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                }
                else if (OneLineNum == 4)
                {
                    model_star = "<!--$classProList_star1$-->";
                    model_end = "<!--$classProList_end1$-->";
                    model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                    htmlPageStr = htmlPageStr.Replace(model_str, "");
                    model_star = "<!--$classProList_star$-->";
                    model_end = "<!--$classProList_end$-->";
                    model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                    htmlPageStr = htmlPageStr.Replace(model_str, "");
                    model_star = "<!--$classProList_star2$-->";
                    model_end = "<!--$classProList_end2$-->";
                    model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                }
                else
                {
                    model_star = "<!--$classProList_star1$-->";
                    model_end = "<!--$classProList_end1$-->";
                    model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                    htmlPageStr = htmlPageStr.Replace(model_str, "");
                    model_star = "<!--$classProList_star2$-->";
                    model_end = "<!--$classProList_end2$-->";
                    model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                    htmlPageStr = htmlPageStr.Replace(model_str, "");
                    model_star = "<!--$classProList_star$-->";
                    model_end = "<!--$classProList_end$-->";
                    model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
                }
            }
            StringBuilder sb = new StringBuilder();
            if (model_str != "-10-1")
            {
                List<SSF_Product> list = GetAllSSF_Products(proClass, priceBand, otherproClass, desc, brand, pageIndex, showCnt);
                if (list.Count == 0)
                {
                    sb = new StringBuilder("无相关商品！");
                }
                else
                {
                    if (list.Count > 0)
                    {
                        foreach (SSF_Product model1 in list)
                        {
                            sb.Append(model_str);
                            if (model.IsHtml == 0)
                            {
                                sb = sb.Replace("$ProNavigate$",
                                    "/Pattern_1/Product/Product.aspx?proId=" + model1.Id.ToString());
                            }
                            else
                            {
                                sb = sb.Replace("$ProNavigate$",
                                    "/Pattern_1/Product/Product_" + model1.Id.ToString() + ".html");
                            }
                            if (OneLineNum == 3)
                            {
                                sb = sb.Replace("$ProBigPic$", MakeAllClass.MakeImage(model1.SmallPic));
                                sb = sb.Replace("$picTotalShow$", "picTotalShow");
                            }
                            else if (OneLineNum == 1)
                            {
                                sb = sb.Replace("$ProBigPic$", MakeAllClass.MakeImage(model1.SmallPic));
                                sb = sb.Replace("$picTotalShow$", "picTotalShow1");
                            }
                            else if (OneLineNum == 4)
                            {
                                sb = sb.Replace("$ProBigPic$", MakeAllClass.MakeImage(model1.SmallPic));
                                sb = sb.Replace("$picTotalShow$", "picTotalShow3");
                            }
                            else
                            {
                                sb = sb.Replace("$ProBigPic$", MakeAllClass.MakeImage(model1.SmallPic));
                                sb = sb.Replace("$picTotalShow$", "picTotalShow");
                            }
                            sb = sb.Replace("$ProName$", model1.ProName);
                            sb = sb.Replace("$ProClassId$", model1.Id.ToString());
                            sb = sb.Replace("$ClassId$", model1.ClassId.ToString());
                            // GetProPrice receives the text built so far, so the prices of items
                            // already appended stay as they were set.
                            sb = new StringBuilder(MakeProduct.GetProPrice(sb.ToString(), model1, 1));
                        }
                    }
                }
                if (OneLineNum == 3)
                {
                    htmlPageStr = htmlPageStr.Replace("$picShowNumber1$", "class='picShowNumber' style='display:none;'");
                    htmlPageStr = htmlPageStr.Replace("$picShowNumber2$", "class='picShowNumber' style='display:block;'");
                }
                else if (OneLineNum == 1)
                {
                    htmlPageStr = htmlPageStr.Replace("$picShowNumber1$", "class='picShowNumber1' style='display:none;'");
                    htmlPageStr = htmlPageStr.Replace("$picShowNumber2$", "class='picShowNumber2' style='display:block;'");
                }
                else if (OneLineNum == 4)
                {
                    htmlPageStr = htmlPageStr.Replace("$picShowNumber1$", "class='picShowNumber3' style='display:none;'");
                    htmlPageStr = htmlPageStr.Replace("$picShowNumber2$", "class='picShowNumber4' style='display:block;'");
                }
                else
                {
                    htmlPageStr = htmlPageStr.Replace("$picShowNumber1$", "class='picShowNumber' style='display:block;'");
                    htmlPageStr = htmlPageStr.Replace("$picShowNumber2$", "class='picShowNumber' style='display:none;'");
                }
                htmlPageStr = htmlPageStr.Replace(model_str, sb.ToString());
            }
            return htmlPageStr;
        }
        #endregion
        #region 统计商品数量
        /// <summary>
        /// 统计商品数量
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="priceBand"></param>
        /// <param name="otherproClass"></param>
        /// <param name="proClass"></param>
        /// <param name="desc"></param>
        /// <param name="brand"></param>
        /// <param name="pageIndex"></param>
        /// <param name="showCnt"></param>
        /// <returns></returns>
        public static string GetProCount(string htmlPageStr, string priceBand, string otherproClass,
            SSF_ProClass proClass, int desc, SSF_Brand brand, int pageIndex, int showCnt)
        {
            // Counts only the items on the current page, not all matching products.
            List<SSF_Product> list = GetAllSSF_Products(proClass, priceBand, otherproClass, desc, brand, pageIndex, showCnt);
            return list.Count.ToString();
        }
        #endregion
        #region 获取商品信息
        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="proClass"></param>
        /// <param name="priceBand"></param>
        /// <param name="otherProClass"></param>
        /// <param name="desc"></param>
        /// <param name="brand"></param>
        /// <param name="pageIndex"></param>
        /// <param name="showCnt"></param>
        /// <returns></returns>
        public static List<SSF_Product> GetAllSSF_Products(SSF_ProClass proClass, string priceBand, string otherProClass,
            int desc, SSF_Brand brand, int pageIndex, int showCnt)
        {
            // A page size of 0 becomes 1 so the slice arithmetic below keeps a positive page size.
            if (showCnt == 0)
            {
                showCnt = 1;
            }
            string CId = "", brandwhere = "", otherClasList = "", pricebandRequirement = "", descRequirement = "";
            GetRequirement(proClass, priceBand, otherProClass, desc, brand, out CId, out brandwhere,
                out otherClasList, out pricebandRequirement, out descRequirement);
            int cnt = MakeProduct.GetProductCnt(proClass, priceBand, otherProClass, brand);//查找总数
            int totalPage = MakePublic.GetTotalPage(cnt, showCnt);//商品显示数量
            // Clamps the requested page into 0..totalPage-1. With no products totalPage is 0, so
            // the clamp gives -1; the next check puts it back to 0.
            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            else if (pageIndex >= totalPage)
            {
                pageIndex = totalPage - 1;
            }
            if (totalPage <= 0)
            {
                pageIndex = 0;
            }
            // Builds the Oc alternative for the query, for example CId "3,7" gives " or ( Oc like
            // '%3%' or Oc like '%7%' or".
            StringBuilder sbuilder = new StringBuilder(" or (");
            if (CId.Split(",".ToCharArray()).Length > 0)
            {
                foreach (string s in CId.Split(",".ToCharArray()))
                {
                    sbuilder.Append(" Oc like '%" + s + "%' or");
                }
            }
            // Drops the trailing "or" left by the loop.
            sbuilder.Remove(sbuilder.Length - 2, 2);
            // The first parenthesis closes the Oc group and the second closes the "(ClassId in
            // (...)" group opened in sb2, so the two must stay balanced with the string below.
            sbuilder.Append(")) ");
            StringBuilder sb2 = new StringBuilder("SELECT Id,ProName,Number,MainPrice,MartPrice,SmallPic,"
                 + "OrderId,Oc,ClassId,Ocl,ProSContent FROM " + " (select Id,ProName,Number,"
                 + "MainPrice,MartPrice,SmallPic,SellNum,SeeNum,AddDate,OrderId,Oc,ClassId,Ocl,ProSContent,SellNumF"
                 + " from ProductView where OnRack=1 and (ClassId in (" + CId + ") " + sbuilder.ToString());
            // The brand, attribute and price fragments each start with " and", so they narrow the
            // whole ClassId/Oc group; the "a" alias wraps the inner select so the ORDER BY in
            // descRequirement applies outside it.
            sb2.Append(" " + brandwhere + " " + otherClasList + " " + pricebandRequirement + ")a");
            sb2.Append(descRequirement ?? "");
            List<SSF_Product> uslist = new List<SSF_Product>();
            List<SSF_Product> olist = new List<SSF_Product>();
            foreach (SSF_Product usml in DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductsListBySqljs(sb2.ToString()))
            {
                // Exact check after the SQL query: LIKE '%3%' on Oc also matches 13 or 31, so each
                // product is kept only when one comma token of Oc, or its ClassId, equals one of
                // the ids in CId.
                bool ishave = false;
                string og = usml.Oc.ToString();
                if (og.IndexOf(',') != -1)
                {
                    string[] s = og.Split(',');
                    foreach (string d in s)
                    {
                        if (CId.IndexOf(',') != -1)
                        {
                            foreach (string ds in CId.Split(",".ToCharArray()))
                            {
                                if (ds == d)
                                {
                                    ishave = true;
                                    break;
                                }
                                if (usml.ClassId.ToString() == ds)
                                {
                                    ishave = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (CId == d)
                            {
                                ishave = true;
                                break;
                            }
                        }
                        if (ishave)
                        {
                            break;
                        }
                    }
                    if (ishave)
                    {
                        uslist.Add(usml);
                    }
                }
                else
                {
                    if (CId.IndexOf(',') != -1)
                    {
                        foreach (string ds in CId.Split(",".ToCharArray()))
                        {
                            if (usml.ClassId.ToString() == ds)
                            {
                                ishave = true;
                                break;
                            }
                            if (ds == og)
                            {
                                ishave = true;
                                break;
                            }
                        } 
                    }
                    else
                    {
                        if (usml.ClassId.ToString() == CId)
                        {
                            ishave = true;
                        }
                    }
                    if (ishave)
                    {
                        uslist.Add(usml);
                    }
                }
            }
            // The second pass runs only when an attribute filter is set. It keeps products whose
            // comma-separated Ocl has a token equal to each of the filter values.
            if (otherClasList != "")
            {
                List<string> oclValues = GetClassOtherUrlList(otherProClass, proClass).Where(v => v != "" && v != "0").ToList();
                foreach (SSF_Product usml in uslist)
                {
                    string[] s = usml.Ocl.ToString().Split(',');
                    if (oclValues.All(v => s.Contains(v)))
                    {
                        olist.Add(usml);
                    }
                }
            }
            // Page slice with showCnt 10: page 0 takes 0..10; page 2 of 5 takes 20..30; the last
            // page takes 20 to the end of uslist. Start and End are always computed from uslist's
            // count.
            List<SSF_Product> slist = new List<SSF_Product>();
            int Start = 0;
            int End = 0;
            if (pageIndex == 0)
            {
                if (uslist.Count > showCnt)
                {
                    Start = 0;
                    End = showCnt;
                }
                else
                {
                    Start = 0;
                    End = uslist.Count;
                }
            }
            else
            {
                if (totalPage > pageIndex && totalPage > (pageIndex + 1))
                {
                    Start = showCnt * pageIndex;
                    End = (showCnt * (pageIndex + 1));
                }
                else
                {
                    Start = showCnt * pageIndex;
                    End = uslist.Count;
                }
            }
            // With an attribute filter the attribute-filtered list is paged; otherwise the
            // class-filtered list is.
            if (otherClasList != "")
            {
                for (int i = Start; i < End && i < olist.Count; i++)
                {
                    SSF_Product s = olist[i];
                    slist.Add(s);
                }
            }
            else
            {
                if (uslist.Count > 0)
                {
                    for (int i = Start; i < End; i++)
                    {
                        SSF_Product s = uslist[i];
                        slist.Add(s);
                    }
                }
            }
            return slist;
        }
        #region 获取查询型号
        /// <summary>
        /// 设置查询条件要求
        /// </summary>
        /// <param name="proClass">分类实体对象</param>
        /// <param name="priceBand">价格段</param>
        /// <param name="otherProClass">其他分类</param>
        /// <param name="desc">排序</param>
        /// <param name="brand">品牌实体对象</param>
        /// <param name="CId"></param>
        /// <param name="brandwhere"></param>
        /// <param name="otherClasList"></param>
        /// <param name="pricebandRequirement"></param>
        /// <param name="descRequirement"></param>
        public static void GetRequirement(SSF_ProClass proClass, string priceBand, string otherProClass,
            int desc, SSF_Brand brand, out string CId, out string brandwhere, out string otherClasList,
            out string pricebandRequirement, out string descRequirement)
        {

            #region 查询分类
            // GetClassList returns the comma-separated ids used both in the "ClassId in (...)"
            // clause and in the exact-match pass of GetAllSSF_Products.
            CId = "";
            CId = DALTELIX.BLL.SSF_ProductManager.GetClassList(proClass.Id, proClass.Id.ToString());
            #endregion
            #region 品牌查询
            brandwhere = string.Empty;
            if (brand != null)
            {
                if (brand.Id != 0)
                {
                    brandwhere = " and BrandId=" + brand.Id.ToString();
                }
            }
            #endregion
            #region 属性查询
            otherClasList = "";
            IList<string> classOtherUrlList = GetClassOtherUrlList(otherProClass, proClass);
            for (int i = 0; i < classOtherUrlList.Count; i++)
            {
                if (classOtherUrlList[i] != "")
                {
                    if (classOtherUrlList[i] != "0")
                    {
                        // Single quotes are doubled so the value stays inside the SQL literal.
                        otherClasList += " Ocl like '%" + classOtherUrlList[i].Replace("'", "''") + "%' or";
                    }
                }
            }
            if (otherClasList != "")
            {
                StringBuilder sb = new StringBuilder(" and (" + otherClasList);
                // Removes the trailing "or" before the group is closed with ") ".
                sb.Remove(sb.Length - 2, 2);
                otherClasList = sb.Append(") ").ToString();
            }

            #endregion
            #region 价格区段要求
            pricebandRequirement = string.Empty;
            string[] pbList = priceBand.Split("-".ToCharArray());
            decimal minPrice, maxPrice;
            // "100-200" gives MainPrice>=100 and MainPrice<=200. Both parts are parsed with the
            // invariant culture and written back from the parsed decimals, so only numbers with a
            // "." separator reach the SQL.
            if (pbList.Length > 1
                && decimal.TryParse(pbList[0], NumberStyles.Number, CultureInfo.InvariantCulture, out minPrice)
                && decimal.TryParse(pbList[1], NumberStyles.Number, CultureInfo.InvariantCulture, out maxPrice))
            {
                pricebandRequirement = " and MainPrice>=" + minPrice.ToString(CultureInfo.InvariantCulture)
                    + " and MainPrice<=" + maxPrice.ToString(CultureInfo.InvariantCulture) + " ";
            }
            // "500-以上" fails the two-number branch because its second part does not parse, and
            // here it becomes MainPrice>=500. The marker must come after the first character,
            // since IndexOf must be greater than 0.
            if (priceBand.IndexOf("以上") > 0
                && decimal.TryParse(pbList[0], NumberStyles.Number, CultureInfo.InvariantCulture, out minPrice))
            {
                pricebandRequirement = " and MainPrice>=" + minPrice.ToString(CultureInfo.InvariantCulture);
            }
            #endregion
            #region 排序要求
            // The sort codes match the desc values used in every link on the page: 1 sales, 2
            // price high to low, 3 price low to high, 4 views, 5 oldest first, and anything else
            // uses OrderId.
            descRequirement = string.Empty;
            switch (desc)
            {
                //销量
                case 1:
                    descRequirement = " Order by SellNumF desc";
                    break;
                //价格降序
                case 2:
                    descRequirement = " Order by MainPrice desc";
                    break;
                //价格升序
                case 3:
                    descRequirement = " Order by MainPrice asc";
                    break;
                //浏览数降序
                case 4:
                    descRequirement = " Order by SeeNum desc";
                    break;
                //添加时间升序
                case 5:
                    descRequirement = " Order by AddDate asc";
                    break;
                //默认排序
                default:
                    descRequirement = " Order by OrderId";
                    break;
            }
            #endregion
        }
        #endregion
        #endregion
        #region 属性列表
        /// <summary>
        /// 属性列表
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="proClass"></param>
        /// <param name="otherproClass"></param>
        /// <param name="proBrand"></param>
        /// <param name="priceBand"></param>
        /// <returns></returns>
        public static string GetOtherProClas(string htmlPageStr, SSF_ProClass proClass, string otherproClass,
            SSF_Brand proBrand, string priceBand)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            priceBand = EncodeUrlPart(priceBand);
            string model_star = "<!--$OtherProClass_star$-->";
            string model_end = "<!--$OtherProClass_end$-->";
            string model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
            StringBuilder sb = new StringBuilder();
            if (proClass.IsEnableOther == 1)
            {
                if (model_str != "-10-1")
                {
                    IList<string> classotherstr = GetClassOtherUrlList(otherproClass, proClass);//获取当前属性值
                    IList<string> classOtherUrlList = new List<string>();
                    classOtherUrlList = classotherstr;
                    string classotherurl = GetClassOtherUrl(classotherstr);
                    List<SSF_ClassOther> coList = new List<SSF_ClassOther>();
                    coList = DALTELIX.BLL.SSF_ClassOtherManager.GetAllSSF_ClassOthersByClassId(proClass.Id).ToList();
                    if (coList.Count > 0)
                    {
                        for (int i = 0; i < coList.Count; i++)
                        {
                            sb.Append(model_str);
                            sb = sb.Replace("$OtherProClass$", coList[i].ClassOtherName);
                            if (model.IsHtml == 0)
                            {
                                sb = sb.Replace("$NoneRequirement$", "/Pattern_1/Class/"
                                   + "Class.aspx?classId=" + proClass.Id + "&brandId=" + proBrand.Id + "&priceBand=" + priceBand
                                   + "&otherproClass=" + EncodeUrlPart(GetClassOtherUrl(GetClassOtherUrlList0(
                                       GetClassOtherUrl(classotherstr), i, "0"))));
                            }
                            else
                            {
                                sb = sb.Replace("$NoneRequirement$", "/Pattern_1/Class/"
                                    + proClass.Id.ToString()
                                    + "/SellNumDesc/Class_" + proClass.Id.ToString() + "_" + proBrand.Id + "_" + priceBand
                                    + "_1_0_" + EncodeUrlPart(GetClassOtherUrl(GetClassOtherUrlList0(GetClassOtherUrl(classotherstr), i, "0"))) + ".html");
                            }
                            string str2_star = "<!--$OtherProClassItem_star$-->";
                            string str2_end = "<!--$OtherProClassItem_end$-->";
                            string str2_str = MakePublic.GetStr(sb.ToString(), str2_star, str2_end);
                            StringBuilder sb2 = new StringBuilder();
                            List<SSF_ClassOtherList> codList = new List<SSF_ClassOtherList>();
                            codList = DALTELIX.BLL.SSF_ClassOtherListManager.GetAllSSF_ClassOtherListsByClassOtherId(coList[i].Id).ToList();
                            for (int j = 0; j < codList.Count; j++)
                            {
                                string url = GetClassOtherUrl(GetClassOtherUrlList0(GetClassOtherUrl(classotherstr), i, codList[j].Id.ToString()));
                                string urlPart = EncodeUrlPart(url);
                                sb2.Append(str2_str);
                                if (model.IsHtml == 0)
                                {
                                    sb2 = sb2.Replace("$OtherProClassNav$", "/Pattern_1/Class/"
                                       + "Class.aspx?classId=" + proClass.Id + "&brandId=" + proBrand.Id + "&priceBand=" + priceBand
                                        + "&otherproClass=" + urlPart);
                                }
                                else
                                {
                                    sb2 = sb2.Replace("$OtherProClassNav$", "/Pattern_1/Class/"
                                        + proClass.Id.ToString()
                                        + "/SellNumDesc/Class_" + proClass.Id.ToString() + "_" + proBrand.Id + "_" + priceBand
                                        + "_1_0_" + urlPart + ".html");
                                }
                                // The value is highlighted when the current filter string equals
                                // this value's link string.
                                if (otherproClass != url)
                                {
                                    sb2 = sb2.Replace("$OtherProClassItem$", codList[j].ClassOtherListName);
                                }
                                else
                                {
                                    sb2 = sb2.Replace("$OtherProClassItem$", "<span class=redbold>" + codList[j].ClassOtherListName + "</span>");
                                }
                            }
                            // The item markers are removed before the item block is replaced, so
                            // the next attribute's copy is found again by GetStr on the remaining
                            // template.
                            sb = sb.Replace("<!--$OtherProClassItem_end$-->", "");
                            sb = sb.Replace("<!--$OtherProClassItem_star$-->", "");
                            sb = sb.Replace(str2_str, sb2.ToString());
                        }
                    }
                    htmlPageStr = htmlPageStr.Replace(model_str, sb.ToString());
                }
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace(model_str, "");
            }
            return htmlPageStr;
        }
        /// <summary>
        /// 取得属性的值
        /// </summary>
        /// <param name="classother"></param>
        /// <param name="proClass"></param>
        /// <returns></returns>
        public static IList<string> GetClassOtherUrlList(string classother, SSF_ProClass proClass)
        {
            // An empty attribute string is replaced by one "_0" per attribute of the class, for
            // example 3 attributes give "_0_0_0". Splitting on '_' then gives a leading empty
            // entry.
            if (classother == "")
            {
                classother = GetClassOtherStr(proClass);
            }
            IList<string> classOtherUrlList = new List<string>();
            string classOtherOld = classother;
            if (classOtherOld != "")
            {
                string[] classOtherUrlStr = classOtherOld.Split('_');
                for (int i = 0; i < classOtherUrlStr.Length; i++)
                {
                    classOtherUrlList.Add(classOtherUrlStr[i].ToString());
                }
            }
            return classOtherUrlList;
        }
        /// <summary>
        /// 循环相邻属性的Index,
        /// </summary>
        /// <param name="classotherstr"></param>
        /// <returns></returns>
        public static string GetClassOtherUrl(IList<string> classotherstr)
        {
            // An empty or null list gives "_0". Otherwise the parts are joined with '_', so the
            // result matches what GetClassOtherUrlList splits.
            StringBuilder newClassOtherUrl = new StringBuilder("_0");
            if (classotherstr != null)
            {
                if (classotherstr.Count != 0)
                {
                    newClassOtherUrl = new StringBuilder(classotherstr[0]);
                    for (int i = 1; i < classotherstr.Count; i++)
                    {
                        newClassOtherUrl.Append("_" + classotherstr[i]);
                    }
                }
            }
            return newClassOtherUrl.ToString();
        }
        /// <summary>
        /// 获取属性
        /// </summary>
        /// <param name="classotherstr"></param>
        /// <param name="i"></param>
        /// <param name="classothernow"></param>
        /// <returns></returns>
        public static IList<string> GetClassOtherUrlList0(string classotherstr, int i, string classothernow)
        {
            return GetClassOther(classotherstr, i, classothernow);
        }
        /// <summary>
        /// 获取属性对象
        /// </summary>
        /// <param name="proClass"></param>
        /// <returns></returns>
        public static string GetClassOtherStr(SSF_ProClass proClass)
        {
            List<SSF_ClassOther> ssfClassOtherList = new List<SSF_ClassOther>();
            if (proClass != null)
            {
                ssfClassOtherList = DALTELIX.BLL.SSF_ClassOtherManager.GetAllSSF_ClassOthersByClassId(proClass.Id).ToList();
            }
            StringBuilder p = new StringBuilder();
            p = new StringBuilder("_0");
            if (ssfClassOtherList.Count > 0)
            {
                for (int i = 1; i < ssfClassOtherList.Count; i++)
                {
                    p.Append("_0");
                }
            }
            return p.ToString();
        }
        /// <summary>
        /// 返回属性ID
        /// </summary>
        /// <param name="classother"></param>
        /// <param name="now"></param>
        /// <param name="classothernow"></param>
        /// <returns></returns>
        public static IList<string> GetClassOther(string classother, int now, string classothernow)
        {
            IList<string> classotherstr = new List<string>();
            string classotherold = classother;
            if (classotherold != "")
            {
                string[] classotherstrs = classotherold.Split('_');
                for (int i = 0; i < classotherstrs.Length; i++)
                {
                    classotherstr.Add(classotherstrs[i].ToString());
                }
            }
            // Sets the value at the given attribute position; a position beyond the split parts
            // throws.
            classotherstr[now] = classothernow;//设置指定位置的属性值
            return classotherstr;
        }
        #endregion
        #region 价格区段列表
        /// <summary>
        ///  价格区段列表
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="proClass"></param>
        /// <param name="proBrand"></param>
        /// <param name="otherproClass"></param>
        /// <param name="Priceband"></param>
        /// <returns></returns>
        public static string GetPriceBand(string htmlPageStr, SSF_ProClass proClass, SSF_Brand proBrand, 
            string otherproClass, string Priceband)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            otherproClass = EncodeUrlPart(otherproClass);
            string model_star = "<!--$IsEnablePrice_Star$-->";
            string model_end = "<!--$IsEnablePrice_End$-->";
            string model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
            string str = model_str;
            if (model_str != "-10-1")
            {
                if (proClass.IsEnablePriceBand == 1)
                {
                    string model_star1 = "<!--$PriceBand_star$-->";
                    string model_end1 = "<!--$PriceBand_end$-->";
                    string model_str1 = MakePublic.GetStr(str, model_star1, model_end1);
                    StringBuilder sb = new StringBuilder();
                    if (model.IsHtml == 0)
                    {
                        str = str.Replace("$PriceBandNoneRequirement$", "/Pattern_1/Class/"
                           + "Class.aspx?classId=" + proClass.Id + "&pageIndex=0&priceBand=&brandId="
                           + proBrand.Id + "&otherproClass=" + otherproClass);
                    }
                    else
                    {
                        str = str.Replace("$PriceBandNoneRequirement$", "/Pattern_1/Class/"
                            + proClass.Id.ToString() + "/SellNumDesc/Class_" + proClass.Id.ToString() + "_"
                            + proBrand.Id.ToString() + "_0-以上_6_0_" + otherproClass + ".html");
                    }
                    if (Priceband == "0" || Priceband == "" || Priceband == "")
                    {
                        str = str.Replace("$PriceNo$", "<span class=redbold><strong>不限</strong></span>");
                    }
                    else
                    {
                        str = str.Replace("$PriceNo$", "不限");
                    }
                    List<SSF_PriceBand> priceband = DALTELIX.BLL.SSF_PriceBandManager.GetAllSSF_PriceBandByClass(proClass.Id).ToList();
                    // The bands are chained from each stored boundary. For example, boundaries 100
                    // and 300 give links "0-100" and "100-300", and the last boundary then opens
                    // "300-以上".
                    StringBuilder nextPriceBand = new StringBuilder("0");
                    if (priceband.Count > 0)
                    {
                        foreach (SSF_PriceBand pb in priceband)
                        {
                            nextPriceBand.Append("-" + pb.PriceBand);
                            sb.Append(model_str1);
                            if (model.IsHtml == 0)
                            {
                                sb = sb.Replace("$PriceBandNav$", "/Pattern_1/Class/"
                                   + "Class.aspx?classId=" + proClass.Id.ToString() + "&pageIndex=0"
                                   + "&priceBand=" + nextPriceBand.ToString()
                                   + "&brandId=" + proBrand.Id.ToString() + "&otherproClass=" + otherproClass);
                            }
                            else
                            {
                                sb = sb.Replace("$PriceBandNav$", "/Pattern_1/Class/"
                                    + proClass.Id.ToString() + "/SellNumDesc/Class_" + proClass.Id.ToString() + "_"
                                    + proBrand.Id.ToString() + "_" + nextPriceBand.ToString()
                                    + "_1_0_" + otherproClass + ".html");
                            }
                            if (Priceband == nextPriceBand.ToString())
                            {
                                sb = sb.Replace("$PriceBand$", "<span class=redbold>" + nextPriceBand.ToString() + "</span>");
                            }
                            else
                            {
                                sb = sb.Replace("$PriceBand$", nextPriceBand.ToString());
                            }

                            nextPriceBand = new StringBuilder(pb.PriceBand.ToString());
                        }
                    }
                    // The open-ended band is always appended, even when the class has no stored
                    // bands, in which case it is "0-以上".
                    sb.Append(model_str1);
                    if (model.IsHtml == 0)
                    {
                        sb = sb.Replace("$PriceBandNav$", "/Pattern_1/Class/"
                           + "Class.aspx?classId=" + proClass.Id + "&pageIndex=0&priceBand="
                           + nextPriceBand.ToString() + "-以上&brandId="
                           + proBrand.Id + "&otherproClass=" + otherproClass);
                    }
                    else
                    {
                        sb = sb.Replace("$PriceBandNav$", "/Pattern_1/Class/"
                            + proClass.Id.ToString() + "/SellNumDesc/Class_" + proClass.Id.ToString()
                            + "_" + proBrand.Id + "_" + nextPriceBand.ToString()
                            + "-以上_1_0_" + otherproClass + ".html");
                    }
                    if (Priceband == nextPriceBand.ToString() + "-以上")
                    {
                        sb = sb.Replace("$PriceBand$", "<span class=redbold>" + nextPriceBand.ToString() + "以上</span>");
                    }
                    else
                    {
                        sb = sb.Replace("$PriceBand$", nextPriceBand.ToString() + "以上");
                    }
                    str = str.Replace(model_str1, sb.ToString());
                }
                else
                {
                    str = "";
                }
                htmlPageStr = htmlPageStr.Replace(model_str, str);
            }
            return htmlPageStr;
        }
        #endregion
        #region 品牌列表
        /// <summary>
        /// 品牌列表
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="proClass"></param>
        /// <param name="proBrand"></param>
        /// <param name="otherproClass"></param>
        /// <param name="Priceband"></param>
        /// <returns></returns>
        public static string GetBrand(string htmlPageStr, SSF_ProClass proClass, SSF_Brand proBrand, 
            string priceBand, string otherproClass)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            priceBand = EncodeUrlPart(priceBand);
            otherproClass = EncodeUrlPart(otherproClass);
            string model_star = "<!--$IsEnableBrand_Star$-->";
            string model_end = "<!--$IsEnableBrand_End$-->";
            string model_str = MakePublic.GetStr(htmlPageStr, model_star, model_end);
            string str = model_str;
            if (model_str != "-10-1")
            {
                str = model_str;
                if (proClass.IsEnableBrand == 1)
                {
                    string model_star1 = "<!--$Brand_star$-->";
                    string model_end1 = "<!--$Brand_end$-->";
                    string model_str1 = MakePublic.GetStr(model_str, model_star1, model_end1);
                    StringBuilder sb = new StringBuilder();
                    if (model.IsHtml == 0)
                    {
                        str = str.Replace("$BrandNoneRequirement$", "/Pattern_1/Class/"
                            + "Class.aspx?classId=" + proClass.Id.ToString()
                            + "&pageIndex=0&brandId=0&priceBand=" + priceBand + "&otherproClass="
                            + otherproClass);
                    }
                    else
                    {
                        str = str.Replace("$BrandNoneRequirement$", "/Pattern_1/Class/"
                            + proClass.Id.ToString() + "/SellNumDesc/Class_" + proClass.Id.ToString()
                            + "_0_" + priceBand + "_1_0_" + otherproClass + ".html");
                    }
                    if (proBrand.Id == 0)
                    {
                        str = str.Replace("$BrandNo$", "<span class=redbold><strong>不限</strong></span>");
                    }
                    else
                    {
                        str = str.Replace("$BrandNo$", "不限");
                    }

                    // Brands come from the class list returned for this class. Static links point
                    // at a brand page; dynamic links all go to the brand list page.
                    string cpidlist = DALTELIX.BLL.MakeClassManager.GetBrandByClass(proClass.Id.ToString());
                    List<SSF_Brand> ssfBrandList = DAL.MakeClassService.GetAllSSF_BrandByClass(cpidlist).ToList();
                    if (ssfBrandList.Count > 0)
                    {
                        foreach (SSF_Brand brand in ssfBrandList)
                        {
                            sb.Append(model_str1);

                            if (model.IsHtml == 0)
                            {
                                sb = sb.Replace("$BrandNav$", "/Pattern_1/Public/BrandList.aspx");
                            }
                            else
                            {
                                sb = sb.Replace("$BrandNav$", "/Pattern_1/Class/ProBrand_6_0_" + brand.Id.ToString() + ".html");
                            }
                            if (proBrand.Id == brand.Id)
                            {
                                sb = sb.Replace("$BrandName$", "<span class=redbold>" + brand.BrandName + "</span>");
                            }
                            else
                            {
                                sb = sb.Replace("$BrandName$", brand.BrandName);
                            }
                        }
                    }
                    str = str.Replace(model_str1, sb.ToString());
                }
                else
                {
                    str = "";
                }
                htmlPageStr = htmlPageStr.Replace(model_str, str);
            }
            return htmlPageStr;
        }
        #endregion
        #region 分类导航
        /// <summary>
        /// 一级分类导航
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="proClass"></param>
        /// <returns></returns>
        public static string GetProClassNavigate(string htmlPageStr, SSF_ProClass proClass)
        {
            // A class with no children starts from its parent. The loop then climbs Begl until it
            // reaches a class with Begl 0, so firstProClass ends up as the top-level ancestor.
            int sid = proClass.Id;
            string sql2 = "select Id,ClassName,Begl,OrderId from ProClassView where Begl=";
            if (DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql(sql2 + proClass.Id.ToString() + " order by OrderId asc").Count == 0)
            {
                sid = proClass.Begl;
            }
            SSF_ProClass firstProClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(sid);
            SSF_ProClass fclass = firstProClass;
            while (fclass != null)
            {
                if (fclass.Begl == 0)
                {
                    break;
                }

                SSF_ProClass fsclass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(fclass.Begl);
                fclass = fsclass;
                firstProClass = fsclass;
            }
            // A missing ancestor leaves an empty class with Id 0, so later Id lookups still work.
            if (firstProClass == null)
            {
                htmlPageStr = htmlPageStr.Replace("$FirsProClass$", "");
                firstProClass = new SSF_ProClass();
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$FirsProClass$", firstProClass.ClassName);
            }
            string str_icon_star = "<!--$SecondProClass_star$-->";
            string str_icon_end = "<!--$SecondProClass_end$-->";
            string text_icon = MakePublic.GetStr(htmlPageStr, str_icon_star, str_icon_end);
            if (text_icon != "-10-1")
            {
                htmlPageStr = htmlPageStr.Replace(text_icon,
                    GetSecondProClass(text_icon, firstProClass, proClass));
            }
            return htmlPageStr;

        }
        public static string GetProClassNavigates(string htmlPageStr, SSF_ProClass proClass)
        {
            //一级分类
            int sid = proClass.Id;
            string sql2 = "select Id,ClassName,Begl,OrderId from ProClassView where Begl=";
            if (DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql(sql2 + proClass.Id.ToString() + " order by OrderId asc").Count == 0)
            {
                sid = proClass.Begl;
            }
           SSF_ProClass firstProClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(sid);
            SSF_ProClass fclass = firstProClass;
            while (fclass != null)
            {
                if (fclass.Begl == 0)
                {
                    break;
                }

                SSF_ProClass fsclass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(fclass.Begl);
                fclass = fsclass;
                firstProClass = fsclass;
            }
            if (firstProClass == null)
            {
                htmlPageStr = htmlPageStr.Replace("$FirsProClass$", "");
                firstProClass = new SSF_ProClass();
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$FirsProClass$", firstProClass.ClassName);
            }
            string str_icon_star = "<!--$SecondProClass_star22$-->";
            string str_icon_end = "<!--$SecondProClass_end22$-->";
            string text_icon = MakePublic.GetStr(htmlPageStr, str_icon_star, str_icon_end);
            if (text_icon != "-10-1")
            {
                htmlPageStr = htmlPageStr.Replace(text_icon,
                    GetSecondProClassss(text_icon, firstProClass, proClass, proClass.Id));
            }
            htmlPageStr = htmlPageStr.Replace("$ChannelTopId$", firstProClass.Id.ToString());
            return htmlPageStr;
        }
        /// <summary>
        /// 获取二级分类，并显示
        /// </summary>
        /// <param name="model_str_1"></param>
        /// <param name="firstProClass"></param>
        /// <param name="currentProClass"></param>
        /// <returns></returns>
        public static string GetSecondProClassss(string model_str_1, SSF_ProClass firstProClass,
            SSF_ProClass currentProClass, int curProId)
        {
            // Collects the ancestor ids, nearest first. On the third level or deeper, the direct
            // parent is the one highlighted among the second-level entries.
            List<int> currentIds = new List<int>();
            while (currentProClass != null)
            {
                if (currentProClass.Begl == 0)
                {
                    break;
                }
                currentIds.Add(currentProClass.Begl);
                currentProClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(currentProClass.Begl);
            }
            if (currentIds.Count >= 2)
            {
                currentProClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(currentIds[0]);
            }
            else
            {
                currentProClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(curProId);
            }
            StringBuilder sb = new StringBuilder();
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            //取二级分类
            List<SSF_ProClass> secondProClassList = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql(
                "select Id,ClassName,Begl,OrderId from ProClassView where Begl="
                + firstProClass.Id + " order by OrderId asc");
            string uid = string.Empty;
            string url2 = string.Empty;
            List<SSF_ProClass> thirdProClassList = new List<SSF_ProClass>();
            if (secondProClassList.Count > 0)
            {
                foreach (SSF_ProClass secondProClass in secondProClassList)
                {
                    sb.Append(model_str_1);
                    uid = GetClassOtherStr(secondProClass);
                    //二级分类标题
                    if (currentProClass.Id == secondProClass.Id)
                    {
                        sb = sb.Replace("$SecondProClass$", "<span class='font_curren'>" +
                            secondProClass.ClassName + "</span>");
                    }
                    else
                    {
                        sb = sb.Replace("$SecondProClass$", secondProClass.ClassName);
                    }

                    if (model.IsHtml == 0)
                    {
                        sb = sb.Replace("$SecondProClassNav$", "/Pattern_1/Class/Class.aspx?classId=" + secondProClass.Id);
                    }
                    else
                    {
                        sb = sb.Replace("$SecondProClassNav$", "/Pattern_1/Class/"
                            + secondProClass.Id.ToString() + "/SellNumDesc/Class_"
                            + secondProClass.Id.ToString() + "_0_0-以上_6_0_"
                            + uid + ".html");
                    }
                    sb = sb.Replace("$SecondProClassId$", secondProClass.Id.ToString());
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// 二级分类
        /// </summary>
        /// <param name="model_str_1"></param>
        /// <param name="firstProClass"></param>
        /// <param name="currentProClass"></param>
        /// <returns></returns>
        public static string GetSecondProClass(string model_str_1, SSF_ProClass firstProClass,
            SSF_ProClass currentProClass)
        {
            StringBuilder sb = new StringBuilder();
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            //取二级分类
            List<SSF_ProClass> secondProClassList = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql(
                "select Id,ClassName,Begl,OrderId from ProClassView where Begl=" + firstProClass.Id
                + " order by OrderId asc");
            string uid = string.Empty;
            string url2 = string.Empty;
            List<SSF_ProClass> thirdProClassList = new List<SSF_ProClass>();
            if (secondProClassList.Count > 0)
            {
                foreach (SSF_ProClass secondProClass in secondProClassList)
                {
                    sb.Append(model_str_1);
                    uid = GetClassOtherStr(secondProClass);
                    //二级分类标题
                    //显示二级分类列表
                    if (currentProClass.Id == secondProClass.Id)
                    {
                        sb = sb.Replace("$SecondProClass$", "<span class='font_2'>" +
                            secondProClass.ClassName + "</span>");
                    }
                    else
                    {
                        sb = sb.Replace("$SecondProClass$", secondProClass.ClassName);
                    }
                    if (model.IsHtml == 0)
                    {
                        sb = sb.Replace("$SecondProClassNav$", "/Pattern_1/Class/Class.aspx?classId=" + secondProClass.Id);
                    }
                    else
                    {
                        sb = sb.Replace("$SecondProClassNav$", "/Pattern_1/Class/"
                            + secondProClass.Id.ToString() + "/SellNumDesc/Class_"
                            + secondProClass.Id.ToString() + "_0_0-以上_6_0_"
                            + uid + ".html");
                    }
                    sb = sb.Replace("$SecondProClassId$", secondProClass.Id.ToString());
                    string str_icon_star = "<!--$ThirdProClass_star$-->";
                    string str_icon_end = "<!--$ThirdProClass_end$-->";
                    string text_icon =
                        MakePublic.GetStr(sb.ToString(), str_icon_star, str_icon_end);
                    StringBuilder sb1 = new StringBuilder();

                    if (text_icon != "-10-1")
                    {
                        thirdProClassList = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql(
                           "select Id,ClassName,Begl,OrderId from ProClassView where Begl="
                           + secondProClass.Id + " order by OrderId asc");

                        if (thirdProClassList.Count == 0)
                        {
                            sb1.Append("<div class='wxgflys'></div>");
                        }
                        else
                        {
                            //取三级分类
                            foreach (SSF_ProClass thirdProClass in thirdProClassList)
                            {
                                sb1.Append(text_icon);
                                url2 = GetClassOtherStr(thirdProClass);
                                //网站地址设置
                                if (model.IsHtml == 0)
                                {
                                    sb1 = sb1.Replace("$ThirdProClassNav$",
                                        "/Pattern_1/Class/Class.aspx?classId=" + thirdProClass.Id);
                                }
                                else
                                {
                                    sb1 = sb1.Replace("$ThirdProClassNav$",
                                        "/Pattern_1/Class/" + thirdProClass.Id.ToString()
                                        + "/SellNumDesc/Class_" + thirdProClass.Id.ToString()
                                        + "_0_0-以上_6_0_" + url2 + ".html");
                                }
                                if (currentProClass.Id == thirdProClass.Id)
                                {
                                    sb1 = sb1.Replace("$ThirdProClass$",
                                        "<span class='font_2'>" + thirdProClass.ClassName + "</span>");
                                }
                                else
                                {
                                    sb1 = sb1.Replace("$ThirdProClass$", thirdProClass.ClassName);
                                }
                                sb1 = sb1.Replace("$ThirdProClassId$", thirdProClass.Id.ToString());
                                // The page size equals the total product count so that one page
                                // holds every match, and the count shown is the full count for
                                // that class.
                                sb1 = sb1.Replace("$ThirdProCnt$",
                                    GetAllSSF_Products(thirdProClass, "", "", 0,
                                    new SSF_Brand(), 0, DALTELIX.BLL.SSF_ProductManager.GetAllSSF_Products().Count).Count.ToString());
                                // Each third-level item also gets its own child list, and its
                                // markers are removed so the next copy is not matched again.
                                sb1 = new StringBuilder(GetClassNextItemList(sb1.ToString(), thirdProClass));
                                sb1 = sb1.Replace("<!--$ClassNextItem_Star$-->", "");
                                sb1 = sb1.Replace("<!--$ClassNextItem_End$-->", "");
                            }
                        }
                        sb = sb.Replace(text_icon, sb1.ToString());
                        sb = sb.Replace("<!--$ThirdProClass_star$-->", "");
                        sb = sb.Replace("<!--$ThirdProClass_end$-->", "");
                    }
                }
            }
            return sb.ToString();
        }
        #endregion
        #region 四种新品促销列表
        /// <summary>
        /// 取四个栏目的商品
        /// </summary>
        /// <param name="htmlPageStr_2"></param>
        /// <param name="currentProClass"></param>
        /// <returns></returns>
        public static string GetClassNextItemList(string str_2, SSF_ProClass currentProClass)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string str_star ="<!--$ClassNextItem_Star$-->";
            string str_end = "<!--$ClassNextItem_End$-->";
            string str1 = MakePublic.GetStr(str_2, str_star, str_end);
            StringBuilder sb = new StringBuilder();
            string uid = string.Empty;
            if (str1 != "-10-1")
            {
                //取三级分类
                List<SSF_ProClass> thirdProClassList = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql(
                    "select Id,ClassName,Begl,OrderId from ProClassView where Begl=" + currentProClass.Id
                    + " order by OrderId asc");
                if (thirdProClassList.Count == 0)
                {
                    str_2 = str_2.Replace(str1, "<div class='wxgflyst'></div>");
                }
                else
                {
                    foreach (SSF_ProClass thirdProClass in thirdProClassList)
                    {
                        uid = GetClassOtherStr(thirdProClass);
                        sb.Append(str1);
                        //网站地址设置
                        if (model.IsHtml == 0)
                        {
                            sb = sb.Replace("$ClassNextItemNav$", "/Pattern_1/Class/Class.aspx?classId="
                                + thirdProClass.Id);
                        }
                        else
                        {
                            sb = sb.Replace("$ClassNextItemNav$", "/Pattern_1/Class/"
                                + thirdProClass.Id.ToString() + "/SellNumDesc/Class_" + thirdProClass.Id.ToString()
                                + "_0_0-以上_6_0_" + uid + ".html");
                        }
                        sb = sb.Replace("$ClassNextItem$", thirdProClass.ClassName);
                        sb = sb.Replace("$ThirdProCnt$",
                            GetAllSSF_Products(thirdProClass, "", "", 0,
                        new SSF_Brand(), 0, DALTELIX.BLL.SSF_ProductManager.GetAllSSF_Products().Count).Count.ToString());
                    }
                    str_2 = str_2.Replace(str1, sb.ToString());
                }
            }
            return str_2;
        }
        #endregion
        #region 四种商品调用
        /// <summary>
        /// 最新上架商品显示，如果大类没有则不显示,如果大类有则只显示大类的最新商品
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <param name="proclass"></param>
        /// <returns></returns>
        public static string GetOrderByRequirement1(string htmlPageStr, SSF_ProClass proclass)
        {
            string str_star = "<!--$newclasspro_star$-->";
            string str_end = "<!--$newclasspro_end$-->";
            string str1 = MakePublic.GetStr(htmlPageStr, str_star, str_end);
            string str_icon_star = "<!--$clo_rbbox_1_star$-->";
            string str_icon_end = "<!--$clo_rbbox_1_end$-->";
            string text_icon = MakePublic.GetStr(str1, str_icon_star, str_icon_end);
            //最新商品
            string str = GetOrderByRequirement(text_icon, "ToNew", proclass.Id);
            // An empty result removes the whole "new products" box. The box is also removed for
            // top-level classes (Begl 0).
            if (str.Trim() == "")
            {
                htmlPageStr = htmlPageStr.Replace(str1, "");
            }
            if (proclass.Begl != 0)
            {
                htmlPageStr = htmlPageStr.Replace(text_icon, str);
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace(str1, "");
            }
            return htmlPageStr;
        }
        //当前分类的最新商品
        public static string GetOrderByRequi1(string htmlPageStr, SSF_ProClass proclass)
        {
            string str_star = "<!--$newclasspro_star1$-->";
            string str_end = "<!--$newclasspro_end1$-->";
            string str1 = MakePublic.GetStr(htmlPageStr, str_star, str_end);
            string str_icon_star = "<!--$clo_rbbox_1_star1$-->";
            string str_icon_end = "<!--$clo_rbbox_1_end1$-->";
            string text_icon = MakePublic.GetStr(str1, str_icon_star, str_icon_end);
            //最新商品
            string str = GetOrderByRequirement(text_icon, "ToNew", proclass.Id);
            htmlPageStr = htmlPageStr.Replace(text_icon, str);
            // Hides the box through the $displaystyle$ placeholder when the class has no new
            // products.
            if (str == "")
            {
                htmlPageStr = htmlPageStr.Replace("$displaystyle$", "none");
            }
            else {
                htmlPageStr = htmlPageStr.Replace("$displaystyle$", "");
            }
            return htmlPageStr;
        }
        public static string GetOrderByRequirement2(string htmlPageStr)
        {
            string str_icon_star = "<!--$clo_rbbox_2_star$-->";
            string str_icon_end = "<!--$clo_rbbox_2_end$-->";
            string text_icon = MakePublic.GetStr(htmlPageStr, str_icon_star, str_icon_end);
            if (text_icon != "-10-1")
            {
                htmlPageStr = htmlPageStr.Replace(text_icon, GetOrderByRequirement(text_icon, "ToGood", 0));
            }
            return htmlPageStr;
        }
        public static string GetOrderByRequirement3(string htmlPageStr)
        {
            string str_icon_star = "<!--$clo_rbbox_3_star$-->";
            string str_icon_end = "<!--$clo_rbbox_3_end$-->";
            string text_icon = MakePublic.GetStr(htmlPageStr, str_icon_star, str_icon_end);
            if (text_icon != "-10-1")
            {
                htmlPageStr = htmlPageStr.Replace(text_icon, GetOrderBy3(text_icon));
            }
            return htmlPageStr;
        }
        /// <summary>
        /// ToHotX商品显示
        /// </summary>
        /// <param name="htmlPageStr"></param>
        /// <returns></returns>
        public static string GetOrderBy3(string htmlPageStr)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string str_icon_star = "<!--$clo_rb_4_star$-->";
            string str_icon_end = "<!--$clo_rb_4_end$-->";
            string text_icon = MakePublic.GetStr(htmlPageStr, str_icon_star, str_icon_end);
            string sql = "select top 10 Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView "
                + "where ToHotX=1 and OnRack=1 order by SeeNum desc";
            //热卖商品
            List<SSF_Product> list = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductsListBySql(sql);
            if (list.Count > 0)
            {
                if (model.IsHtml == 0)
                {
                    htmlPageStr = htmlPageStr.Replace("$ProNavigate0$", "/Pattern_1/Product/Product.aspx?proId=" + list[0].Id.ToString());
                }
                else
                {
                    htmlPageStr = htmlPageStr.Replace("$ProNavigate0$", "/Pattern_1/Product/Product_" + list[0].Id.ToString() + ".html");
                }

                // The first hot product fills the fixed slot numbered 1; the repeated list below
                // is built from its own query.
                htmlPageStr = htmlPageStr.Replace("$Num0$", "1");
                htmlPageStr = htmlPageStr.Replace("$ProImg0$", DALTELIX.BLL.MakePublicManager.GetBigPicOk(MakeAllClass.MakeImage(list[0].SmallPic), "90", "90", list[0].ProName, ""));
                htmlPageStr = htmlPageStr.Replace("$ProName0$", list[0].ProName);
                htmlPageStr = htmlPageStr.Replace("$ProMartPrice0$", list[0].MartPrice.ToString());
                htmlPageStr = htmlPageStr.Replace("$ProMainPrice0$", list[0].MainPrice.ToString());
                htmlPageStr = htmlPageStr.Replace(text_icon, GetOrderByRequirement(text_icon, "ToHotX", 0));
            }
            else
            {
                // Without any hot product the whole block is replaced by an empty string.
                htmlPageStr = "";
            }
            return htmlPageStr;

        }
        public static string GetOrderByRequirement4(string htmlPageStr)
        {  //浏览商品
            // This start marker includes a leading space, so the template must contain that space
            // before the marker.
            string str_icon_star = " <!--$clo_rbbox_4_star$-->";
            string str_icon_end = "<!--$clo_rbbox_4_end$-->";
            string text_icon = MakePublic.GetStr(htmlPageStr, str_icon_star, str_icon_end);
            if (text_icon != "-10-1")
            {
                htmlPageStr = htmlPageStr.Replace(text_icon, GetOrderByRequirement(text_icon, "OrderId", 0));
            }
            return htmlPageStr;

        }
        public static string GetOrderByRequirement(string str, string Requirement, int ClassId)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            StringBuilder sb = new StringBuilder();
            string sql = string.Empty;
            // Any other requirement leaves sql empty.
            switch (Requirement)
            {
                case "ToHotX":
                    sql = "select top 5 Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where ToHotX=1 and OnRack=1 order by AddDate desc";
                    break;
                case "AddDate":
                    sql = "select top 5 Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where OnRack=1 order by AddDate desc";
                    break;
                case "ToNew":
                    sql = "select top 5 Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where ToNew=1 and ClassId=" + ClassId + " and OnRack=1 order by AddDate desc";
                    break;
                case "ToGood":
                    sql = "select top 5 Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where ToGood=1 and OnRack=1 order by AddDate desc";
                    break;
                case "OrderId":
                    sql = "select top 5 Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where OnRack=1 order by OrderId desc";
                    break;
            }
            List<SSF_Product> list = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductsListBySql(sql);
            if (list.Count > 0)
            {
                // i is increased before use, so the items are numbered from 2.
                int i = 1;
                foreach (SSF_Product model1 in list)
                {
                    i++;
                    sb.Append(str);
                    if (model.IsHtml == 0)
                    {
                        sb = sb.Replace("$ProNavigate$", "/Pattern_1/Product/Product.aspx?proId="
                            + model1.Id.ToString());
                    }
                    else
                    {
                        sb = sb.Replace("$ProNavigate$",
                            "/Pattern_1/Product/Product_" + model1.Id.ToString() + ".html");
                    }
                    sb = sb.Replace("$Num$", i.ToString());
                    sb = sb.Replace("$ProImg$", MakeAllClass.MakeImage(model1.SmallPic));
                    sb = sb.Replace("$ProName$", model1.ProName);
                    sb = sb.Replace("$ProMartPrice$", model1.MartPrice.ToString());
                    sb = sb.Replace("$ProMainPrice$", model1.MainPrice.ToString());
                    sb = sb.Replace("$ProLink$", "Product.aspx?ProId=" + model1.Id.ToString());
                }
                if (i == 1)
                {
                    sb.Length = 0;
                }
            }
            else
            {
                sb.Length = 0;
            }
            return sb.ToString();
        }
        #endregion
        /// <summary>
        /// The breadcrumb is built backwards: each ancestor is put in front, then the home link is
        /// added last. For the "ProClass" page the current class is plain text and closes the
        /// MapPath div.
        /// </summary>
        public static string GetMapPath(SSF_ProClass proClass, string pageName)
        {
            SSF_Config model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string str = string.Empty;
            SSF_ProClass parenstClass = null;
            if (proClass != null)
            {
                parenstClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(proClass.Begl);
            }
            // GetClassOtherStr is called with proClass before the null check below; static
            // ancestor links carry one "_0" per attribute of that ancestor.
            string url = GetClassOtherStr(proClass);
            if (pageName == "ProClass")
            {
                str = "&nbsp;&gt;&gt;&nbsp;&nbsp;<span class='font_2'>"
                    + proClass.ClassName + "</span></div>";
            }
            else
            {
                if (model.IsHtml == 1)
                {
                    if (proClass != null)
                    {
                        str = "&nbsp;&gt;&gt;&nbsp;&nbsp;<a href='/Pattern_1/Class/"
                           + proClass.Id.ToString() + "/SellNumDesc/Class_"
                           + proClass.Id.ToString() + "_0_0-以上_6_0_"
                           + url + ".html'>"
                           + proClass.ClassName + "</a>";
                    }
                    else
                    {
                        str = "&nbsp;&gt;&gt;&nbsp;&nbsp;";
                    }
                }
                else
                {
                    if (proClass != null)
                    {
                        str = "&nbsp;&gt;&gt;&nbsp;&nbsp;<a href='/Pattern_1/Class/"
                           + "Class.aspx?desc=0&pageIndex=0&ClassId="
                           + proClass.Id.ToString() + "'>" + proClass.ClassName + "</a>";
                    }
                    else
                    {
                        str = "&nbsp;&gt;&gt;&nbsp;&nbsp;";
                    }
                }
            }
            string uid = string.Empty;
            while (parenstClass != null)
            {
                uid = GetClassOtherStr(parenstClass);
                if (model.IsHtml == 1)
                {
                    str = "&nbsp;&gt;&gt;&nbsp;&nbsp;<a href='/Pattern_1/Class/" + parenstClass.Id.ToString() + "/SellNumDesc/Class_"
                        + parenstClass.Id.ToString() + "_0_0-以上_6_0_" + uid + ".html'>"
                        + parenstClass.ClassName + "</a>" + str;
                }
                else
                {
                    str = "&nbsp;&gt;&gt;&nbsp;&nbsp;<a href='/Pattern_1/Class/"
                        + "Class.aspx?desc=0&pageIndex=0&ClassId="
                        + parenstClass.Id.ToString() + "'>" + parenstClass.ClassName
                        + "</a>" + str;
                }
                parenstClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(parenstClass.Begl);
            }
            if (model.IsHtml == 0)
            {
                str = "<div class='MapPath'><div class='bgimg'></div>&nbsp;您当前的位置："
                    + "<a href='/Default.aspx'>首页</a>" + str;
            }
            else
            {
                str = "<div class='MapPath'><div class='bgimg'></div>&nbsp;您当前的位置："
                    + "<a href='/Default.html'>首页</a>" + str;
            }
            return str;
        }
    }
}
