/*
 * Builds product detail page content as HTML strings and passes product data requests through to
 * the data-layer services. MakeProduct is the central path: it replaces $Token$ placeholders with
 * product fields and with fragments from the helpers here (pictures, attributes, postage, package
 * deals, reviews, consultations, related items, breadcrumb), then writes the result through
 * MakePublicManager.MakeHtml as Product_{Id}.html under /Pattern_1/Product/. Category scoping
 * relies on GetClassList, which recursively gathers a category and its descendants into a
 * comma-separated id string for the paged and related-product queries. Several helpers look a
 * product up again by its number, so one page build issues many data-layer queries.
 */
using DALTELIX.Models;
using DALTELIX.DAL;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Linq;
using System.Web.UI.WebControls;

namespace DALTELIX.BLL
{
    /// <summary>
    /// MakeProductManager 的摘要说明
    /// 商品静态化管理类
    /// </summary>
    public static class MakeProductManager
    {
        public static SSF_Product AddSSF_Product(SSF_Product sSF_Product)
        {
            return SSF_ProductService.AddSSF_Product(sSF_Product);
        }

        public static void DeleteSSF_Product(SSF_Product sSF_Product)
        {
            SSF_ProductService.DeleteSSF_Product(sSF_Product);
        }
        /// <summary>
        /// The order-id adjustment reads the product by id first, so it has to run while the row
        /// still exists, before the delete.
        /// </summary>
        public static void DeleteSSF_ProductById(int id)
        {
            UpdateProductOrderId(id);
            SSF_ProductService.DeleteSSF_ProductById(id); 
        }
        /// <summary>
        /// Loads the product to get its OrderId, asks the service for the products returned for
        /// that OrderId, and calls UpdateProductById on each of them by id.
        /// </summary>
        private static void UpdateProductOrderId(int id)
        {
            SSF_Product product = GetSSF_ProductById(id);
            // The result is used through a cast to List<SSF_Product>; the as operator gives null
            // for any other IList implementation.
            List<SSF_Product> pros = SSF_ProductService.GetProductByOrderId(product.OrderId) as List<SSF_Product>;
            foreach (SSF_Product p in pros)
            {
                SSF_ProductService.UpdateProductById(p.Id);
            }
        }
        public static int ModifySSF_Product(SSF_Product sSF_Product)
        {
            return SSF_ProductService.ModifySSF_Product(sSF_Product);
        }

        public static IList<SSF_Product> GetAllSSF_Products(string classlist)
        {
            return MakeProductService.GetAllSSF_Products(classlist);
        }
        public static SSF_Product GetSSF_ProductByNumber(string Number)
        {
            return SSF_ProductService.GetSSF_ProductByNumber(Number);
        }
        public static SSF_Product GetSSF_ProductById(int id)
        {
            return SSF_ProductService.GetSSF_ProductById(id);
        }

        /// <summary>
        /// Depth-first walk of the category tree: for each child of classid it appends the child id
        /// and then that child's own descendants to the string built so far. Example: category 3
        /// with children 5 and 7, where 5 has child 9, gives GetClassList(3, "3") = "3,5,9,7". When
        /// GetBeglExist reports false for classid, the input string is returned unchanged.
        /// </summary>
        public static string GetClassList(int classid,string classidlist)
        {
            string classlist = classidlist;
            if (SSF_ProClassManager.GetBeglExist(classid.ToString()) == true)
            {
                List<SSF_ProClass> fplist = new List<SSF_ProClass>();
                fplist = SSF_ProClassManager.GetFirSSF_ProClass(classid).ToList();
                for (int i = 0; i < fplist.Count; i++)
                {
                    classlist = classlist + "," + fplist[i].Id.ToString();
                    // The recursive call receives the accumulated string and returns it extended,
                    // so its result replaces classlist instead of being appended a second time.
                    classlist = GetClassList(fplist[i].Id, classlist);
                }
            }
            return classlist;
        }

