/*
 * Builds the values that the brand pages' NVelocity templates render: the brand picture list, the
 * pager, the sort-link bar, the product list and the brand record. Each page-building method wraps
 * its data in an SSF_TempleteGeValue subclass whose INeedValue the template reads. The same desc
 * code (1 sales, 2 price high-low, 3 price low-high, 4 clicks, 5 and 6 add date) runs through the
 * pager links, the sort links and the product query. Every generated link takes one of two forms,
 * chosen by IsHtml: a ProBrand.aspx query string, or a static
 * ProBrand_{desc}_{page}_{brandId}.html file name. pageIndex is zero-based on input and one-based
 * when shown or passed to the product query.
 */
using System;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.DAL;
using DALTELIX.Models;
using NVelocity;

namespace DALTELIX.TemplateCommon
{
    /// <summary>
    /// 新建一个internal的静态类,静态类中的方法必须为静态方法
    /// </summary>
    internal static class ProBlandPage
    {
        /// <summary>
        /// 按图片形式显示品牌
        /// </summary>
        public static VelocityContext getBrandDisplayByPic(VelocityContext vcp)
        {
            vcp.Put("brandList", SSF_BrandManager.GetAllSSF_BrandsDefault());
            return vcp;
        }

        /// <summary>
        /// 点击品牌图片来显示该品牌下产品的相关信息
        /// </summary>
        public static SSF_TempleteGeValue GetBrandPageDisplayAlert(int brandId, int desc, int pCount, int pageIndex, string IsHtml)
        {
            // SSF_GetPageValue is returned as SSF_TempleteGeValue; its INeedValue carries every
            // pager link, CSS class and page list set below.
            SSF_GetPageValue model = new SSF_GetPageValue();
            SSF_Brand bandmodel = new SSF_Brand();
            bandmodel.Id = brandId;
            // The page total comes from the shared static TemplateUse.proCounts and not from a
            // count for brandId, so it reflects whatever that field holds when this method runs.
            int pResult = TemplateUse.proCounts;
            int totalpage = TemplateUse.GetTotalPage(pResult, pCount);
            string a = "";
            // Codes other than 1 to 4 fall to DateDesc, so desc 5, desc 6 and desc 0 all give the
            // same folder name here.
            switch (desc)
            {
                case 1://销量从高到低排序
                    model.INeedValue.DescFolder = "SellNumDesc";
                    break;
                case 2://价格从高到底排序
                    model.INeedValue.DescFolder = "PriceDesc";
                    break;
                case 3://价格从低到高排序
                    model.INeedValue.DescFolder = "PriceAsc";
                    break;
                case 4://点击量从高到低排序
                    model.INeedValue.DescFolder = "SeeNumDesc";
                    break;
                default:
                    model.INeedValue.DescFolder = "DateDesc";
                    break;
            }

            a = model.INeedValue.DescFolder;

            model.INeedValue.BrandId = brandId;
            model.INeedValue.Desc = desc;
            // Clamps pageIndex into 0..totalpage-1. When totalpage is 0, the second branch sets
            // pageIndex to -1, so PageIndex later becomes 0 and the first/last class test below
            // takes the last-page branch.
            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            else if (pageIndex >= totalpage)
            {
                pageIndex = totalpage - 1;
            }
            int num, count;

            // The comparison is exact and case-sensitive: only the string "False" gives
            // query-string links, and any other value, including null or "false", gives .html
            // links.
            if (IsHtml == "False")
            {
                model.INeedValue.FirstPage = "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=0" + "&brandId=" + brandId.ToString();
                model.INeedValue.LastPage = "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=" + (totalpage - 1) + "&brandId=" + brandId.ToString();


                // On the first page the previous link becomes a no-op script URL, greyed by an
                // inline style, so the template can render it without a target.
                if (pageIndex - 1 < 0)
                {
                    model.INeedValue.UpPage = "javascript:void(0);";
                    model.INeedValue.IsupPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    model.INeedValue.UpPage = "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=" + (pageIndex - 1) + "&brandId=" + brandId.ToString(); ;
                    model.INeedValue.IsupPage = "";
                }
                // On the last page, or past it when totalpage is 0, the next link is disabled the
                // same way.
                if (pageIndex + 1 >= totalpage)
                {
                    model.INeedValue.NextPage = "javascript:void(0);";
                    model.INeedValue.IsnextPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    model.INeedValue.NextPage = "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=" + (pageIndex + 1) + "&brandId=" + brandId.ToString();
                    model.INeedValue.IsnextPage = "";
                }
            }
            else
            {
                if (pageIndex - 1 < 0)
                {
                    model.INeedValue.UpPage = "javascript:void(0);";
                    model.INeedValue.IsupPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    // Example: desc 2, pageIndex 4, brandId 7 gives a previous link of
                    // ProBrand_2_3_7.html.
                    model.INeedValue.UpPage = "/Pattern_1/Class/ProBrand_" + desc + "_" + (pageIndex - 1) + "_" + brandId.ToString() + ".html";
                    model.INeedValue.IsupPage = "";
                }

                if (pageIndex + 1 >= totalpage)
                {
                    model.INeedValue.NextPage = "javascript:void(0);";
                    model.INeedValue.IsnextPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    model.INeedValue.NextPage = "/Pattern_1/Class/ProBrand_" + desc + "_" + (pageIndex + 1) + "_" + brandId.ToString() + ".html";
                    model.INeedValue.IsnextPage = "";
                }
                model.INeedValue.FirstPage = "/Pattern_1/Class/ProBrand_" + desc + "_0_" + brandId.ToString() + ".html";
                model.INeedValue.LastPage = "/Pattern_1/Class/ProBrand_" + desc + "_" + (totalpage - 1) + "_" + brandId.ToString() + ".html";

            }
            // These CSS class names hide the begin marker on the first page and the end marker on
            // the last page. With a single page, pageIndex is 0, so only the first branch applies.
            if (pageIndex == 0)
            {
                model.INeedValue.AlterInforBegin = "font_hidden";
                model.INeedValue.AlterInforend = "font_PageAlter";
            }
            else if (pageIndex == totalpage - 1)
            {
                model.INeedValue.AlterInforBegin = "font_PageAlter";
                model.INeedValue.AlterInforend = "font_hidden";
            }
            else
            {
                model.INeedValue.AlterInforBegin = "font_PageAlter";
                model.INeedValue.AlterInforend = "font_PageAlter";
            }

            // num and count bound a window of at most five page numbers around the current page.
            // With 10 pages: pageIndex 0 shows 1..5, pageIndex 5 shows 4..8 (num 3, count 8), and
            // pageIndex 8 shows 6..10 (num 5, count 10).
            num = 0;
            count = 0;
            if (totalpage > 5)
            {
                if (pageIndex < 2)
                {
                    num = 0;
                    count = 5;
                }
                else
                {
                    if (pageIndex >= totalpage - 2)
                    {
                        num = totalpage - 5;
                        count = totalpage;
                    }
                    else
                    {
                        num = pageIndex - 2;
                        count = pageIndex + 3;
                    }

                }
            }
            else
            {
                // With five pages or fewer, every page number is shown.
                count = totalpage;
            }
            List<int> pNumber = new List<int>();
            if (totalpage != 0)
            {
                // Page numbers are stored one-based (i + 1), so window 3..8 becomes 4..8.
                for (int i = num; i < count; i++)
                {
                    pNumber.Add(i + 1);
                }
            }
            model.INeedValue.TotalPages = pNumber;
            List<int> Page = new List<int>();
            if (totalpage != 0)
            {
                // Allpages lists every page from 1 to totalpage, unlike the windowed TotalPages.
                // It is empty when totalpage is 0.
                for (int i = 0; i < totalpage; i++)
                {
                    Page.Add(i + 1);
                }
            }
            model.INeedValue.Allpages = Page;
            model.INeedValue.PageIndex = pageIndex + 1;
            //生成html格式
            if (IsHtml == "False")
            {
                // PagesUrl carries the literal text pageNum where the other links carry a page
                // index.
                model.INeedValue.PagesUrl = "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=" + "pageNum" + "&brandId=" + brandId.ToString();
            }
            else
            {
                model.INeedValue.PagesUrl = "/Pattern_1/Class/ProBrand_" + desc + "_" + "pageNum" + "_" + brandId.ToString() + ".html";
            }

            return model;
        }

