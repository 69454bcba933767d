/*
 * Renders a brand's product page by loading the 商品品牌页 template and filling its $...$ placeholders
 * and comment-marked blocks through a chain of string replacements. GetProBrandHtml drives the
 * chain. It fills the header, footer, title and brand details, then passes the page text in turn
 * through GetOrderBy, the two pager builders and the two product-list builders, each of which
 * returns a new page string. Every product-related step calls GetSearchProList on its own with the
 * same desc and brandId. Most methods read SSF_Config record 1 again to choose between .aspx
 * query-string links and static ProBrand_{desc}_{page}_{brandId}.html links. Pages hold 20
 * products, and each step clamps pageIndex to the available pages by itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALTELIX.ManageTemplate;
using DALTELIX.BLL;
using DALTELIX.CreateTemplate;
using DALTELIX.DAL;
namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// Holds only static helpers and keeps no state between calls, so each method reloads what it
    /// needs from the managers.
    /// </summary>
    public class MakeProBrand
    {


        #region 商品品牌页
        /// <summary>
        /// 商品品牌页
        /// </summary>
        public static string GetProBrandHtml(string FG, int brandId, int pageIndex, int desc)
        {
            // Finds the 1-based position of the top navigation entry whose name matches the
            // BrandList.aspx entry, so the header can mark it. With three top entries and the
            // match second, hander ends as 2. If no name matches, hander stays 0, and if several
            // match, the last one wins.
            List<DALTELIX.Models.SSF_NavigateBar> list_Nav = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            DALTELIX.Models.SSF_NavigateBar model_nav = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("BrandList.aspx");
            int allCount = 0, hander = 0;
            foreach (var model in list_Nav)
            {
                if (model.NavigateName == model_nav.NavigateName)
                {
                    hander = allCount + 1;
                }
                allCount++;
            }
            DALTELIX.Models.SSF_Config model_SSF_Config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            // The template text is looked up by FG and the page name, and every later step edits
            // this one string.
            string  temp = MakePublic.GetModel(FG, "商品品牌页");

            // FG must hold an integer, because Convert.ToInt32 throws FormatException on other
            // text. The type record's MUrl becomes part of the $path$ asset prefix.
            DALTELIX.Models.SSF_ModelType model_type = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            temp = temp.Replace("$path$", "/HTMLModel" + model_type.MUrl);
            // Header and footer HTML are inserted before $AllTitle$ and $IsHtml$ are replaced, so
            // those placeholders are filled inside the header and footer too. Moving these two
            // lines later would leave such placeholders raw.
            temp = temp.Replace("$Header$", MakeTop.GetTopHtml(FG, hander, 0));
            temp = temp.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            temp = temp.Replace("$AllTitle$", model_SSF_Config.AllTitle);
            // IsHtml 0 selects dynamic .aspx links and any other value selects static .html links;
            // the helpers below repeat the same test.
            if (model_SSF_Config.IsHtml == 0)
            {
                temp = temp.Replace("$IsHtml$", "aspx");

            }
            else
            {
                temp = temp.Replace("$IsHtml$", "html");
            }
            #region 品牌
            // Brand placeholders come from the brand record. The big picture passes through
            // MakeAllClass.MakeImage, while the introduction is inserted as stored.
            DALTELIX.Models.SSF_Brand model_brand = SSF_BrandManager.GetSSF_BrandById(brandId);
            temp = temp.Replace("$NavigateName$", model_brand.BrandName);
            temp = temp.Replace("$BrandPic$", MakeAllClass.MakeImage( model_brand.FY_Big));
            temp = temp.Replace("$BrandIntroduction$", model_brand.Introduction);
            #endregion

            // Sort links are filled first; the pager and list steps then find their own marked
            // blocks in the result and need the same desc, pageIndex and brandId so that their
            // links agree.
            temp = GetOrderBy(temp, brandId, desc);
            temp = GetPageIndexOnTop(temp, desc, pageIndex, brandId);
            // GetPageIndexOnTop fills the top pager block and GetPageIndex fills the bottom
            // one. Each reloads the product list and clamps pageIndex on its own.
            temp = GetPageIndex(temp, desc, pageIndex, brandId);
       
            // Two product-list blocks with different markers are filled here. GetProList writes
            // link, image, name and price, and GetProList1 also adds review count, product number
            // and sales count. Each skips its block when the markers are absent, so a template may
            // use either one, both or neither.
            temp = GetProList(temp, desc, pageIndex, brandId);
            temp = GetProList1(temp, desc, pageIndex, brandId);
			
			#region 所有品牌
            // The brand list and category navigation come from MakeDefault and follow the same
            // IsHtml setting.
            temp = MakeDefault.GetAllBrand(temp, model_SSF_Config.IsHtml);
            #endregion
            #region 商品分类导航条
            temp = MakeDefault.GetIndexClassNav(temp, model_SSF_Config.IsHtml);
            #endregion
            return temp;
        }


        /// <summary>
        /// 按条件排序
        /// </summary>
        public static string GetOrderBy(string ProBrandHtml,int brandId, int desc)
        {
            // Works in two stages. The switch turns each public $OrderBy...$ placeholder into an
            // internal lowercase token and picks its image, and the IsHtml branch below turns the
            // internal tokens into URLs. Running the stages in the other order would leave the
            // internal tokens in the page.
            DALTELIX.Models.SSF_Config model_SSF_Config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            // For desc 4 the switch fills the $OrderBy...$ placeholders with the unselected links
            // and images.
            switch (desc)
            {
                // For desc 1 the output matches desc 4 except for the sales image.
                case 1:
                    ProBrandHtml = ProBrandHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderSellHotImg$", "etr_03.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDateImg$", "etr_04.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
                // Price links toggle. When desc is 2, the price link points to $orderByPriceAsc$,
                // which becomes desc=3, and when desc is 3 it points to $orderByPriceDesc$, which
                // becomes desc=2, so clicking the active price sort reverses it. Each direction
                // gets its own price image.
                case 2:
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPriceImg$", "etr_08.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDateImg$", "etr_04.jpg");

                    break;
                case 3:
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPrice$", "$orderByPriceDesc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPriceImg$", "etr_09.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDateImg$", "etr_04.jpg");

                    break;
                case 4:
                    ProBrandHtml = ProBrandHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDateImg$", "etr_04.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
                // Date links toggle the same way. Desc 5 links to $orderByAddDateDesc$ (desc=6),
                // and the default case, which covers desc 6, 0 and any other value, links to
                // $orderByAddDateAsc$ (desc=5).
                case 5:
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDate$", "$orderByAddDateDesc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDateImg$", "etr_06.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
                default:
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDate$", "$orderByAddDateAsc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByAddDateImg$", "etr_05.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderBySellHot$", "$orderBySellNum$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderSellHotImg$", "etr_01.jpg");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPrice$", "$orderByPriceAsc$");
                    ProBrandHtml = ProBrandHtml.Replace("$OrderByPriceImg$", "etr_07.jpg");
                    break;
            }


            // The internal tokens map to desc codes 1 to 6, matching the cases in
            // GetSearchProList. Sort links carry no page number: aspx links omit pageIndex, and
            // html links point to page 0, for example ProBrand_3_0_7.html for brand 7 sorted by
            // rising price.
            if (model_SSF_Config.IsHtml == 0)
            {

                ProBrandHtml = ProBrandHtml.Replace("$orderBySellNum$", "/Pattern_1/Class/ProBrand.aspx?desc=1&brandId=" + brandId.ToString());

                ProBrandHtml = ProBrandHtml.Replace("$orderByPriceDesc$", "/Pattern_1/Class/ProBrand.aspx?desc=2&brandId=" + brandId.ToString());

                ProBrandHtml = ProBrandHtml.Replace("$orderByPriceAsc$", "/Pattern_1/Class/ProBrand.aspx?desc=3&brandId=" + brandId.ToString());

                // No case of the switch above produces $orderBySeeNum$, so it is filled only where
                // the template writes it directly.
                ProBrandHtml = ProBrandHtml.Replace("$orderBySeeNum$", "/Pattern_1/Class/ProBrand.aspx?desc=4&brandId=" + brandId.ToString());

                ProBrandHtml = ProBrandHtml.Replace("$orderByAddDateAsc$", "/Pattern_1/Class/ProBrand.aspx?desc=5&brandId=" + brandId.ToString());

                ProBrandHtml = ProBrandHtml.Replace("$orderByAddDateDesc$", "/Pattern_1/Class/ProBrand.aspx?desc=6&brandId=" + brandId.ToString());




            }
            else
            {

                ProBrandHtml = ProBrandHtml.Replace("$orderBySellNum$", "/Pattern_1/Class/ProBrand_1_0_" + brandId.ToString() + ".html");

                ProBrandHtml = ProBrandHtml.Replace("$orderByPriceDesc$", "/Pattern_1/Class/ProBrand_2_0_" + brandId.ToString() + ".html");

                ProBrandHtml = ProBrandHtml.Replace("$orderByPriceAsc$", "/Pattern_1/Class/ProBrand_3_0_" + brandId.ToString() + ".html");

                ProBrandHtml = ProBrandHtml.Replace("$orderBySeeNum$", "/Pattern_1/Class/ProBrand_4_0_" + brandId.ToString() + ".html");

                ProBrandHtml = ProBrandHtml.Replace("$orderByAddDateDesc$", "/Pattern_1/Class/ProBrand_6_0_" + brandId.ToString() + ".html");

                ProBrandHtml = ProBrandHtml.Replace("$orderByAddDateAsc$", "/Pattern_1/Class/ProBrand_5_0_" + brandId.ToString() + ".html");

            }

            return ProBrandHtml;

        }

        /// <summary>
        /// 下顶部分页
        /// </summary>
        private static string GetPageIndexOnTop(string ProBrandHtml, int desc, int pageIndex, int brandId)
        {

            // Fills the top pager block between the pageIndex1 markers. When GetStr returns
            // "-10-1", the block is treated as absent and the page comes back unchanged without a
            // product query.
            string pageIndexstar = "<!--$pageIndex1_star$-->";
            string pageIndexend = "<!--$pageIndex1_end$-->";
            string str = MakePublic.GetStr(ProBrandHtml, pageIndexstar, pageIndexend);
            string str1 = str;
            if (str != "-10-1")
            {
                // The product list is loaded here only to be counted. Pages hold 20 items, the
                // same size the list builders use when slicing.
                List<DALTELIX.Models.SSF_Product> list_pro = GetSearchProList(desc, brandId);
                int allCount = list_pro.Count;
                int totalPage = MakePublic.GetTotalPage(allCount, 20);
                // Clamps pageIndex into 0..totalPage-1. If totalPage is 0, the else branch sets it
                // to -1, which SetUpDownPage then handles as a page with neither a previous nor a
                // next page.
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
                        descFolder = "SellNumDesc";//销售榜
                        break;

                    case 2:
                        descFolder = "PriceDesc";//最高价
                        break;
                    case 3:
                        descFolder = "PriceAsc";//最低价
                        break;
                    case 4:
                        descFolder = "SeeNumDesc";//人气榜
                        break;

                    case 5:
                        descFolder = "DateAsc";//新品榜
                        break;
                    default:
                        descFolder = "DateDesc";//最新上架
                        break;
                }

                // Only the first, previous, next and last placeholders are filled in this block;
                // page-number rows are built only by GetPageIndex.
                str1 = SetUpDownPage(desc, pageIndex, str1, totalPage, descFolder, brandId);
                // The extracted block text is swapped for the filled copy by plain string
                // replacement.
                ProBrandHtml = ProBrandHtml.Replace(str, str1);
            }
            return ProBrandHtml;
        }


        /// <summary>
        /// 下部分页
        /// </summary>
        public static string GetPageIndex(string ProBrandHtml, int desc, int pageIndex, int brandId)
        {
           
            // Fills the block between the pageIndex markers, first with previous and next links,
            // then with up to two rows of page numbers.
            string pageIndexstar = "<!--$pageIndex_star$-->";
            string pageIndexend = "<!--$pageIndex_end$-->";
            string str = MakePublic.GetStr(ProBrandHtml, pageIndexstar, pageIndexend);
            string str1 = str;
            // Pages are counted and pageIndex is clamped here independently of the top pager,
            // using the same 20-item page size and the same rules.
            List<DALTELIX.Models.SSF_Product> list_pro = GetSearchProList(desc, brandId);
            int allCount = list_pro.Count;
            int totalPage = MakePublic.GetTotalPage(allCount, 20);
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
                    descFolder = "SellNumDesc";//销售榜
                    break;

                case 2:
                    descFolder = "PriceDesc";//最高价
                    break;
                case 3:
                    descFolder = "PriceAsc";//最低价
                    break;
                case 4:
                    descFolder = "SeeNumDesc";//人气榜
                    break;
            
              
                default:
                    descFolder = "DateDesc";//最新上架
                    break;
            }

            // SetUpDownPage runs on the copy str1, but the row templates below are cut from the
            // untouched str. Each row template must therefore still appear word for word in str1
            // after this step, or the replacement in GetRowIndex finds nothing.
            str1 = SetUpDownPage(desc, pageIndex, str1, totalPage, descFolder, brandId);
          
            // The Index row is repeated once per page as numbered links. Each row is skipped when
            // its markers are missing.
            string star = "<!--$Index_star$-->";
            string end = "<!--$Index_end$-->";
            string model_str1 = MakePublic.GetStr(str, star, end);

            string str3 = string.Empty;
            if (model_str1 != "-10-1")
            {
                GetRowIndex(desc, pageIndex, ref str1, totalPage, descFolder, model_str1, ref str3, brandId);
            }


            // The selectIndex row is repeated the same way, with $selected$ set on the current
            // page's copy.
            star = "<!--$selectIndex_star$-->";
            end = "<!--$selectIndex_end$-->";
            model_str1 = MakePublic.GetStr(str, star, end);

             // str3 is reset so that the second row starts from an empty builder.
             str3 = string.Empty;
            if (model_str1 != "-10-1")
            {
                GetRowIndex(desc, pageIndex, ref str1, totalPage, descFolder, model_str1, ref str3, brandId);
            }




            // The original block text is replaced with the copy that now holds the edge links and
            // both rows.
            ProBrandHtml = ProBrandHtml.Replace(str, str1);

            return ProBrandHtml;
        }



        /// <summary>
        /// 获取页码行
        /// </summary>
        public static void GetRowIndex(int desc, int pageIndex, ref string str, int totalPage, string descFolder, string model_str1, ref string str3, int brandId)
        {
            // Builds one copy of the row template per page into str2, which starts from str3, then
            // replaces the single row template in str with the result. str3 itself is not written
            // back to the caller.
            StringBuilder str2 = new StringBuilder(str3);
            DALTELIX.Models.SSF_Config model_SSF_Config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            if (totalPage != 0)
            {
                // Each pass appends a fresh copy and then replaces placeholders across the whole
                // builder. Earlier copies have no placeholders left, so only the newest copy
                // changes. Example: totalPage 3 and pageIndex 1 give rows labelled 1, a
                // highlighted 2 marked selected, and 3, linking to zero-based pages 0, 1 and 2.
                for (int i = 0; i < totalPage; i++)
                {
                    str2.Append(model_str1);
                    if (model_SSF_Config.IsHtml == 0)
                    {
                      
                        str2 = str2.Replace("$PageIndexNav$", "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=" + i.ToString()+"&brandId="+brandId.ToString());
                    }
                    else
                    {
                        str2 = str2.Replace("$PageIndexNav$", "/Pattern_1/Class/ProBrand_" + desc+"_"+i.ToString() + "_" + brandId.ToString() + ".html");
                    }
                    // Links use the zero-based page i, while the label shown is i + 1.
                    if (pageIndex == i)
                    {
                        str2 = str2.Replace("$Index$", "<span class='font_2'>" + (i + 1).ToString() + "</span>"); ;
                        str2 = str2.Replace("$selected$", "selected");
                    }
                    else
                    {
                        str2 = str2.Replace("$Index$", (i + 1).ToString());
                        str2 = str2.Replace("$selected$", "");
                    }
                }
            }
            else
            {
                // With no pages, a single row is emitted that shows a highlighted 1, is marked
                // selected and links nowhere.
                str2.Append(model_str1);
                str2 = str2.Replace("$PageIndexNav$", "javaScript:void(0);");
                str2 = str2.Replace("$Index$", "<span class='font_2'>1</span>");
                str2 = str2.Replace("$selected$", "selected");
            
            }

            str = str.Replace(model_str1, str2.ToString());
            // $TotalPage$ is filled after the rows are inserted, so it is replaced anywhere in the
            // pager copy, inside the rows included.
            str = str.Replace("$TotalPage$", totalPage.ToString());
        }



        /// <summary>
        /// 处理上下页
        /// </summary>
        private static string SetUpDownPage(int desc, int pageIndex, string str, int totalPage, string descFolder, int brandId)
        {
            // Fills the first, previous, next and last links. At an edge, previous or next becomes
            // javascript:void(0) and receives a grey style through $IsupPage$ or $IsnextPage$.
            // Example: pageIndex 0 with totalPage 3 gives a disabled previous link, next to page 1
            // and last to page 2.
            DALTELIX.Models.SSF_Config model_SSF_Config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            if (model_SSF_Config.IsHtml == 0)
            {
                str = str.Replace("$firstPage$", "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=0&brandId=" + brandId.ToString());
                str = str.Replace("$lastPage$", "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=" + (totalPage - 1).ToString() + "&brandId=" + brandId.ToString());
                if ((pageIndex - 1) < 0)
                {


                    str = str.Replace("$upPage$", "javascript:void(0);");
                    str = str.Replace("$IsupPage$", "style='color:#d4d4d4;'");
                }
                else
                {
                    str = str.Replace("$upPage$", "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=" + (pageIndex - 1).ToString() + "&brandId=" + brandId.ToString());
                    str = str.Replace("$IsupPage$", "");

                }

                // Next is disabled on the last page. With totalPage 0 and pageIndex -1, both the
                // previous and the next link are disabled.
                if ((pageIndex + 1) >= totalPage)
                {


                    str = str.Replace("$nextPage$", "javascript:void(0);");
                    str = str.Replace("$IsnextPage$", "style='color:#d4d4d4;'");

                }
                else
                {
                    str = str.Replace("$nextPage$", "/Pattern_1/Class/ProBrand.aspx?desc=" + desc + "&pageIndex=" + (pageIndex + 1).ToString() + "&brandId=" + brandId.ToString());
                    str = str.Replace("$IsnextPage$", "");
                }
            }

            else
            {

                // The static branch follows the same edge rules but builds file names of the form
                // ProBrand_{desc}_{page}_{brandId}.html.
                if ((pageIndex - 1) < 0)
                {

                    str = str.Replace("$upPage$", "javascript:void(0);");
                    str = str.Replace("$IsupPage$", "style='color:#d4d4d4;'");
                }
                else
                {
                    str = str.Replace("$upPage$", "/Pattern_1/Class/ProBrand_"+desc+"_" + (pageIndex - 1).ToString() + "_" + brandId.ToString() + ".html");
                    str = str.Replace("$IsupPage$", "");

                }

                if ((pageIndex + 1) >= totalPage)
                {


                    str = str.Replace("$nextPage$", "javascript:void(0);");
                    str = str.Replace("$IsnextPage$", "style='color:#d4d4d4;'");

                }
                else
                {

                    str = str.Replace("$nextPage$", "/Pattern_1/Class/ProBrand_" + desc + "_" + (pageIndex + 1).ToString() + "_" + brandId.ToString() + ".html");
                    str = str.Replace("$IsnextPage$", "");
                }

                str = str.Replace("$firstPage$", "/Pattern_1/Class/ProBrand_"+desc+"_0_" + brandId.ToString() + ".html");
                str = str.Replace("$lastPage$", "/Pattern_1/Class/ProBrand_" + desc + "_" + (totalPage - 1).ToString() + "_" + brandId.ToString() + ".html");

            }
            return str;
        }


        /// <summary>
        /// 查询根据分类
        /// </summary>
        public static List<DALTELIX.Models.SSF_Product> GetSearchProList(int desc,int brandId)
        {
            // Builds a SELECT over ProductView limited to rows with OnRack=1, adds a brand filter
            // and an ORDER BY chosen from desc, and returns the full result. Callers do their
            // paging in memory.
            List<DALTELIX.Models.SSF_Product> list_pro = new List<DALTELIX.Models.SSF_Product>();
            string order = "";

            // Desc codes: 1 is sales descending, 2 price high to low, 3 price low to high, 4 views
            // descending, 5 date ascending, and any other value date descending. These match the
            // link codes that GetOrderBy writes.
            switch (desc)
            {
                case 1:
                    order = " Order by SellNum desc";//销售榜 SellNumDesc
                    break;
                case 2:
                    order = " Order by MainPrice desc";//价格从高到低 PriceDesc
                    break;
                case 3:
                    order = " Order by MainPrice asc";//价格从低到高升序 PriceAsc
                    break;
                case 4:
                    order = " Order by SeeNum desc";//人气榜 SeeNumDesc
                    break;

                case 5:
                    order = " Order by AddDate asc";//新品榜升序 DateAsc
                    break;

                default:
                    order = " Order by AddDate desc";//最新上架 DateDesc
                    break;

            }
            string strbrand = "";
            // A brandId of 0 drops the brand filter, so every on-rack product is returned.
            if (brandId != 0)
            {
                strbrand = " and  BrandId=" + brandId;           

            }
            // Only these seven columns are selected. The list builders read Id, ProName, Number,
            // SellNum and SmallPic from the results, along with whatever GetProPrice reads.
            string sqlpro = "SELECT  Id,ProName,Number,MainPrice,MartPrice,SmallPic,SellNum FROM ProductView where  OnRack=1" + strbrand + order;
            list_pro = SSF_ProductService.GetSSF_ProductsListBySql(sqlpro);

            return list_pro;
        }
        #endregion


        #region 根据条件找动态商品
        /// <summary>
        /// 根据条件找动态商品
        /// </summary>
        public static string GetProList1(string ProBrandHtml, int desc, int pageIndex, int brandId)
        {


            // Fills the block between the classProList1 markers with one copy per product on the
            // current page. A missing block leaves the page unchanged and skips the query.
            DALTELIX.Models.SSF_Config model_ssf_config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string star = "<!--$classProList1_star$-->";
            string end = "<!--$classProList1_end$-->";
            string model_str1 = MakePublic.GetStr(ProBrandHtml, star, end);
            StringBuilder str1 = new StringBuilder();
            if (model_str1 != "-10-1")
            {

                List<DALTELIX.Models.SSF_Product> list_pro1 = GetSearchProList( desc, brandId);

                // An empty result replaces the whole block with the text 无相关商品！.
                if (list_pro1.Count == 0)
                {
                    str1 = new StringBuilder("无相关商品！");
                }
                else
                {
                    List<DALTELIX.Models.SSF_Product> list_pro = new List<DALTELIX.Models.SSF_Product>();
                    // Clamps pageIndex as the pagers do, then resets it to 0 when totalPage is not
                    // positive, so the slice below never starts at a negative index.
                    int totalPage = MakePublic.GetTotalPage(list_pro1.Count, 20);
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



                    // Takes at most 20 items starting at pageIndex*20. With 45 products and
                    // pageIndex 2, it copies indices 40 to 44 and stops at i = 5. Null entries are
                    // skipped, so a page can hold fewer than 20 products.
                    for (int i = 0; i < 20; i++)
                    {
                        if ((list_pro1.Count - 1) < (i + pageIndex * 20))
                        {
                            break;
                        }
                        if (list_pro1[i + pageIndex * 20] != null)
                        {
                            list_pro.Add(list_pro1[i + pageIndex * 20]);
                        }
                        else
                        {
                            continue;
                        }


                    }
                    if (list_pro.Count > 0)
                    {
                        foreach (var model in list_pro)
                        {
                            // Uses the same append-then-replace pattern as GetRowIndex: earlier
                            // copies have no placeholders left, so each Replace hits only the
                            // newest copy.
                            str1.Append(model_str1);
                            if (model_ssf_config.IsHtml == 0)
                            {
                                str1 = str1.Replace("$ProNavigate$", "/Pattern_1/Product/Product.aspx?proId=" + model.Id.ToString());

                            }
                            else
                            {

                                str1 = str1.Replace("$ProNavigate$", "/Pattern_1/Product/Product_" + model.Id.ToString() + ".html");
                            }
                            // One review lookup per product, by its Number, gives the comment
                            // count.
                            str1 = str1.Replace("$CommenCnt$", SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(model.Number).Count.ToString());
                            str1 = str1.Replace("$ProNum$", model.Number);
                            str1 = str1.Replace("$SellCnt$", model.SellNum.ToString());
                            // SmallPic is inserted as stored here, whereas GetProList passes it
                            // through MakeAllClass.MakeImage.
                            str1 = str1.Replace("$ProBigPic$", model.SmallPic);
                          
                            str1 = str1.Replace("$ProName$", model.ProName);


                            // GetProPrice receives all the text built so far, and the builder is
                            // rebuilt from its return value. This call stays inside the loop so
                            // that each copy's price placeholders are filled with that copy's
                            // product.
                            str1 = new StringBuilder(MakeProduct.GetProPrice(str1.ToString(), model, 1));
                        }
                    }

                }


                // The template block in the page is replaced by the built copies, or by the
                // empty-result message.
                ProBrandHtml = ProBrandHtml.Replace(model_str1, str1.ToString());
            }
            return ProBrandHtml;
        }
        #endregion

        #region 获取动态商品列表
        /// <summary>
        /// 获取动态商品列表
        /// </summary>
        public static string GetProList(string ProBrandHtml, int desc, int pageIndex, int brandId)
        {


            // Applies the same paging, clamping and append-then-replace filling as GetProList1 to
            // the block between the classProList markers, but each copy gets only link, image,
            // name and price.
            DALTELIX.Models.SSF_Config model_ssf_config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string star = "<!--$classProList_star$-->";
            string end = "<!--$classProList_end$-->";
            string model_str1 = MakePublic.GetStr(ProBrandHtml, star, end);
            StringBuilder str1 = new StringBuilder();
            if (model_str1 != "-10-1")
            {

                List<DALTELIX.Models.SSF_Product> list_pro1 = GetSearchProList( desc, brandId);

                if (list_pro1.Count == 0)
                {
                    str1 = new StringBuilder("无相关商品！");
                }
                else
                {
                    List<DALTELIX.Models.SSF_Product> list_pro = new List<DALTELIX.Models.SSF_Product>();
                    // With 20 products per page, the clamped pageIndex selects items pageIndex*20
                    // up to pageIndex*20+19.
                    int totalPage = MakePublic.GetTotalPage(list_pro1.Count, 20);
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



                    for (int i = 0; i < 20; i++)
                    {
                        if ((list_pro1.Count - 1) < (i + pageIndex * 20))
                        {
                            break;
                        }
                        if (list_pro1[i + pageIndex * 20] != null)
                        {
                            list_pro.Add(list_pro1[i + pageIndex * 20]);
                        }
                        else
                        {
                            continue;
                        }


                    }
                    if (list_pro.Count > 0)
                    {
                        foreach (var model in list_pro)
                        {

                            str1.Append(model_str1);
                            if (model_ssf_config.IsHtml == 0)
                            {
                                str1 = str1.Replace("$ProNavigate$", "/Pattern_1/Product/Product.aspx?proId=" + model.Id.ToString());

                            }
                            else
                            {

                                str1 = str1.Replace("$ProNavigate$", "/Pattern_1/Product/Product_" + model.Id.ToString() + ".html");
                            }
                            // The product picture goes through MakeAllClass.MakeImage before
                            // insertion.
                            str1 = str1.Replace("$ProBigPic$", MakeAllClass.MakeImage(model.SmallPic));
                            str1 = str1.Replace("$ProName$", model.ProName);
                            // The price is filled per copy, as in GetProList1, so that each row
                            // shows its own product's price.
                            str1 = new StringBuilder(MakeProduct.GetProPrice(str1.ToString(), model, 1));
                        }
                    }

                }


                // The block text is swapped for the built rows or the empty-result message; the
                // rest of the page is left as it was.
                ProBrandHtml = ProBrandHtml.Replace(model_str1, str1.ToString());
            }
            return ProBrandHtml;
        }
        #endregion


    }
}