        public static IList<SSF_Product> GetSSF_ProductsByClassId(int classid)
        {
            return SSF_ProductService.GetSSF_ProductsByClassId(classid);
        }
        /// <summary>
        /// 按商品销量获取商品
        /// </summary>
        public static IList<SSF_Product> GetProductsBysellnum()
        {
            return SSF_ProductService.GetProductsBysellnum();
        }
        /// <summary>
        /// 获取推荐商品（按销量）
        /// </summary>
        public static IList<SSF_Product> GetProductsByTJ(string tjclasss)
        {
            // The tjclasss argument is not passed on, so this returns the same list as
            // GetProductsBysellnum.
            return SSF_ProductService.GetProductsBysellnum();
        }
        /// <summary>
        /// 获得商品分页控件数据
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList(int currentpage, int classid)
        {
            // The id list holds the category itself plus every descendant, so paging covers
            // products filed under subcategories as well.
            string classlist = GetClassList(classid, classid.ToString());
            return SSF_ProductService.GetAllSSF_ProductsList(currentpage, classlist);
        }
        /// <summary>
        /// These three variants take only the page number; whatever filtering or ordering separates
        /// them is done inside SSF_ProductService.
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList1(int currentpage)
        {
            return SSF_ProductService.GetAllSSF_ProductsList1(currentpage);
        }
        public static PagedDataSource GetAllSSF_ProductsList2(int currentpage)
        {
            return SSF_ProductService.GetAllSSF_ProductsList2(currentpage);
        }
        public static PagedDataSource GetAllSSF_ProductsList3(int currentpage)
        {
            return SSF_ProductService.GetAllSSF_ProductsList3(currentpage);
        }
        /// <summary>
        /// 获得年月日时分秒当前时间
        /// </summary>
        public static string Random()
        {
            // The string comes from the current local time with a 12-hour hour field (hh) and no
            // AM/PM marker.
            return DateTime.Now.ToString("yyyMMddhhmmss");
        }
        /// <summary>
        /// 得到最大的排序ID
        /// </summary>
        public static int GetMaxOrderId()
        {
            int id = SSF_ProductService.GetMaxOrderId();
            // Any service result below 1 is treated as 0 before adding one: a result of 0 or -1
            // gives 1, and 7 gives 8.
            if (id < 1)
            {
                id = 0;
            }
            return id + 1;
        }
        /// <summary>
        /// 静态化商品
        /// </summary>
        public static void MakeProduct(SSF_Product product, string FG)
        {
            string htmltj = MakeClassManager.GetRootId(product.ClassId.ToString());
            string makehtml = "";
            // Each $Token$ placeholder is replaced in turn, either by a product field or by an
            // HTML fragment built by the helpers below.
            makehtml = makehtml.Replace("$Title$", product.ProName);
            makehtml = makehtml.Replace("$ProId$", product.Id.ToString());
            makehtml = makehtml.Replace("$Description$", product.Description);
            makehtml = makehtml.Replace("$Keywords$", product.Keyword);
            makehtml = makehtml.Replace("$ProName$", product.ProName);
            makehtml = makehtml.Replace("$ProductPic$", ProductPic(product.BigPic));
            makehtml = makehtml.Replace("$bp$", product.BigPic);
            makehtml = makehtml.Replace("$lxlist$", GetOC(product.ClassId, product.Ocl));
            // Convert.ToInt32 rounds to the nearest integer with halves going to the even
            // neighbour, so 12.5 shows as 12 and 13.5 as 14.
            makehtml = makehtml.Replace("$MainPrice$", Convert.ToInt32(product.MainPrice).ToString());
            makehtml = makehtml.Replace("$MartPrice$", Convert.ToInt32(product.MartPrice).ToString());
            makehtml = makehtml.Replace("$SellNum$", product.SellNum.ToString());
            makehtml = makehtml.Replace("$SeeNum$", product.SeeNum.ToString());
            makehtml = makehtml.Replace("$Stocks$", Convert.ToInt32(product.Stocks).ToString());
            makehtml = makehtml.Replace("$ProContent$", product.ProContent);
            makehtml = makehtml.Replace("$ProNumber$", product.Number);
            makehtml = makehtml.Replace("$DP$", GetDP(product.Number));
            // Postage is computed from the product weight ProKg against every postage type.
            makehtml = makehtml.Replace("$postprice$", GetPostPrice(product.ProKg).ToString());
            makehtml = makehtml.Replace("$OtherPic$", OtherPic(product.Number, product.BigPic));
            makehtml = makehtml.Replace("$ProReview$", ProReview(product.Number));
            makehtml = makehtml.Replace("$Consultation$", Consultation(product.Number));
            makehtml = makehtml.Replace("$RelatedPro$", RelatedPro(product.MutualityPro));
            makehtml = makehtml.Replace("$NowAddress$", NowAddress(product.ClassId.ToString()));


            // The file name carries the product id, matching the product_{Id}.html links that
            // RelatedPro writes.
            MakePublicManager.MakeHtml("Product_" + product.Id.ToString() + ".html", "/Pattern_1/Product/", makehtml);
        }