        /// <summary>
        /// 按品牌查询
        /// </summary>
        public static List<SSF_Product> GetBrandSearchProList(int desc, int brandId)
        {
            List<SSF_Product> model = new List<SSF_Product>();

            string a;
            #region  筛选排序
            // Maps desc to an ORDER BY clause. Code 5 sorts by add date ascending, and every other
            // unmatched code, including 6 and 0, sorts by add date descending.
            switch (desc)
            {
                case 1://销量从高到低排序
                    a = " Order by SellNum desc";
                    break;
                case 2://价格从高到底排序
                    a = " Order by MainPrice desc";
                    break;
                case 3://价格从低到高排序
                    a = " Order by MainPrice asc";
                    break;
                case 4://点击量从高到低排序
                    a = " Order by SeeNum desc";
                    break;
                case 5://上架时间，从早到晚
                    a = " Order by AddDate asc";
                    break;
                default:
                    a = " Order by AddDate desc";
                    break;
            }
            #endregion
            string where = "";

            // brandId 0 adds no brand filter, so the query returns every on-rack product.
            if (brandId != 0)
            {
                where = " and  BrandId=" + brandId;
            }

            //根据品牌Id查询产品列表
            string condition = "SELECT Id,ProName,Number,MainPrice,MartPrice,SmallPic FROM ProductView where  OnRack=1" + where + a;//取在架的产品

            // The statement is built only from fixed text and the integer brandId.
            model = SSF_ProductService.GetSSF_ProductsListBySql(condition);

            return model;
        }

