/*
 * Builds the query and the HTML fragments for a product category listing page. GetAllSSF_Products
 * turns the category, brand, price band, attribute filters and sort flags into one SQL query.
 * GetThisPageProList renders one page of that result, and GetPageCount and GetPageLink add paging.
 * The brand, price band and attribute blocks emit links to static pages named
 * Class_{class}_{brand}_{price}_{attributes}_{oftime}_{ofprice}_{ofsell}_{ofsee}_{page}.html, and
 * GetClassOtherUrl fills the attribute segment. The shared classotherstr list keeps index 0 out of
 * URLs; index i+1 holds the selected value of the class's i-th attribute group, and "0" means no
 * selection.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// Has no fields, so each method depends only on its arguments and the service calls it makes,
    /// and the methods can be called in any order.
    /// </summary>
    public static class MakeClassManager
    {
        public static IList<SSF_ProClass> GetAllSSF_ProClassList()
        {
            return MakeClassService.GetAllSSF_ProClassList();
        }
        public static IList<SSF_ProClass> GetAllSSF_ProClassListByList(string list)
        {
            return MakeClassService.GetAllSSF_ProClassListByList(list);
        }
        /// <summary>
        /// Builds a SELECT over SSF_Product from the filters and hands the finished SQL text to
        /// SSF_ProductService. A BrandId of "0" skips the brand filter. Attribute entries that are
        /// empty or "0" add no condition. A PriceBand that matches no band adds no price condition.
        /// ClassId must parse as an int, or Convert.ToInt32 throws FormatException.
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_Products(string ClassId, string BrandId, string PriceBand, int oftime, int ofprice, int ofsell, int ofsee, IList<string> classotherstr)
        {
            string list = "";
            // The string returned here is placed as-is inside the IN (...) list, so it must
            // already be a comma-separated list of class ids.
            list = MakePublicService.GetDownCLassList(ClassId, "0");
            StringBuilder strSql = new StringBuilder("SELECT * FROM SSF_Product where ClassId in (" + list + ")");
            //判断是否是品牌
            if (BrandId != "0")
            {
                int brandId;
                // A BrandId that does not parse as an int becomes -1, which still adds a brand
                // condition to the query.
                strSql.Append(" and BrandId=" + (int.TryParse(BrandId, out brandId) ? brandId : -1));
            }
            //判断是否是其他分类
            for (int i = 0; i < classotherstr.Count; i++)
            {
                if (classotherstr[i] != "")
                {
                    if (classotherstr[i] != "0")
                    {
                        // Wrapping Ocl and the value in commas makes the match whole-item: with
                        // value 12, an Ocl of "5,12" matches but "5,112" does not. Single quotes
                        // in the value are doubled so they stay inside the SQL string literal.
                        strSql.Append(" and ','+Ocl+',' like '%," + classotherstr[i].Replace("'", "''") + ",%'");
                    }
                }
            }
            //判断是否有价格区间
            List<SSF_PriceBand> p = new List<SSF_PriceBand>();
            // Each band's PriceBand value is a boundary. With boundaries 100, 200 and 500, the
            // ranges are below 100, 100 to 200, 200 to 500, and above 500.
            p = SSF_PriceBandManager.GetAllSSF_PriceBandByClass(Convert.ToInt32(ClassId)).ToList();

            if (p.Count > 0)
            {
                for (int i = 0; i < p.Count; i++)
                {
                    // PriceBand "0" selects the lowest range. With boundaries 100, 200 and 500
                    // this adds MainPrice<100, once for each band in the list.
                    if (PriceBand == "0")
                    {
                        strSql.Append(" and MainPrice<" + p[0].PriceBand);
                    }
                    else
                    {
                        if (PriceBand == p[i].PriceBand.ToString())
                        {
                            // Selecting the last boundary has no upper neighbour, so only a lower
                            // bound is added. For example, "500" gives MainPrice>500.
                            if (i == p.Count - 1)
                            {
                                strSql.Append(" and MainPrice>" + p[i].PriceBand);
                            }
                            else
                            {
                                // A middle boundary is bounded by the next one. For example, "200"
                                // gives MainPrice<500 and MainPrice>200. Both comparisons are
                                // strict, so a price exactly equal to a boundary matches neither
                                // neighbouring range.
                                strSql.Append(" and MainPrice<" + p[i + 1].PriceBand + " and MainPrice>" + p[i].PriceBand);
                            }
                        }
                    }
                }
            }

            //判断排序方式
            if (oftime == 1)
            {
                // Exactly one ORDER BY is appended. The flags are tested in a fixed precedence:
                // oftime, then ofprice, ofsell and ofsee. For example, oftime=0 with ofprice=2
                // sorts by price ascending, with newer items first among equal prices. With no
                // flag set, newest first is the default.
                strSql.Append(" Order by AddDate desc");
            }
            else if (oftime == 2)
            {
                strSql.Append(" Order by AddDate asc");
            }
            else if (ofprice == 1)
            {
                strSql.Append(" Order by MainPrice desc, AddDate desc");
            }
            else if (ofprice == 2)
            {
                strSql.Append(" Order by MainPrice asc, AddDate desc");
            }
            else if (ofsell == 1)
            {
                strSql.Append(" Order by SellNum desc, AddDate desc");
            }
            else if (ofsee == 1)
            {
                strSql.Append(" Order by SeeNum desc, AddDate desc");
            }
            else
            {
                strSql.Append(" Order by AddDate desc");
            }
            return SSF_ProductService.GetSSF_ProductsBySql(strSql.ToString());
        }
        public static string GetRootId(string ClassId)
        {
            return MakePublicService.GetRootId(ClassId);
        }
        /// <summary>
        /// Ceiling division with a floor of 1. For example, 25 products at 10 per page gives
        /// 25%10=5&gt;0, so 2+1=3 pages. 0 products gives 0, which is raised to 1. A PageNum of 0
        /// throws DivideByZeroException.
        /// </summary>
        public static int GetPageCount(int ProCount, int PageNum)
        {
            int PageCount = 1;
            if (ProCount % PageNum > 0)
            {
                PageCount = ProCount / PageNum + 1;
            }
            else
            {
                PageCount = ProCount / PageNum;
            }
            if (PageCount == 0)
            {
                PageCount = 1;
            }
            return PageCount;
        }
        /// <summary>
        /// Returns every product's BrandId with a comma before each, such as ",3,5,3". Duplicates
        /// are kept and the string starts with a comma. GetDownBrandList passes it on to fetch the
        /// brands.
        /// </summary>
        public static string GetBrandByClass(string ClassId)
        {
            StringBuilder sb = new StringBuilder();
            List<SSF_Product> p = new List<SSF_Product>();
            p = MakeClassService.GetAllSSF_Products(ClassId).ToList();
            for (int i = 0; i < p.Count; i++)
            {
                sb.Append("," + p[i].BrandId.ToString());
            }
            return sb.ToString();
        }
        /// <summary>
        /// Builds the breadcrumb: a home link followed by one link per class returned by
        /// GetUpCLassList.
        /// </summary>
        public static string NowAddress(string ClassId)
        {
            StringBuilder sb = new StringBuilder(" 您当前的位置：<a href='../../Default.html'>首页</a>");
            List<SSF_ProClass> p=new List<SSF_ProClass>();
            p=MakePublicService.GetUpCLassList(ClassId,p).ToList();
            // Walks the list from its last entry to its first, so the last class returned is
            // linked first.
            for (int i = p.Count - 1; i >= 0; i--)
            {
                // Each breadcrumb link resets brand and filters. For class 7 with two attribute
                // groups, GetClassOtherAddress gives "_0_0_" and the link is
                // Class_7_0__0_0_0_0_0_0_1.html. The price segment is empty, which
                // GetDownPriceBandList reads as no price band.
                sb.Append(" -> <a href='Class_" + p[i].Id.ToString() + "_0_" + MakeClassManager.GetClassOtherAddress(p[i].Id) + "0_0_0_0_1.html'>" + p[i].ClassName.ToString() + "</a>");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Renders two levels of sub-classes. Each class returned by GetFirSSF_ProClass for ClassId
        /// becomes a heading, and the classes returned for that class's Id are listed under it. If
        /// the first call returns nothing, the result is an empty string.
        /// </summary>
        public static string GetDownClassList(string ClassId)
        {
            StringBuilder Html = new StringBuilder();
            List<SSF_ProClass> p = new List<SSF_ProClass>();
            p = SSF_ProClassService.GetFirSSF_ProClass(Convert.ToInt32(ClassId)).ToList();
            if (p.Count > 0)
            {
                Html.Append("<div class='mb2_lba'>");
                Html.Append("<br />");
                for (int i = 0; i < p.Count; i++)
                {
                    List<SSF_ProClass> p2 = new List<SSF_ProClass>();
                    p2 = SSF_ProClassService.GetFirSSF_ProClass(Convert.ToInt32(p[i].Id)).ToList();
                    Html.Append("<div class='cl_box'>");
                    Html.Append("<div class='cl_boxt'><a href='Class_" + p[i].Id.ToString() + "_0_" + MakeClassManager.GetClassOtherAddress(p[i].Id) + "0_0_0_0_1.html'><span class=f14>" + p[i].ClassName.ToString() + "</span></a></div>");
                    // The inner box is written only when the sub-class has children of its own;
                    // otherwise the heading's box is closed straight away.
                    if (p2.Count != 0)
                    {
                        Html.Append("<div class='cl_boxb'>");
                        for (int j = 0; j < p2.Count; j++)
                        {

                            Html.Append("<div class='cl_boxone'><a href='Class_" + p2[j].Id.ToString() + "_0_" + MakeClassManager.GetClassOtherAddress(p2[j].Id) + "0_0_0_0_1.html'>" + p2[j].ClassName.ToString() + "</a></div>");
                        }
                        Html.Append("    </div>");
                        Html.Append("    <div class=clearer></div>");
                    }
                    Html.Append("</div>");
                }
                Html.Append("</div>");
            }
            return Html.ToString();
        }
        /// <summary>
        /// Renders the brand filter block from the brands of every product in the class. The
        /// selected brand (bid) appears as plain text, and every other brand links to the same page
        /// with that brand id while keeping the price band and attribute selections.
        /// </summary>
        public static string GetDownBrandList(string ClassId, string bid, string PriceBand, IList<string> classotherstr)
        {
            // Number of entries shown before the rest are hidden behind the show-more toggle. The
            // price band and attribute blocks use the same limit.
            int show = 7;
            string BrandList = GetBrandByClass(ClassId);
            StringBuilder Html = new StringBuilder();
            List<SSF_Brand> p = new List<SSF_Brand>();
            p = MakeClassService.GetAllSSF_BrandByClass(BrandList).ToList();
            Html.Append("            <div class='cllist1'>");
            Html.Append("                <div class='cllisttitle'>品牌选择</div>");
            Html.Append("                <div class='cllistbody' id='co100001'>");


            // A bid of "0" means no brand is selected, so the catch-all entry is plain text.
            // Otherwise it links back with brand 0.
            if (bid == "0")
            {
                Html.Append("                    <div class='cllistbodyo'><span class='cllistbodyt'>不限</span></a></div>");
            }
            else
            {
                Html.Append("                    <div class='cllistbodyo'><a href='Class_" + ClassId + "_0_" + PriceBand + GetClassOtherUrl(classotherstr) + "0_0_0_0_1.html'>不限</a></div>");
            }

            for (int i = 0; i < p.Count; i++)
            {
                if (bid == p[i].Id.ToString())
                {
                    Html.Append("                    <div class='cllistbodyo'><span class='cllistbodyt'>" + p[i].BrandName + "</span></div>");
                }
                else
                {
                    // List positions 7 and beyond render with display:none. The selected brand is
                    // always visible, whatever its position.
                    if (i > show - 1)
                    {
                        Html.Append("                    <div class='cllistbodyo' style='display:none;'><a href='Class_" + ClassId + "_" + p[i].Id.ToString() + "_" + PriceBand   + GetClassOtherUrl(classotherstr) + "0_0_0_0_1.html'>" + p[i].BrandName + "</a></div>");
                    }
                    else
                    { 
                        Html.Append("                    <div class='cllistbodyo'><a href='Class_" + ClassId + "_" + p[i].Id.ToString() + "_" + PriceBand   + GetClassOtherUrl(classotherstr) + "0_0_0_0_1.html'>" + p[i].BrandName + "</a></div>");
                    }
                }
            }

            // The toggle pair is written only when some brands were hidden, that is when there are
            // 8 or more. The ids 100001 and co100001 tie these onclick handlers to this block's
            // container. The price block uses 100000, so the two stay apart from attribute blocks,
            // which use their group index.
            if (p.Count > show)
            {
                Html.Append("<div class='cllistbodyo' onclick='coopen(100001)' id='omore100001'><span class='cllistbodyt' style='color:#333333; cursor:pointer;}'>[打开更多]</span></div>");
                Html.Append("<div class='cllistbodyo' onclick='coclose(100001," + show + ")' id='cmore100001' style='display:none;'><span class='cllistbodyt' style='color:#333333; cursor:pointer;}'>[关闭其他]</span></div>");
            }
            Html.Append("                </div>");
            Html.Append("                <div class='clearer'></div>");
            Html.Append("            </div>");


            return Html.ToString();
        }
        /// <summary>
        /// Renders the price band filter for the class's bands. It writes nothing when the class
        /// has no bands.
        /// </summary>
        public static string GetDownPriceBandList(string ClassId, string BrandId, string PriceBand, IList<string> classotherstr)
        {
            int show = 7;
            StringBuilder Html = new StringBuilder();
            List<SSF_PriceBand> p = new List<SSF_PriceBand>();
            p = SSF_PriceBandManager.GetAllSSF_PriceBandByClass(Convert.ToInt32(ClassId)).ToList();
            if (p.Count > 0)
            {
                Html.Append("<div class='cllist1'>");
                Html.Append("<div class='cllisttitle'>价格区间</div>");
                Html.Append("<div class='cllistbody' id='co100000'>");
                // An empty PriceBand means no band is selected, matching the empty price segment
                // in links that clear the price.
                if (PriceBand == "")
                {
                    Html.Append("<div class='cllistbodyo'><span class='cllistbodyt'>不限</span></div>");
                }
                else
                {
                    // The price segment is left empty here, which produces a double underscore in
                    // the URL, as in Class_5_3__0_12_0_0_0_0_1.html.
                    Html.Append("<div class='cllistbodyo'><a href='Class_" + ClassId + "_" + BrandId + "_" + GetClassOtherUrl(classotherstr) + "0_0_0_0_1.html'>不限</a></div>");
                }
                // Runs once more than there are bands to render the open-ended ranges. With
                // boundaries 100, 200 and 500 it writes below 100 (i=0), 100-200 (i=1), 200-500
                // (i=2) and above 500 (i=3).
                for (int i = 0; i < p.Count + 1; i++)
                {
                    if (i == 0)
                    {
                        // The lowest range is selected by the value "0" and its link uses 0 as the
                        // price segment, the same value GetAllSSF_Products treats as below the
                        // first boundary. This entry is never hidden.
                        if (i.ToString() == PriceBand)
                        {
                            Html.Append("<div class='cllistbodyo'><span class='cllistbodyt'>小于" + p[i].PriceBand + "</span></div>");
                        }
                        else
                        {
                            Html.Append("<div class='cllistbodyo'><a href='Class_" + ClassId + "_" + BrandId + "_0"   + GetClassOtherUrl(classotherstr) + "0_0_0_0_1.html'>小于" + p[i].PriceBand + "</a></div>");
                        }
                    }
                    else if (i == p.Count)
                    {
                        // The top range reuses the last boundary's value, which GetAllSSF_Products
                        // reads as greater than that boundary.
                        if (p[i - 1].PriceBand.ToString() == PriceBand)
                        {
                            Html.Append("<div class='cllistbodyo'><span class='cllistbodyt'>大于" + p[i - 1].PriceBand + "</span></div>");
                        }
                        else
                        {
                            if (i > show-1)
                            {
                                Html.Append("<div class='cllistbodyo' style='display:none;'><a href='Class_" + ClassId + "_" + BrandId + "_" + p[i - 1].PriceBand.ToString()   + GetClassOtherUrl(classotherstr) + "0_0_0_0_1.html'>大于" + p[i - 1].PriceBand + "</a></div>");
                            }
                            else
                            {
                                Html.Append("<div class='cllistbodyo'><a href='Class_" + ClassId + "_" + BrandId + "_" + p[i - 1].PriceBand.ToString()   + GetClassOtherUrl(classotherstr) + "0_0_0_0_1.html'>大于" + p[i - 1].PriceBand + "</a></div>");
                            }
                        }
                    }
                    else
                    {
                        // A middle range is identified by its lower boundary p[i-1]. For example,
                        // 100-200 links with price segment 100.
                        if (p[i - 1].PriceBand.ToString() == PriceBand)
                        {
                            Html.Append("<div class='cllistbodyo'><span class='cllistbodyt'>" + p[i - 1].PriceBand + "-" + p[i].PriceBand + "</span></div>");
                        }
                        else
                        {
                            if (i > show - 1)
                            {
                                Html.Append("<div class='cllistbodyo' style='display:none;'><a href='Class_" + ClassId + "_" + BrandId + "_" + p[i - 1].PriceBand.ToString()   + GetClassOtherUrl(classotherstr) + "0_0_0_0_1.html'>" + p[i - 1].PriceBand + "-" + p[i].PriceBand + "</a></div>");
                            }
                            else
                            {
                                Html.Append("<div class='cllistbodyo'><a href='Class_" + ClassId + "_" + BrandId + "_" + p[i - 1].PriceBand.ToString()   + GetClassOtherUrl(classotherstr) + "0_0_0_0_1.html'>" + p[i - 1].PriceBand + "-" + p[i].PriceBand + "</a></div>");
                            }
                        }
                    }
                }
                // The toggle uses 100000 to pair with the container id co100000.
                if (p.Count > show)
                {
                    Html.Append("<div class='cllistbodyo' onclick='coopen(100000)' id='omore100000'><span class='cllistbodyt' style='color:#333333; cursor:pointer;}'>[打开更多]</span></div>");
                    Html.Append("<div class='cllistbodyo' onclick='coclose(100000," + show + ")' id='cmore100000' style='display:none;'><span class='cllistbodyt' style='color:#333333; cursor:pointer;}'>[关闭其他]</span></div>");
                }
                Html.Append("    </div>");
                Html.Append("    <div class=clearer></div>");
                Html.Append("</div>");
            }


            return Html.ToString();
        }
        /// <summary>
        /// Renders one filter block per attribute group of the class. classotherstr must have at
        /// least one more entry than there are groups, because group i reads index i+1, or an
        /// ArgumentOutOfRangeException follows.
        /// </summary>
        public static string GetDownClassOtherList(string ClassId, string bid, string PriceBand, IList<string> classotherstr)
        {
            int show = 7;
            StringBuilder Html = new StringBuilder();
            IList<string> classothers = new List<string>();
            // classothers refers to the same list as classotherstr. It is safe to pass it on
            // because the three-argument GetClassOtherUrl works on a copy.
            classothers = classotherstr;
            List<SSF_ClassOther> p = new List<SSF_ClassOther>();
            p = SSF_ClassOtherManager.GetAllSSF_ClassOthersByClassId(Convert.ToInt32(ClassId)).ToList();
            if (p.Count > 0)
            {
                for (int i = 0; i < p.Count; i++)//循环类型
                {
                    Html.Append("            <div class='cllist2'>");
                    Html.Append("                <div class='cllisttitle'>" + p[i].ClassOtherName + "</div>");
                    Html.Append("                <div class='cllistbody' id='co" + i + "'>");
                    List<SSF_ClassOtherList> l = new List<SSF_ClassOtherList>();
                    l = SSF_ClassOtherListManager.GetAllSSF_ClassOtherListsByClassOtherId(p[i].Id).ToList();
                    // "0" at the group's position means nothing is selected there, so the
                    // catch-all entry is plain text.
                    if (classotherstr[i + 1] == "0")
                    {
                        Html.Append("                    <div class='cllistbodyo'><span class='cllistbodyt'>不限</span></a></div>");
                    }
                    else
                    {
                        // Builds the catch-all link by replacing only this group's value with "0",
                        // so selections in the other groups are kept.
                        Html.Append("                    <div class='cllistbodyo'><a href='Class_" + ClassId + "_" + bid + "_" + PriceBand + GetClassOtherUrl(GetClassOtherUrl(classothers, i, "0")) + "0_0_0_0_1.html'>不限</a></div>");
                    }
                    for (int j = 0; j < l.Count; j++)
                    {
                        if (classotherstr[i + 1] == l[j].Id.ToString())
                        {
                            Html.Append("                    <div class='cllistbodyo'><span class='cllistbodyt'>" + l[j].ClassOtherListName + "</span></div>");
                        }
                        else
                        {
                            if (j > show - 1)
                            {
                                // Each option's link swaps this group's value for the option's id.
                                // For example, with classotherstr ["x","0","12"], choosing option
                                // 9 in group 0 gives the segment _9_12_.
                                Html.Append("                    <div class='cllistbodyo' style='display:none;'><a href='Class_" + ClassId + "_" + bid + "_" + PriceBand + GetClassOtherUrl(GetClassOtherUrl(classothers, i, l[j].Id.ToString())) + "0_0_0_0_1.html'>" + l[j].ClassOtherListName + "</a></div>");
                            }
                            else
                            {
                                Html.Append("                    <div class='cllistbodyo'><a href='Class_" + ClassId + "_" + bid + "_" + PriceBand + GetClassOtherUrl(GetClassOtherUrl(classothers, i, l[j].Id.ToString())) + "0_0_0_0_1.html'>" + l[j].ClassOtherListName + "</a></div>");                            
                            }
                        }
                    }
                    if (l.Count > show)
                    {
                        // The group index i keys both the container id co{i} and the toggle ids.
                        // This block relies on the index staying below the 100000 and 100001 used
                        // by the price and brand blocks.
                        Html.Append("<div class='cllistbodyo' onclick='coopen(" + i + ")' id='omore" + i + "'><span class='cllistbodyt' style='color:#333333; cursor:pointer;}'>[打开更多]</span></div>");
                        Html.Append("<div class='cllistbodyo' onclick='coclose(" + i + "," + show + ")' id='cmore" + i + "' style='display:none;'><span class='cllistbodyt' style='color:#333333; cursor:pointer;}'>[关闭其他]</span></div>");
                    }
                    Html.Append("                </div>");
                    Html.Append("                <div class='clearer'></div>");
                    Html.Append("            </div>");
                }
            }

            return Html.ToString();
        }
        /// <summary>
        /// Renders a small product list from MakeDefaultService.GetNewList for the given Type. Each
        /// entry has a picture scaled through GetPicOk at 80 by 100, the name cut to 30 characters,
        /// and the product's SeeNum and MainPrice.
        /// </summary>
        public static string GetNewList(string Type)
        {
            List<SSF_Product> p = new List<SSF_Product>();
            p = MakeDefaultService.GetNewList(Type).ToList();
            StringBuilder Newhtml = new StringBuilder();
            for (int i = 0; i < p.Count; i++)
            {
                Newhtml.Append("<div class='mb4_rbt'>");
                Newhtml.Append("    <div class='mb4_rbtl'><span class='mb4_rbtl_tonei'><p><a href='/Pattern_1/Product/Product_" + p[i].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(p[i].SmallPic, "80", "100", p[i].ProName).ToString() + "</a></p></span></div>");
                Newhtml.Append("    <div class='mb4_rbtr'>");
                Newhtml.Append("        <div class='mb4_rbtrtitle'><a href='/Pattern_1/Product/Product.htm' target='_blank'>" + MakePublicManager.CutString(p[i].ProName, 30) + "</a></div>");
                Newhtml.Append("        <div class='mb4_rbtrpp'>销售量：<span class='red'><span class='bold'>" + p[i].SeeNum + "</span></span></div>");
                Newhtml.Append("        <div class='mb4_rbtrpp'>商城价：<span class='red'><span class='bold'>￥" + p[i].MainPrice + "</span></span></div>");
                Newhtml.Append("    </div>");
                Newhtml.Append("    <div class='clearer'></div>");
                Newhtml.Append("</div>");
            }

            return Newhtml.ToString();
        }
        /// <summary>
        /// Renders one page of products. PageCount is the number of items per page and PageNum is
        /// the 1-based page. The full filtered list is loaded, and only indices in
        /// [PageCount*(PageNum-1), PageCount*PageNum) are written. bs chooses the layout: 0 small
        /// grid, 1 large grid, 2 horizontal rows with intro and both prices, and anything else the
        /// medium grid.
        /// </summary>
        public static string GetThisPageProList(int PageCount, int PageNum, string ClassId, string BrandId, string PriceBand, int oftime, int ofprice, int ofsell, int ofsee, int bs, IList<string> classotherstr)
        {
            List<SSF_Product> p = new List<SSF_Product>();
            p = GetAllSSF_Products(ClassId, BrandId, PriceBand, oftime, ofprice, ofsell, ofsee, classotherstr).ToList();
            StringBuilder Newhtml = new StringBuilder();
            // For example, 20 per page on page 3 starts at index 40 and stops before 60. A start
            // past the end of the list writes nothing.
            int ThisPageNum = PageCount * (PageNum - 1);
            int ThisPage = ThisPageNum + PageCount;
            for (int i = ThisPageNum; i < p.Count; i++)
            {

                if (i < ThisPage)
                {
                    if (bs == 0)
                    {
                        Newhtml.Append("<div class='cl_listone'>");
                        Newhtml.Append("        <div class='mb2_rbboneimg'><span class='mb2_rbboneimg_tonei'><p><a href='/Pattern_1/Product/Product_" + p[i].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(p[i].SmallPic, "120", "120", p[i].ProName).ToString() + "</a></p></span></div>");
                        Newhtml.Append("        <div class='mb2_rbboneprice'>商城价：<span class='red'><span class='bold'>￥" + p[i].MainPrice + "</span></span></div>");
                        Newhtml.Append("        <div class='mb2_rbbonetitle'><a href='/Pattern_1/Product/Product.htm' target='_blank'>" + MakePublicManager.CutString(p[i].ProName, 30) + "</a></div>");
                        Newhtml.Append("        <div class='clan'>");
                        Newhtml.Append("            <a href='../Member/ShopCart.aspx?Number=" + p[i].Number + "'><img src='../../Images/Images1/buy.jpg' alt='立即购买该商品' /></a>&nbsp;&nbsp;");
                        Newhtml.Append("            <a href='/Pattern_1/Public/Collect.aspx?ProId=" + p[i].Id + "' target='_blank'><img src='../../Images/Images1/ok.jpg' /></a>");
                        Newhtml.Append("        </div>");
                        Newhtml.Append("</div>");
                    }
                    else if (bs == 1)
                    {
                        Newhtml.Append("<div class='cl_biglistone'>");
                        Newhtml.Append("    <div class='cl_biglistoneimg'>");
                        Newhtml.Append("        <span class='cl_biglistoneimg_tonei'><p><a href='/Pattern_1/Product/Product_" + p[i].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(p[i].SmallPic, "216", "216", p[i].ProName).ToString() + "</a></p></span>");
                        Newhtml.Append("    </div>");
                        Newhtml.Append("    <div class='cl_bignewtitle'><a href='/Pattern_1/Product/Product.htm' target='_blank'>" + MakePublicManager.CutString(p[i].ProName, 60) + "</a></div>");
                        Newhtml.Append("    <div class='cl_bignewprice'>一口价：<span class='f17redbold'>" + p[i].MainPrice + "</span></div>");
                        Newhtml.Append("</div>");
                    }
                    else if (bs == 2)
                    {
                        Newhtml.Append("<div class='clhone'>");
                        Newhtml.Append("<div class='clhimg'><a href='/Pattern_1/Product/Product_" + p[i].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(p[i].SmallPic, "100", "100", p[i].ProName).ToString() + "</a></div>");
                        Newhtml.Append("<div class='clht'>");
                        Newhtml.Append("<div class='clhttile'><a href='/Pattern_1/Product/Product_" + p[i].Id + ".html' target='_blank'>" + p[i].ProName + "</a></div>");
                        Newhtml.Append("<div class='clhintro'>" + p[i].ProSContent + "</div>");
                        Newhtml.Append("</div>");
                        Newhtml.Append("<div class='clhp'>");
                        Newhtml.Append("<div class='clhprice'>￥" + p[i].MainPrice.ToString("0.00") + "</div>");
                        Newhtml.Append("<div class='clhpp'><s>￥" + p[i].MartPrice.ToString("0.00") + "</s></div>");
                        Newhtml.Append("</div>");
                        Newhtml.Append("<div class='clhp'>");
                        Newhtml.Append("<div class='clhprice'><a href='../Member/OrderForm.aspx?Number=" + p[i].Number + "'><img src='../../Images/Images1/buy.jpg' /></a></div>");
                        Newhtml.Append("<div class='clhpp'><a href='/Pattern_1/Public/Collect.aspx?ProId=" + p[i].Id + "' target='_blank'><img src='../../Images/Images1/ok.jpg' /></a></div>");
                        Newhtml.Append("</div>");
                        Newhtml.Append("<div class='clearer'></div>");
                        Newhtml.Append("</div>");
                    }
                    else
                    {
                        Newhtml.Append("<div class='cl_biglistone4'>");
                        Newhtml.Append("    <div class='cl_biglistoneimg4'>");
                        Newhtml.Append("        <span class='cl_biglistoneimg4_tonei'><p><a href='/Pattern_1/Product/Product_" + p[i].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(p[i].SmallPic, "152", "152", p[i].ProName).ToString() + "</a></p></span>");
                        Newhtml.Append("    </div>");
                        Newhtml.Append("    <div class='cl_bignewtitle4'><a href='/Pattern_1/Product/Product.htm' target='_blank'>" + MakePublicManager.CutString(p[i].ProName, 40) + "</a></div>");
                        Newhtml.Append("    <div class='cl_bignewprice4'>一口价：<span class='f17redbold'>" + p[i].MainPrice + "</span></div>");
                        Newhtml.Append("</div>");
                    }
                }
            }

            return Newhtml.ToString();
        }

        /// <summary>
        /// Tests whether a product's comma-separated Ocl values match the selected attributes.
        /// Position i of classotherstr, from 1, is compared with Ocl item i-1. "0" matches
        /// anything, and positions beyond the end of Ocl are not checked. For example, selections
        /// ["x","0","12"] match "5,12" but not "5,9". A null ocl throws NullReferenceException.
        /// </summary>
        public static bool GetProYs(IList<string> classotherstr, string ocl)
        {
            bool up = true;
            string[] classotheradd = ocl.Split(',');
            for (int i = 1; i < classotherstr.Count; i++)//循环类型
            {
                if (i < classotheradd.Length + 1)
                {
                    if (classotherstr[i] != "0")
                    {
                        if (classotherstr[i] != classotheradd[i - 1])
                        {
                            up = false;
                        }
                    }
                }
            }
            return up;
        }

        /// <summary>
        /// Builds the pager. Links are appended in reverse reading order: last, next, page numbers
        /// from PageCount down to 1, previous, then first. Every link keeps the current filters and
        /// sort flags. The current page is plain text rather than a link.
        /// </summary>
        public static string GetPageLink(string ClassId, int ThisPage, int PageCount, string BrandId, string Priceband, IList<string> classotherstr, int oftime, int ofprice, int ofsell, int ofsee)
        {
            StringBuilder Page = new StringBuilder();
            // Last and next appear only when a later page exists, and previous and first only when
            // ThisPage is above 1. With a single page, only the current page marker is written.
            if (ThisPage < PageCount)
            {
                Page.Append("<div class='pageone'><a href='Class_" + ClassId + "_" + BrandId + "_" + Priceband   + GetClassOtherUrl(classotherstr) + oftime + "_" + ofprice + "_" + ofsell + "_" + ofsee + "_" + PageCount + ".html'>尾页</a></div>");
                Page.Append("<div class='pageone'><a href='Class_" + ClassId + "_" + BrandId + "_" + Priceband   + GetClassOtherUrl(classotherstr) + oftime + "_" + ofprice + "_" + ofsell + "_" + ofsee + "_" + (ThisPage + 1) + ".html'>下一页</a></div>");
            }
            for (int i = PageCount; i > 0; i--)
            {
                if (i == ThisPage)
                    Page.Append("<div class='pageone'>当前页</div>");
                else
                    Page.Append("<div class='pageone'><a href='Class_" + ClassId + "_" + BrandId + "_" + Priceband   + GetClassOtherUrl(classotherstr) + oftime + "_" + ofprice + "_" + ofsell + "_" + ofsee + "_" + i + ".html'>" + i + "</a></div>");
            }
            if (ThisPage > 1)
            {
                Page.Append("<div class='pageone'><a href='Class_" + ClassId + "_" + BrandId + "_" + Priceband   + GetClassOtherUrl(classotherstr) + oftime + "_" + ofprice + "_" + ofsell + "_" + ofsee + "_" + (ThisPage - 1) + ".html'>上一页</a></div>");
                Page.Append("<div class='pageone'><a href='Class_" + ClassId + "_" + BrandId + "_" + Priceband   + GetClassOtherUrl(classotherstr) + oftime + "_" + ofprice + "_" + ofsell + "_" + ofsee + "_1.html'>首页</a></div>");
            }
            Page.Append("<div class='clearer'></div>");
            return Page.ToString();
        }
        
        /// <summary>
        /// Turns the attribute selections into the URL segment. It starts and ends with an
        /// underscore and skips index 0. For example, ["x","0","12"] gives "_0_12_", and a list of
        /// length 0 or 1 gives "_". Callers append the sort flags directly after the trailing
        /// underscore.
        /// </summary>
        public static string GetClassOtherUrl(IList<string> classotherstr)
        {
            StringBuilder sb = new StringBuilder("_");
            for (int i = 1; i < classotherstr.Count; i++)
            {
                sb.Append(classotherstr[i] + "_");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Joins the selections from index 1 with underscores and no outer underscores. For
        /// example, ["x","0","12"] gives "0_12". Any exception, such as a null list, is swallowed,
        /// and whatever was built so far is returned.
        /// </summary>
        public static string GetClassOtherUrla(IList<string> classotherstr)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                for (int i = 1; i < classotherstr.Count; i++)
                {
                    if (i > 1)
                    {
                        sb.Append("_" + classotherstr[i]);
                    }
                    else
                    {
                        sb.Length = 0;
                        sb.Append(classotherstr[i]);
                    }
                }
            }
            catch
            {

            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns a new list equal to classother except that position urlnow+1 holds id, so the
        /// caller's list is left unchanged. For example, (["x","0","12"], 1, "7") gives
        /// ["x","0","7"]. urlnow+1 must be less than the count, or an IndexOutOfRangeException
        /// follows.
        /// </summary>
        public static IList<string> GetClassOtherUrl(IList<string> classother, int urlnow, string id)
        {
            string[] classothers = new string[classother.Count];
            for (int i = 0; i < classother.Count; i++)
            {
                classothers[i] = classother[i];
            }
            classothers[urlnow + 1] = id;
            IList<string> classotherstr = new List<string>();
            foreach (string p in classothers)
            {
                classotherstr.Add(p);
            }
            return classotherstr;
        }
        
        /// <summary>
        /// Builds a cleared attribute segment with one "0_" per attribute group of the class, after
        /// a leading underscore. Two groups give "_0_0_", and no groups give "_".
        /// </summary>
        public static string GetClassOtherAddress(int classid)
        {
            IList<SSF_ClassOther> p = new List<SSF_ClassOther>();
            p = SSF_ClassOtherManager.GetAllSSF_ClassOthersByClassId(classid).ToList();
            StringBuilder sb = new StringBuilder("_");
            for (int i = 0; i < p.Count; i++)
            {
                sb.Append("0_");
            }
            return sb.ToString();            
        }
    }
}