        /// <summary>
        /// 得到当前地址(静态)
        /// </summary>
        public static string NowAddress(string ClassId)
        {
            string strxwz = "<a href='../../Default.html'>首页</a>";
            List<SSF_ProClass> proClasslist = new List<SSF_ProClass>();
            // GetUpCLassList is given the category id and an empty list to fill; the loop then
            // reads the result from its last entry to its first. If the list runs from the given
            // category upward, the trail reads from the top category down, e.g. [Shoes, Clothing]
            // becomes 首页 -> Clothing -> Shoes.
            proClasslist = MakePublicService.GetUpCLassList(ClassId, proClasslist).ToList();
            for (int i = proClasslist.Count - 1; i >= 0; i--)
            {
                // Links point to the static Class_{id}_0_0_0_0_0_1.html pages, relative to the
                // product page directory.
                strxwz += " -> <a href='../Class/Class_" + proClasslist[i].Id.ToString() + "_0_0_0_0_0_1.html'>" + proClasslist[i].ClassName.ToString() + "</a>";
            }
            return strxwz;
        }
        /// <summary>
        /// (动态)
        /// </summary>
        public static string NowAddressP(string ClassId)
        {
            string strxwz = "<a href='../../Default.aspx'>首页</a>";
            List<SSF_ProClass> proClasslist = new List<SSF_ProClass>();
            proClasslist = MakePublicService.GetUpCLassList(ClassId, proClasslist).ToList();
            for (int i = proClasslist.Count - 1; i >= 0; i--)
            {
                // Same walk as NowAddress, but the links go to the dynamic Class.aspx page with a
                // ClassId query value.
                strxwz += " -> <a href='../Class/Class.aspx?ClassId=" + proClasslist[i].Id + "'>" + proClasslist[i].ClassName.ToString() + "</a>";
            }
            return strxwz;
        }
        /// <summary>
        /// 商品大图片
        /// </summary>
        public static string ProductPic(string propic)
        {
            string strpro = string.Empty;
            // Delegates to MakePublicManager.GetBigPicOk with fixed 346 and 346 size arguments and
            // the element name BigPic.
            return MakePublicManager.GetBigPicOk(propic, "346", "346", "商品图", "BigPic").ToString();
        }
        /// <summary>
        /// 商品其他图片
        /// </summary>
        public static string OtherPic(string pronumber, string propic)
        {
            string strpro = string.Empty;
            // The main picture is emitted first with index 100 (id opa100), which keeps it apart
            // from the extra pictures, which take indexes 0, 1, 2 and so on from the loop; each
            // block's onmouseover passes its index to op.
            strpro = strpro + "<div class='ppone' onmouseover='op(100)' id='opa100'><div class=ppic><span class='ppic_tonei'><p>" + MakePublicManager.GetBigPicOk(propic, "62", "62", "商品其他图", "op100").ToString() + "</p></span></div></div>";
            //图片
            List<SSF_OtherPic> otherpiclist = new List<SSF_OtherPic>();
            otherpiclist = SSF_OtherPicManager.GetSSF_OtherPicsByProNumber(pronumber).ToList();
            for (int i = 0; i < otherpiclist.Count; i++)
            {
                // Each extra picture links to its full file through GetNoPic, so a stored value of
                // "0" links to the placeholder image; the shared clearbox rel groups all of them
                // into one gallery.
                strpro = strpro+"<div class=pptwo onmouseover='op(" + i + ")' id='opa" + i + "'><div class=ppic><span class='ppic_tonei'><p><a href=" + GetNoPic(otherpiclist[i].Pic) + " rel='clearbox[gallery=商品其他图]'>" + MakePublicManager.GetBigPicOk(otherpiclist[i].Pic, "62", "62", "商品其他图", "op" + i).ToString() + "</a></p></span></div></div>";
            }
            return strpro;
        }
        /// <summary>
        /// 判断图片是否为空
        /// </summary>
        public static string GetNoPic(string str)
        {
            // Only the exact value "0" is mapped to the placeholder; any other string, including
            // an empty one, is returned as is.
            if (str == "0") return "/Images/nopic.jpg";
            return str;
        }