        /// <summary>
        /// 按品牌查询提示
        /// </summary>
        public static SSF_TempleteGeValue GetBrandSearchPrompt(int desc, int brandId, int pageIndex, string IsHtml)
        {
            string a = "";
            switch (desc)
            {
                case 1://销量从高到低排序
                    a = "SellNumDesc";
                    break;
                case 2://价格从高到底排序
                    a = "PriceDesc";
                    break;
                case 3://价格从低到高排序
                    a = "PriceAsc";
                    break;
                case 4://点击量从高到低排序
                    a = "SeeNumDesc";
                    break;
                default:
                    a = "DateDesc";
                    break;
            }
            // order1..order6 link to each sort code. The .html forms always point at page 0, and
            // the query-string forms carry no pageIndex, so changing the sort starts over from the
            // first page.
            string order1 = "";
            string order2 = "";
            string order3 = "";
            string order4 = "";
            string order5 = "";
            string order6 = "";

            SSF_GetOrderByValue model = new SSF_GetOrderByValue();
            if (IsHtml == "False")
            {
                order1 = "/Pattern_1/Class/ProBrand.aspx?desc=1" + "&brandId=" + brandId.ToString();//按销量从高到低
                order2 = "/Pattern_1/Class/ProBrand.aspx?desc=2" + "&brandId=" + brandId.ToString();
                order3 = "/Pattern_1/Class/ProBrand.aspx?desc=3" + "&brandId=" + brandId.ToString();
                order4 = "/Pattern_1/Class/ProBrand.aspx?desc=4" + "&brandId=" + brandId.ToString();
                order5 = "/Pattern_1/Class/ProBrand.aspx?desc=5" + "&brandId=" + brandId.ToString();
                order6 = "/Pattern_1/Class/ProBrand.aspx?desc=6" + "&brandId=" + brandId.ToString();
            }
            else
            {
                order1 = "/Pattern_1/Class/ProBrand_1" + "_0" + "_" + brandId.ToString() + ".html";//按销量从高到低
                order2 = "/Pattern_1/Class/ProBrand_2" + "_0" + "_" + brandId.ToString() + ".html";
                order3 = "/Pattern_1/Class/ProBrand_3" + "_0" + "_" + brandId.ToString() + ".html";
                order4 = "/Pattern_1/Class/ProBrand_4" + "_0" + "_" + brandId.ToString() + ".html";
                order6 = "/Pattern_1/Class/ProBrand_6" + "_0" + "_" + brandId.ToString() + ".html";
                order5 = "/Pattern_1/Class/ProBrand_5" + "_0" + "_" + brandId.ToString() + ".html";
            }
            // The active column's link points to the opposite direction, which makes each button a
            // toggle: price high-low (2) links to order3 and price low-high (3) links to order2.
            // Case 4 sets nothing, so those fields keep their defaults.
            switch (desc)
            {
                case 1://销量从高到低排序
                    model.INeedValue.OrderBySellHot = order1;
                    model.INeedValue.OrderSellHotImg = "etr_03.jpg";
                    model.INeedValue.OrderByAddDate = order6;
                    model.INeedValue.OrderByAddDateImg = "etr_04.jpg";
                    model.INeedValue.OrderByPrice = order3;
                    model.INeedValue.OrderByPriceImg = "etr_07.jpg";

                    break;
                case 2://价格从高到底排序
                    model.INeedValue.OrderByPrice = order3;
                    model.INeedValue.OrderByPriceImg = "etr_08.jpg";
                    model.INeedValue.OrderBySellHot = order1;
                    model.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    model.INeedValue.OrderByAddDate = order6;
                    model.INeedValue.OrderByAddDateImg = "etr_04.jpg";
                    break;
                case 3://价格从低到高排序
                    model.INeedValue.OrderByPrice = order2;
                    model.INeedValue.OrderByPriceImg = "etr_09.jpg";
                    model.INeedValue.OrderBySellHot = order1;
                    model.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    model.INeedValue.OrderByAddDate = order6;
                    model.INeedValue.OrderByAddDateImg = "etr_04.jpg";
                    break;
                case 4://点击量从高到低排序
                    break;
                case 5://上架时间，最新上架
                    model.INeedValue.OrderByAddDate = order6;
                    model.INeedValue.OrderByAddDateImg = "etr_05.jpg";
                    model.INeedValue.OrderBySellHot = order1;
                    model.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    model.INeedValue.OrderByPrice = order3;
                    model.INeedValue.OrderByPriceImg = "etr_07.jpg";
                    break;
                case 6://上架时间，最早上架
                    // For earliest-first (6) the date link switches to order5, and for
                    // newest-first (5) it switches to order6.
                    model.INeedValue.OrderByAddDate = order5;
                    model.INeedValue.OrderByAddDateImg = "etr_06.jpg";
                    model.INeedValue.OrderBySellHot = order1;
                    model.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    model.INeedValue.OrderByPrice = order3;
                    model.INeedValue.OrderByPriceImg = "etr_07.jpg";
                    break;
                default:
                    // Unmatched codes, including 0, get the same links and images as case 6.
                    model.INeedValue.OrderByAddDate = order5;
                    model.INeedValue.OrderByAddDateImg = "etr_06.jpg";
                    model.INeedValue.OrderBySellHot = order1;
                    model.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    model.INeedValue.OrderByPrice = order3;
                    model.INeedValue.OrderByPriceImg = "etr_07.jpg";
                    break;
            }
            return model;
        }

