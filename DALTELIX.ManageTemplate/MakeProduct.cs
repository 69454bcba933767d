/*
 * Builds the HTML for a product detail page by loading a template and replacing $Name$
 * placeholders and <!--$X_Star$-->…<!--$X_End$--> marked blocks with data read through the
 * SSF_*Manager classes. GetProductHtml drives the whole page: it fills header, title, prices,
 * attribute rows and footer, then passes the string through helpers such as GetProPrice,
 * GetGroupByInfo, GetStandard, GetDPX and the related-product lists, each taking the page string
 * and returning a new one. string.Replace consumes a placeholder, so the step that replaces it
 * first decides its value. That is why the call order in GetProductHtml (group buy or IsCx first,
 * then GetProPrice, then defaults) decides which price is shown. Block helpers repeat a marked
 * template once per record by appending it to a StringBuilder and replacing placeholders across
 * the whole builder. The file also keeps a viewing history in the ProViews cookie, counts products
 * for class filters and renders contact links.
 */
using System;
using System.Text;
using System.IO;
using System.Web;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using DALTELIX.BLL;

namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state and every call reads fresh
    /// data through the managers. Methods that touch cookies read HttpContext.Current and need a
    /// live web request.
    /// </summary>
    public class MakeProduct
    {
        /// <summary>
        /// FG is passed to MakePublic.GetModel, MakeTop and MakeBottom, and is also parsed with
        /// Convert.ToInt32, so it must be a decimal integer string or a FormatException is thrown.
        /// The loaded product is used directly, so proid is expected to identify a stored product.
        /// </summary>
        public static string GetProductHtml(string FG, int proid)
        {
            // Forces a full garbage collection on every page build before any data is loaded;
            // nothing below depends on it.
            GC.Collect();
            // Config row 1 supplies the site-wide settings used below: IsHtml picks static .html
            // or dynamic .aspx links, AllTitle is the title suffix and UpdatePro fills
            // $updatepro$.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);            
            // Loads the detail-page template text for group FG; every later step edits and returns
            // this one string.
            string htmlPageStr = MakePublic.GetModel(FG, "商品详细页");

            SSF_Product product = SSF_ProductManager.GetSSF_ProductById(proid);
       
            // Template type row for FG; only its MUrl is read, to build $path$.
            SSF_ModelType JQMBA = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));

            // IsStatic mirrors config.IsHtml as 1 or 0 and is passed to the brand link and some
            // MakeDefault helpers; any IsHtml other than 1 gives 0.
            int IsStatic = 0;
            if (config.IsHtml == 1)
            {
                IsStatic = 1;
            }
            else
            {
                IsStatic = 0;
            }
            // $ProId$ is filled here before the header is inserted; a second replacement near the
            // end fills any $ProId$ that inserted fragments bring in.
            htmlPageStr = htmlPageStr.Replace("$ProId$", proid.ToString());
            // tyid is the top-level class above the product's class; it is used both to find the
            // matching nav item and by MakeTop.GetTopHtml.
            int tyid = SSF_ProClassManager.GetTopClassId(product.ClassId);
            List<SSF_NavigateBar> Navlist = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList<SSF_NavigateBar>();
            SSF_NavigateBar nav1 = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("Class.aspx?ClassId=" + tyid);
            // NavIndex becomes the 1-based position in Navlist of the item whose NavigateName
            // equals nav1's, with seIndex as the 0-based counter; it stays 0 when no name matches.
            // Example: a match at the third item leaves seIndex 2 and sets NavIndex 3.
            int seIndex = 0;
            int NavIndex = 0;
            foreach (SSF_NavigateBar n in Navlist)
            {
                if (n.NavigateName == nav1.NavigateName)
                {
                    NavIndex= seIndex + 1;
                    break;
                }
                seIndex++;
            }
            htmlPageStr = htmlPageStr.Replace("$Header$", MakeTop.GetTopHtml(FG, NavIndex,tyid));

            // A non-empty Trait replaces the whole title; otherwise the title is ProName, an em
            // dash and config.AllTitle, so name Tea and AllTitle Shop give Tea—Shop.
            if (product.Trait == "")
            {
                htmlPageStr = htmlPageStr.Replace("$Title$", product.ProName + "—" + config.AllTitle);
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$Title$", product.Trait);
            }
            htmlPageStr = htmlPageStr.Replace("$Description$", product.Description);
            htmlPageStr = htmlPageStr.Replace("$keywords$", product.Keyword);

            //Bottom
            htmlPageStr = htmlPageStr.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));

            //path
            htmlPageStr = htmlPageStr.Replace("$MapPath$", GetMapPath(product));
            htmlPageStr = htmlPageStr.Replace("$CurrentProName$", product.ProName);
            // $path$ becomes /HTMLModel followed by JQMBA.MUrl; with MUrl /Blue/ it is
            // /HTMLModel/Blue/.
            htmlPageStr = htmlPageStr.Replace("$path$", "/HTMLModel" + JQMBA.MUrl);

            //proclassId
            htmlPageStr = htmlPageStr.Replace("$proclassId$", product.ClassId.ToString());

            htmlPageStr = htmlPageStr.Replace("$updatepro$", config.UpdatePro);

            //GroupBuy
            SSF_GroupBuy sSF_GroupBuy = SSF_GroupBuyManager.GetSSF_GroupBuyById2(proid);
            // A stored group-buy record (non-null with non-zero Id) takes precedence: Tuangou
            // fills the price placeholders and the IsCx path is skipped even when product.IsCx is
            // 1. Whichever of the two runs fills $zongJia$ and $CurrentPrice$ before GetProPrice,
            // so those values stay.
            if (sSF_GroupBuy != null && sSF_GroupBuy.Id != 0)
            {
                htmlPageStr = Tuangou(htmlPageStr, product, proid);

            }
            else
            {
                if (product.IsCx == 1)
                {
                    htmlPageStr = IsCX(htmlPageStr, product, proid);
                }
            }
            // showpage 0 selects the detail-page visibility flags inside GetProPrice; it fills
            // price names, member prices and the price-box styles in the placeholders the steps
            // above left.
            htmlPageStr = GetProPrice(htmlPageStr, product, 0);

            // For visitors without a Login cookie whose product has standard values, $zongJia$ and
            // $CurrentPrice$ become ranges over BPrice and SPrice, unless the group-buy or IsCx
            // step already filled them. The three lists built here feed $changePrices$,
            // $changePricesS$ and $DStandarId$.
            if (HttpContext.Current.Request.Cookies["Login"] == null)
            {
                List<SSF_ProStandardValue> list = SSF_ProStandardValueManager.GetAllSSF_ProStandardValuesByProId(product.Id);
                if (list.Count > 0)
                {
                    // pirce1 and price track the largest and smallest SPrice, priceb and pricebt
                    // the largest and smallest BPrice, all seeded from the first entry.
                    decimal pirce1 = list[0].SPrice;
                    decimal price = list[0].SPrice;
                    decimal priceb = list[0].BPrice;
                    decimal pricebt = list[0].BPrice;
                    string changePrices = "";
                    string changePricesS = "";
                    string priceNember = "";
                    // The inner loop's first pass (m = 0) already visits every entry, so the
                    // extremes are final after it. Each outer step appends entry m as
                    // StandardValueId:value; so ids 7 and 9 with BPrice 50.00 and 80.00 give
                    // 7:50.00;9:80.00;.
                    for (int m = 0; m < list.Count; m++)
                    {
                        for (int v = 0; v < list.Count - m; v++)
                        {
                            pirce1 = pirce1 < list[v].SPrice ? list[v].SPrice : pirce1;
                            price = price > list[v].SPrice ? list[v].SPrice : price;
                            priceb = priceb < list[v].BPrice ? list[v].BPrice : priceb;
                            pricebt = pricebt > list[v].BPrice ? list[v].BPrice : pricebt;
                        }
                        changePrices = changePrices + list[m].StandardValueId + ":" + list[m].BPrice + ";";
                        changePricesS = changePricesS + list[m].StandardValueId + ":" + list[m].SPrice + ";";
                        priceNember = priceNember + list[m].StandardValueId + ":" + list[m].SNember + ";";
                    }
                    htmlPageStr = htmlPageStr.Replace("$changePricesS$", changePricesS);
                    htmlPageStr = htmlPageStr.Replace("$DStandarId$", priceNember);
                    htmlPageStr = htmlPageStr.Replace("$changePrices$", changePrices);
                    // Equal extremes print one price, otherwise min-max with two decimals: BPrice
                    // 50 and 80 give 50.00-80.00.
                    if (pricebt == priceb)
                    {
                        htmlPageStr = htmlPageStr.Replace("$zongJia$", pricebt.ToString("0.00"));
                    }
                    else
                    {
                        htmlPageStr = htmlPageStr.Replace("$zongJia$", pricebt.ToString("0.00") + "-" + priceb.ToString("0.00"));
                    }
                    if (price == pirce1)
                    {
                        htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", price.ToString("0.00"));
                    }
                    else
                    {
                        htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", price.ToString("0.00") + "-" + pirce1.ToString("0.00"));
                    }
                }
            }

            // Default attribute list; indices up to 11 are read below, so at least 12 entries are
            // needed or ArgumentOutOfRangeException is thrown. Index 0's name labels $CurrentName$
            // and index 1's name labels both $CurrentPriceName$ and $CurrentMartPriceName$.
            List<SSF_Attribute> ListAttrNames = SSF_AttributeManager.GetSSF_Attributedef().ToList<SSF_Attribute>();
            htmlPageStr = htmlPageStr.Replace("$CurrentName$", ListAttrNames[0].AttributeName);
            // These are fallbacks: $zongJia$ gets MainPrice and $CurrentPrice$ gets MartPrice only
            // if no earlier step consumed those placeholders.
            htmlPageStr = htmlPageStr.Replace("$zongJia$", product.MainPrice.ToString("0.00"));
            htmlPageStr = htmlPageStr.Replace("$CurrentPriceName$", ListAttrNames[1].AttributeName);
            htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", product.MartPrice.ToString("0.00"));
            htmlPageStr = htmlPageStr.Replace("$CurrentMartPriceName$", ListAttrNames[1].AttributeName);
            htmlPageStr = htmlPageStr.Replace("$CurrentMartPrice$", product.MartPrice.ToString());
            // Hides every promotion and notice block and shows $nocx$ by default; blocks that
            // Tuangou or IsCX already set are left alone, since their placeholders are gone.
            htmlPageStr = htmlPageStr.Replace("$ncx$", "display:none;");
            htmlPageStr = htmlPageStr.Replace("$ljcx$", "display:none;");
            htmlPageStr = htmlPageStr.Replace("$ljcx2$", "display:none;");
            htmlPageStr = htmlPageStr.Replace("$ljcx3$", "display:none;");
            htmlPageStr = htmlPageStr.Replace("$zbcx$", "display:none;");
            htmlPageStr = htmlPageStr.Replace("$nocx$", "");
            htmlPageStr = htmlPageStr.Replace("$nocxts2$", "display:none;");
            htmlPageStr = htmlPageStr.Replace("$nocxts$", "display:none;");
            htmlPageStr = htmlPageStr.Replace("$nocxts3$", "display:none;");
            htmlPageStr = htmlPageStr.Replace("$CurrentProNumber$", product.Number);//ProNumber
            // For the flag rows below, OrderId 1 means the row is shown and its value filled; any
            // other OrderId hides it by writing display:none; into the matching $hiddN$
            // placeholder.
            if (ListAttrNames[2].OrderId != 1)
            {
                htmlPageStr = htmlPageStr.Replace("$hidd2$", "display:none;");
            }
            // BrandNames may be null; the branch below then writes a fixed text instead of a brand
            // link.
            SSF_Brand BrandNames = SSF_BrandManager.GetSSF_BrandById(product.BrandId);



            if (ListAttrNames[3].OrderId == 1)
            {
                if (BrandNames != null)
                {
                    // IsStatic 0 links to the dynamic brand page with brandId in the query string;
                    // 1 links to the pre-built ProBrand_6_0_{Id}.html page.
                    if (IsStatic == 0)
                        htmlPageStr = htmlPageStr.Replace("$CurrentProBrand$", "<a href='/Pattern_1/Class/ProBrand.aspx?brandId=" + BrandNames.Id + "'>" + BrandNames.BrandName + "</a>");
                    else
                        htmlPageStr = htmlPageStr.Replace("$CurrentProBrand$", "<a href='/Pattern_1/Class/ProBrand_6_0_" + BrandNames.Id + ".html'>" + BrandNames.BrandName + "</a>");
                }
                else
                {
                    htmlPageStr = htmlPageStr.Replace("$CurrentProBrand$", "暂无品牌");
                }
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$hidd3$", "display:none;");
            }
            if (ListAttrNames[4].OrderId == 1)
            {
                htmlPageStr = htmlPageStr.Replace("$CurrentProJF$", product.JFNum.ToString());
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$hidd4$", "display:none;");
            }
            if (ListAttrNames[6].OrderId == 1)
            {

                // GetManYi reloads the product and its reviews and returns a whole-number score,
                // 100 when there are no reviews.
                htmlPageStr = htmlPageStr.Replace("$CurrentProManYi$", GetManYi(product.Id).ToString());

            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$hidd6$", "display:none;");
            }
            if (ListAttrNames[5].OrderId == 1)
            {
                htmlPageStr = htmlPageStr.Replace("$Stocks$", product.Stocks.ToString());
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$hidd5$", "display:none;");
            }
            if (ListAttrNames[10].OrderId == 1)
            {
                htmlPageStr = htmlPageStr.Replace("$DefAttrute_10$", ListAttrNames[10].AttributeName);
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$hidd10$", "display:none;");
            }
            if (ListAttrNames[11].OrderId == 1)
            {
                htmlPageStr = htmlPageStr.Replace("$DefAttrute_11$", ListAttrNames[11].AttributeName);
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$hidd11$", "display:none;");
            }
            // Settings row 1: IsWightType is appended as the weight unit, and IsTrueSN and
            // IsTrueSl choose which sales and view counts are shown.
            SSF_Set JQSSF_Set = SSF_SetManager.GetSSF_SetById(1);
            if (ListAttrNames[9].OrderId == 1)
            {
                htmlPageStr = htmlPageStr.Replace("$DefAttrute_9$", ListAttrNames[9].AttributeName);
                // Weight text is ProKg followed by the unit text, so 1.5 and kg give 1.5kg.
                htmlPageStr = htmlPageStr.Replace("$wight$", product.ProKg.ToString() + JQSSF_Set.IsWightType);

            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$hidd9$", "display:none;");
            }

            //sellNumber
            if (JQSSF_Set.IsTrueSN == 0)
            {
                // IsTrueSN 0 shows SellNum; any other value shows SellNumF.
                htmlPageStr = htmlPageStr.Replace("$SellNum$", product.SellNum.ToString());
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$SellNum$", product.SellNumF.ToString());
            }
            if (JQSSF_Set.IsTrueSl == 0)
            {
                // Same rule for views: IsTrueSl 0 shows SeeNum, otherwise SeeNumF.
                htmlPageStr = htmlPageStr.Replace("$SeeNum$", product.SeeNum.ToString());
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$SeeNum$", product.SeeNumF.ToString());
            }


            // Runs after the header, footer and price fragments were inserted, so any $ProId$
            // those fragments carried is filled with product.Id.
            htmlPageStr = htmlPageStr.Replace("$ProId$", product.Id.ToString());
            // ProDW is the unit id; a missing unit or one with Id 0 leaves $Unit$ empty.
            SSF_Unit JQSSF_Unit = SSF_UnitManager.GetSSF_UnitById(product.ProDW);
            if (JQSSF_Unit != null && JQSSF_Unit.Id != 0)
            {
                htmlPageStr = htmlPageStr.Replace("$Unit$", JQSSF_Unit.UnitName);
            }
            else
            {
                htmlPageStr = htmlPageStr.Replace("$Unit$", "");
            }

            // $CommentCnt$ counts every review stored under the product number, whatever its mark.
            List<SSF_ProReview> ProReList = SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(product.Number) as List<SSF_ProReview>;
            htmlPageStr = htmlPageStr.Replace("$CommentCnt$", ProReList.Count.ToString());
            // Block helpers run in this fixed order. Shared names like $proImg$, $proNav$ and
            // $proName$ are replaced only inside the block each helper extracted, so later helpers
            // still find their own copies.
            htmlPageStr = GetProDetailed(htmlPageStr, product);
            htmlPageStr = GetGroupByInfo(htmlPageStr, product);
            htmlPageStr = GetStandard(htmlPageStr, product);
            htmlPageStr = GetToHotX(htmlPageStr);
            htmlPageStr = GetProOtherPic(htmlPageStr, product);
            htmlPageStr = GetDPX(htmlPageStr, product);
            // GetIndexClassNav and GetCxPro get the derived IsStatic, while GetAllBrand is passed
            // config.IsHtml itself.
            htmlPageStr = MakeDefault.GetIndexClassNav(htmlPageStr, IsStatic);
            htmlPageStr = MakeDefault.GetCxPro(htmlPageStr, IsStatic);
            htmlPageStr = MakeDefault.GetAllBrand(htmlPageStr, config.IsHtml);
            htmlPageStr = GetXGClass(htmlPageStr, product.ClassId);
            htmlPageStr = GetTongClass(htmlPageStr, product.ClassId);
            htmlPageStr = GetTongClass1(htmlPageStr, product.ClassId);
            // Last step: every occurrence of kesrc in the finished page becomes src, including
            // inside text inserted by the steps above.
            htmlPageStr = htmlPageStr.Replace("kesrc", "src");
            return htmlPageStr;
        }

        //get standard
        private static string GetStandard(string htmlPageStr, SSF_Product product)
        {
            // The outer Standardbox block is kept only when the product has standards; otherwise
            // _box stays empty and the whole block is removed from the page.
            string _Standardbox_Star = "<!--$Standardbox_Star$-->";
            string _Standardbox_End = "<!--$Standardbox_End$-->";
            string _Standardbox = MakePublic.GetStr(htmlPageStr, _Standardbox_Star, _Standardbox_End);
            string _box = string.Empty;

            string _Standard_Star = "<!--$Standard_Star$-->";
            string _Standard_End = "<!--$Standard_End$-->";
            // _Standard is the per-standard template inside the box, and it in turn holds the
            // per-value template _StandardValue.
            string _Standard = MakePublic.GetStr(_Standardbox, _Standard_Star, _Standard_End);
            StringBuilder _html = new StringBuilder();

            // The product's standard values give the id strings used to select both the standards
            // and, per standard, their values.
            List<SSF_ProStandardValue> prostandaValue = SSF_ProStandardValueManager.GetAllSSF_ProStandardValuesByProId(product.Id);
            List<string> standarValueIDStr = SSF_ProStandardValueManager.GetStandarValueIdStr(prostandaValue);

            List<SSF_Standard> standaList = SSF_StandardManager.GetAllSSF_StandardsByProId(product.Id, standarValueIDStr);
            if (standaList.Count > 0)
            {
                _box = _Standardbox;
            }
            // For each standard: append a copy of the standard template, build its value rows
            // separately, then swap the value template inside the accumulated html for those rows.
            // Earlier copies have no placeholders or value template left, so each Replace over
            // _html only changes the newest copy.
            if (standaList.Count > 0)
            {
                foreach (SSF_Standard s in standaList)
                {
                    _html.Append(_Standard);
                    string _StandardValue_Star = "<!--$StandardValue_Star$-->";
                    // The value template is cut out with this exact end text, leading space
                    // included.
                    string _StandardValue_End = " <!--$StandardValue_End$-->";
                    string _StandardValue = MakePublic.GetStr(_Standard, _StandardValue_Star, _StandardValue_End);
                    StringBuilder _Standardvaluehtml = new StringBuilder();

                    // Keeps the values of standard s among all values picked by standarValueIDStr.
                    List<SSF_StandardValue> standardValueList = SSF_StandardValueManager.GetStandarValueList(s.Id, SSF_StandardValueManager.GetAllSSF_StandardValuesByProIdAndStandardId(standarValueIDStr));
                    if (standardValueList.Count > 0)
                    {
                        foreach (SSF_StandardValue sv in standardValueList)
                        {
                            _Standardvaluehtml.Append(_StandardValue);
                            _Standardvaluehtml = _Standardvaluehtml.Replace("$StandardValueId$", sv.Id.ToString());
                            // A value containing /Files/ is rendered as a 24x24 img tag with that
                            // path; any other value is inserted as text.
                            _Standardvaluehtml = _Standardvaluehtml.Replace("$StandardValue$", sv.StandardValue.IndexOf("/Files/") != -1 ? "<img src='" + sv.StandardValue + "' Width='24px' Height='24px' />" : sv.StandardValue);
                        }
                    }
                    _html = _html.Replace(_StandardValue, _Standardvaluehtml.ToString());
                    _html = _html.Replace("$StandardId$", s.Id.ToString());
                    _html = _html.Replace("$StandardName$", s.StandardName);


                }
            }
            // With no standards _box is empty, so this Replace keeps it empty and the page loses
            // the whole box.
            _box = _box.Replace(_Standard, _html.ToString());
            htmlPageStr = htmlPageStr.Replace(_Standardbox, _box);
            return htmlPageStr;
        }

        /// <summary>
        /// Repeats the ProDetailPara template for each stored parameter value of the product,
        /// putting the parameter name and value into each copy; the block becomes empty when no
        /// entry qualifies.
        /// </summary>
        private static string GetProDetailPara(string htmlPageStr, SSF_Product product)
        {
            string _ProDetailPara_Star = "<!--$ProDetailPara_Star$-->";
            string _ProDetailPara_End = "<!--$ProDetailPara_End$-->";
            string _ProDetailPara = MakePublic.GetStr(htmlPageStr, _ProDetailPara_Star, _ProDetailPara_End);
            StringBuilder _html = new StringBuilder();
            List<SSF_ProDetailParaValue> ProDValueList = SSF_ProDetailParaValueManager.GetAllSSF_ProDetailParaValuesByProId(product.Id);
            if (ProDValueList.Count > 0)
            {
                foreach (SSF_ProDetailParaValue item in ProDValueList)
                {
                    SSF_DetailPara DPara = SSF_DetailParaManager.GetSSF_DetailParaById(item.ProDetailParaId);
                    // Entries with an empty value, or whose parameter row has Id 0, are skipped.
                    if (item.ProDetailParaValue == "" || DPara.Id == 0)
                    {
                        continue;
                    }
                    string _html1 = _ProDetailPara;
                    _html1 = _html1.Replace("$DetailParaName$", DPara.ProDetailParaName);
                    _html1 = _html1.Replace("$DetailParaValue$", item.ProDetailParaValue);
                    _html.Append(_html1);
                }
            }
            htmlPageStr = htmlPageStr.Replace(_ProDetailPara, _html.ToString());
            return htmlPageStr;
        }

        //attr
        private static string GetProAttribute(string htmlPageStr, SSF_Product product)
        {
            // Renders the product's attribute rows with alternating classes and pads them to an
            // even count, then fills the $DefAttrute_n$ names.
            string _ProAttribute_Star = "<!--$ProAttribute_Star$-->";
            string _ProAttribute_End = "<!--$ProAttribute_End$-->";
            string _ProAttribute = MakePublic.GetStr(htmlPageStr, _ProAttribute_Star, _ProAttribute_End);
            StringBuilder _html = new StringBuilder();
            // lastCool counts rendered rows; it drives the alternating class swap and the
            // odd-count filler below.
            int lastCool = 0;

            List<SSF_ProAttributeValue> ProList = SSF_ProAttributeValueManager.GetAllSSF_ProAttributeValuesByProId(product.Id);
            if (ProList.Count != 0)
            {
                for (int i = 0; i < ProList.Count; i++)
                {
                    SSF_AttributeValue AttValue = SSF_AttributeValueManager.GetSSF_AttributeMoreValueById(ProList[i].AttributeValueId);
                    SSF_Attribute AttName = SSF_AttributeManager.GetSSF_AttributeById(AttValue.AttributeId);
                    // Rows whose value or attribute has Id 0 are skipped and do not advance
                    // lastCool.
                    if (AttValue.Id != 0 && AttName.Id != 0)
                    {
                        string _html1 = _ProAttribute;
                        _html1 = _html1.Replace("$ProAttributeName$", AttName.AttributeName + "：");
                        _html1 = _html1.Replace("$ProAttributeValue$", AttValue.AttributeValue);
                        _html1 = _html1.Replace("$dian$", "·");
                        _html1 = _html1.Replace("$dianstyle$", "jab");
                        // decimal.Parse of the count's text is the count itself, so this tests
                        // lastCool % 2; the second, fourth and later even-numbered rows get
                        // jdffff1 changed to jdffff11.
                        if (decimal.Parse(lastCool+"") % 2 != 0)
                        {
                            _html1 = _html1.Replace("jdffff1", "jdffff11");
                        }
                        _html.Append(_html1);
                        lastCool++;
                    }
                }
            }
            // An odd number of rows gets one blank filler row with the jabno style and the swapped
            // class, so rows pair up. Example: three attributes render rows 0, 1, 2 with row 1
            // swapped, then the filler as the fourth.
            if (decimal.Parse(lastCool + "") % 2 != 0)
            {
                string _html2 = _ProAttribute;
                _html2 = _html2.Replace("$ProAttributeName$", "&nbsp;");
                _html2 = _html2.Replace("$ProAttributeValue$", "&nbsp;");
                _html2 = _html2.Replace("$dian$", "&nbsp;");
                _html2 = _html2.Replace("$dianstyle$", "jabno");
                _html2 = _html2.Replace("jdffff1", "jdffff11");
                _html.Append(_html2);
            }
            htmlPageStr = htmlPageStr.Replace(_ProAttribute, _html.ToString());

            // Each default attribute name fills $DefAttrute_n$ with n = index + 1; placeholders
            // GetProductHtml already filled are unaffected.
            List<SSF_Attribute> ListAttrNames = SSF_AttributeManager.GetSSF_Attributedef().ToList<SSF_Attribute>();
            if (ListAttrNames.Count != 0)
            {
                for (int i = 0; i < ListAttrNames.Count; i++)
                {
                    htmlPageStr = htmlPageStr.Replace("$DefAttrute_" + (i + 1) + "$", ListAttrNames[i].AttributeName);
                }
            }
            return htmlPageStr;
        }
     

        /// <summary>
        /// Fills price labels, member prices and the visibility of the main, market and member
        /// price boxes; it changes nothing unless there are more than 6 default attributes.
        /// showpage 0 reads the ShowPriceType flags for detail pages, any other value those for
        /// list pages.
        /// </summary>
        public static string GetProPrice(string htmlPageStr, SSF_Product product, int showpage)
        {
            List<SSF_Attribute> ListAttrNames = SSF_AttributeManager.GetSSF_Attributedef().ToList<SSF_Attribute>();
            SSF_GroupBuy sSF_GroupBuy = SSF_GroupBuyManager.GetSSF_GroupBuyById2(product.Id);
            if (ListAttrNames.Count > 6)
            {
                htmlPageStr = htmlPageStr.Replace("$CurrentMainPriceName$", ListAttrNames[0].AttributeName);
                htmlPageStr = htmlPageStr.Replace("$CurrentMartPriceName$", ListAttrNames[1].AttributeName);
                // Main and market prices use the decimal's default ToString here, not the
                // two-decimal format used elsewhere.
                htmlPageStr = htmlPageStr.Replace("$CurrentMainPrice$", product.MainPrice.ToString());
                htmlPageStr = htmlPageStr.Replace("$CurrentMartPrice$", product.MartPrice.ToString());
                List<string> UserLevelDisStr = new List<string>();
                List<string> UserLevelDisValueID = new List<string>();
                // A Login cookie marks a signed-in visitor; its first value is used as the user id
                // to load the member.
                if (HttpContext.Current.Request.Cookies["Login"] != null)
                {
                    string UserName = HttpContext.Current.Request.Cookies["Login"].Values[0].ToString();
                    SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(UserName);
                    // With an SSF_MemberDJ found for the user and MemberPriceOrDiscount 0, builds
                    // one member price per standard value. The row comes from member.DJ when that
                    // is non-zero, else from GetDJByJF on member.JF.
                    if (SSF_MemberManager.GetMemberDJByUserId(UserName) != null)
                    {
                        if (product.MemberPriceOrDiscount == 0)
                        {
                            SSF_MemberDJ row = null;
                            if (member.DJ != 0)
                            {
                                row = SSF_MemberDJManager.GetSSF_MemberDJById(member.DJ);
                            }
                            else
                            {
                                row = SSF_MemberDJManager.GetDJByJF(member.JF);
                            }
                            List<SSF_ProStandardValue> list = SSF_ProStandardValueManager.GetAllSSF_ProStandardValuesByProId(product.Id);
                            if (list.Count > 0)
                            {
                                decimal pirce1 = list[0].SPrice;
                                decimal price = list[0].SPrice;
                                foreach (SSF_ProStandardValue ps in list)
                                {
                                    // Each standard value adds one StandardValueId: prefix;
                                    // levelCount lets the code below add a computed price when the
                                    // MPList scan added none, keeping prefixes and prices aligned
                                    // by index.
                                    UserLevelDisValueID.Add(ps.StandardValueId + ":");
                                    int levelCount = UserLevelDisStr.Count;
                                    // MPList holds two ;-separated parts, each a comma list
                                    // aligned by position: part 0 prices, part 1 SSF_MemberDJ ids.
                                    // Example: 90,85;1,2 with row.Id 2 adds 85; an empty price at
                                    // the matching position falls back to BPrice / 10 ×
                                    // row.Discount.
                                    if (ps.MPList != "")
                                    {
                                        if (ps.MPList.Split(',').Length > 0)
                                        {
                                            for (int i = 0; i < ps.MPList.Split(';')[1].Split(',').Length; i++)
                                            {
                                                string yy = row.Id.ToString();
                                                string dd = ps.MPList.Split(';')[1].Split(',')[i];
                                                if (yy == dd)
                                                {
                                                    UserLevelDisStr.Add((ps.MPList.Split(';')[0].Split(',')[i] != "") ? ps.MPList.Split(';')[0].Split(',')[i] : (ps.BPrice / 10 * row.Discount).ToString("0.00"));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without an MPList the price is BPrice / 10 ×
                                        // row.Discount, so BPrice 200 and Discount 8.5 give
                                        // 170.00.
                                        UserLevelDisStr.Add((ps.BPrice / 10 * row.Discount).ToString("0.00"));
                                    }
                                    if (UserLevelDisStr.Count == levelCount)
                                    {
                                        UserLevelDisStr.Add((ps.BPrice / 10 * row.Discount).ToString("0.00"));
                                    }
                                }
                                // Only the first outer pass changes anything; after it pirce1 is
                                // the largest and price the smallest SPrice.
                                for (int m = 0; m < list.Count; m++)
                                {
                                    for (int v = 0; v < list.Count - m; v++)
                                    {
                                        pirce1 = pirce1 < list[v].SPrice ? list[v].SPrice : pirce1;
                                        price = price > list[v].SPrice ? list[v].SPrice : price;
                                    }
                                }
                                string UserLevelDisPriceStr = "";
                                // Both extremes start from the first computed price and are
                                // widened below by every non-empty entry.
                                decimal UserLevelDITotal = UserLevelDisStr[0] == "" ? Convert.ToDecimal(UserLevelDisStr[1]) : Convert.ToDecimal(UserLevelDisStr[0]);
                                decimal UserLevelDITotal1 = UserLevelDisStr[0] == "" ? Convert.ToDecimal(UserLevelDisStr[1]) : Convert.ToDecimal(UserLevelDisStr[0]);
                                string JQPriceList = "";
                                string dstand = "";
                                if (UserLevelDisStr.Count > 0)
                                {
                                    // JQPriceList pairs each prefix with the price at the same
                                    // index, giving for example 7:170.00;9:180.00;.
                                    for (int k = 0; k < UserLevelDisValueID.Count; k++)
                                    {
                                        JQPriceList = JQPriceList + UserLevelDisValueID[k] + UserLevelDisStr[k] + ";";
                                    }
                                    for (int m = 0; m < list.Count; m++)
                                    {
                                        UserLevelDisPriceStr = UserLevelDisPriceStr + list[m].StandardValueId + ":" + list[m].SPrice + ";";
                                        dstand = dstand + list[m].StandardValueId + ":" + list[m].SNember + ";";
                                    }
                                    foreach (string s in UserLevelDisStr)
                                    {
                                        if (s != "")
                                        {
                                            UserLevelDITotal = Convert.ToDecimal(s) > UserLevelDITotal ? Convert.ToDecimal(s) : UserLevelDITotal;
                                            UserLevelDITotal1 = Convert.ToDecimal(s) < UserLevelDITotal1 ? Convert.ToDecimal(s) : UserLevelDITotal1;
                                        }
                                    }
                                    // As in the visitor branch of GetProductHtml, $zongJia$ gets
                                    // one price or min-max of the computed member prices, and
                                    // $CurrentPrice$ the SPrice range.
                                    htmlPageStr = htmlPageStr.Replace("$DStandarId$", dstand);
                                    if (UserLevelDITotal1 == UserLevelDITotal)
                                    {
                                        htmlPageStr = htmlPageStr.Replace("$zongJia$", UserLevelDITotal1.ToString("0.00"));
                                    }
                                    else
                                    {
                                        htmlPageStr = htmlPageStr.Replace("$zongJia$", UserLevelDITotal1.ToString("0.00") + "-" + UserLevelDITotal.ToString("0.00"));
                                    }
                                    if (price == pirce1)
                                    {
                                        htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", price.ToString("0.00"));
                                    }
                                    else
                                    {
                                        htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", price.ToString("0.00") + "-" + pirce1.ToString("0.00"));
                                    }


                                    htmlPageStr = htmlPageStr.Replace("$changePrices$", JQPriceList);
                                    htmlPageStr = htmlPageStr.Replace("$changePricesS$", UserLevelDisPriceStr);
                                }
                            }
                        }
                    }
                    // Second pass for any found member: sets $memdjbox$ and the member price
                    // placeholders. Where the first pass already filled $zongJia$ or
                    // $CurrentPrice$, the replacements here find nothing to change.
                    if (member != null)
                    {
                        if (product.MemberPriceOrDiscount == 0)
                        {
                            SSF_MemberDJ row = null;
                            if (member.DJ != 0)
                            {
                                row = SSF_MemberDJManager.GetSSF_MemberDJById(member.DJ);
                            }
                            else
                            {
                                row = SSF_MemberDJManager.GetDJByJF(member.JF);
                            }
                            if (row != null)
                            {
                                // With MemberPriceOrDiscount 0 and a row with non-zero Discount,
                                // the member price is MainPrice / 10 × Discount, so MainPrice 100
                                // and Discount 9 give 90.00; a row with Discount 0 leaves
                                // $memdjbox$ for the flags below.
                                if (row.Discount != 0)
                                {
                                    htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:block;");
                                    htmlPageStr = htmlPageStr.Replace("$CurrentName$", row.DJName);
                                    htmlPageStr = htmlPageStr.Replace("$zongJia$", (product.MainPrice / 10 * row.Discount).ToString("0.00"));
                                    htmlPageStr = htmlPageStr.Replace("$CurrentPriceName$", ListAttrNames[0].AttributeName);
                                    htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", product.MainPrice.ToString("0.00"));
                                    htmlPageStr = htmlPageStr.Replace("$CurrentDJName$", row.DJName);
                                    htmlPageStr = htmlPageStr.Replace("$CurrentDJPrice$", (product.MainPrice / 10 * row.Discount).ToString("0.00"));
                                }
                            }
                            else
                            {
                                htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none");
                            }
                        }
                        else
                        {
                            // Any other MemberPriceOrDiscount reads the price row for this product
                            // and the member's SSF_MemberDJ id: value 1 applies that row's
                            // Discount the same way, any other value shows its MemberPrice.
                            SSF_MemberDJ row = null;
                            if (member.DJ != 0)
                            {
                                row = SSF_MemberDJManager.GetSSF_MemberDJById(member.DJ);
                            }
                            else
                            {
                                row = SSF_MemberDJManager.GetDJByJF(member.JF);
                            }
                            if (row != null)
                            {
                                htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:block;");
                                htmlPageStr = htmlPageStr.Replace("$CurrentName$", row.DJName);
                                htmlPageStr = htmlPageStr.Replace("$CurrentDJName$", row.DJName);
                                SSF_ProPriceForMemberLevel JQSSF_ProPriceForMemberLevel = SSF_ProPriceForMemberLevelManager.GetSSF_ProPriceForMemberLevelById(product.Id, row.Id);
                                if (product.MemberPriceOrDiscount == 1)
                                {
                                    htmlPageStr = htmlPageStr.Replace("$zongJia$", (product.MainPrice / 10 * JQSSF_ProPriceForMemberLevel.Discount).ToString("0.00"));
                                    htmlPageStr = htmlPageStr.Replace("$CurrentDJPrice$", (product.MainPrice / 10 * JQSSF_ProPriceForMemberLevel.Discount).ToString("0.00"));

                                }
                                else
                                {
                                    htmlPageStr = htmlPageStr.Replace("$zongJia$", JQSSF_ProPriceForMemberLevel.MemberPrice.ToString("0.00"));
                                    htmlPageStr = htmlPageStr.Replace("$CurrentDJPrice$", JQSSF_ProPriceForMemberLevel.MemberPrice.ToString("0.00"));
                                }
                            }
                            else
                            {
                                htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none");
                            }

                            // In this branch the price label and $CurrentPrice$ show the main
                            // price whether or not a row was found.
                            htmlPageStr = htmlPageStr.Replace("$CurrentPriceName$", ListAttrNames[0].AttributeName);
                            htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", product.MainPrice.ToString("0.00"));


                        }
                    }
                    else
                    {
                        // No member record hides the member box, as does a missing Login cookie in
                        // the outer else.
                        htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none");
                    }
                }
                else
                {
                    htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none");
                }
                // ShowPriceType row 1 holds the visibility flags. The $memdjbox$ lines here only
                // take effect when no earlier branch already replaced it, for example a signed-in
                // member whose row has Discount 0.
                SSF_ShowPriceType JQSSF_ShowPriceType = SSF_ShowPriceTypeManager.GetSSF_ShowPriceTypeById(1);
                if (showpage == 0)
                {
                    // Flag 0 hides a box and any other value shows it; showing the main or market
                    // box also writes display:none; into $memdjbox$ if it is still present, and
                    // then the member flag below no longer applies.
                    if (JQSSF_ShowPriceType.IsShowMainPriceOfDetail == 0)
                    {
                        htmlPageStr = htmlPageStr.Replace("$mainpricebox$", "display:none;");
                    }
                    else
                    {
                        htmlPageStr = htmlPageStr.Replace("$mainpricebox$", "");
                        htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none;");
                    }
                    if (JQSSF_ShowPriceType.IsShowMarketPriceOfDetail == 0)
                    {
                        htmlPageStr = htmlPageStr.Replace("$martpricebox$", "display:none;");
                    }
                    else
                    {
                        htmlPageStr = htmlPageStr.Replace("$martpricebox$", "");
                        htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none;");
                    }
                    if (JQSSF_ShowPriceType.IsShowMembersPriceOfDetail == 0)
                    {
                        htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none;");
                    }
                    else
                    {
                        htmlPageStr = htmlPageStr.Replace("$memdjbox$", "");
                    }
                }
                else
                {
                    if (JQSSF_ShowPriceType.IsShowMainPriceOfList == 0)
                    {
                        htmlPageStr = htmlPageStr.Replace("$mainpricebox$", "display:none;");
                    }
                    else
                    {
                        htmlPageStr = htmlPageStr.Replace("$mainpricebox$", "");
                        htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none;");
                    }
                    if (JQSSF_ShowPriceType.IsShowMarketPriceOfList == 0)
                    {
                        htmlPageStr = htmlPageStr.Replace("$martpricebox$", "display:none;");
                    }
                    else
                    {
                        htmlPageStr = htmlPageStr.Replace("$martpricebox$", "");
                        htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none;");
                    }
                    if (JQSSF_ShowPriceType.IsShowMembersPriceOfList == 0)
                    {
                        htmlPageStr = htmlPageStr.Replace("$memdjbox$", "display:none;");
                    }
                    else
                    {
                        htmlPageStr = htmlPageStr.Replace("$memdjbox$", "");
                    }
                }
            }
            return htmlPageStr;
        }

        //ProDetailed
        public static string GetProDetailed(string htmlPageStr, SSF_Product product)
        {
            // Fills weight, short content and long content, where GetProExplain gives a fixed text
            // for an empty one, then the attribute and parameter blocks.
            SSF_Set SSFSet = SSF_SetManager.GetSSF_SetById(1);
            htmlPageStr = htmlPageStr.Replace("$CurrentProKg$", product.ProKg.ToString() + SSFSet.IsWightType);
            htmlPageStr = htmlPageStr.Replace("$ProSContent$", product.ProSContent);
            htmlPageStr = htmlPageStr.Replace("$proExplain$", GetProExplain(product.ProContent));

            htmlPageStr = GetProAttribute(htmlPageStr, product);
            htmlPageStr = GetProDetailPara(htmlPageStr, product);
            return htmlPageStr;
        }

        //GetGroupByInfo
        public static string GetGroupByInfo(string htmlPageStr, SSF_Product product)
        {
            // Before rendering, every group-buy record whose BegDate and EndDate both lie before
            // now gets State 0 and is saved back, so building a page writes to the store; records
            // already at State 0 are saved again.
            IList<SSF_GroupBuy> SSF_GroupBuylist = SSF_GroupBuyManager.GetAllSSF_GroupBuys();
            if (SSF_GroupBuylist.Count > 0)
            {
                foreach (var item in SSF_GroupBuylist)
                {
                    if (item.BegDate.CompareTo(System.DateTime.Now) < 0 && item.EndDate.CompareTo(System.DateTime.Now) < 0)
                    {
                        item.State = 0;
                        SSF_GroupBuyManager.ModifySSF_GroupBuy(item);
                    }
                }
            }
            string _GroupBuy_Star = "<!--$GroupBuy_Star$-->";
            string _GroupBuy_End = "<!--$GroupBuy_End$-->";
            // strGroupHtml starts as the block template and becomes empty when
            // GetSSF_GroupBuyByProIdSta finds no group buy for the product, which removes the
            // block.
            string _GroupBuy = MakePublic.GetStr(htmlPageStr, _GroupBuy_Star, _GroupBuy_End);
            string strGroupHtml = _GroupBuy;

            List<SSF_GroupBuy> proGroupBuyInfo = SSF_GroupBuyManager.GetSSF_GroupBuyByProIdSta(product.Id);
            if (proGroupBuyInfo.Count == 0)
            {
                strGroupHtml = "";
            }
            else
            {
                SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
                // Link to the group-buy list page: .aspx when IsHtml is 0, the .html page for any
                // other value.
                if (config.IsHtml == 0)
                {
                    strGroupHtml = strGroupHtml.Replace("$tgnav$", "/Pattern_1/Class/ProGroupBuy.aspx");
                }
                else
                {
                    strGroupHtml = strGroupHtml.Replace("$tgnav$", "/Pattern_1/Class/ProGroupBuy.html");
                }
                // allBuyCnt is the summed Gcount of the product's group members, whereas
                // $NowGroupBuyUserCnt$ below uses the number of member records.
                int allBuyCnt = 0;
                List<SSF_GroupMember> memberList = SSF_GroupMemberManager.GetSSF_GroupMemberByProId(product.Id);

                if (memberList.Count > 0)
                {
                    foreach (SSF_GroupMember m in memberList)
                    {
                        allBuyCnt = allBuyCnt + m.Gcount;
                    }
                }

                // prePriceModel starts at MainPrice for when no tier is reached. priceList is read
                // in its given order: the last tier with MinCount <= allBuyCnt becomes current and
                // the first larger one becomes next. Example: tiers 10→90 and 50→80 with allBuyCnt
                // 20 give current 90 and next 80, with 30 more needed.
                SSF_GroupPrice prePriceModel = new SSF_GroupPrice();
                prePriceModel.Price = product.MainPrice;
                SSF_GroupPrice currentPriceModel = new SSF_GroupPrice();
                List<SSF_GroupPrice> priceList = SSF_GroupPriceManager.GetGroupPricesByGId(proGroupBuyInfo[0].Id).ToList<SSF_GroupPrice>();
                if (priceList.Count > 0)
                {
                    foreach (SSF_GroupPrice p in priceList)
                    {
                        if (p.MinCount <= allBuyCnt)
                        {
                            prePriceModel = p;
                        }
                        else
                        {
                            currentPriceModel = p;
                            break;
                        }
                    }
                }
                // tuanPercent is member count × 100 / (MaxCount / BuyCount) in integer division,
                // computed only when BuyCount and the quotient are non-zero. Example: MaxCount
                // 100, BuyCount 2 and 10 members give 10 × 100 / 50 = 20.
                int tuanPercent = 0;

                if (proGroupBuyInfo[0].BuyCount != 0 && proGroupBuyInfo[0].MaxCount / proGroupBuyInfo[0].BuyCount != 0)
                {
                    tuanPercent = (memberList.Count * 100) / (proGroupBuyInfo[0].MaxCount / proGroupBuyInfo[0].BuyCount);
                }
                strGroupHtml = strGroupHtml.Replace("$NowGroupBuyUserCnt$", memberList.Count.ToString());
                strGroupHtml = strGroupHtml.Replace("$NowGroupBuyUserCntL$", tuanPercent.ToString());
                // Derived template values: tuanPercent minus 10, and 263 and 451 minus
                // tuanPercent; with tuanPercent 20 they are 10, 243 and 431.
                strGroupHtml = strGroupHtml.Replace("$NowGroupBuyUserCntLA$", ((tuanPercent - 10)).ToString());
                strGroupHtml = strGroupHtml.Replace("$NowGroupBuyUserCntW$", ((263 - tuanPercent)).ToString());
                strGroupHtml = strGroupHtml.Replace("$NowGroupBuyUserCntWA$", ((451 - tuanPercent)).ToString());
                strGroupHtml = strGroupHtml.Replace("$GroupProName$", product.ProName);
                strGroupHtml = strGroupHtml.Replace("$NowGroupBuyPrice$", prePriceModel.Price.ToString());
                // A found next tier has non-zero MinCount, so the remaining count is MinCount −
                // allBuyCnt; otherwise the count is 0 and the price is the Price of a new
                // SSF_GroupPrice.
                if (currentPriceModel.MinCount != 0)
                {
                    strGroupHtml = strGroupHtml.Replace("$NextGroupBuyPrice$", currentPriceModel.Price.ToString());
                    strGroupHtml = strGroupHtml.Replace("$NextGroupBuyProCnt$", (currentPriceModel.MinCount - allBuyCnt).ToString());
                }
                else
                {
                    strGroupHtml = strGroupHtml.Replace("$NextGroupBuyPrice$", currentPriceModel.Price.ToString());
                    strGroupHtml = strGroupHtml.Replace("$NextGroupBuyProCnt$", "0");
                }

                // Only the first record in proGroupBuyInfo drives the tier list.
                strGroupHtml = GetCurrentGroupByPriceList(strGroupHtml, proGroupBuyInfo[0], allBuyCnt);

            }
            htmlPageStr = htmlPageStr.Replace(_GroupBuy, strGroupHtml);
            return htmlPageStr;
        }
        /// <summary>
        /// Repeats the GroupBuyPrice template for each tier with its MinCount, price and a progress
        /// count. Tiers whose MinCount is below allBuyCnt show their MinCount, the first other tier
        /// shows allBuyCnt, and every later tier shows 0 because allBuyCnt is reset. Example: tiers
        /// 10, 50, 100 with 20 bought show 10, 20, 0.
        /// </summary>
        public static string GetCurrentGroupByPriceList(string str, SSF_GroupBuy proGroupBuyInfo, int allBuyCnt)
        {
            string _GroupBuyPrice_Star = "<!--$GroupBuyPrice_Star$-->";
            string _GroupBuyPrice_End = "<!--$GroupBuyPrice_End$-->";
            string _GroupBuyPrice = MakePublic.GetStr(str, _GroupBuyPrice_Star, _GroupBuyPrice_End);
            StringBuilder _html = new StringBuilder();
            List<SSF_GroupPrice> priceList = SSF_GroupPriceManager.GetGroupPricesByGId(proGroupBuyInfo.Id).ToList<SSF_GroupPrice>();
            if (priceList.Count > 0)
            {
                foreach (SSF_GroupPrice p in priceList)
                {
                    _html.Append(_GroupBuyPrice);
                    _html = _html.Replace("$MinCount$", p.MinCount.ToString());
                    _html = _html.Replace("$Pricce$", p.Price.ToString());
                    if (allBuyCnt > p.MinCount)
                    {
                        _html = _html.Replace("$currentGrouBuyCnt$", p.MinCount.ToString());
                    }
                    else
                    {
                        _html = _html.Replace("$currentGrouBuyCnt$", (allBuyCnt).ToString());
                        allBuyCnt = 0;
                    }
                }
            }
            str = str.Replace(_GroupBuyPrice, _html.ToString());
            return str;
        }


        //tuangou
        public static string Tuangou(string htmlPageStr, SSF_Product product, int proid)
        {
            // Sets the group-buy price display and picks one of three notice blocks by the
            // record's dates; it reloads the record by proid itself, so it also works when called
            // on its own.
            List<SSF_Attribute> list = SSF_AttributeManager.GetSSF_Attributedef().ToList<SSF_Attribute>();
            SSF_GroupBuy sSF_GroupBuy = SSF_GroupBuyManager.GetSSF_GroupBuyById2(proid);
            if (sSF_GroupBuy != null && sSF_GroupBuy.Id != 0)
            {
                // Discount is divided by 10 and multiplied into MainPrice, so Discount 8 and
                // MainPrice 120 give 96.00 for $zongJia$ under attribute 7's name, while
                // $CurrentPrice$ keeps MainPrice under attribute 0's name.
                decimal TuanGoudigit = sSF_GroupBuy.Discount / 10;
                decimal tuangouTotalPrice = product.MainPrice * TuanGoudigit;
                htmlPageStr = htmlPageStr.Replace("$CurrentName$", list[7].AttributeName);
                htmlPageStr = htmlPageStr.Replace("$zongJia$", tuangouTotalPrice.ToString("0.00"));
                htmlPageStr = htmlPageStr.Replace("$CurrentPriceName$", list[0].AttributeName);
                htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", product.MainPrice.ToString("0.00"));
                // Both dates later than now means not started: $ncx$ and $nocxts$ are shown and
                // the other blocks hidden.
                if (sSF_GroupBuy.BegDate.CompareTo(System.DateTime.Now) > 0 && sSF_GroupBuy.EndDate.CompareTo(System.DateTime.Now) > 0)
                {
                    htmlPageStr = htmlPageStr.Replace("$ncx$", "");
                    htmlPageStr = htmlPageStr.Replace("$ljcx$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$ljcx2$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$ljcx3$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$zbcx$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$nocx$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$nocxts2$", "display:none;");

                    htmlPageStr = htmlPageStr.Replace("$nocxts$", "");
                    htmlPageStr = htmlPageStr.Replace("$nocxts3$", "display:none;");

                }
                else
                {
                    // Begun and not ended: shows $ncx$ and $nocxts2$ and fills $State$ and
                    // $zongjiatuangou$, the latter with the product id.
                    if (sSF_GroupBuy.BegDate.CompareTo(System.DateTime.Now) < 0 && sSF_GroupBuy.EndDate.CompareTo(System.DateTime.Now) > 0)
                    {
                        htmlPageStr = htmlPageStr.Replace("$State$", sSF_GroupBuy.State.ToString());
                        htmlPageStr = htmlPageStr.Replace("$ncx$", "");
                        htmlPageStr = htmlPageStr.Replace("$ljcx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ljcx2$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ljcx3$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$zbcx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$zongjiatuangou$", proid.ToString());
                        htmlPageStr = htmlPageStr.Replace("$nocxts2$", "");

                        htmlPageStr = htmlPageStr.Replace("$nocxts$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocxts3$", "display:none;");
                    }
                    else
                    {
                        // Any other case, including a finished group buy or a date equal to now,
                        // shows $ncx$ and $nocxts3$.
                        htmlPageStr = htmlPageStr.Replace("$ncx$", "");
                        htmlPageStr = htmlPageStr.Replace("$ljcx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ljcx2$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ljcx3$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$zbcx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocxts$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocxts2$", "display:none;");

                        htmlPageStr = htmlPageStr.Replace("$nocxts3$", "");
                    }
                }

            }
            else
            {

                // Without a record the normal $nocx$ block is shown and the others hidden.
                htmlPageStr = htmlPageStr.Replace("$nocx$", "");

                htmlPageStr = htmlPageStr.Replace("$ncx$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$ljcx$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$ljcx2$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$ljcx3$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$zbcx$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$nocx$", "display:none;");

                htmlPageStr = htmlPageStr.Replace("$nocxts$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$nocxts2$", "display:none;");

                htmlPageStr = htmlPageStr.Replace("$nocxts3$", "display:none;");


            }
            return htmlPageStr;
        }

        //cx
        public static string IsCX(string htmlPageStr, SSF_Product product, int proid)
        {
            // Uses the product's own IsCx fields: IsCx 0 only hides the IsCx blocks and shows
            // $nocx$. Otherwise one of $ljcx$, $ljcx2$ or $ljcx3$ is picked by CxBegDate and
            // CxEndDate, and CxPrice is shown under attribute 8's name against MainPrice.
            List<SSF_Attribute> list = SSF_AttributeManager.GetSSF_Attributedef().ToList<SSF_Attribute>();
            if (product.IsCx == 0)
            {

                htmlPageStr = htmlPageStr.Replace("$ljcx$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$ljcx2$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$ljcx3$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$zbcx$", "display:none;");
                htmlPageStr = htmlPageStr.Replace("$nocx$", "");
                htmlPageStr = htmlPageStr.Replace("$tsd$", "display:none;");

            }
            else
            {
                // Begun and not ended: shows $ljcx$ with $EndCXDate$; $LastCnt$ is Stocks minus
                // SellNum, so 50 in stock and 12 sold give 38.
                if (product.CxBegDate.CompareTo(DateTime.Now) < 0 && product.CxEndDate.CompareTo(DateTime.Now) > 0)
                {
                    htmlPageStr = htmlPageStr.Replace("$IsCx$", product.IsCx.ToString());
                    htmlPageStr = htmlPageStr.Replace("$nocx$", "display:none;");

                    htmlPageStr = htmlPageStr.Replace("$ncx$", "display:none;");

                    htmlPageStr = htmlPageStr.Replace("$nocxts$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$nocxts2$", "display:none;");

                    htmlPageStr = htmlPageStr.Replace("$nocxts3$", "display:none;");


                    htmlPageStr = htmlPageStr.Replace("$LastCnt$", (product.Stocks - Convert.ToInt64(product.SellNum)).ToString());

                    htmlPageStr = htmlPageStr.Replace("$ljcx$", "");
                    htmlPageStr = htmlPageStr.Replace("$ljcx2$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$ljcx3$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$zbcx$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$EndCXDate$", product.CxEndDate.ToString());
                    htmlPageStr = htmlPageStr.Replace("$tsd$", "");
                    htmlPageStr = htmlPageStr.Replace("$currentdjbox$", "display:none;");
                    htmlPageStr = htmlPageStr.Replace("$CurrentName$", list[8].AttributeName);
                    htmlPageStr = htmlPageStr.Replace("$zongJia$", product.CxPrice.ToString("0.00"));
                    htmlPageStr = htmlPageStr.Replace("$CurrentPriceName$", list[0].AttributeName);
                    htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", product.MainPrice.ToString("0.00"));
                }
                else
                {
                    // Not yet begun: shows $ljcx2$ with $BegCXDate$.
                    if (product.CxBegDate.CompareTo(DateTime.Now) > 0 && product.CxEndDate.CompareTo(DateTime.Now) > 0)
                    {
                        htmlPageStr = htmlPageStr.Replace("$tsd$", "");
                        htmlPageStr = htmlPageStr.Replace("$nocx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ncx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocxts$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocxts2$", "display:none;");

                        htmlPageStr = htmlPageStr.Replace("$nocxts3$", "display:none;");

                        htmlPageStr = htmlPageStr.Replace("$ljcx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ljcx3$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ljcx2$", "");
                        htmlPageStr = htmlPageStr.Replace("$LastCnt$", (product.Stocks - Convert.ToInt64(product.SellNum)).ToString());
                        htmlPageStr = htmlPageStr.Replace("$ljcx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$currentdjbox$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$zbcx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$BegCXDate$", product.CxBegDate.ToString());
                        htmlPageStr = htmlPageStr.Replace("$currentdjbox$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$CurrentName$", list[8].AttributeName);
                        htmlPageStr = htmlPageStr.Replace("$zongJia$", product.CxPrice.ToString("0.00"));
                        htmlPageStr = htmlPageStr.Replace("$CurrentPriceName$", list[0].AttributeName);
                        htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", product.MainPrice.ToString("0.00"));


                    }
                    else
                    {
                        // Any other case, including an ended window or a date equal to now: shows
                        // $ljcx3$ with $EndCXDate$.
                        htmlPageStr = htmlPageStr.Replace("$tsd$", "");
                        htmlPageStr = htmlPageStr.Replace("$currentdjbox$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ncx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocxts$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocxts2$", "display:none;");

                        htmlPageStr = htmlPageStr.Replace("$nocxts3$", "display:none;");

                        htmlPageStr = htmlPageStr.Replace("$nocx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ljcx3$", "");
                        htmlPageStr = htmlPageStr.Replace("$ljcx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$ljcx2$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$EndCXDate$", product.CxEndDate.ToString());
                        htmlPageStr = htmlPageStr.Replace("$zbcx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$nocx$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$LastCnt$", (product.Stocks - Convert.ToInt64(product.SellNum)).ToString());
                        htmlPageStr = htmlPageStr.Replace("$currentdjbox$", "display:none;");
                        htmlPageStr = htmlPageStr.Replace("$CurrentName$", list[8].AttributeName);
                        htmlPageStr = htmlPageStr.Replace("$zongJia$", product.CxPrice.ToString("0.00"));
                        htmlPageStr = htmlPageStr.Replace("$CurrentPriceName$", list[0].AttributeName);
                        htmlPageStr = htmlPageStr.Replace("$CurrentPrice$", product.MainPrice.ToString("0.00"));

                    }
                }
            }
            return htmlPageStr;
        }

        /// <summary>
        /// Fills $QQ$, $WW$ and $MSN$ with the link HTML built from contact entries of types 2, 3
        /// and 4.
        /// </summary>
        private static string GetOnline(string htmlPageStr, SSF_Product product)
        {
            htmlPageStr = htmlPageStr.Replace("$QQ$", GetQQ());
            htmlPageStr = htmlPageStr.Replace("$WW$", GetWW());
            htmlPageStr = htmlPageStr.Replace("$MSN$", GetMSN());
            return htmlPageStr;
        }

        /// <summary>
        /// Repeats the ProOtherPic template for each extra picture stored under the product number,
        /// then fills the main image placeholders, with $ProNormalPic$ taken from FY_Big. Every
        /// path passes through MakeAllClass.MakeImage.
        /// </summary>
        public static string GetProOtherPic(string htmlPageStr, SSF_Product product)
        {
            string _ProOtherPic_star = "<!--$ProOtherPic_star$-->";
            string _ProOtherPic_end = "<!--$ProOtherPic_end$-->";
            string _ProOtherPic = MakePublic.GetStr(htmlPageStr, _ProOtherPic_star, _ProOtherPic_end);
            StringBuilder _html = new StringBuilder();
            List<SSF_OtherPic> Pics = SSF_OtherPicManager.GetSSF_OtherPicsByProNumber(product.Number) as List<SSF_OtherPic>;
            if (Pics.Count != 0)
            {
                for (int i = 0; i < Pics.Count; i++)
                {
                    _html.Append(_ProOtherPic);
                    _html = _html.Replace("$OtherBigPic$", MakeAllClass.MakeImage(Pics[i].Pic));
                    _html = _html.Replace("$OtherNormalPic$", MakeAllClass.MakeImage(Pics[i].NormalPic));
                }
            }
            htmlPageStr = htmlPageStr.Replace(_ProOtherPic, _html.ToString());
            htmlPageStr = htmlPageStr.Replace("$ProBigPic$", MakeAllClass.MakeImage(product.BigPic));
            htmlPageStr = htmlPageStr.Replace("$ProNormalPic$", MakeAllClass.MakeImage(product.FY_Big));
            htmlPageStr = htmlPageStr.Replace("$SmallPic$", MakeAllClass.MakeImage(product.SmallPic));
            return htmlPageStr;
        }

        /// <summary>
        /// Records a view in the ProViews cookie as number|time entries joined by &amp;, newest
        /// first, and sends it back with a 30-day expiry. A first view writes a single entry; later
        /// views go through IsProView, which drops the older entry for the same number.
        /// </summary>
        public static void SetProViewInCooke(string pronumber)
        {
            DateTime viewDate = DateTime.Now;
            string[] proview = { pronumber, viewDate.ToString() };
            string strProView = string.Empty;
            if (HttpContext.Current.Request.Cookies["ProViews"] == null || HttpContext.Current.Request.Cookies["ProViews"].Values == null)
            {
                strProView = proview[0] + '|' + proview[1];
            }
            else
            {
                strProView = IsProView(proview);
            }
            HttpCookie cookie = new HttpCookie("ProViews");
            cookie.Value = strProView;
            cookie.Expires = System.DateTime.Now.AddDays(30);
            HttpContext.Current.Response.AppendCookie(cookie);
        }
        /// <summary>
        /// Puts the new entry first and appends each stored entry with a different number;
        /// GetProView keeps only the first 20 stored entries, so the result holds at most 21.
        /// Example: stored A|t1&amp;B|t2, viewing B gives B|t3&amp;A|t1. The ProViews cookie must
        /// exist, as its Value is read directly.
        /// </summary>
        public static string IsProView(string[] proview)
        {
            string oview = HttpContext.Current.Request.Cookies["ProViews"].Value;
            StringBuilder ProView = new StringBuilder(proview[0] + '|' + proview[1]);
            IList<string> c = GetProView(oview).ToList();
            if (c.Count != 0)
            {
                for (int i = 0; i < c.Count; i++)
                {
                    // Entries are split on |, so a stored entry without one has no ProN[1] and the
                    // access throws.
                    string[] ProN = c[i].Split('|');
                    if (ProN[0] != proview[0])
                    {
                        ProView.Append("&" + ProN[0] + '|' + ProN[1]);
                    }
                }
            }
            return ProView.ToString();
        }

        /// <summary>
        /// Splits on &amp; and keeps at most the first 20 parts in order; Split always returns at
        /// least one part, so an empty string gives one empty entry.
        /// </summary>
        public static IList<string> GetProView(string ProView)
        {
            IList<string> s = new List<string>();
            string[] str = ProView.Split('&');
            if (str.Length > 0)
            {
                for (int x = 0; x < 20; x++)
                {
                    if (str.Length > x)
                    {
                        s.Add(str[x]);
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Renders up to 6 viewed products from the ProViews cookie into the seeHistoryList block;
        /// with no cookie the block becomes a fixed no-history text.
        /// </summary>
        public static string GetProViewList(string htmlPageStr)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string oview = HttpContext.Current.Request.Cookies["ProViews"] == null ? "" : HttpContext.Current.Request.Cookies["ProViews"].Value;
            string _seeHistoryList_star = "<!--$seeHistoryList_star$-->";
            string _seeHistoryList_end = "<!--$seeHistoryList_end$-->";
            string _seeHistoryList = MakePublic.GetStr(htmlPageStr, _seeHistoryList_star, _seeHistoryList_end);
            StringBuilder _html = new StringBuilder();
            if (HttpContext.Current.Request.Cookies["ProViews"] == null)
            {
                htmlPageStr = htmlPageStr.Replace(_seeHistoryList, "<br/>无浏览纪录<br/> ");
                return htmlPageStr;
            }
            // An empty value, or one equal to DBNull.Value's text, which is also empty, gives the
            // same fixed text.
            if (oview != "" && oview != System.DBNull.Value.ToString())
            {
                // Entries come from DefaultBLL.DefaultManager.GetProView and are read in order
                // until index 6, so numbers with no matching product still use up one of the six
                // places.
                List<string> PIN = DALTELIX.BLL.DefaultBLL.DefaultManager.GetProView(oview).ToList();
                if (PIN.Count > 0)
                {
                    for (int x = 0; x < PIN.Count; x++)
                    {
                        if (x < 6)
                        {
                            string[] theN = PIN[x].Split('|');
                            SSF_Product model = SSF_ProductManager.GetSSF_ProductByNumber(theN[0]);
                            if (model != null)
                            {
                                _html.Append(_seeHistoryList);
                                // An empty or null SmallPic shows a fixed placeholder image path
                                // instead.
                                if (model.SmallPic == "" || model.SmallPic == null)
                                { _html = _html.Replace("$proImg$", "/Images_1/nonePic.jpg"); }
                                else
                                {
                                    _html = _html.Replace("$proImg$", MakeAllClass.MakeImage(model.SmallPic) ?? "");
                                }
                                if (config.IsHtml == 0)
                                { _html = _html.Replace("$proNav$", "/Pattern_1/Product/Product.aspx?proId=" + model.Id); }
                                else
                                {
                                    _html = _html.Replace("$proNav$", "/Pattern_1/Product/Product_" + model.Id.ToString() + ".html");
                                }
                               

                                // Product names are shortened with CutString to 26.
                                _html = _html.Replace("$proName$", DALTELIX.BLL.MakePublicManager.CutString(model.ProName, 26));
                                _html = _html.Replace("$proMarkPrice$", model.MartPrice.ToString());
                                _html = _html.Replace("$proMainPrice$", model.MainPrice.ToString());
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            else
            {
                _html = new StringBuilder("<br/>无浏览纪录<br/> ");
            }

            htmlPageStr = htmlPageStr.Replace(_seeHistoryList, _html.ToString());
            return htmlPageStr;
        }

        /// <summary>
        /// Renders the dp block listing the products named in the current product's DPNumber, with
        /// two item templates, totals and the current product's own details; the block is removed
        /// when none of them is found.
        /// </summary>
        public static string GetDPX(string htmlPageStr, SSF_Product currentProduct)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string _dp_star = "<!--$dp_star$-->";
            string _dp_send = "<!--$dp_send$-->";
            string _dp = MakePublic.GetStr(htmlPageStr, _dp_star, _dp_send);
            string strDp = string.Empty;

            string _dp_boxList_star = "<!--$dp_boxList_star$-->";
            string _dp_boxList_end = "<!--$dp_boxList_end$-->";
            string _dp_boxList = MakePublic.GetStr(_dp, _dp_boxList_star, _dp_boxList_end);
            StringBuilder _html = new StringBuilder();
            string _dp_boxList1_star = "<!--$dp_boxList1_star$-->";
            string _dp_boxList1_end = "<!--$dp_boxList1_end$-->";
            string _dp_boxList1 = MakePublic.GetStr(_dp, _dp_boxList1_star, _dp_boxList1_end);
            StringBuilder _html1 = new StringBuilder();

            List<SSF_Product> list = new List<SSF_Product>();
            List<string> SCPriceTotallist = new List<string>();
            // DPNumber and DPPrice are parallel comma lists. Each number is looked up by a one-row
            // SQL query with single quotes doubled, and each found product keeps the price at the
            // same position, or an empty string when DPPrice is shorter. Unknown numbers are
            // dropped with their price.
            if (currentProduct.DPNumber != "")
            {
                string[] nember = currentProduct.DPNumber.Split(',');
                string[] dpprice = currentProduct.DPPrice.Split(',');
                for (int i = 0; i < nember.Length; i++)
                {
                    List<SSF_Product> tt = SSF_ProductManager.GetSSF_ProductsListBySql("select Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where Number='" + nember[i].Replace("'", "''") + "'");
                    if (tt.Count > 0)
                    {
                        list.Add(tt[0]);
                        SCPriceTotallist.Add(i < dpprice.Length ? dpprice[i] : "");
                    }
                }
            }
            // With no found product the whole dp block is replaced by an empty string.
            if (list.Count <= 0)
            {
                strDp = "";
            }
            else
            {
                strDp = _dp;
                // SCPriceTotal is MainPrice plus every given DPPrice, SCPriceTotal1 is MainPrice
                // plus each listed product's MainPrice. Example: MainPrice 100, items priced 50
                // and 30 and DPPrice 45, give 145 and 180.
                decimal SCPriceTotal = currentProduct.MainPrice;
                decimal SCPriceTotal1 = currentProduct.MainPrice;
                StringBuilder SCProList = new StringBuilder();
                for (int i = 0; i < list.Count; i++)
                {
                    // The two item templates are filled in parallel with the same values; each
                    // Replace over a builder only reaches the copy just appended.
                    _html.Append(_dp_boxList);
                    _html = _html.Replace("$proImg$", MakeAllClass.MakeImage(list[i].SmallPic) ?? "");
                    _html1.Append(_dp_boxList1);
                    _html1 = _html1.Replace("$proImg$", MakeAllClass.MakeImage(list[i].SmallPic) ?? "");
                    if (config.IsHtml == 0)
                    {
                        _html = _html.Replace("$proNav$", "/Pattern_1/Product/Product.aspx?proId=" + list[i].Id);
                        _html1 = _html1.Replace("$proNav$", "/Pattern_1/Product/Product.aspx?proId=" + list[i].Id);
                    }
                    else
                    {
                        _html = _html.Replace("$proNav$", "/Pattern_1/Product/Product_" + list[i].Id.ToString() + ".html");
                        _html1 = _html1.Replace("$proNav$", "/Pattern_1/Product/Product_" + list[i].Id.ToString() + ".html");
                    }
                    _html = _html.Replace("$proName$", list[i].ProName);
                    _html = _html.Replace("$proNumber$", list[i].Number);
                    _html = _html.Replace("$proMarkPrice$", list[i].MartPrice.ToString());
                    _html = _html.Replace("$proMainPrice$", list[i].MainPrice.ToString());
                    _html1 = _html1.Replace("$proName$", list[i].ProName);
                    _html1 = _html1.Replace("$proNumber$", list[i].Number);
                    _html1 = _html1.Replace("$proMarkPrice$", list[i].MartPrice.ToString());
                    _html1 = _html1.Replace("$proMainPrice$", list[i].MainPrice.ToString());

                    // $AllNumber$ gets each number with a leading comma, such as ,N1,N2.
                    SCProList.Append("," + list[i].Number);
                    SCPriceTotal1 = SCPriceTotal1 + list[i].MainPrice;
                    if (SCPriceTotallist[i] != "")
                    {
                        SCPriceTotal = SCPriceTotal + Convert.ToDecimal(SCPriceTotallist[i]);
                    }
                }
                // The item lists go in before the current product's values, so the $proImg$,
                // $proNav$ and name placeholders left outside the item templates take the current
                // product.
                strDp = strDp.Replace(_dp_boxList, _html.ToString());
                strDp = strDp.Replace(_dp_boxList1, _html1.ToString());
                strDp = strDp.Replace("$DPTotlePrice$", SCPriceTotal.ToString());
                strDp = strDp.Replace("$DPYJTotalPrice$", SCPriceTotal1.ToString());
                strDp = strDp.Replace("$AllNumber$", SCProList.ToString());
                strDp = strDp.Replace("$proImg$", MakeAllClass.MakeImage(currentProduct.SmallPic) ?? "");
                if (config.IsHtml == 0)
                {
                    strDp = strDp.Replace("$proNav$", "/Pattern_1/Product/Product.aspx?proId=" + currentProduct.Id);
                }
                else
                {
                    strDp = strDp.Replace("$proNav$", "/Pattern_1/Product/Product_" + currentProduct.Id.ToString() + ".html");
                }

                strDp = strDp.Replace("$proName$", currentProduct.ProName);
                strDp = strDp.Replace("$proNumber$", currentProduct.Number);
                strDp = strDp.Replace("$DPNumber$", currentProduct.DPNumber);

                strDp = strDp.Replace("$proMarkPrice$", currentProduct.MartPrice.ToString());
                strDp = strDp.Replace("$proMainPrice$", currentProduct.MainPrice.ToString());
                strDp = strDp.Replace("$CurrentMainPrice$", currentProduct.MainPrice.ToString());
            }
            htmlPageStr = htmlPageStr.Replace(_dp, strDp);
            return htmlPageStr;
        }

        //tuijian
        public static string GetToHotX(string htmlPageStr)
        {
            // Fills the tj block with up to 5 products flagged ToHotX=1, highest SellNum first; no
            // match empties the block.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string _tj_boxList_star = "<!--$tj_boxList_star$-->";
            string _tj_boxList_end = "<!--$tj_boxList_end$-->";
            string _tj_boxList = MakePublic.GetStr(htmlPageStr, _tj_boxList_star, _tj_boxList_end);
            StringBuilder _html = new StringBuilder();

            List<SSF_Product> list = new List<SSF_Product>();
            list = SSF_ProductManager.GetSSF_ProductsListBySql("select top 5 Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where ToHotX=1 order by SellNum desc");
            if (list.Count > 0)
            {
                foreach (SSF_Product v in list)
                {
                    _html.Append(_tj_boxList);
                    _html = _html.Replace("$proImg$", MakeAllClass.MakeImage(v.SmallPic));
                    if (config.IsHtml == 0)
                    {
                        _html = _html.Replace("$proNav$", "/Pattern_1/Product/Product.aspx?proId=" + v.Id);
                    }
                    else
                    {
                        _html = _html.Replace("$proNav$", "/Pattern_1/Product/Product_" + v.Id.ToString() + ".html");
                    }
                    _html = _html.Replace("$proName$", v.ProName);
                    _html = _html.Replace("$proMarkPrice$", v.MartPrice.ToString());
                    _html = _html.Replace("$proMainPrice$", v.MainPrice.ToString());
                }
            }
            htmlPageStr = htmlPageStr.Replace(_tj_boxList, _html.ToString());
            return htmlPageStr;
        }

        //more
        public static string GetProExplain(string Explain)
        {
            // Only an exact empty string gets the fixed text; null and whitespace pass through
            // unchanged.
            if (Explain == "")
            {
                return "无相关介绍";
            }
            else return Explain;
        }

        //Mappath
        public static string GetMapPath(SSF_Product product)
        {
            // Breadcrumb: the class path from MakeProClass.GetMapPath for the product's class in
            // Product mode, then two &gt; entities, the product name in a font_2 span and a
            // closing </div> that this method does not open.
            string Path = string.Empty;
            Path = MakeProClass.GetMapPath(SSF_ProClassManager.GetSSF_ProClassById(product.ClassId), "Product");
            Path = Path + "&gt;&gt;<span class='font_2'>" + product.ProName + "</span></div>";
            return Path;
        }

        //manyi
        public static int GetManYi(int proid)
        {
            // Reloads the product by id to get its number, then loads its reviews.
            List<SSF_ProReview> ReView = SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(SSF_ProductManager.GetSSF_ProductById(proid).Number).ToList<SSF_ProReview>();
            int Haoping = 0;
            int Zhongping = 0;
            int Chaping = 0;
            int ManYi = 100;
            if (ReView.Count > 0)
            {
                List<SSF_Member> BuyMem = new List<SSF_Member>();
                foreach (SSF_ProReview it in ReView)
                {
                    if (!BuyMem.Contains(SSF_MemberManager.GetSSF_MemberByUserId(it.UserId)))
                    {
                        BuyMem.Add(SSF_MemberManager.GetSSF_MemberByUserId(it.UserId));
                    }
                    // Marks 2, 1 and 0 are counted; any other mark adds nothing.
                    switch (it.Mark)
                    {
                        case 2:
                            Haoping++;
                            break;
                        case 1:
                            Zhongping++;
                            break;
                        case 0:
                            Chaping++;
                            break;
                    }
                }
                if (ReView.Count == 0)
                {
                    ManYi = 100;
                }
                else
                {
                    // Weighted score in steps of 10: weights 5, 3 and 1 against a maximum of 5 per
                    // counted review, truncated by integer division before × 10. Example: three
                    // marks of 2 and one of 1 give (15 + 3) × 10 / 20 = 9, then 90.
                    ManYi = ((Haoping * 5 + Zhongping * 3 + Chaping * 1) * 10 / ((Haoping + Zhongping + Chaping) * 5)) * 10;
                }
            }
            return ManYi;
        }

        public static string GetTel()
        {
            // Joins the PhoneNum of every type-1 contact entry, each padded with &nbsp; on both
            // sides; returns an empty string when there is none.
            StringBuilder _html = new StringBuilder();
            List<SSF_ConU> list = SSF_ConUManager.GetAllSSF_ConUsByTypePZ(1).ToList<SSF_ConU>();
            if (list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    _html.Append("&nbsp;" + list[i].PhoneNum + "&nbsp;");
                }
            }
            return _html.ToString();
        }

        //QQ
        public static string GetQQ()
        {
            // Builds one link with an image per type-2 contact entry, putting PhoneNum URL-encoded
            // into the query string; returns an empty string when there is none.
            StringBuilder _html = new StringBuilder();
            List<SSF_ConU> list = SSF_ConUManager.GetAllSSF_ConUsByTypePZ(2).ToList<SSF_ConU>();
            if (list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    _html.Append("&nbsp;<a href=http://wpa.qq.com/msgrd?V=1&Uin=" + HttpUtility.UrlEncode(list[i].PhoneNum) + "&Site=www.shop.example&Menu=yes target=_blank title=客服><img src='/Images/Images1/QQ交谈2.gif' width='77' height='17' /></a>&nbsp;");
                }
            }
            return _html.ToString();
        }

        //WW
        public static string GetWW()
        {
            // Same pattern as GetQQ for type-3 contact entries, with PhoneNum URL-encoded into the
            // uid parameter.
            StringBuilder _html = new StringBuilder();
            List<SSF_ConU> list = SSF_ConUManager.GetAllSSF_ConUsByTypePZ(3).ToList<SSF_ConU>();
            if (list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    _html.Append("&nbsp;<a target=_blank href=http://amos.im.alisoft.com/msg.aw?v=2&uid=" + HttpUtility.UrlEncode(list[i].PhoneNum) + "&site=cntaobao&s=2&charset=utf-8 ><img src='/Images/Images1/旺旺交谈.gif' width='77' height='17' /></a>&nbsp;");
                }
            }
            return _html.ToString();
        }

        //MSN
        public static string GetMSN()
        {
            // Same pattern for type-4 contact entries, with PhoneNum URL-encoded into the contact
            // part of the link.
            StringBuilder _html = new StringBuilder();
            List<SSF_ConU> list = SSF_ConUManager.GetAllSSF_ConUsByTypePZ(4).ToList<SSF_ConU>();
            if (list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    _html.Append("&nbsp;<a href=msnim:chat?contact=" + HttpUtility.UrlEncode(list[i].PhoneNum) + " target=_blank title=客服><img src='/Images/Images1/MSN.gif' width='77' height='17' /></a>&nbsp;");
                }
            }
            return _html.ToString();
        }

        /// <summary>
        /// Counts on-rack products matching a class filter, price band, brand and optional
        /// attribute values. MakeProClass.GetRequirement supplies the SQL fragments; the query
        /// narrows by ClassId or an Oc substring, and the loop below keeps only exact class
        /// matches.
        /// </summary>
        internal static int GetProductCnt(SSF_ProClass proClass, string priceBand, string otherproClass, SSF_Brand proBrand)
        {
            string _myClass = string.Empty;
            string _myPrice = string.Empty;
            string _myOther = string.Empty;
            string _myPingPai = string.Empty;
            string _myAttr = string.Empty;
            MakeProClass.GetRequirement(proClass, priceBand, otherproClass, 0, proBrand, out _myClass, out _myPrice, out _myOther, out _myPingPai, out _myAttr);

            // Builds " or ( Oc like '%a%' or" per class, drops the final "or" and closes both
            // brackets. Example: _myClass 3,5 gives (ClassId in (3,5) or ( Oc like '%3%' or Oc
            // like '%5%' )).
            StringBuilder wheree1 = new StringBuilder(" or (");
            if (_myClass.Split(',').Length > 0)
            {
                foreach (string item in _myClass.Split(','))
                {
                    wheree1.Append(" Oc like '%" + item.Replace("'", "''") + "%' or");
                }
            }
            wheree1.Remove(wheree1.Length - 2, 2);
            wheree1.Append(")) ");
            StringBuilder sqlSel = new StringBuilder("SELECT Id,ProName,Number,MainPrice,MartPrice,SmallPic,OrderId,Oc,ClassId,Ocl FROM ProductView where (ClassId in (" + _myClass + ")" + wheree1 + " ");

            // The _myPrice, _myOther and _myPingPai fragments are appended as they come from
            // GetRequirement.
            sqlSel.Append("  and OnRack=1 " + _myPrice + " " + _myOther + " " + _myPingPai + "");


            List<SSF_Product> lproList = new List<SSF_Product>();
            List<SSF_Product> lproList1 = new List<SSF_Product>();
            IList<SSF_Product> pList = SSF_ProductManager.GetSSF_ProductsListBySqljs(sqlSel.ToString());
            if (pList.Count > 0)
            {
                // LIKE '%3%' also matches Oc values such as 13 or 30, so each row is checked again
                // and counts only when a comma-separated Oc entry or its ClassId equals one of the
                // _myClass items exactly.
                foreach (SSF_Product pro in pList)
                {
                    bool yesorno = false;
                    
                    string classList = pro.Oc;
                    if (classList.IndexOf(',') != -1)
                    {
                        string[] lastTempClassList = classList.Split(',');
                        foreach (string str in lastTempClassList)
                        {
                            // With several selected classes, an Oc entry or the ClassId matching
                            // any item counts; with one selected class only the Oc entries are
                            // compared to it.
                            if (_myClass.IndexOf(',') != -1)
                            {
                                foreach (string classItem in _myClass.Split(','))
                                {
                                    if (classItem == str)
                                    {
                                        yesorno = true;
                                        break;
                                    }
                                    if (pro.ClassId.ToString() == classItem)
                                    {
                                        yesorno = true;
                                        break;
                                    }
                                }
                                if (yesorno == true)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                if (_myClass == str)
                                {
                                    yesorno = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Single-entry Oc: compare ClassId and the whole Oc with each selected
                        // item, or ClassId alone when only one class is selected.
                        if (_myClass.IndexOf(',') != -1)
                        {
                            foreach (string classItem in _myClass.Split(','))
                            {
                                if (pro.ClassId.ToString() == classItem)
                                {
                                    yesorno = true;
                                    break;
                                }
                                if (classItem == classList)
                                {
                                    yesorno = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (pro.ClassId.ToString() == _myClass)
                            {
                                yesorno = true;
                            }
                        }
                    }
                    if (yesorno == true)
                    {
                        lproList.Add(pro);
                    }
                }
                if (_myOther != "")
                {
                    // _myOther is the SQL fragment; a product counts when its comma-separated Ocl
                    // holds each of the chosen attribute values.
                    List<string> oclValues = MakeProClass.GetClassOtherUrlList(otherproClass, proClass).Where(v => v != "" && v != "0").ToList();
                    foreach (SSF_Product pro in lproList)
                    {
                        string[] OcL = pro.Ocl.ToString().Split(',');
                        if (oclValues.All(v => OcL.Contains(v)))
                        {
                            lproList1.Add(pro);
                        }
                    }
                    // With attribute values chosen, the stricter count is returned; otherwise the
                    // class-matched count below.
                    return lproList1.Count;
                }
            }
            return lproList.Count;
        }

        //xiangguancate
        public static string GetXGClass(string htmlPageStr, int classId)
        {
            // Repeats the XGClass template for each class in the list chosen below, with its name
            // and a static or dynamic class link.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string _XGClass_Star = "<!--$XGClass_Star$-->";
            string _XGClass_End = "<!--$XGClass_End$-->";
            string _XGClass = MakePublic.GetStr(htmlPageStr, _XGClass_Star, _XGClass_End);
            StringBuilder _html = new StringBuilder();
            List<SSF_ProClass> list = null;
            SSF_ProClass currentClass = SSF_ProClassManager.GetSSF_ProClassById(classId);
            if (currentClass != null)
            {
                // A class with a parent passes the grandparent id to GetFirSSF_ProClass when the
                // parent itself has a parent, else the parent id; a top-level class passes 0.
                // Example: class 12 under 4 under 1 lists the classes for id 1.
                if (currentClass.Begl != 0)
                {
                    SSF_ProClass parentClass = SSF_ProClassManager.GetSSF_ProClassById(currentClass.Begl);
                    if (parentClass.Begl != 0)
                    {
                        list = SSF_ProClassManager.GetFirSSF_ProClass(parentClass.Begl) as List<SSF_ProClass>;
                    }
                    else
                    {
                        list = SSF_ProClassManager.GetFirSSF_ProClass(currentClass.Begl) as List<SSF_ProClass>;
                    }
                }
                else
                {
                    list = SSF_ProClassManager.GetFirSSF_ProClass(0) as List<SSF_ProClass>;
                }
                if (list != null)
                {
                    if (list.Count > 0)
                    {
                        foreach (SSF_ProClass p in list)
                        {
                            _html.Append(_XGClass);
                            _html = _html.Replace("$ClassName$", p.ClassName);
                            string classOtherStr = MakeProClass.GetClassOtherStr(p);
                            if (config.IsHtml == 0)
                            {
                                _html = _html.Replace("$ClassLink$", "/Pattern_1/Class/Class.aspx?ClassId=" + p.Id.ToString());
                            }
                            else
                            {
                                // Static links put the class id into both the folder and the file
                                // name, with the text from MakeProClass.GetClassOtherStr just
                                // before .Html.
                                _html = _html.Replace("$ClassLink$", "/Pattern_1/Class/" + p.Id.ToString() + "/SellNumDesc/Class_" + p.Id.ToString() + "_0_0-以上_6_0_" + classOtherStr + ".Html");
                            }
                        }
                    }
                }
            }
            htmlPageStr = htmlPageStr.Replace(_XGClass, _html.ToString());

            return htmlPageStr;
        }

        /// <summary>
        /// Repeats the TClass template for every product GetSSF_ProductsByClassId returns for the
        /// class, numbering them 1, 2, … in $TopSellNum$; links are relative to the current folder.
        /// </summary>
        public static string GetTongClass(string htmlPageStr, int classId)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string _TClass_Star = "<!--$TClass_Star$-->";
            string _TClass_End = "<!--$TClass_End$-->";
            string _TClass = MakePublic.GetStr(htmlPageStr, _TClass_Star, _TClass_End);
            StringBuilder _html = new StringBuilder();
            int cnt = 0;
            List<SSF_Product> list = MakeProductManager.GetSSF_ProductsByClassId(classId) as List<SSF_Product>;
            if (list.Count > 0)
            {
                foreach (SSF_Product p in list)
                {
                    _html.Append(_TClass);
                    _html = _html.Replace("$ProPic$", MakeAllClass.MakeImage(p.SmallPic));
                    _html = _html.Replace("$ProName$", p.ProName);
                    _html = _html.Replace("$ProMartPrice$", p.MartPrice.ToString());
                    _html = _html.Replace("$ProMainPrice$", p.MainPrice.ToString());
                    if (config.IsHtml == 0)
                    {
                        _html = _html.Replace("$ProLink$", "Product.aspx?proId=" + p.Id.ToString());
                    }
                    else
                    {
                        _html = _html.Replace("$ProLink$", "Product_" + p.Id.ToString() + ".html");
                    }
                    cnt = cnt + 1;
                    _html = _html.Replace("$TopSellNum$", cnt.ToString());
                }
            }


            htmlPageStr = htmlPageStr.Replace(_TClass, _html.ToString());

            return htmlPageStr;
        }

        /// <summary>
        /// Same as GetTongClass but with the TClass_Star1 and TClass_End1 markers and at most 10
        /// products.
        /// </summary>
        public static string GetTongClass1(string htmlPageStr, int classId)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string _TClass_Star = "<!--$TClass_Star1$-->";
            string _TClass_End = "<!--$TClass_End1$-->";
            string _TClass = MakePublic.GetStr(htmlPageStr, _TClass_Star, _TClass_End);
            StringBuilder _html = new StringBuilder();
            int cnt = 0;
            List<SSF_Product> list = MakeProductManager.GetSSF_ProductsByClassId(classId) as List<SSF_Product>;
            if (list.Count > 0)
            {
                if (cnt < 5)
                {
                    int i = 0;
                    foreach (SSF_Product p in list)
                    {
                        i = i + 1;
                        _html.Append(_TClass);
                        _html = _html.Replace("$ProPic$", MakeAllClass.MakeImage(p.SmallPic));
                        _html = _html.Replace("$ProName$", p.ProName);
                        _html = _html.Replace("$ProMartPrice$", p.MartPrice.ToString());
                        _html = _html.Replace("$ProMainPrice$", p.MainPrice.ToString());
                        if (config.IsHtml == 0)
                        {
                            _html = _html.Replace("$ProLink$", "Product.aspx?proId=" + p.Id.ToString());
                        }
                        else
                        {
                            _html = _html.Replace("$ProLink$", "Product_" + p.Id.ToString() + ".html");
                        }
                        cnt = cnt + 1;
                        _html = _html.Replace("$TopSellNum$", cnt.ToString());
                        // The break after the tenth product caps the list at 10.
                        if (i >= 10)
                        {
                            break;
                        }
                    }
                }
            }
            htmlPageStr = htmlPageStr.Replace(_TClass, _html.ToString());

            return htmlPageStr;
        }
    }
}