        /// <summary>
        /// 商品评论
        /// </summary>
        public static string ProReview(string pronumber)
        {
            string strpl = string.Empty;
            List<SSF_ProReview> prorewlist = new List<SSF_ProReview>();
            // Builds one block per review of the product: the member level picture and name, the
            // subject linking to ReplayPinLun.aspx, reply and recommend counts, the content, and
            // the date with a reply link.
            prorewlist = SSF_ProReviewManager.GetSSF_ProReviewsByProNumber(pronumber).ToList();
            for (int i = 0; i < prorewlist.Count; i++)
            {
                strpl += "<div class='p4bbo'>";
                strpl += "<div class='p4bbol'>";
                // Each review costs two member lookups, one for the level picture and one for the
                // level name.
                strpl = strpl + "<div class='p4bbolimg'><img src='" + GetMemberDJPic(prorewlist[i].UserId) + "' alt='会员等级图片' width='79px' height='79px'/></div>";
                strpl = strpl + "<div class='p4bbolt'>" + GetMemberDJ(prorewlist[i].UserId) + "</div>";
                strpl += "</div>";
                strpl += "<div class='p4bbob'>";
                // Subject, user id and content are HTML-encoded; the product id in each link comes
                // from a fresh GetSSF_ProductByNumber call, so every review triggers two product
                // lookups.
                strpl = strpl + "<div class='p4bbob1'><a href='ReplayPinLun.aspx?ProId=" + GetSSF_ProductByNumber(pronumber).Id.ToString() + "&Id=" + prorewlist[i].Id + "'>" + HttpUtility.HtmlEncode(prorewlist[i].Subject) + "</a></div>"; //评论主题
                strpl += "<div class='p4bbob2'>";
                strpl = strpl + "<div class='p4bbob21'>评论人：" + HttpUtility.HtmlEncode(prorewlist[i].UserId) + "</div>";
                strpl = strpl + "<div class='p4bbob22'>" + prorewlist[i].ReplayCount + "回应</div>";
                strpl = strpl + "<div class='p4bbob23'>" + prorewlist[i].RecommendCount + "推荐</div>";
                strpl += "<div class='clearer'></div>";
                strpl += "</div>";
                strpl = strpl + "<div class='p4bbob3'>" + HttpUtility.HtmlEncode(prorewlist[i].ReviewContent) + "</div>";
                strpl += "<div class='p4bbob4'>";
                strpl = strpl + "<div class='p4bbob4l'>" + prorewlist[i].ReviewDate.ToString() + "&nbsp;&nbsp;&nbsp;<a href='ReplayPinLun.aspx?ProId=" + GetSSF_ProductByNumber(pronumber).Id.ToString() + "&Id=" + prorewlist[i].Id + "'>回复</a></div>";//评论time,回复
                strpl += "<div class='p4bbob4r'><img src='../../Images/Images1/tj.jpg' alt='推荐' /></div>";
                strpl += "</div>";
                strpl += "</div>";
                strpl += "</div>";
            }
            return strpl;
        }
        public static string GetMemberDJ(string userid)
        {
            // The level name comes straight from the level record MemberManager returns for the
            // user.
            return Pattern_Member.MemberManager.GetMemberDJByUserId(userid).DJName;
        }
        public static string GetMemberDJPic(string userid)
        {
            // The picture goes through a different route than GetMemberDJ: it takes the member's
            // JF value and resolves the level through SSF_MemberDJManager.GetDJByJF.
            SSF_Member SM = Pattern_Member.MemberManager.GetSSF_MemberByUserId(userid);
            return SSF_MemberDJManager.GetDJByJF(SM.JF).DJPic;
        }
        /// <summary>
        /// 商品咨询
        /// </summary>
        public static string Consultation(string pronumber)
        {
            string strconsul = string.Empty;
            List<SSF_Consultation> consullist = new List<SSF_Consultation>();
            // One block per consultation: the question and user id are HTML-encoded, followed by
            // the reply and two links to Pleased.aspx carrying pleased=1 or pleased=0, each shown
            // with its current count.
            consullist = SSF_ConsultationManager.GetSSF_ConsultationByProNumber(pronumber).ToList();
            for (int i = 0; i < consullist.Count; i++)
            {
                strconsul += "<div class='p5bone'>";
                strconsul = strconsul + "<div class='p5bone1'>咨询问题：" + HttpUtility.HtmlEncode(consullist[i].Content) + "</div>";
                strconsul = strconsul + "<div class='p5bone2'>-- 网友：" + HttpUtility.HtmlEncode(consullist[i].UserId) + " &nbsp;&nbsp;&nbsp;" + consullist[i].ConsultationDate.ToString() + "</div>";
                strconsul = strconsul + "<div class='p5bone3'>客服回复：" + consullist[i].ReplayConTent + "</div>";
                strconsul = strconsul + "<div class='p5bone2'>您对我们的回复: <a href='Pleased.aspx?Id=" + consullist[i].Id.ToString() + "&pleased=1'>满意</a>(" + consullist[i].ReplayPleased.ToString() + ") <a href='Pleased.aspx?Id=" + consullist[i].Id.ToString() + "&pleased=0'>不满意</a> (" + consullist[i].ReplayNoPleased.ToString() + ")</div>";
                strconsul += "</div>";
            }
            return strconsul;
        }
        /// <summary>
        /// 搭配推荐(静态)
        /// </summary>
        public static string RelatedPro(string classid)
        {
            string strre = string.Empty;
            List<SSF_Product> prolist = new List<SSF_Product>();
            // MakeProduct passes product.MutualityPro here; ProductsInId resolves it to the
            // products that are rendered.
            prolist = SSF_ProductManager.ProductsInId(classid).ToList();
            for (int i = 0; i < prolist.Count; i++)
            {
                strre += "<div class=p2bmo>";
                strre = strre + "<div class=p2bmo_img>" + MakePublicManager.GetPicOk(prolist[i].SmallPic, "100", "125", prolist[i].ProName) + "</div>";
                // The price passes through GetPriceByUserId and is formatted with two decimals, so
                // 88 shows as 88.00.
                strre = strre + "<div class=p2bmo_price>商城价：<span class=red><span class=bold>￥" + MakePublicManager.GetPriceByUserId(prolist[i].MainPrice).ToString("0.00") + "</span></span></div>";
                // The link is relative and matches the Product_{Id}.html files that MakeProduct
                // writes into the same directory.
                strre = strre + "<div class=p2bmo_title><a href=product_" + prolist[i].Id.ToString() + ".html target='_blank'>" + prolist[i].ProName + "</a></div>";
                strre += "</div>";
            }
            return strre;
        }
        /// <summary>
        /// 搭配推荐(动态)
        /// </summary>
        public static string RelatedProD(String proid, SSF_Product prod)
        {
            proid = "";
            string strre = string.Empty;
            List<SSF_Product> prolist = new List<SSF_Product>();

            // Products that ProductsInId returns are used first; if there are none and a product
            // is given, the list falls back to products from its category and all descendant
            // categories via GetClassList.
            if (SSF_ProductManager.ProductsInId(proid).Count > 0)
            {
                prolist = SSF_ProductManager.ProductsInId(proid).ToList();
            }
            else
            {
                if (prod != null)
                {
                    string classlist = GetClassList(prod.ClassId, prod.ClassId.ToString());
                    prolist = SSF_ProductService.GetProductByClassId(classlist) as List<SSF_Product>;
                }

            }
            // rjnum counts rendered entries: at most six are emitted, entries whose name equals
            // prod.ProName are skipped so the product is not listed beside itself, and the loop
            // stops once six are rendered.
            int rjnum = 0;
            for (int i = 0; i < prolist.Count; i++)
            {
                if (rjnum < 6 && prolist[i].ProName != prod.ProName)
                {
                    strre += "<div class='mb4_rbt'>";
                    strre = strre + "    <div class='mb4_rbtl'><span class='mb4_rbtl_tonei'><p><a href='../../Pattern_1/Product/Product.aspx?ProId=" + prolist[i].Id + "' target='_blank'>" + MakePublicManager.GetPicOk(prolist[i].SmallPic, "80", "80", prolist[i].ProName).ToString() + "</a></p></span></div>";
                    strre += "    <div class='mb4_rbtr'>";
                    // Names are cut to 36 by CutString, and links go to the dynamic Product.aspx
                    // page with a ProId query value.
                    strre = strre + "        <div class='mb4_rbtrtitle'><a href='../../Pattern_1/Product/Product.aspx?ProId=" + prolist[i].Id + "' target='_blank'>" + MakePublicManager.CutString(prolist[i].ProName, 36) + "</a></div>";
                    strre = strre + "        <div class='mb4_rbtrpp'>销量：<span class='red'><span class='bold'>" + prolist[i].SellNum + "</span></span></div>";
                    // Format "0" drops the decimals, rounding halves away from zero, so 59.5 shows
                    // as 60.
                    strre = strre + "        <div class='mb4_rbtrpp'>商城价：<span class='red'><span class='bold'>￥" + MakePublicManager.GetPriceByUserId(prolist[i].MainPrice).ToString("0") + "</span></span></div>";
                    strre += "    </div>";
                    strre += "    <div class='clearer'></div>";
                    strre += "</div>";
                    rjnum++;
                }
                else if (rjnum >= 6)
                {
                    break;
                }
            }

            return strre;
        }
        /// <summary>
        /// 得到详情页里套餐搭配的组合商品
        /// </summary>
        public static string GetDPNumber(string DPNumber, string DPPrice)
        {
            // DPNumber and DPPrice are parallel comma-separated lists in which the i-th price
            // belongs to the i-th product number. Example: "A1,B2" with "30,45.5" gives two
            // blocks, A1 at 30 and B2 at 45.5, shown as 46 because Convert.ToInt32 rounds halves
            // to even.
            string dplist = "";
            string[] splitnumber;
            splitnumber = DPNumber.Split(',');
            string[] splitprice;
            splitprice = DPPrice.Split(',');
            // An empty DPNumber yields an empty string and no blocks.
            if (DPNumber != "" && splitnumber != null)
            {
                for (int i = 0; i < splitnumber.Length; i++)
                {
                    dplist += "                         <div class='dpltwo'>";
                    dplist += "                         </div>";
                    dplist += "\t\t                    <div class='dponea'>";
                    dplist += "\t                            <div class='dplone'>";
                    // Hidden inputs p{number}, n{number} and y{number} carry the package price,
                    // the name cut to 32 and the MainPrice for the page script; the product is
                    // looked up by number again for each field in this block.
                    dplist += "                                 <div style='display:none;'><input id='p" + splitnumber[i] + "' type='hidden' value='" + splitprice[i] + "' /><input id='n" + splitnumber[i] + "' type='hidden' value='" + MakePublicManager.CutString(SSF_ProductManager.GetSSF_ProductByNumber(splitnumber[i]).ProName.ToString(), 32) + "' /><input id='y" + splitnumber[i] + "' type='hidden' value='" + SSF_ProductManager.GetSSF_ProductByNumber(splitnumber[i]).MainPrice.ToString() + "' /></div>";
                    dplist += "                                 <div class='dploneimg'>" + MakePublicManager.GetPicOk(SSF_ProductManager.GetSSF_ProductByNumber(splitnumber[i]).SmallPic.ToString(), "82", "82", "套餐商品") + "</div>";
                    dplist += "\t\t\t\t                    <div class='dplonetitle'><a href='#'>" + MakePublicManager.CutString(SSF_ProductManager.GetSSF_ProductByNumber(splitnumber[i]).ProName.ToString(), 32) + "</a></div>";
                    dplist += "\t\t\t\t                    <div class='dplonepricea'>&yen;" + Convert.ToInt32(Convert.ToDecimal(splitprice[i])) + "&nbsp;<s><span class='blackcolor14'>&yen;" + Convert.ToInt32(SSF_ProductManager.GetSSF_ProductByNumber(splitnumber[i]).MainPrice) + "</span></s></div>";
                    // The checkbox starts checked and calls dpc with itself and the product number
                    // when clicked.
                    dplist += "\t\t\t\t                    <div class='dpcheck'><input name='' type='checkbox' value='' onclick='dpc(this," + splitnumber[i] + ")' checked='checked' /></div>";
                    dplist += "                             </div>";
                    dplist += "\t\t                    </div>";
                }
            }
            return dplist;
        }
        /// <summary>
        /// 得到详情页里套餐总价格
        /// </summary>
        public static string GetDPPrice(string DPNumber, string DPPrice)
        {
            // Adds up every package price after trimming; DPNumber is split but plays no part in
            // the total. Example: "30, 45.5" gives 75.5, and an entry that is not a number makes
            // Convert.ToDecimal throw a FormatException.
            decimal zj = 0;
            string[] splitnumber;
            splitnumber = DPNumber.Split(',');
            string[] splitprice;
            splitprice = DPPrice.Split(',');
            for (int i = 0; i < splitprice.Length; i++)
            {
                decimal j = Convert.ToDecimal(splitprice[i].ToString().Trim());
                zj = zj + j;
            }
            return zj.ToString();
        }
        /// <summary>
        /// 得到详情页里套餐单个商品原来价
        /// </summary>
        public static string GetDPYLPrice(string DPNumber, string DPPrice)
        {
            // Adds up the current MainPrice of each bundled product, looked up by number (numbers
            // are not trimmed here). The main product is not included; GetDP adds its price on
            // top.
            decimal zj = 0;
            string[] splitnumber;
            splitnumber = DPNumber.Split(',');
            string[] splitprice;
            splitprice = DPPrice.Split(',');
            for (int i = 0; i < splitnumber.Length; i++)
            {
                decimal j = Convert.ToDecimal(SSF_ProductManager.GetSSF_ProductByNumber(splitnumber[i].ToString()).MainPrice.ToString().Trim());
                zj = zj + j;
            }
            return zj.ToString();
        }
        /// <summary>
        /// 获得该套餐的商品名字
        /// </summary>
        public static string GetDPNameList(string DPNumber)
        {
            // Each name goes on a new line prefixed with "+ ", from trimmed numbers, and is cut to
            // 32 characters: "A1, B2" gives "<br />+ nameA<br />+ nameB".
            string dpList = "";
            string[] splitnumber;
            splitnumber = DPNumber.Split(',');
            for (int i = 0; i < splitnumber.Length; i++)
            {
                dpList = dpList + "<br />+ " + MakePublicManager.CutString(SSF_ProductManager.GetSSF_ProductByNumber(splitnumber[i].ToString().Trim()).ProName, 32);
            }
            return dpList;
        }
        /// <summary>
        /// 得到详情页里套餐部分
        /// </summary>
        public static string GetDP(string ProNumber)
        {
            SSF_Product prod = new SSF_Product();
            prod = SSF_ProductManager.GetSSF_ProductByNumber(ProNumber);
            string dplist = "";

            // Only products with a non-empty DPNumber get the package section; otherwise the empty
            // string is returned and $DP$ vanishes from the page.
            if (prod.DPNumber != "" && prod.DPNumber != null)
            {
                dplist += "<div class='tcltc'>";
                dplist += "<div class='tcltct'></div>";
                dplist += "<div class='tcltcb'>";
                dplist += "     <div class='tcltcbl'>";
                dplist += "          <div class='tcltcbt'>套餐搭配</div>";
                dplist += "          <div class='tcltcbb'> ";
                dplist += "             <div class='dponea'>";
                dplist += "                 <div class='dplone'>";
                dplist += "                     <div class='dploneimg'>" + MakePublicManager.GetPicOk(prod.SmallPic, "82", "82", prod.ProName) + "</div>";
                dplist += "\t\t\t\t        <div class='dplonetitle'><a href='#'>" + MakePublicManager.CutString(prod.ProName, 32) + "</a></div>";
                dplist += "\t\t\t\t        <div class='dplonepricea'>&yen;" + Convert.ToInt32(prod.MainPrice) + "</div>";
                dplist += "                     <div class='dpcheck'><input name='' type='checkbox' value='' checked  disabled='disabled' /></div>";
                dplist += "                 </div>";
                dplist += "             </div>";
                // The main product block is written first, always checked and disabled so it
                // cannot be removed, followed by the optional bundled items.
                dplist += GetDPNumber(prod.DPNumber, prod.DPPrice);
                dplist += "          </div>";
                dplist += "     </div>";
                dplist += "     <div class='tcltcbm'></div>";
                dplist += "     <div class='tcltcbr'>";
                dplist += "         <div class='tcltcbt'>套餐车</div>";
                dplist += "         <div class='tcltrb'>";
                dplist += "             <div class='tcltrbone'>当前共有商品 <span class='blackcolor' id='pcount'>" + GetDpCount(prod.DPNumber) + "</span> 件</div>";
                // The original price is the sum of the bundled items' MainPrice plus the main
                // product's MainPrice: with main 100 and bundled items at 40 and 50 it shows 190.
                dplist += "             <div class='tcltrbone'>原价 <s><span class='blackcolor'id='yj'>" + Convert.ToInt32(Convert.ToDecimal((Convert.ToDecimal(GetDPYLPrice(prod.DPNumber, prod.DPPrice)) + Convert.ToDecimal(prod.MainPrice)).ToString())) + "</span></s>元</div>";
                // GetPriceByUserId is applied separately to the package total and to the main
                // price, then the sum is formatted with "0" and converted. With package prices 30
                // and 45.5, main 100, and an unchanged price from GetPriceByUserId, 175.5 shows as
                // 176, because the "0" format rounds halves away from zero.
                dplist += "             <div class='tcltrbone'>现价 <span class='ec7600a'id=xj>" + Convert.ToInt32((MakePublicManager.GetPriceByUserId(Convert.ToDecimal(GetDPPrice(prod.DPNumber, prod.DPPrice))) + MakePublicManager.GetPriceByUserId(Convert.ToDecimal(prod.MainPrice))).ToString("0")) + "</span> 元</div>";
                dplist += "         </div>";
                // AllNumber holds the main product number followed by the bundled numbers,
                // comma-separated, for the BuyTc script.
                dplist += "         <div class='buytc'><a href='javascript:void(0)' onclick='BuyTc()'><img src='../../Images/Images1/buytc.jpg' /></a><input id='AllNumber' type='hidden' value='" + prod.Number + "," + prod.DPNumber + "' /></div>";
                dplist += "     </div>";
                dplist += "     <div class='clearer'></div>";
                dplist += "</div>";
                dplist += "</div>";
            }
            return dplist;
        }