        /// <summary>
        /// 返回按品牌查询出来产品；列表
        /// </summary>
        public static SSF_TempleteGeValue GetProBrandSearchProList(int desc, int brandId, int pageIndex)
        {
            SSF_GetClassProductListValue model = new SSF_GetClassProductListValue();
            int inlin;

            // The query takes a one-based page, hence pageIndex + 1. It also returns inlin through
            // its out parameter, and inlin selects the display flags below.
            model.INeedValue.Prolist = TemplateUse.GetProStandatChooies(TemplateUse.GetProBrandListBySql(desc, brandId, pageIndex + 1, out inlin));
            model.INeedValue.Inlin = inlin;
            // inlin values 3, 1 and 4 each show one block, hide the other, and set the matching
            // Num, Isshow and ClassNum strings.
            if (inlin == 3)
            {
                model.INeedValue.Num = "";
                model.INeedValue.Isdisplay = "";
                model.INeedValue.Isdisplays = "display: none";
                model.INeedValue.Isshow = "";
                model.INeedValue.ClassNum = "2";
            }
            else if (inlin == 1)
            {
                model.INeedValue.Num = "2";
                model.INeedValue.Isdisplay = "";
                model.INeedValue.Isdisplays = "display: none";
                model.INeedValue.Isshow = "1";
                model.INeedValue.ClassNum = "1";

            }
            else if (inlin == 4)
            {
                model.INeedValue.Num = "4";
                model.INeedValue.Isdisplay = "";
                model.INeedValue.Isdisplays = "display: none";
                model.INeedValue.Isshow = "3";
                model.INeedValue.ClassNum = "3";
            }
            else
            {
                // For any other inlin, the visibility flags are reversed and ClassNum is left
                // unset.
                model.INeedValue.Num = "";
                model.INeedValue.Isdisplay = "display: none";
                model.INeedValue.Isdisplays = "";
                model.INeedValue.Isshow = "";
            }
            // Type and Set are fetched by the fixed id 1.
            model.INeedValue.Type = SSF_ShowPriceTypeManager.GetSSF_ShowPriceTypeById(1);
            // The as cast gives null if the returned object is not a List<SSF_Attribute>, without
            // throwing.
            model.INeedValue.DefAttribute = SSF_AttributeManager.GetSSF_Attributedef() as List<SSF_Attribute>;
            model.INeedValue.Set = SSF_SetManager.GetSSF_SetById(1);
            return model;
        }
        /// <summary>
        /// 根据品牌Id查询出该品牌的所有信息
        /// </summary>
        public static SSF_TempleteGeValue GetProBrand(int brandId)
        {
            SSF_GeProBrandValues model = new SSF_GeProBrandValues();
            // The brand record itself becomes INeedValue, so the template reads the brand's fields
            // directly.
            model.INeedValue = SSF_BrandManager.GetSSF_BrandById(brandId);
            return model;
        }
    }
}
