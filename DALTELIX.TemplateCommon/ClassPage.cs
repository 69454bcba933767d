/*
 * Turns category ids, request values and route parameters into the value objects that the category
 * page templates render. Most methods create an SSF_TempleteGeValue subtype, fill its INeedValue
 * from a manager, service or TemplateUse call, and return it. The larger methods build sort links,
 * the breadcrumb trail and the pager. Each builds its URLs in one of two forms, chosen by a config
 * or caller flag: static paths such as /Pattern_1/Class/{id}/{sort}/Class_....html, or Class.aspx
 * query strings. The underscore-joined filter strings (otherproClass, priceBand) are split into
 * lists, have one slot changed, and are joined back. GetPageDisplayAlert reads the shared static
 * TemplateUse.proCounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALTELIX.Models;
using System.Web;
using DALTELIX.BLL;
using System.Web.SessionState;
using DALTELIX.DAL;

namespace DALTELIX.TemplateCommon
{
    /// <summary>
    /// Stateless helpers; each public method builds a fresh value object, so calls can run in any
    /// order apart from the shared TemplateUse state read by GetPageDisplayAlert.
    /// </summary>
    internal static class ClassPage
    {
        /// <summary>
        /// 根据类ID获得下一级列表
        /// </summary>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSSF_ProClassById(int Id)
       {

           // Wraps the single class record for Id; no null check is made here, so a missing class
           // passes through as whatever the manager returns.
           SSF_GetProClassValue tcValue = new SSF_GetProClassValue();
           tcValue.INeedValue = SSF_ProClassManager.GetSSF_ProClassById(Id);

           return tcValue;
         }
        #region 获得分类第一级类别
        /// <summary>
        /// GetFirSSF_ProClass
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetFirSSF_ProClass(int i)
        {
            SSF_GetProClassListValue tcValue = new SSF_GetProClassListValue();
            int id = i;
            // When the category data source reports no classes, the method skips all lookups and
            // returns an empty list.
            if (SSF_ProClassManager.getProClassExist() == true)
            {
                // If class i has no children in ProClassView, the method continues from its parent
                // (Begl) instead, so a leaf class still shows its sibling level.
                if (SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from ProClassView where Begl=" + i + " order by OrderId asc").Count == 0)
                {
                    id = SSF_ProClassManager.GetSSF_ProClassById(i).Begl;
                }
                SSF_ProClass proClass1 = SSF_ProClassManager.GetSSF_ProClassById(id);
                SSF_ProClass proClass = proClass1;
                // Walks up the Begl chain until it reaches a class whose Begl is 0. proClass
                // trails tempClass, so it ends on that root. Example: class 5 has Begl 2 and class
                // 2 has Begl 0; the loop moves to 2, sets proClass to 2, then breaks. If a lookup
                // returns null partway, proClass becomes null too.
                for (var tempClass = proClass1; tempClass != null; tempClass = SSF_ProClassManager.GetSSF_ProClassById(tempClass.Begl), proClass = tempClass)
                {
                    if (tempClass.Begl == 0)
                        break;
                }
                // A broken chain leaves proClass null; a blank SSF_ProClass stands in so that
                // proClass.Id below can still be read.
                if (proClass == null)
                {
                    proClass = new SSF_ProClass();
                }
                // Lists the first-level classes for the root found above, so the result is the
                // same for any class in one tree.
                tcValue.INeedValue = SSF_ProClassManager.GetFirSSF_ProClass(proClass.Id) as List<SSF_ProClass>;
            }
            else
            {
                tcValue.INeedValue = new List<SSF_ProClass>();
            }
            return tcValue;
        }
        #endregion
        #region 根据选价格带样式获得分类上面的品牌选择
        /// <summary>
        /// 根据选价格带样式获得分类上面的品牌选择
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSSF_ClassOtherListById(int id)
        {
            SSF_GetClassOtherListValue tcValue = new SSF_GetClassOtherListValue();

            // Loads all filter groups (ClassOther rows) attached to the class id; the as-cast
            // yields null if the manager's result is not a List.
            tcValue.INeedValue = SSF_ClassOtherManager.GetAllSSF_ClassOthersByClassId(id) as List<SSF_ClassOther>;

            return tcValue;
        }
        #endregion

        /// <summary>
        /// 价格带
        /// </summary>
        /// <param name="Request"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetBriandPrice(HttpRequest Request)
        {
            SSF_GetValue tcValue = new SSF_GetValue();
            // Reads the priceBand request value (query string, form, cookie or server variable)
            // and returns an empty string when it is absent.
            tcValue.INeedValue =
                Request["priceBand"] != null ? Request["priceBand"].ToString() : "";

            return tcValue;
        }

        /// <summary>
        /// 非价格带
        /// </summary>
        /// <param name="otherclass"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetOtherProClassPara(string otherclass)
        {
            SSF_GetValue tcValue = new SSF_GetValue();
            // Passes the filter string through unchanged so that a template can read it as a value
            // object.
            tcValue.INeedValue = otherclass;

            return tcValue;
        }

        #region 根据选价格带样式获得分类价格带
        public static SSF_TempleteGeValue GetOtherProClassParas(string priceBand)
        {
            SSF_GetValue tcValue = new SSF_GetValue();
            // Same pass-through as GetOtherProClassPara, applied to the price band string.
            tcValue.INeedValue = priceBand;

            return tcValue;
        }
        #endregion
        #region 根据分类获取价格带列表
        /// <summary>
        /// 格根据分类获取价格带列表
        /// </summary>
        /// <param name="classId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSSF_PriceBandByClass(int classId)
        {
            SSF_GetPriceBandListValue tcValue = new SSF_GetPriceBandListValue();

            // The as-cast turns any non-List result from the manager into null rather than
            // throwing.
            tcValue.INeedValue = SSF_PriceBandManager.GetAllSSF_PriceBandByClass(classId) as List<SSF_PriceBand>;

            return tcValue;
        }
        #endregion
        #region 判断排序类型

        #region 判断搜索提示类型
        /// <summary>
        /// 判断搜索提示类型
        /// </summary>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSearchPrompt(int proClass, string otherproClass, string priceBand, int brandId, int desc, string IsHtml)
        {
            string searchType = "";
            // Maps desc to a sort-folder name; values outside 1–6 count as date descending.
            // searchType is not read again in this method.
            switch (desc)
            {
                case 1://销量降： 
                    searchType = "SellNumDesc";
                    break;
                case 2://价格降：
                    searchType = "PriceDesc";
                    break;
                case 3://价格升：
                    searchType = "PriceAsc";
                    break;
                case 4://人气(浏览次数)
                    searchType = "SeeNumDesc";
                    break;
                case 5://上架时间降：
                    searchType = "DateDesc";
                    break;
                case 6://上架时间升：
                    searchType = "DateAsc";
                    break;
                default://上架时间降：
                    searchType = "DateDesc";
                    break;
            }

      
            string SellNumDesc = "";//销量
            string PriceDesc = "";//价格降
            string PriceAsc = "";//价格升
            string SeeNumDesc = "";//人气
            string DateAsc = "";//时间升：
            string DateDesc = "";//时间降：
            // IsHtml is compared with the string "False", so any other text, including "false",
            // selects the static .html branch. Only this branch escapes the filter values, because
            // only these links carry them.
            if (IsHtml == "False")
            {
                otherproClass = EscapeUrlPart(otherproClass);
                priceBand = EscapeUrlPart(priceBand);
                // Each link resets to page 0 and keeps the current brand, filter and price band,
                // so changing the sort order keeps the filters.
                SellNumDesc = "/Pattern_1/Class/Class.aspx?desc=1&classId=" + proClass +
                              "&pageIndex=0&brandId=" + brandId + "&otherproClass=" + otherproClass + "&priceBand=" + priceBand;//销量
                PriceDesc = "/Pattern_1/Class/Class.aspx?desc=2&classId=" + proClass +
                            "&pageIndex=0&brandId=" + brandId + "&otherproClass=" + otherproClass + "&priceBand=" + priceBand;//价格降
                PriceAsc = "/Pattern_1/Class/Class.aspx?desc=3&classId=" + proClass +
                           "&pageIndex=0&brandId=" + brandId + "&otherproClass=" + otherproClass + "&priceBand=" + priceBand;//价格升
                SeeNumDesc = "/Pattern_1/Class/Class.aspx?desc=4&classId=" + proClass +
                             "&pageIndex=0&brandId=" + brandId + "&otherproClass=" + otherproClass + "&priceBand=" + priceBand;//人气
                DateDesc = "/Pattern_1/Class/Class.aspx?desc=6&classId=" + proClass +
                           "&pageIndex=0&brandId=" + brandId + "&otherproClass=" + otherproClass + "&priceBand=" + priceBand;
                DateAsc = "/Pattern_1/Class/Class.aspx?desc=5&classId=" + proClass +
                          "&pageIndex=0&brandId=" + brandId + "&otherproClass=" + otherproClass + "&priceBand=" + priceBand;
            }
            else
            {
                // The static links carry only the class id and the sort slot; brand, filters and
                // price band are not encoded in them.
                SellNumDesc = "/Pattern_1/Class/" + proClass + "/SellNumDesc/Class_" + proClass + "_0_0_0_1_0__0.html";//销量
                PriceDesc = "/Pattern_1/Class/" + proClass + "/PriceDesc/Class_" + proClass + "_0_0_0_2_0__0.html";//价格降
                PriceAsc = "/Pattern_1/Class/" + proClass + "/PriceAsc/Class_" + proClass + "_0_0_0_3_0__0.html";//价格升
                SeeNumDesc = "/Pattern_1/Class/" + proClass + "/SeeNumDesc/Class_" + proClass + "_0_0_0_4_0__0.html";//人气
                DateDesc = "/Pattern_1/Class/" + proClass + "/DateDesc/Class_" + proClass + "_0_0_0_5_0__0.html";//时间降
                DateAsc = "/Pattern_1/Class/" + proClass + "/DateAsc/Class_" + proClass + "_0_0_0_6_0__0.html";//时间升
            }
            SSF_GetOrderByValue tcValue = new SSF_GetOrderByValue();

            // For each active sort, chooses which link and icon each of the three sort controls
            // shows. The active column gets its highlighted icon; the others show their default
            // icons.
            switch (desc)
            {
                case 1://销量降： 
                    tcValue.INeedValue.OrderBySellHot = SellNumDesc;
                    tcValue.INeedValue.OrderSellHotImg = "etr_03.jpg";
                    tcValue.INeedValue.OrderByAddDate = DateDesc;
                    tcValue.INeedValue.OrderByAddDateImg = "etr_04.jpg";
                    tcValue.INeedValue.OrderByPrice = PriceAsc;
                    tcValue.INeedValue.OrderByPriceImg = "etr_07.jpg";
                    break;
                case 2://价格降：
                    // With price descending active, the price control links to PriceAsc, so
                    // clicking it again reverses the order. Case 3 does the opposite.
                    tcValue.INeedValue.OrderByPrice = PriceAsc;
                    tcValue.INeedValue.OrderByPriceImg = "etr_08.jpg";
                    tcValue.INeedValue.OrderBySellHot = SellNumDesc;
                    tcValue.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    tcValue.INeedValue.OrderByAddDate = DateDesc;
                    tcValue.INeedValue.OrderByAddDateImg = "etr_04.jpg";

                    break;
                case 3://价格升：
                    tcValue.INeedValue.OrderByPrice = PriceDesc;
                    tcValue.INeedValue.OrderByPriceImg = "etr_09.jpg";
                    tcValue.INeedValue.OrderBySellHot = SellNumDesc;
                    tcValue.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    tcValue.INeedValue.OrderByAddDate = DateDesc;
                    tcValue.INeedValue.OrderByAddDateImg = "etr_04.jpg";

                    break;
                // Popularity sort sets none of the six fields, so the template gets whatever
                // defaults SSF_GetOrderByValue gives them.
                case 4://人气(浏览次数)
                    break;
                case 5://上架时间降：
                    tcValue.INeedValue.OrderByAddDate = DateDesc;
                    tcValue.INeedValue.OrderByAddDateImg = "etr_05.jpg";
                    tcValue.INeedValue.OrderBySellHot = SellNumDesc;
                    tcValue.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    tcValue.INeedValue.OrderByPrice = PriceAsc;
                    tcValue.INeedValue.OrderByPriceImg = "etr_07.jpg";

                    break;
                case 6://上架时间升：
                    tcValue.INeedValue.OrderByAddDate = DateAsc;
                    tcValue.INeedValue.OrderByAddDateImg = "etr_06.jpg";
                    tcValue.INeedValue.OrderBySellHot = SellNumDesc;
                    tcValue.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    tcValue.INeedValue.OrderByPrice = PriceAsc;
                    tcValue.INeedValue.OrderByPriceImg = "etr_07.jpg";

                    break;
                default://上架时间降：
                    tcValue.INeedValue.OrderByAddDate = DateAsc;
                    tcValue.INeedValue.OrderByAddDateImg = "etr_06.jpg";
                    tcValue.INeedValue.OrderBySellHot = SellNumDesc;
                    tcValue.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    tcValue.INeedValue.OrderByPrice = PriceAsc;
                    tcValue.INeedValue.OrderByPriceImg = "etr_07.jpg";

                    break;
            }

            return tcValue;
        }
        #endregion
        #endregion

        #region 获取类列表数据
        /// <summary>
        /// 获取类列表数据
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="priceBand"></param>
        /// <param name="otherproClass"></param>
        /// <param name="desc"></param>
        /// <param name="brandId"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pCount"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetClassProductList(int classId, string priceBand, string otherproClass, int desc, int brandId, int pageIndex, int pCount)
        {
            int productCount = 0;
            // Page size comes from the class's PCount; the caller's pCount is used only when the
            // class stores 0. The final value goes into PCount and drives the product query.
            SSF_GetClassProductListValue tcValue = new SSF_GetClassProductListValue();
            SSF_ProClass proClass = SSF_ProClassManager.GetSSF_ProClassById(classId);
            tcValue.INeedValue.Inlin = proClass.OnelineNum;
            if (proClass.PCount == 0)
            {
                productCount = pCount;
            }
            else
            {
                productCount = proClass.PCount;
            }
            tcValue.INeedValue.PCount = productCount;
            // Inlin (items per row, from OnelineNum) picks the layout. 3, 1 and 4 set column and
            // visibility values for a grid. Any other value hides the grid block ("display: none"
            // in Isdisplay), shows the alternate one, and leaves ClassNum unset.
            if (tcValue.INeedValue.Inlin == 3)
            {
                tcValue.INeedValue.Num = "";
                tcValue.INeedValue.Isdisplay = "";
                tcValue.INeedValue.Isdisplays = "display: none";
                tcValue.INeedValue.Isshow = "";
                tcValue.INeedValue.ClassNum = "2";

            }
            else if (tcValue.INeedValue.Inlin == 1)
            {
                tcValue.INeedValue.Num = "2";
                tcValue.INeedValue.Isdisplay = "";
                tcValue.INeedValue.Isdisplays = "display: none";
                tcValue.INeedValue.Isshow = "1";
                tcValue.INeedValue.ClassNum = "1";
            }
            else if (tcValue.INeedValue.Inlin == 4)
            {
                tcValue.INeedValue.Num = "4";
                tcValue.INeedValue.Isdisplay = "";
                tcValue.INeedValue.Isdisplays = "display: none";
                tcValue.INeedValue.Isshow = "3";
                tcValue.INeedValue.ClassNum = "3";

            }
            else
            {
                tcValue.INeedValue.Num = "";
                tcValue.INeedValue.Isdisplay = "display: none";
                tcValue.INeedValue.Isdisplays = "";
                tcValue.INeedValue.Isshow = "";


            }
            // Price display type 1, the default attributes and settings record 1 are fixed
            // lookups, loaded for every call.
            tcValue.INeedValue.Type = SSF_ShowPriceTypeManager.GetSSF_ShowPriceTypeById(1);
            tcValue.INeedValue.DefAttribute = SSF_AttributeManager.GetSSF_Attributedef() as List<SSF_Attribute>;
            tcValue.INeedValue.Set = SSF_SetManager.GetSSF_SetById(1);
            SSF_Brand brand = SSF_BrandManager.GetSSF_BrandById(brandId);
            // Queries the filtered, sorted page of products and then runs the list through
            // GetProStandatChooies before it is stored.
            tcValue.INeedValue.Prolist = TemplateUse.GetProStandatChooies(
                TemplateUse.GetAllSSF_Products(
                    proClass,
                    priceBand,
                    otherproClass,
                    desc,
                    brand,
                    pageIndex,
                    productCount));

            return tcValue;

        }
        #endregion

        /// <summary>
        /// GetNextSSF_ProClass
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetNextSSF_ProClass(int i)
        {
            SSF_GetProClassListValue tcValue = new SSF_GetProClassListValue();

            tcValue.INeedValue = SSF_ProClassManager.GetFirSSF_ProClass(i) as List<SSF_ProClass>;

            return tcValue;
        }

        /// <summary>
        /// 获取该类下所有品牌列表
        /// </summary>
        /// <param name="classId"></param>
        /// <returns></returns>

        public static SSF_TempleteGeValue GetBrandClassList(int classId)
        {
            SSF_GetBrandClassListValues listValues = new SSF_GetBrandClassListValues();
            // Gets the brand key string for the class, then expands it into the brand list.
            string brand = MakeClassManager.GetBrandByClass(classId.ToString());
            listValues.INeedValue.Brandlist = MakeClassService.GetAllSSF_BrandByClass(brand).ToList();
            // Navigation bar entry 9 supplies the label and link for the brand section. It is
            // fetched once for each of the two fields.
            listValues.INeedValue.Brandpro = SSF_NavigateBarManager.GetSSF_NavigateBarById(9).NavigateName;
            listValues.INeedValue.BrandproUrl = SSF_NavigateBarManager.GetSSF_NavigateBarById(9).NavigateUrl;
            return listValues;
        }

        /// <summary>
        /// 获取点击搜索提示时搜索结果
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="To"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSearchProList(int desc, int To, int pageIndex)
        {
            SSF_GetClassProductListValue tcValue = new SSF_GetClassProductListValue();

            int inlin = 0;

            // The service receives a 1-based page number (pageIndex + 1) and returns the row
            // layout count through inlin. That count then picks the same layout values as in
            // GetClassProductList.
            tcValue.INeedValue.Prolist =
                    TemplateUse.GetProStandatChooies(
                     SSF_ProductService.GetSSF_NewProductsListBySql(
                      desc, To, pageIndex + 1, out inlin));
            tcValue.INeedValue.Inlin = inlin;
            if (inlin == 3)
            {
                tcValue.INeedValue.Num = "";
                tcValue.INeedValue.Isdisplay = "";
                tcValue.INeedValue.Isdisplays = "display: none";
                tcValue.INeedValue.Isshow = "";
                tcValue.INeedValue.ClassNum = "2";

            }
            else if (inlin == 1)
            {
                tcValue.INeedValue.Num = "2";
                tcValue.INeedValue.Isdisplay = "";
                tcValue.INeedValue.Isdisplays = "display: none";
                tcValue.INeedValue.Isshow = "1";
                tcValue.INeedValue.ClassNum = "1";
            }
            else if (inlin == 4)
            {
                tcValue.INeedValue.Num = "4";
                tcValue.INeedValue.Isdisplay = "";
                tcValue.INeedValue.Isdisplays = "display: none";
                tcValue.INeedValue.Isshow = "3";
                tcValue.INeedValue.ClassNum = "3";

            }
            else
            {
                tcValue.INeedValue.Num = "";
                tcValue.INeedValue.Isdisplay = "display: none";
                tcValue.INeedValue.Isdisplays = "";
                tcValue.INeedValue.Isshow = "";


            }
            tcValue.INeedValue.Type = SSF_ShowPriceTypeManager.GetSSF_ShowPriceTypeById(1);
            tcValue.INeedValue.DefAttribute = SSF_AttributeManager.GetSSF_Attributedef() as List<SSF_Attribute>;
            tcValue.INeedValue.Set = SSF_SetManager.GetSSF_SetById(1);

            return tcValue;
        }


        /// <summary>
        /// 获得分类分页跳转需要的URL
        /// </summary>
        /// <param name="url"></param>
        /// <param name="pagesa"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetClassPageIndexUrl(string url, string pagesa)
        {
            SSF_GetValue tcValue = new SSF_GetValue();
            // Substitutes the page number for every "pageNum" placeholder, which is the form of
            // PagesUrl built in GetPageDisplayAlert. Example: "...&pageIndex=pageNum&..." with "3"
            // gives "...&pageIndex=3&...".
            tcValue.INeedValue = url.Replace("pageNum", pagesa);

            return tcValue;
        }

        /// <summary>
        /// GetClassMapPath
        /// </summary>
        /// <param name="classId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetClassMapPath(int classId)
        {
            SSF_GetValue tcValue = new SSF_GetValue();

            SSF_ProClass proClass = SSF_ProClassManager.GetSSF_ProClassById(classId);

            string strmapstr = string.Empty;
            // The page name "ProClass" makes the last crumb a plain span rather than a link,
            // because the user is already on that class page.
            tcValue.INeedValue = GetClassNameString("ProClass", proClass);


            return tcValue;
        }

        public static IList<string> GetClassOtherUrlList(string classother, SSF_ProClass proClass)
        {
            // An empty filter string falls back to the default built for the class by
            // TemplateUse.GetClassOtherStr.
            if (classother == "")
            {
                classother = TemplateUse.GetClassOtherStr(proClass);
            }
            IList<string> arry = new List<string>();

            switch (classother)
            {
                #region switch
                case "":
                    break;
                default:
                    {
                        // Splits on '_' with empty parts kept; "3_0_7" gives ["3","0","7"]. An
                        // empty string (even after the fallback) gives an empty list.
                        string[] strothe = classother.Split('_');
                        foreach (var item in strothe)
                        {
                            arry.Add(item.ToString());
                        }
                        break;
                    }
                    #endregion
            }


            return arry;

        }

        public static IList<string> GetClassOtherUrlList1(string classother, SSF_ProClass proClass)
        {
            // Same as GetClassOtherUrlList, but the default comes from TemplateUse.GetStandStr,
            // which the price band variants use.
            if (classother == "")
            {
                classother = TemplateUse.GetStandStr(proClass);
            }
            IList<string> arry = new List<string>();

            switch (classother)
            {
                #region switch
                case "":
                    break;
                default:
                    {
                        string[] strothe = classother.Split('_');
                        foreach (var item in strothe)
                        {
                            arry.Add(item.ToString());
                        }
                        break;
                    }
                    #endregion
            }
            return arry;

        }


        /// <summary>
        /// 获取当前页类导航
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="proClass"></param>
        /// <returns></returns>
        public static string GetClassNameString(string pageName, SSF_ProClass proClass)
        {
            // Builds the breadcrumb from the right: first the current class, then each ancestor
            // prepended, and last the home link at the far left.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string mapstr = string.Empty;
            SSF_ProClass proClass1 = null;
            if (proClass != null)
            {
                // Only the parent is looked up here; the loop below keeps climbing from it.
                proClass1 = SSF_ProClassManager.GetSSF_ProClassById(proClass.Begl);
            }
            string classothe = TemplateUse.GetClassOtherStr(proClass);
            // On the class page itself the current class is a plain span; on other pages it links
            // back to its class listing.
            if (pageName == "ProClass")
            {
                mapstr = "&nbsp;&gt;&gt;&nbsp;&nbsp;<span class='font_2'>" + proClass.ClassName + "</span>";
            }
            else
            {
                // IsHtml 1 gives static links sorted by SellNumDesc with the class's default
                // filter string appended. Any other value gives Class.aspx links with desc=0.
                if (config.IsHtml == 1)
                {
                    if (proClass != null)
                    {
                        mapstr = "&nbsp;&gt;&gt;&nbsp;&nbsp;<a href='/Pattern_1/Class/" + proClass.Id +
                                 "/SellNumDesc/Class_" + proClass.Id + "_0_0_0_0_0_" + classothe + ".html'>" +
                                 proClass.ClassName + "</a>";
                    }
                    else
                    {
                        mapstr = "&nbsp;&gt;&gt;&nbsp;&nbsp;";

                    }
                }
                else
                {
                    if (proClass != null)
                    {
                        mapstr = "&nbsp;&gt;&gt;&nbsp;&nbsp;" + "<a href='/Pattern_1/Class/Class.aspx" +
                                 "?desc=0" + "&pageIndex=0" + "&ClassId=" + proClass.Id + "'>" + proClass.ClassName + "</a>";
                    }
                    else
                    {
                        mapstr = "&nbsp;&gt;&gt;&nbsp;&nbsp;";

                    }
                }
            }
            string classothe1 = string.Empty;
            // Each pass prepends one ancestor link, so the finished string reads root > ... >
            // parent > current. The loop ends when a Begl lookup returns null.
            while (proClass1 != null)
            {
                classothe1 = TemplateUse.GetClassOtherStr(proClass1);
                if (config.IsHtml == 1)
                {
                    mapstr = "&nbsp;&gt;&gt;&nbsp;&nbsp;<a href='/Pattern_1/Class/" + proClass1.Id + "/SellNumDesc/Class_" +
                             proClass1.Id + "_0_0_0_0_0_" + classothe1 + ".html'>" + proClass1.ClassName + "</a>" + mapstr;

                }
                else
                {
                    mapstr = "&nbsp;&gt;&gt;&nbsp;&nbsp;" + "<a href='/Pattern_1/Class/Class.aspx" + "?desc=0&pageIndex=0" +
                             "&ClassId=" + proClass1.Id + "'>" + proClass1.ClassName + "</a>" + mapstr;
                }
                proClass1 = SSF_ProClassManager.GetSSF_ProClassById(proClass1.Begl);
            }
            // The home link checks IsHtml == 0, while the crumbs above check IsHtml == 1, so a
            // value such as 2 gives aspx crumbs with a /Default.html home link.
            if (config.IsHtml == 0)
            {
                mapstr = "&nbsp;您当前的位置：<a href='/Default.aspx'>首页</a>" + mapstr;
            }
            else
            {
                mapstr = "&nbsp;您当前的位置：<a href='/Default.html'>首页</a>" + mapstr;
            }
            return mapstr;
        }
        #region 类
        /// <summary>
        /// 类导航
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetMenuList(int ClassId)
        {
            SSF_GetValue tcValue = new SSF_GetValue();

            SSF_ProClass proClass = new SSF_ProClass();
            proClass.Id = ClassId;
            // Only Id is set on the stub class, so GetClassOtherStr works from the id alone.
            tcValue.INeedValue = TemplateUse.GetClassOtherStr(proClass);
            return tcValue;
        }

        /// <summary>
        /// 类左第一级
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetTopClassList(int ClassId)
        {

            SSF_GetProClassListValue tcValue = new SSF_GetProClassListValue();
            // Returns the first-level class list for ClassId directly, with none of the
            // root-finding done in GetFirSSF_ProClass.
            tcValue.INeedValue = SSF_ProClassManager.GetFirSSF_ProClass(ClassId) as List<SSF_ProClass>;

            return tcValue;
        }

        /// <summary>
        /// 类左推荐属性
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetTopProList(int ClassId, int count)
        {

            SSF_GetProductListValue tcValue = new SSF_GetProductListValue();

            // Gets up to count products for the class through GetCLassSixList; the as-cast gives
            // null for a non-List result.
            tcValue.INeedValue =
                TemplateUse.GetCLassSixList(ClassId.ToString(), count) as List<SSF_Product>;

            return tcValue;
        }
        /// <summary>
        ///  ClassOtherListManager
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetClassOtherList(int id)
        {
            SSF_GetClassOtherListListValue tcValue = new SSF_GetClassOtherListListValue();

            // Loads the option rows belonging to one filter group id.
            tcValue.INeedValue = SSF_ClassOtherListManager.GetAllSSF_ClassOtherListsByClassOtherId(id) as List<SSF_ClassOtherList>;

            return tcValue;
        }

        /// <summary>
        /// 获得类搜索提示url
        /// </summary>
        /// <param name="classotherstr"></param>
        /// <returns></returns>
        public static string GetClassOtherUrl(List<string> classotherstr)
        {
            // A null or empty list produces "_0".
            StringBuilder sb = new StringBuilder("_0");
            if (classotherstr != null && classotherstr.Count != 0)
            {
                // Joins the items with '_'; ["3","0","7"] gives "3_0_7", the reverse of the Split
                // in GetClassOther.
                sb = new StringBuilder(classotherstr[0]);
                for (int i = 1; i < classotherstr.Count; i++)
                {
                    sb.Append("_" + classotherstr[i]);
                }

            }
            return sb.ToString();
        }
        /// <summary>
        /// 获取类
        /// </summary>
        /// <param name="classotherstr"></param>
        /// <param name="i"></param>
        /// <param name="classothernow"></param>
        /// <returns></returns>
        public static List<string> GetClassOtherUrlLists(string classotherstr, int i, int classothernow)
        {

            // The as-cast succeeds because GetClassOther always creates a List<string>.
            return GetClassOther(classotherstr, i, classothernow) as List<string>;

        }

        public static IList<string> GetClassOther(string classother, int now, int classothernow)
        {
            // Splits the filter string and overwrites slot now with classothernow. Example:
            // "3_0_7", now 1, value 9 gives ["3","9","7"]. If now is outside the list, including
            // any index for an empty string, the indexer throws ArgumentOutOfRangeException, and
            // the catch rethrows it unchanged.
            IList<string> arry = new List<string>();

            switch (classother)
            {
                #region switch
                case "":
                    break;
                default:
                    {
                        string[] strothe = classother.Split('_');
                        foreach (var item in strothe)
                        {
                            arry.Add(item.ToString());
                        }
                        break;
                    }
            }
            #endregion
            try
            {
                arry[now] = classothernow.ToString();
            }
            catch (Exception)
            {
                throw;
            }


            return arry;

        }
        public static SSF_TempleteGeValue GetSSF_StringListById(string pageParam, HttpRequest Request, string backUrlName)
        {
            SSF_ProClass proClass = new SSF_ProClass();
            proClass.Id =
                PublicParam.CheckMed(pageParam, 1, Request, "ClassId",
                    1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName);
            SSF_GetValue tcValue = new SSF_GetValue();
            // A filter value of "0" counts as no filter, so the class default string from
            // GetClassOtherUrlList is used.
            string classotherstr =
                PublicParam.GetStringParaFristContent(pageParam, 0, Request,
                    "otherproClass").ToString();
            // First normalizes the filter to its joined form, for example default "0_0_0" when
            // none was given.
            tcValue.INeedValue =
                GetClassOtherUrl(GetClassOtherUrlList(classotherstr == "0" ? "" : classotherstr,
                    proClass) as List<string>);
            // pageParam must have at least two ';' parts, and its second part at least four ':'
            // fields. Fields 2 and 3 are the slot index and new value. Example: "x;a:b:1:9" on
            // "3_0_7" gives "3_9_7". A shorter pageParam or non-numeric fields throw.
            tcValue.INeedValue = GetClassOtherUrl(GetClassOtherUrlLists(tcValue.INeedValue,
                Convert.ToInt32(pageParam.Split(';')[1].Split(':')[2]),
                Convert.ToInt32(pageParam.Split(';')[1].Split(':')[3])));
            return tcValue;
        }
        public static SSF_TempleteGeValue GetSSF_StringListsById(string pageParam, HttpRequest Request, string backUrlName)
        {
            SSF_ProClass proClass = new SSF_ProClass();
            proClass.Id =
                PublicParam.CheckMed(pageParam, 1, Request, "ClassId",
                    1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName);
            SSF_GetValue tcValue = new SSF_GetValue();
            // Price band version of GetSSF_StringListById: it reads "priceBand" instead of
            // "otherproClass" and takes its default from GetStandStr.
            string classotherstr =
                PublicParam.GetStringParaFristContent(pageParam, 0, Request,
                    "priceBand").ToString();
            tcValue.INeedValue =
                GetClassOtherUrl(GetClassOtherUrlList1(classotherstr == "0" ? "" : classotherstr,
                    proClass) as List<string>);
            tcValue.INeedValue = GetClassOtherUrl(GetClassOtherUrlLists(tcValue.INeedValue,
                Convert.ToInt32(pageParam.Split(';')[1].Split(':')[2]),
                Convert.ToInt32(pageParam.Split(';')[1].Split(':')[3])));
            return tcValue;
        }
        /// <summary>
        /// 类左底新品推荐属性
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetClassNewProductToolCount(string ClassId, int count)
        {

            SSF_GetClassProductListValue tcValue = new SSF_GetClassProductListValue();

            // Gets count new products for the class (ClassId arrives as a string here), runs them
            // through GetProStandatChooies, and adds the default price type and attributes.
            tcValue.INeedValue.Prolist =
                TemplateUse.GetProStandatChooies(
                MakeClassService.GetCLassNewProductList(ClassId, count) as List<SSF_Product>);
            tcValue.INeedValue.Type = SSF_ShowPriceTypeManager.GetSSF_ShowPriceTypeById(1);
            tcValue.INeedValue.DefAttribute = SSF_AttributeManager.GetSSF_Attributedef() as List<SSF_Attribute>;
            return tcValue;

        }

        public static SSF_TempleteGeValue GetAllSecoundSSF_ProClass(int count)
        {
            // Classes with Begl 0 are the top level; the second level is gathered by querying each
            // top-level class's children.
            SSF_GetProClassListValue listValues = secoundUserClass(0);
            var tempList = new List<SSF_ProClass>();
            foreach (var item in listValues.INeedValue)
            {
                var tempValue = secoundUserClass(item.Id);
                foreach (var itemChild in tempValue.INeedValue)
                {
                    tempList.Add(itemChild);
                }
            }
            // Bubble sort by OrderId, ascending. Equal OrderIds keep their gathered order, because
            // only strictly greater values swap.
            for (int i = 0; i < tempList.Count - 1; i++)
            {
                for (int j = 0; j < tempList.Count - 1 - i; j++)
                {
                    if (tempList[j].OrderId > tempList[j + 1].OrderId)
                    {
                        var tempValeu = tempList[j];
                        tempList[j] = tempList[j + 1];
                        tempList[j + 1] = tempValeu;
                    }
                }
            }
            listValues.INeedValue = new List<SSF_ProClass>();
            // count is capped at the number of second-level classes; a count of zero or less
            // leaves the returned list empty.
            if (count >= tempList.Count)
                count = tempList.Count;
            for (int i = 0; i < count; i++)
            {
                listValues.INeedValue.Add(tempList[i]);
            }
            return listValues;

        }
        #endregion
        /// <summary>
        /// 获取分类页顶部和尾部提示性文字
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="otherproClass"></param>
        /// <param name="priceBand"></param>
        /// <param name="brandId"></param>
        /// <param name="desc"></param>
        /// <param name="pCount"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetPageDisplayAlert(int classId, string otherproClass, string priceBand, int brandId, int desc,
          int pCount, int pageIndex)
        {
            SSF_GetPageValue tcValue = new SSF_GetPageValue();
            // The class must exist, since its KindId and PCount are read directly.
            tcValue.INeedValue.Proclass = SSF_ProClassManager.GetSSF_ProClassById(classId);
            SSF_ProKind proKind = SSF_ProKindManager.GetSSF_ProKindById(tcValue.INeedValue.Proclass.KindId);
            // Brands, attributes and standards load only when the class has a product kind with a
            // nonzero id; brands also need a non-empty BrandId list.
            if (proKind != null && proKind.Id != 0)
            {
                if (proKind.BrandId != "")
                {
                    tcValue.INeedValue.Brand = SSF_BrandManager.GetShowAllSSF_BankInId(proKind.BrandId) as List<SSF_Brand>;
                }
                tcValue.INeedValue.Attribute = SSF_AttributeManager.GetSSF_AttributeTypeId(proKind.Id) as List<SSF_Attribute>;
                tcValue.INeedValue.Standard = SSF_StandardManager.GetSSF_StandardsByType(proKind.Id) as List<SSF_Standard>;
                foreach (var item in tcValue.INeedValue.Standard)
                {
                    foreach (var obj in item.Lsv)
                    {
                        // A standard value holding a "/Files/" path is replaced with a 20×20 img
                        // tag for that path; other values stay text.
                        obj.StandardValue = obj.StandardValue.IndexOf("/Files/") == -1 ? obj.StandardValue : ("<img width=\"20\" height=\"20\" src=\"" + obj.StandardValue + "\" alt=\"sv\" /> ");
                    }
                }
            }


            int pro;
            // Page size follows the same rule as in GetClassProductList: the class's PCount, or
            // pCount when that is 0.
            if (tcValue.INeedValue.Proclass.PCount == 0)
            {
                pro = pCount;
            }
            else
            {
                pro = tcValue.INeedValue.Proclass.PCount;
            }
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);

            // The total product count is not queried here; it is read from the static
            // TemplateUse.proCounts, so the pager depends on the value held there.
            int proCount = TemplateUse.proCounts;

            int pagesCount = TemplateUse.GetTotalPage(proCount, pro);

            string descStr = "";
            // Folder names for static URLs. Unlike GetSearchPrompt, 5, 6 and any other value all
            // map to DateDesc.
            switch (desc)
            {
                case 1://销量降： 
                    descStr = "SellNumDesc";
                    break;
                case 2://价格降：
                    descStr = "PriceDesc";
                    break;
                case 3://价格升：
                    descStr = "PriceAsc";
                    break;
                case 4://人气(浏览次数),前台无法选择
                    descStr = "SeeNumDesc";
                    break;
                default:
                    descStr = "DateDesc";
                    break;
            }
            tcValue.INeedValue.DescFolder = descStr;
            tcValue.INeedValue.BrandId = brandId;
            tcValue.INeedValue.Desc = desc;
            // Filters are escaped once here and reused in every pager URL; the unescaped values
            // are stored later for display.
            string priceBandPart = EscapeUrlPart(priceBand);
            string otherproClassPart = EscapeUrlPart(otherproClass);
            // Clamps the page into 0..pagesCount-1. When pagesCount is 0, a pageIndex of 0 becomes
            // -1, so both arrows are disabled and the stored PageIndex is 0.
            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            else if (pageIndex >= pagesCount)
            {
                pageIndex = pagesCount - 1;
            }
            // IsHtml 0 gives Class.aspx query strings; any other value gives the static
            // Class_{class}_{brand}_{priceBand}_{desc}_{page}_{filters}.html form.
            if (config.IsHtml == 0)
            {
                tcValue.INeedValue.FirstPage = "/Pattern_1/Class/Class.aspx" + "?desc=" + desc + "&classId=" + classId.ToString() + "&pageIndex=0" + "&brandId="
                    + brandId + "&otherproClass=" + otherproClassPart + "&priceBand=" + priceBandPart;//第一页
                tcValue.INeedValue.LastPage = "/Pattern_1/Class/Class.aspx" + "?desc=" + desc + "&classId=" + classId.ToString() + "&pageIndex="
                    + (pagesCount - 1) + "&brandId=" + brandId + "&otherproClass=" + otherproClassPart + "&priceBand=" + priceBandPart;//最后一页

                // No previous page: the link becomes a no-op script and the arrow is greyed out
                // with an inline style.
                if (pageIndex - 1 < 0)
                {
                    tcValue.INeedValue.UpPage = "javascript:void(0);";//上一页
                    tcValue.INeedValue.IsupPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    tcValue.INeedValue.UpPage = "/Pattern_1/Class/Class.aspx" + "?desc=" + desc + "&classId=" + classId.ToString() + "&pageIndex="
                   + (pageIndex - 1) + "&brandId=" + brandId + "&otherproClass=" + otherproClassPart + "&priceBand=" + priceBandPart;//上一页
                    tcValue.INeedValue.IsupPage = "";
                }
                // Same greying for the next arrow on the last page; with 10 pages, index 9
                // disables it.
                if (pageIndex + 1 >= pagesCount)
                {
                    tcValue.INeedValue.NextPage = "javascript:void(0);";//下一页
                    tcValue.INeedValue.IsnextPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    tcValue.INeedValue.NextPage = "/Pattern_1/Class/Class.aspx" + "?desc=" + desc + "&classId=" + classId.ToString() + "&pageIndex="
                    + (pageIndex + 1) + "&brandId=" + brandId + "&otherproClass=" + otherproClassPart + "&priceBand=" + priceBandPart;//下一页
                    tcValue.INeedValue.IsnextPage = "";
                }
            }
            else
            {
                if (pageIndex - 1 < 0)
                {
                    tcValue.INeedValue.UpPage = "javascript:void(0);";//上一页
                    tcValue.INeedValue.IsupPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    // An empty price band leaves two adjacent underscores in the file name, for
                    // example Class_5_0__1_2_3_0.html.
                    tcValue.INeedValue.UpPage = "/Pattern_1/Class/" + classId.ToString() + "/" + descStr + "/" + "Class_" +
                                               classId.ToString() + "_" + brandId + "_" + priceBandPart + "_" +
                                               desc + "_" + (pageIndex - 1) + "_" + otherproClassPart + ".html";//上一页
                    tcValue.INeedValue.IsupPage = "";
                }
                if (pageIndex + 1 >= pagesCount)
                {
                    tcValue.INeedValue.NextPage = "javascript:void(0);";//下一页
                    tcValue.INeedValue.IsnextPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    tcValue.INeedValue.NextPage = "/Pattern_1/Class/" + classId.ToString() + "/" + descStr + "/" + "Class_" +
                                                classId.ToString() + "_" + brandId + "_" + priceBandPart + "_" +
                                                desc + "_" + (pageIndex + 1) + "_" + otherproClassPart + ".html";//下一页
                    tcValue.INeedValue.IsnextPage = "";
                }


                // First and last page links reuse the static pattern with page 0 and pagesCount -
                // 1.
                tcValue.INeedValue.FirstPage = "/Pattern_1/Class/" + classId.ToString() + "/" + descStr + "/" + "Class_" +
                                                   classId.ToString() + "_" + brandId + "_" + priceBandPart + "_" +
                                                   desc + "_0_" + otherproClassPart + ".html";//第一页
                tcValue.INeedValue.LastPage = "/Pattern_1/Class/" + classId.ToString() + "/" + descStr + "/" + "Class_" +
                                                   classId.ToString() + "_" + brandId + "_" + priceBandPart + "_" +
                                                   desc + "_" + (pagesCount - 1) + "_" + otherproClassPart + ".html";//最后一页

            }
            // AlterInforBegin and AlterInforend are CSS class names. The first page hides the
            // leading notice, the last page hides the trailing one, and middle pages show both.
            if (pageIndex == 0)
            {
                tcValue.INeedValue.AlterInforBegin = "font_hidden";
                tcValue.INeedValue.AlterInforend = "font_PageAlter";

            }
            else if (pageIndex + 1 == pagesCount)
            {
                tcValue.INeedValue.AlterInforBegin = "font_PageAlter";
                tcValue.INeedValue.AlterInforend = "font_hidden";
            }
            else
            {
                tcValue.INeedValue.AlterInforBegin = "font_PageAlter";
                tcValue.INeedValue.AlterInforend = "font_PageAlter";
            }

            #region 显示最多5条记录的页码信息
            // Picks at most five page numbers around the current page (1-based when added).
            // Example with 10 pages: index 4 shows 3–7, index 0 shows 1–5, and index 9 shows 6–10.
            int tempPageI = 0, tempMaxI = 0;
            if (pagesCount <= 5)
            {
                tempMaxI = pagesCount;
            }
            else
            {
                // Within two pages of either end, the window sticks to that end, so five numbers
                // are always shown when pagesCount exceeds 5.
                if (pageIndex >= 2)
                {
                    if (pageIndex < pagesCount - 2)
                    {
                        tempPageI = pageIndex - 2;
                        tempMaxI = pageIndex + 3;
                    }
                    else
                    {
                        tempPageI = pagesCount - 5;
                        tempMaxI = pagesCount;
                    }
                }
                else
                {
                    tempPageI = 0;
                    tempMaxI = 5;
                }
            }
            List<int> proPagerTotalPage = new List<int>();
            // No pages means empty page-number lists.
            if (pagesCount != 0)
            {
                for (int i = tempPageI; i < tempMaxI; i++)
                {
                    proPagerTotalPage.Add(i + 1);
                }
            }
            tcValue.INeedValue.TotalPages = proPagerTotalPage;
            #endregion


            #region 分页参数
            // Full 1-based page list, for a page selector.
            List<int> allpagesList = new List<int>();//所有页面
            if (pagesCount != 0)
            {
                for (int i = 0; i < pagesCount; i++)
                {
                    allpagesList.Add(i + 1);
                }
            }
            tcValue.INeedValue.Allpages = allpagesList;
            tcValue.INeedValue.ClassId = classId;
            tcValue.INeedValue.PriceBand = priceBand;
            // Stored PageIndex is 1-based for display; the URLs above stay 0-based.
            tcValue.INeedValue.PageIndex = pageIndex + 1;
            tcValue.INeedValue.OtherproClass = otherproClass;
            // PagesUrl keeps the literal "pageNum" in place of the page number;
            // GetClassPageIndexUrl substitutes it later.
            if (config.IsHtml == 1)
            {
                tcValue.INeedValue.PagesUrl = "/Pattern_1/Class/" + classId.ToString() + "/" + descStr + "/" + "Class_" +
                                      classId.ToString() + "_" + brandId.ToString() + "_" + priceBandPart + "_" +  desc +
                                    "_" + "pageNum" + "_" + otherproClassPart + "" + ".html";


            }
            else
            {
                tcValue.INeedValue.PagesUrl = "/Pattern_1/Class/Class.aspx" + "?desc=" + desc + "&classId=" +
                                    classId.ToString() + "&pageIndex=pageNum" + "&brandId=" + brandId.ToString() + "&otherproClass=" 
                                    + otherproClassPart + "&priceBand=" + priceBandPart;
                                   
            }
            #endregion
            return tcValue;

        }

        private static string EscapeUrlPart(string value)
        {
            // Null and empty values are returned unchanged. Others are percent-encoded, so "a b"
            // becomes "a%20b". '_' is left as is, so joined filter strings keep their separators.
            return string.IsNullOrEmpty(value) ? value : Uri.EscapeDataString(value);
        }

        public static SSF_GetProClassListValue secoundUserClass(int i)
        {
            SSF_GetProClassListValue tcValue = new SSF_GetProClassListValue();

            // Direct children of class i, ordered by OrderId; i = 0 gives the top-level classes.
            // This queries SSF_ProClass, while GetFirSSF_ProClass checks ProClassView.
            tcValue.INeedValue = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + i + " order by OrderId asc");

            return tcValue;
        }

        public static SSF_TempleteGeValue GetNum(string pageParam, HttpRequest Request, string backUrlName)
        {
            SSF_ProClass proClass = new SSF_ProClass();
            proClass.Id =
                PublicParam.CheckMed(pageParam, 1, Request, "ClassId",
                    1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName);
            SSF_GetValue tcValue = new SSF_GetValue();
            string classotherstr =
                PublicParam.GetStringParaFristContent(pageParam, 0, Request,
                    "otherproClass").ToString();
            tcValue.INeedValue =
                GetClassOtherUrl(GetClassOtherUrlList(classotherstr == "0" ? "" : classotherstr,
                    proClass) as List<string>);
            // Like GetSSF_StringListById, but the chosen slot is set to 0, which clears that one
            // filter and keeps the rest.
            tcValue.INeedValue = GetClassOtherUrl(GetClassOtherUrlLists(tcValue.INeedValue,
                   Convert.ToInt32(pageParam.Split(';')[1].Split(':')[2]), 0));
            return tcValue;
        }

        public static SSF_TempleteGeValue GetSNum(string pageParam, HttpRequest Request, string backUrlName)
        {
            SSF_ProClass proClass = new SSF_ProClass();
            proClass.Id =
                PublicParam.CheckMed(pageParam, 1, Request, "ClassId",
                    1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName);
            SSF_GetValue tcValue = new SSF_GetValue();
            string priceString =
                PublicParam.GetStringParaFristContent(pageParam, 0, Request,
                    "priceBand").ToString();
            tcValue.INeedValue =
                GetClassOtherUrl(GetClassOtherUrlList1(priceString == "0" ? "" : priceString,
                    proClass) as List<string>);
            // Price band version of GetNum: it clears slot [2] of the price band string, with the
            // default taken from GetStandStr.
            tcValue.INeedValue = GetClassOtherUrl(GetClassOtherUrlLists(tcValue.INeedValue, Convert.ToInt32(pageParam.Split(';')[1].Split(':')[2]), 0));
            return tcValue;
        }
    }
}