        public static int GetDpCount(string num)
        {
            // Counting starts at 1 for the main product and adds one per comma-separated entry:
            // "A1,B2" gives 3.
            int curc = 1;
            string[] splitnumber;
            splitnumber = num.Split(',');
            // Splitting "" yields one empty entry, so the empty-string test keeps a product
            // without bundled items at a count of 1.
            if (num != "" && splitnumber != null)
            {
                curc = curc + splitnumber.Length;
            }
            return curc;
        }
        public static string GetPostPrice(decimal prokg)
        {
            string postprice = "";
            List<SSF_PostType> PostTypeList = new List<SSF_PostType>();
            PostTypeList = SSF_PostTypeManager.GetAllSSF_PostTypes().ToList();
            for (int i = 0; i < PostTypeList.Count; i++)
            {
                decimal price = new decimal(0);
                // Up to the SmallerThan weight, a type costs STMoney; above it, each extra unit of
                // weight costs GreaterThan. Example: SmallerThan 1, STMoney 10, GreaterThan 5 and
                // weight 2.5 give 10 + 1.5 × 5 = 17.5.
                if (PostTypeList[i].SmallerThan >= prokg)
                {
                    price = PostTypeList[i].STMoney;
                }
                else
                {
                    price = PostTypeList[i].STMoney + (prokg - PostTypeList[i].SmallerThan) * PostTypeList[i].GreaterThan;
                }
                // The output lists TypeName:price for every postage type, separated by two
                // non-breaking spaces.
                postprice = postprice + PostTypeList[i].TypeName + ":" + price + "&nbsp;&nbsp;";
            }
            return postprice;
        }
        public static string GetOC(int ProClassId, string Ocl)
        {
            string str = "";
            List<SSF_ClassOther> oclist = new List<SSF_ClassOther>();
            // Ocl is a comma-separated list of option ids matched by position: the i-th attribute
            // of the category pairs with the i-th entry. Example: attributes Color and Size with
            // Ocl "12" show Color with the name of option 12 and Size as 暂无！, since position 1 is
            // beyond the list.
            oclist = SSF_ClassOtherManager.GetAllSSF_ClassOthersByClassId(ProClassId).ToList();
            string[] splitnumber;
            // A null Ocl is treated as empty before splitting; an empty Ocl splits into one empty
            // entry that falls through to the 暂无！ branch.
            splitnumber = (Ocl ?? "").Split(',');
            for (int i = 0; i < oclist.Count; i++)
            {
                if (i < splitnumber.Length)
                {
                    // An entry that is empty or "0", or an Ocl that is empty or "0" as a whole,
                    // shows 暂无！. A non-numeric entry makes Convert.ToInt32 throw.
                    if (Ocl != null && Ocl != "" && splitnumber[i] != "0" && splitnumber[i] != "" && splitnumber[i] != null && Ocl != "0")
                    {
                        // The option is looked up by id twice, once for the null test and once for
                        // its name; an id with no matching record shows 暂无！.
                        if (SSF_ClassOtherListManager.GetSSF_ClassOtherListById(Convert.ToInt32(splitnumber[i])) != null)
                        {
                            str = str + " <div class='p3_lbto'>" + oclist[i].ClassOtherName.ToString() + "：" + SSF_ClassOtherListManager.GetSSF_ClassOtherListById(Convert.ToInt32(splitnumber[i])).ClassOtherListName.ToString() + "</div>";
                        }
                        else
                        {
                            str = str + " <div class='p3_lbto'>" + oclist[i].ClassOtherName.ToString() + "：暂无！</div>";
                        }
                    }
                    else
                    {
                        str = str + " <div class='p3_lbto'>" + oclist[i].ClassOtherName.ToString() + "：暂无！</div>";
                    }
                }
                else
                {
                    str = str + " <div class='p3_lbto'>" + oclist[i].ClassOtherName.ToString() + "：暂无！</div>";
                }

            }
            return str;
        }

        /// <summary>
        /// 静态化得到好评度
        /// </summary>
        public static int GetManYi(string proid)
        {
            int mian = 0;
            int zhong = 0;
            SSF_Product Prod = new SSF_Product();
            // proid must be numeric text; otherwise Convert.ToInt32 throws a FormatException.
            Prod = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));

            //评价星数
            List<SSF_ProReview> prorewlist = SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(Prod.Number) as List<SSF_ProReview>;
            // Only reviews with Mark 2 (counted in mian) or Mark 0 (counted in zhong) take part;
            // reviews with any other Mark are ignored.
            foreach (SSF_ProReview SPP in prorewlist)
            {
                if (SPP.Mark == 0)
                {
                    zhong++;

                }
                else if (SPP.Mark == 2)
                {
                    mian++;

                }
            }
            int zong = mian + zhong;
            if (zong > 0)
            {
                // Decimal division avoids integer truncation. Example: 3 reviews with Mark 2 and 1
                // with Mark 0 give 3 / 4 × 100 = 75, and 2 and 1 give 66.67, which rounds to 67.
                return Convert.ToInt32(Convert.ToDecimal(mian) / Convert.ToDecimal(zong) * 100);
            }
            else
            {
                // A product with no counted reviews reports 100.
                return 100;
            }
        }
        /// <summary>
        /// Static field shared by all callers; GetClassList works on its own local variable of the
        /// same name and does not touch this field.
        /// </summary>
        private static string classlist = string.Empty;
    }
}
