/*
 * Runs a shopping cart page whose rows are SSF_ShopCart records tied to a visitor id read from the
 * Login cookie, or else from a NoLogin cookie that it creates when needed. On the first request it
 * checks the site switch, turns off caching, settles the visitor id, adds either one product
 * (Number and Standard in the request) or a combo (DPNumber and DPPrice), and then binds the cart
 * to Repeater1. A single product's price comes from a time-limited buy, a member level, a spec
 * value and a group buy. The later steps overwrite the earlier ones when they apply. Repeater
 * commands and buttons change counts, delete rows or keep only the checked rows, re-reading the
 * rows from the managers each time. Header and footer HTML come from NVelocity templates, trimmed
 * so they fit around the page's own markup.
 */
using DALTELIX.BLL;
using DALTELIX.CreateTemplate;
using DALTELIX.Models;
using DALTELIX.WEB;
using NVelocity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class Pattern_1_Shop_ShopCart : System.Web.UI.Page
{
    /// <summary>
    /// Config row 1 is loaded when the page object is built, once per request. GetHeader,
    /// GetBottom, GetDefaltNav, GetUrl and GetTitle all read it.
    /// </summary>
    private DALTELIX.Models.SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        // Page_Load reads config row 1 again. When IsClose is 1, the one-argument
        // Response.Redirect ends the response, so nothing below runs.
        SSF_Config web = SSF_ConfigManager.GetSSF_ConfigById(1);
        if (web.IsClose == 1)
        {
            Response.Redirect("/Close.aspx");
        }
        Response.Buffer = true;
        Response.ExpiresAbsolute = DateTime.Now.AddSeconds(-1);
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.AddHeader("Pragma", "No-Cache");
        // These steps run only on the first GET. Repeater commands and buttons post back and
        // rebind on their own. GetUser runs first so that a visitor with neither cookie gets a
        // NoLogin cookie before any cart row is written.
        if (!IsPostBack)
        {
            GetUser();
            AddPro();
            GetShopCart();
            ScriptManager.RegisterStartupScript(base.Page, base.GetType(), "", CopyrightUpdate.PageASK, false);
        }
    }
    /// <summary>
    /// Doubles each single quote so a value can sit inside the single-quoted literals of the
    /// hand-built queries below. For example, O'Neil becomes O''Neil. Null stays null, and
    /// concatenation turns it into an empty literal ''.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
    /// <summary>
    /// A Login cookie takes precedence over NoLogin. With neither cookie, a new GUID in "N" format
    /// (32 hex digits, no hyphens) is stored in a NoLogin cookie with no expiry and returned. In
    /// the other cases the first value of the cookie is returned by position, not looked up by key.
    /// </summary>
    public string GetUser()
    {
        if (Request.Cookies["Login"] == null && Request.Cookies["NoLogin"] == null)
        {
            string NoLoginId = Guid.NewGuid().ToString("N");
            HttpCookie hcNoLogin = new HttpCookie("NoLogin");
            hcNoLogin.Values.Add("NoLoginId", NoLoginId);
            Response.AppendCookie(hcNoLogin);
            return NoLoginId;
        }
        if (Request.Cookies["Login"] != null)
        {
            return Request.Cookies["Login"].Values[0].ToString();
        }
        return Request.Cookies["NoLogin"].Values[0].ToString();
    }
    /// <summary>
    /// Keeps only the text after the first `container"&gt;` in the rendered head template, because
    /// the page supplies the markup before it. For example, `&lt;body&gt;&lt;div
    /// class="container"&gt;Menu` yields `Menu`. Without that marker the result comes from
    /// CheckHeader instead.
    /// </summary>
    public string GetHeader()
    {
        List<string> blocks = new List<string>();
        // RHFSHead picks the head template for the model number in cf.Model, and getHeader fills
        // the Velocity context that writerThisPage renders it with.
        string htmlCode = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
        if (htmlCode.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        return htmlCode.Substring(htmlCode.IndexOf("container\">") + "container\">".Length);
    }
    /// <summary>
    /// Writes an alert saying the header template does not meet the template rules, plus a
    /// navigation back to the referrer, or to /Default.aspx when there is none.
    /// JavaScriptStringEncode escapes the URL for the script string. It returns an empty string, so
    /// the header slot stays blank.
    /// </summary>
    protected string CheckHeader()
    {
        string strUrl = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(strUrl) + "');</script>");
        return "";
    }

    /// <summary>
    /// Removes `&lt;/div&gt;&lt;/form&gt;`, `&lt;/body&gt;` and `&lt;/html&gt;` from the rendered
    /// foot template because the page closes those elements itself. It also replaces every `$path`
    /// with the template folder from GetUrl.
    /// </summary>
    public string GetBottom()
    {
        List<string> blocks = new List<string>();
        string htmlCode = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        return htmlCode.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    /// <summary>
    /// IsHtml 0 points the home link at the dynamic page; any other value points it at the static
    /// page.
    /// </summary>
    public string GetDefaltNav()
    {
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        return "/Default.html";
    }

    /// <summary>
    /// Builds the template folder from the model type of cf.Model. For example, an MUrl of "/Blue"
    /// gives "/HTMLModel/Blue".
    /// </summary>
    public string GetUrl()
    {
        SSF_ModelType md = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + md.MUrl;
    }

    public string GetTitle()
    {
        return "购物车 - " + cf.AllTitle + CopyrightUpdate.copyright;
    }



    /// <summary>
    /// Handles two request forms: a single product (Number and Standard both present) and a combo
    /// (DPNumber and DPPrice both present). A successful add ends in Response.Redirect to
    /// ShopCart.aspx, which drops the query string so a refresh does not add the item again.
    /// </summary>
    public void AddPro()
    {
        if (Request["Number"] != null && Request["Standard"] != null)
        {
            SSF_Product ssfPro = new SSF_Product();
            // ssfGB starts as a fresh instance, so the group-buy check below can still run when no
            // tsid is given.
            DALTELIX.Models.SSF_GroupBuy ssfGB = new SSF_GroupBuy();

            // The product number is trimmed before lookup. An unknown number adds nothing and
            // skips the redirect.
            ssfPro = SSF_ProductManager.GetSSF_ProductByNumber(Request["Number"].ToString().Trim());
            if (ssfPro != null)
            {
                SSF_ShopCart ssfShop = new SSF_ShopCart();
                ssfShop.ProCount = 1;
                ssfShop.UserId = GetUser();
                ssfShop.ProNumber = ssfPro.Number;
                ssfShop.State = 0;

                // Standard is used only when the product has spec values and the parameter is not
                // empty. Its last character is removed before URL-decoding, so "12,13," becomes
                // "12,13". In other cases ProStandardValue is left unset.
                if (SSF_ProStandardValueManager.GetAllSSF_ProStandardValuesByProId(ssfPro.Id).Count > 0 && Request["Standard"].ToString() != "")
                {
                    ssfShop.ProStandardValue = Server.UrlDecode(Request["Standard"].ToString().Remove(Request["Standard"].ToString().Length - 1));
                }


                // Throughout this page a spec record with Id 0 means no matching spec, and its
                // Stock is then ignored. When stock is short, an alert and a redirect to the
                // product page (.aspx or .html, depending on IsHtml) are registered. The return
                // skips the later redirect so that this script reaches the browser.
                DALTELIX.Models.SSF_ProStandardValue pcPSV = DALTELIX.BLL.SSF_ProductManager.CurrentProStandardValue(ssfPro, ssfShop.ProStandardValue);
                if (ssfPro.Stocks < 1 || (pcPSV.Stock < 1 && pcPSV.Id != 0))
                {
                    if (SSF_ConfigManager.GetSSF_ConfigById(1).IsHtml == 0)
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');window.location='/Pattern_1/Product/Product.aspx?ProId=" + ssfPro.Id + "';</script>", false);
                    }
                    else ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');window.location='/Pattern_1/Product/Product_" + ssfPro.Id + ".html';</script>", false);
                    return;
                }

                // Declared out here because the spec-value pricing step further down needs the
                // member level found in the member branches.
                SSF_MemberDJ memberDj = null;

                // A time-limited buy record with a non-zero Id fixes the price and skips the
                // member and spec pricing in the else branch. Only the group-buy step later can
                // still change it.
                SSF_TimeToBuy timeToBuy = DALTELIX.BLL.SSF_TimeToBuyManager.GetSSF_TimeToBuyByPId(ssfPro.Id);
                if (timeToBuy != null && timeToBuy.Id != 0)
                {
                    ssfShop.UnitPrice = timeToBuy.Price;
                    ssfShop.TotalPrice = timeToBuy.Price;
                }
                else
                {
                    ssfShop.UnitPrice = ssfPro.MainPrice;
                    ssfShop.TotalPrice = ssfPro.MainPrice;
                    // Member pricing applies only with a Login cookie. MemberPriceOrDiscount 0
                    // uses the level's own Discount. Any other value uses this product's record
                    // for that level.
                    if (Request.Cookies["Login"] != null)
                    {
                        if (ssfPro.MemberPriceOrDiscount == 0)
                        {

                            SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(GetUser());

                            if (member != null)
                            {
                                // A non-zero DJ names the level directly. Otherwise the level is
                                // derived from the member's JF through GetDJByJF.
                                if (member.DJ != 0)
                                {
                                    memberDj = SSF_MemberDJManager.GetSSF_MemberDJById(member.DJ);
                                }
                                else
                                {
                                    memberDj = SSF_MemberDJManager.GetDJByJF(member.JF);
                                }

                                if (memberDj != null)
                                {
                                    if (memberDj.Discount != 0)
                                    {
                                        // Discount counts in tenths. With MainPrice 200 and
                                        // Discount 8, 200/10*8 gives 160. Decimal division keeps
                                        // fractions, so 199/10 is 19.9. A zero Discount leaves
                                        // MainPrice in place.
                                        ssfShop.UnitPrice = (ssfPro.MainPrice / 10) * memberDj.Discount;
                                        ssfShop.TotalPrice = (ssfPro.MainPrice / 10) * memberDj.Discount;
                                    }
                                }
                                else
                                {
                                    ssfShop.UnitPrice = ssfPro.MainPrice;
                                    ssfShop.TotalPrice = ssfPro.MainPrice;
                                }
                            }
                        }
                        else
                        {
                            SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(GetUser());
                            if (member != null)
                            {
                                if (member.DJ != 0)
                                {
                                    memberDj = SSF_MemberDJManager.GetSSF_MemberDJById(member.DJ);
                                }
                                else
                                {
                                    memberDj = SSF_MemberDJManager.GetDJByJF(member.JF);
                                }
                                if (memberDj != null)
                                {
                                    // The product's record for this level supplies either a
                                    // Discount in tenths (mode 1) or a fixed MemberPrice (any
                                    // other non-zero mode).
                                    SSF_ProPriceForMemberLevel proPriceForMemberLevel = SSF_ProPriceForMemberLevelManager.GetSSF_ProPriceForMemberLevelById(ssfPro.Id, memberDj.Id);

                                    if (ssfPro.MemberPriceOrDiscount == 1)
                                    {
                                        ssfShop.UnitPrice = (ssfPro.MainPrice / 10) * proPriceForMemberLevel.Discount;
                                        ssfShop.TotalPrice = (ssfPro.MainPrice / 10) * proPriceForMemberLevel.Discount;
                                    }
                                    else
                                    {
                                        ssfShop.UnitPrice = proPriceForMemberLevel.MemberPrice;
                                        ssfShop.TotalPrice = proPriceForMemberLevel.MemberPrice;
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        ssfShop.UnitPrice = ssfPro.MainPrice;
                        ssfShop.TotalPrice = ssfPro.MainPrice;
                    }
                    // A matched spec record overrides the member result. MPList holds two parallel
                    // comma lists split by ';': prices first, then level ids. With "90,80;1,2" and
                    // level Id 2, index 1 matches and the price becomes 80. If no level id
                    // matches, the earlier price stays. Without a level, the spec's BPrice is
                    // used.
                    if (pcPSV.Id != 0)
                    {
                        if (memberDj != null && memberDj.Id != 0)
                        {
                            if (pcPSV.MPList.Length > 1)
                            {
                                for (int i = 0; i < pcPSV.MPList.Split(';')[1].Split(',').Length; i++)
                                {
                                    if (pcPSV.MPList.Split(';')[1].Split(',')[i] == memberDj.Id.ToString())
                                    {
                                        ssfShop.UnitPrice = Convert.ToDecimal(pcPSV.MPList.Split(';')[0].Split(',')[i]);
                                        ssfShop.TotalPrice = Convert.ToDecimal(pcPSV.MPList.Split(';')[0].Split(',')[i]);
                                    }
                                }
                            }
                        }
                        else
                        {
                            ssfShop.UnitPrice = pcPSV.BPrice;
                            ssfShop.TotalPrice = pcPSV.BPrice;
                        }
                    }
                }


                // Group-buy pricing applies only when IsTG is present and not empty.
                if (Request["IsTG"] != null && Request["IsTG"] != "")
                {
                    int nowTG=0;
                    IList<SSF_GroupMember> listgm= DALTELIX.BLL.SSF_GroupMemberManager.GetSSF_GroupMemberByProId(ssfPro.Id);
                    foreach (SSF_GroupMember li in listgm)
                    {
                        nowTG =nowTG+li.Gcount;
                    }

                    // tsid selects the group buy. Convert.ToInt32 throws on a value that is not a
                    // number.
                    if (Request["tsid"]!=null&& Request["tsid"] != "")
                    {
                        int tsid = Convert.ToInt32(Request["tsid"]);
                        ssfGB = SSF_GroupBuyManager.GetSSF_GroupBuyById2(tsid);
                    }
                    // The group-buy discount replaces every earlier price, including a
                    // time-limited price, but only when its ProId is this product and its Discount
                    // is not zero. A Discount of 7.5 becomes 0.75, so a MainPrice of 200 gives
                    // 150. A null result from GetSSF_GroupBuyById2 skips this.
                    if (ssfGB != null && ssfGB.Discount != 0 && ssfGB.ProId == ssfPro.Id)//只按本商品的团购折扣计价
                    {
                        decimal discount = ssfGB.Discount / 10;
                        decimal ssfPros = 0;
                        ssfPros = ssfPro.MainPrice * discount;
                        ssfShop.UnitPrice = ssfPros;
                        ssfShop.TotalPrice = ssfPros;
                    }
                }

                ssfShop.UnitWeight = ssfPro.ProKg;
                // Every cart query in this page filters on OderFormId '0', so this value puts the
                // row in the open cart.
                ssfShop.OderFormId = "0";
                ssfShop.JF = ssfPro.JFNum;
                ssfShop.AddDate = DateTime.Now;


                // IsGift is parsed with int.Parse, which throws on text that is not a number. A
                // gift also writes an SSF_MemberChange with ChangeType 1 and the product id, which
                // needs a member row for the visitor id.
                if (Request["IsGift"] != null)
                {
                    ssfShop.IsGift = int.Parse(Request["IsGift"].ToString());

                    SSF_MemberChange mc = new SSF_MemberChange();
                    mc.ChangeDate = DateTime.Now;
                    mc.ChangeId = ssfPro.Id;
                    mc.ChangeType = 1;
                    mc.MemberId = SSF_MemberManager.GetSSF_MemberByUserId(ssfShop.UserId).Id.ToString();
                    SSF_MemberChangeManager.AddSSF_MemberChange(mc);
                }
                else
                {
                    ssfShop.IsGift = 0;
                }

                // Finds an open, non-gift row for the same visitor, product number and spec value,
                // so that repeated adds raise one row's count instead of creating duplicates. An
                // unset spec value compares as the empty literal ''.
                string mainSql = "select * from SSF_ShopCart where OderFormId='0' and UserId='" + SqlText(ssfShop.UserId) + "' and ProNumber='" + SqlText(ssfShop.ProNumber) + "'";
                mainSql = mainSql + " and State=0 and ProStandardValue='" + SqlText(ssfShop.ProStandardValue) + "' and IsGift=0";
                IList<SSF_ShopCart> listShopcart = SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql(mainSql);
                if (listShopcart.Count != 0)
                {
                    if (listShopcart[0].ProNumber == ssfShop.ProNumber)
                    {
                        // The merged count must not exceed product stock or spec stock. The
                        // existing row keeps its own UnitPrice: a row with count 2, UnitPrice 50
                        // and TotalPrice 100 becomes count 3 and total 150, whatever price was
                        // just computed.
                        if (ssfPro.Stocks < listShopcart[0].ProCount + 1 || (pcPSV.Stock < listShopcart[0].ProCount + 1 && pcPSV.Id != 0))
                        {
                            if (DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1).IsHtml == 0)
                            {
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');window.location='/Pattern_1/Product/Product.aspx?ProId=" + ssfPro.Id + "';</script>", false);
                            }
                            else ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');window.location='/Pattern_1/Product/Product_" + ssfPro.Id + ".html';</script>", false);
                            return;
                        }
                        listShopcart[0].ProCount = listShopcart[0].ProCount + 1;
                        listShopcart[0].JF = listShopcart[0].JF + ssfShop.JF;
                        listShopcart[0].TotalPrice = listShopcart[0].TotalPrice + listShopcart[0].UnitPrice;
                        SSF_ShopCartManager.ModifySSF_ShopCart(listShopcart[0]);
                    }
                }
                else
                {
                    SSF_ShopCartManager.AddSSF_ShopCart(ssfShop);
                }
                Response.Redirect("ShopCart.aspx");
            }
        }

        // Combo add. The first number in DPNumber is the main product. The stored price is
        // computed below from product records.
        if (Request["DPNumber"] != null && Request["DPPrice"] != null)
        {
            string DPNumber = "";
            decimal DPPrice = 0;
            decimal UnitWeight = 0;
            long ProStocks = 0;
            DPNumber = Request["DPNumber"].ToString();

            string[] ProM = DPNumber.Split(',');
            //套餐价取首个商品（主商品）的搭配记录：主商品原价加各搭配商品的搭配价，不在其搭配记录中的商品按原价
            SSF_Product mainPro = SSF_ProductManager.GetSSF_ProductByNumber(ProM[0]);
            // The main product's DPNumber list runs parallel to its DPPrice list. The list is
            // empty when the main product is missing or has no DPNumber.
            List<string> dpNumbers = new List<string>(mainPro == null || mainPro.DPNumber == null ? new string[0] : mainPro.DPNumber.Split(','));
            for (int i = 0; i < ProM.Length; i++)
            {

                SSF_Product DPpro = new SSF_Product();
                DPpro = SSF_ProductManager.GetSSF_ProductByNumber(ProM[i]);
                if (DPpro != null)
                {
                    // The combo weight is the sum of ProKg over the numbers that resolve to a
                    // product. Unknown numbers add neither weight nor price.
                    UnitWeight = UnitWeight + SSF_ProductManager.GetSSF_ProductByNumber(ProM[i]).ProKg;//总重量
                    // The main product (index 0) always counts at MainPrice. A partner in the main
                    // product's list uses the DPPrice entry at the same index. With main A at 100,
                    // A.DPNumber "B,C" and A.DPPrice "30,40", the request "A,C,D" costs 100 + 40 +
                    // D's MainPrice.
                    int k = i == 0 ? -1 : dpNumbers.IndexOf(ProM[i]);
                    DPPrice = DPPrice + (k == -1 ? DPpro.MainPrice : Convert.ToDecimal(mainPro.DPPrice.Split(',')[k]));
                    // Clearing the matched entry means a number repeated in the request gets the
                    // combo price only once. The repeat falls back to MainPrice.
                    if (k != -1) dpNumbers[k] = null;//每个搭配商品只按搭配价计一次
                }
            }
            SSF_ShopCart ssfShop = new SSF_ShopCart();
            ssfShop.UserId = GetUser();
            ssfShop.IsGift = 0;
            // The whole comma list is stored as ProNumber. The other methods treat a comma in
            // ProNumber as the mark of a combo row. Combo rows carry JF 0.
            ssfShop.ProNumber = DPNumber;
            ssfShop.ProCount = 1;
            ssfShop.State = 0;
            ssfShop.UnitPrice = DPPrice;
            ssfShop.UnitWeight = UnitWeight;
            ssfShop.TotalPrice = DPPrice;
            ssfShop.OderFormId = "0";
            ssfShop.JF = 0;
            ssfShop.AddDate = DateTime.Now;
            // Combo rows merge on visitor, full number list and State only, with no spec or gift
            // filter.
            string mainSql = "select * from SSF_ShopCart where OderFormId='0' and UserId='" + SqlText(ssfShop.UserId) + "' and ProNumber='" + SqlText(ssfShop.ProNumber) + "'";
            mainSql = mainSql + " and State=0 ";
            IList<SSF_ShopCart> listShopcart = SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql(mainSql);
            if (listShopcart.Count != 0)
            {
                if (listShopcart[0].ProNumber == ssfShop.ProNumber)
                {
                    // Each product's Stocks is compared with every matched row's count plus one.
                    // ProStocks keeps the previous product's value when a number does not resolve,
                    // and starts at 0, so an unresolved first number always triggers the
                    // out-of-stock alert.
                    for (int i = 0; i < ProM.Length; i++)
                    {
                        SSF_Product DPpro = new SSF_Product();
                        DPpro = SSF_ProductManager.GetSSF_ProductByNumber(ProM[i]);
                        if (DPpro != null)
                        {
                            ProStocks = SSF_ProductManager.GetSSF_ProductByNumber(ProM[i]).Stocks;//库存
                        }
                        foreach (SSF_ShopCart li in listShopcart)
                        {
                            if (ProStocks < li.ProCount + 1)//库存
                            {
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');</script>", false);
                                return;
                            }
                        }
                    }

                    // A merged combo row gains one in count and one UnitPrice in total. Its JF is
                    // not changed.
                    listShopcart[0].ProCount = listShopcart[0].ProCount + 1;
                    listShopcart[0].TotalPrice = listShopcart[0].TotalPrice + listShopcart[0].UnitPrice;
                    SSF_ShopCartManager.ModifySSF_ShopCart(listShopcart[0]);
                }
            }
            else
            {
                SSF_ShopCartManager.AddSSF_ShopCart(ssfShop);
            }
            Response.Redirect("ShopCart.aspx");
        }
    }

    /// <summary>
    /// Fills the total price and JF labels from SSF_ShopManager and binds the cart rows. If binding
    /// throws, every open row of the visitor is deleted, a product-missing alert is shown and the
    /// page reloads. The return then skips the empty-cart check.
    /// </summary>
    protected void GetShopCart()
    {
        string UserId = GetUser();
        ProPrice.Text = SSF_ShopManager.GetSSF_ShopCartsPrice(UserId);
        JF.Text = SSF_ShopManager.GetSSF_ShopCartsJF(UserId);
        try
        {
            Repeater1.DataSource = SSF_ShopManager.GetAllSSF_ShopCartsByMember(UserId);
            Repeater1.DataBind();
        }
        catch (Exception)
        {
            string UserId2 = GetUser();

            string mainSql = "select * From SSF_ShopCart where UserId='" + SqlText(UserId2) + "' and OderFormId='0'";
            foreach (SSF_ShopCart li3 in SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql(mainSql))
            {
                SSF_ShopCartManager.DeleteSSF_ShopCart(li3);
            }
            ScriptManager.RegisterStartupScript(base.Page, base.GetType(), "", "<script>alert('该商品不存在或已被删除！');window.location='/Pattern_1/Shop/ShopCart.aspx'</script>", false);
            return;
        }
        // The cart is queried again here. Literal1 becomes visible only when it holds no rows.
        if (SSF_ShopManager.GetAllSSF_ShopCartsByMember(UserId).Count == 0)
        {
            Literal1.Visible = true;
        }
    }
    /// <summary>
    /// Returns one thumbnail div per product number: one for a single product, or one per
    /// comma-separated number for a combo. Found products go through GetBigPicOk at 50×50. Missing
    /// ones get the NoPic image at 75×75. A null or empty number gives an empty string.
    /// </summary>
    public string ProPic(string ProNumber)
    {
        string strPro = "";
        if (ProNumber != null && ProNumber != "")
        {
            if (ProNumber.IndexOf(',') != -1)
            {
                string[] strCount = ProNumber.Split(',');

                foreach (var proNum in strCount)
                {
                    SSF_Product proCollect = SSF_ProductManager.GetSSF_ProductByNumber(proNum);//判断普通商品是否再（已经受到删除影响）
                    if (proCollect != null)
                    {
                        strPro = strPro + "<div class='newaddsc127'>" + DALTELIX.BLL.MakePublicManager.GetBigPicOk(proCollect.SmallPic, "50", "50", proCollect.ProName, proCollect.Id + "") + "</div>";
                    }
                    else
                    {
                        strPro = strPro + "<div class='newaddsc127'><img src=/Images/NoPic.jpg width=75 height=75 alt=暂无图片 /></div>";
                    }
                }
            }
            else
            {
                SSF_Product proCollect = SSF_ProductManager.GetSSF_ProductByNumber(ProNumber);//判断普通商品是否再（已经受到删除影响）
                if (proCollect != null)
                {
                    strPro = strPro + "<div class='newaddsc127'>" + DALTELIX.BLL.MakePublicManager.GetBigPicOk(proCollect.SmallPic, "50", "50", proCollect.ProName, proCollect.Id + "") + "</div>";
                }
                else
                {
                    strPro = strPro + "<div class='newaddsc127'><img src=/Images/NoPic.jpg width=75 height=75 alt=暂无图片 /></div>";
                }
            }
        }
        return strPro;
    }
    /// <summary>
    /// Returns one entry per comma-separated, trimmed number, keeping nulls for numbers with no
    /// product, so the list length always equals the number of entries. A null ProNumber throws at
    /// Split.
    /// </summary>
    public IList<SSF_Product> ProName(string ProNumber)
    {
        List<SSF_Product> listProName = new List<SSF_Product>();
        string[] strProNumber = ProNumber.Split(',');
        for (int i = 0; i < strProNumber.Length; i++)
        {
            SSF_Product proC = new SSF_Product();
            proC = SSF_ProductManager.GetSSF_ProductByNumber(strProNumber[i].ToString().Trim());
            listProName.Add(proC);
        }
        return listProName;
    }
    /// <summary>
    /// For each data item of Repeater1 (not headers or footers), binds the nested Repeater2 to the
    /// row's products. The handler is attached before DataBind so that Repeater2_ItemDataBound runs
    /// for the nested items.
    /// </summary>
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Repeater repItem = (Repeater)e.Item.FindControl("Repeater2");
            Label label = (Label)e.Item.FindControl("Label1");
            string ProNumber = DataBinder.Eval(e.Item.DataItem, "ProNumber").ToString();
            if (repItem != null)
            {
                repItem.DataSource = ProName(ProNumber).ToList();
                repItem.ItemDataBound += new RepeaterItemEventHandler(Repeater2_ItemDataBound);
                repItem.DataBind();

            }
        }
    }
    /// <summary>
    /// CommandArgument carries the cart row id. Every path except the numeric branch of Update ends
    /// at the GetShopCart call at the bottom. That branch rebinds and returns by itself.
    /// </summary>
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "down")
        {
            long id = Convert.ToInt64(e.CommandArgument.ToString());
            SSF_ShopCart ssfShopcart = SSF_ShopCartManager.GetSSF_ShopCartById(id);
            // down lowers the count only while it is above 1. A row at count 1, or a row id that
            // no longer exists, is deleted instead. Only single-product rows are checked for
            // existence and stock; combo rows skip that check.
            if (ssfShopcart != null && ssfShopcart.ProCount > 1)
            {


                if (ssfShopcart.ProNumber.LastIndexOf(",") < 0)
                {
                    SSF_Product pRcAdd = SSF_ProductManager.GetSSF_ProductByNumber(ssfShopcart.ProNumber);
                    if (pRcAdd == null)
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品不存在或已被删除！');</script>", false);
                        return;
                    }
                    if (pRcAdd.Id != 0)
                    {
                        SSF_ProStandardValue proSV = DALTELIX.BLL.SSF_ProductManager.CurrentProStandardValue(pRcAdd, ssfShopcart.ProStandardValue);
                        // For a decrease, the spec stock only has to cover the new count, ProCount
                        // - 1. Product stock must be at least 1.
                        if (pRcAdd.Stocks < 1 || (proSV.Stock < ssfShopcart.ProCount - 1 && proSV.Id != 0))
                        {
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');</script>", false);
                            return;
                        }
                    }
                }

                SSF_ShopCart ssfSCNew = ssfShopcart;
                ssfSCNew.Id = id;
                ssfSCNew.ProCount = ssfShopcart.ProCount - 1;
                // Totals move by one unit: count 3 with UnitPrice 50 and TotalPrice 150 becomes
                // count 2 and total 100. Weight moves by UnitWeight in the same way.
                ssfSCNew.TotalPrice = ssfShopcart.TotalPrice - ssfShopcart.UnitPrice;
                ssfSCNew.TotalWeight = ssfShopcart.TotalWeight - ssfShopcart.UnitWeight;
                if (ssfShopcart.ProNumber.LastIndexOf(",") < 0)
                {
                    // A single-product row loses that product's JFNum. For a combo, the loop works
                    // from the JFNum values of the numbers that resolve to a product.
                    ssfSCNew.JF = ssfShopcart.JF - SSF_ProductManager.GetSSF_ProductByNumber(ssfShopcart.ProNumber).JFNum;
                }
                else
                {
                    foreach (string proNum in ssfShopcart.ProNumber.Split(','))
                    {
                        SSF_Product pJF = SSF_ProductManager.GetSSF_ProductByNumber(proNum);
                        if (pJF != null)
                        {
                            ssfSCNew.JF = ssfShopcart.JF - pJF.JFNum;
                        }
                    }
                }

                // The result of the update is not used. The list is re-read by GetShopCart at the
                // end.
                if (SSF_ShopManager.ModifySSF_ShopCartEditShopcart(ssfSCNew))
                {
                }
            }
            else
            {
                // When this delete empties the open cart, the NoLogin cookie is sent back expired
                // a year ago with its values cleared, so the next request gets a new anonymous id
                // from GetUser. A Login cookie is not touched.
                SSF_ShopCartManager.DeleteSSF_ShopCartById(id);

                //--未登录
                string UserId = GetUser();

                string mainSql = "select * From SSF_ShopCart where UserId='" + SqlText(UserId) + "' and OderFormId='0'";
                if (SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql(mainSql).Count == 0)
                {
                    HttpCookie hc = Request.Cookies["NoLogin"];
                    if (hc != null)
                    {
                        hc.Expires = DateTime.Now.AddYears(-1);
                        hc.Values.Clear();
                        Response.Cookies.Set(hc);
                    }
                }
            }
        }
        if (e.CommandName == "up")
        {
            long id = Convert.ToInt64(e.CommandArgument.ToString());
            SSF_ShopCart ssfShopcart = new SSF_ShopCart();
            ssfShopcart = SSF_ShopCartManager.GetSSF_ShopCartById(id);
            if (ssfShopcart != null)
            {
                // A single-product row checks only the product's Stocks against count + 1, not the
                // spec stock. The alert appears only when IsHtml is 0, but the increase is refused
                // either way.
                if (ssfShopcart.ProNumber.LastIndexOf(",") < 0)
                {
                    SSF_Product pRcAdd = SSF_ProductManager.GetSSF_ProductByNumber(ssfShopcart.ProNumber);
                    if (pRcAdd == null)
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品不存在或已被删除！');</script>", false);
                        return;
                    }
                    if (pRcAdd.Id != 0)
                    {
                        SSF_ProStandardValue proSV =DALTELIX.BLL.SSF_ProductManager.CurrentProStandardValue(pRcAdd, ssfShopcart.ProStandardValue);
                        if (pRcAdd.Stocks < ssfShopcart.ProCount + 1)
                        {
                            if (DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1).IsHtml == 0)
                            {
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');</script>", false);
                            }
                            return;
                        }
                    }
                }
                else
                {
                    // In a combo, every product that resolves must have Stocks of at least count +
                    // 1. Numbers with no product are not checked.
                    foreach (string li in ssfShopcart.ProNumber.Split(",".ToCharArray()))
                    {
                        SSF_Product pRcAdd = SSF_ProductManager.GetSSF_ProductByNumber(li);
                        if (pRcAdd != null && pRcAdd.Id != 0)
                        {
                            if (pRcAdd.Stocks < ssfShopcart.ProCount + 1)
                            {
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');</script>", false);
                                return;
                            }
                        }
                    }
                }


                SSF_ShopCart ssfSCNew = ssfShopcart;
                ssfSCNew.Id = id;
                // With count 2, UnitPrice 50 and TotalPrice 100, the row becomes count 3 and total
                // 150. Weight rises by UnitWeight.
                ssfSCNew.ProCount = ssfShopcart.ProCount + 1;
                ssfSCNew.TotalPrice = ssfShopcart.TotalPrice + ssfShopcart.UnitPrice;
                ssfSCNew.TotalWeight = ssfShopcart.TotalWeight + ssfShopcart.UnitWeight;
                if (ssfShopcart.ProNumber.LastIndexOf(",") < 0)
                {
                    ssfSCNew.JF = ssfShopcart.JF + SSF_ProductManager.GetSSF_ProductByNumber(ssfShopcart.ProNumber).JFNum;
                }
                else
                {
                    foreach (string proNum in ssfShopcart.ProNumber.Split(','))
                    {
                        SSF_Product pJF = SSF_ProductManager.GetSSF_ProductByNumber(proNum);
                        if (pJF != null)
                        {
                            ssfSCNew.JF = ssfShopcart.JF + pJF.JFNum;
                        }
                    }
                }
                SSF_ShopManager.ModifySSF_ShopCartEditShopcart(ssfSCNew);
            }
        }
        // Update sets the count from TextBox1. IsNumberic gates int.Parse, which can still throw
        // on digits beyond the int range. A count below 1 deletes the row. Otherwise each
        // product's Stocks must cover the count.
        if (e.CommandName == "Update")
        {
            TextBox tb1 = (TextBox)e.Item.FindControl("TextBox1");
            if (DALTELIX.CreateTemplate.MakePublic.IsNumberic(tb1.Text))
            {
                int count = int.Parse(tb1.Text);
                long cShopId = Convert.ToInt64(e.CommandArgument.ToString());
                SSF_ShopCart ssfShopcart = new SSF_ShopCart();
                ssfShopcart = SSF_ShopCartManager.GetSSF_ShopCartById(cShopId);
                if (ssfShopcart != null && long.Parse(tb1.Text) >= 1)
                {
                    if (ssfShopcart.ProNumber.LastIndexOf(",") < 0)
                    {
                        SSF_Product pRcAdd = SSF_ProductManager.GetSSF_ProductByNumber(ssfShopcart.ProNumber);
                        if (pRcAdd == null)
                        {
                            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品不存在或已被删除！');</script>", false);
                            return;
                        }
                        if (pRcAdd.Id != 0)
                        {
                            SSF_ProStandardValue proSV = DALTELIX.BLL.SSF_ProductManager.CurrentProStandardValue(pRcAdd, ssfShopcart.ProStandardValue);

                            if (pRcAdd.Stocks < count)
                            {
                                if (DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1).IsHtml == 0)
                                {
                                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');</script>", false);
                                }
                                return;
                            }
                        }
                    }
                    else
                    {
                        foreach (string li2 in ssfShopcart.ProNumber.Split(",".ToCharArray()))
                        {
                            SSF_Product pRcAdd = SSF_ProductManager.GetSSF_ProductByNumber(li2);
                            if (pRcAdd != null && pRcAdd.Id != 0)
                            {
                                if (pRcAdd.Stocks < count)
                                {
                                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');</script>", false);
                                    return;
                                }
                            }
                        }
                    }
                    SSF_ShopCart ssfSCNew = ssfShopcart;
                    ssfSCNew.Id = cShopId;
                    ssfSCNew.ProCount = count;
                    // Totals are recomputed from the unit values rather than adjusted: UnitPrice
                    // 50 with count 4 gives 200. A single-product row's JF becomes JFNum × count.
                    // A combo row's JF is added to its existing JF.
                    ssfSCNew.TotalPrice = ssfShopcart.UnitPrice * count;
                    ssfSCNew.TotalWeight = ssfShopcart.UnitWeight * count;
                    if (ssfShopcart.ProNumber.LastIndexOf(",") < 0)
                    {
                        ssfSCNew.JF = SSF_ProductManager.GetSSF_ProductByNumber(ssfShopcart.ProNumber).JFNum * count;
                    }
                    else
                    {
                        foreach (string proNum in ssfShopcart.ProNumber.Split(','))
                        {
                            SSF_Product pJF = SSF_ProductManager.GetSSF_ProductByNumber(proNum);
                            if (pJF != null)
                            {
                                ssfSCNew.JF = ssfShopcart.JF + pJF.JFNum * count;
                            }
                        }
                    }
                    if (SSF_ShopManager.ModifySSF_ShopCartEditShopcart(ssfSCNew))
                    {
                    }
                }
                else
                {
                    SSF_ShopCartManager.DeleteSSF_ShopCartById(cShopId);
                }
                // Rebinds here and returns, so the GetShopCart call at the end of the method does
                // not run a second time.
                GetShopCart();
                return;
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('请输入数字！');</script>", false);
            }
        }
        // del removes the row without touching the NoLogin cookie. The list is then rebound below.
        if (e.CommandName == "del")
        {
            long cShopId = Convert.ToInt64(e.CommandArgument.ToString());
            SSF_ShopCartManager.DeleteSSF_ShopCartById(cShopId);
        }

        GetShopCart();

    }
    /// <summary>
    /// Shows the spec values of the parent cart row. Two steps up the naming containers is the
    /// Repeater1 item, whose HiddenField1 holds the cart id, parsed here as int. A value containing
    /// "/Files/" is shown as an image; any other value is shown as text followed by ";&amp;nbsp;".
    /// </summary>
    protected void Repeater2_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Literal Literal2 = (Literal)e.Item.FindControl("Literal2");
            Image Image1 = (Image)e.Item.FindControl("Image1");
            HtmlGenericControl spanImage = (HtmlGenericControl)e.Item.FindControl("spanLableImage");

            HiddenField hf = (HiddenField)e.Item.NamingContainer.NamingContainer.FindControl("HiddenField1");
            int CShop_Id = int.Parse(hf.Value);
            SSF_ShopCart ssfShop = DALTELIX.BLL.SSF_ShopCartManager.GetSSF_ShopCartById(CShop_Id);
            IList<SSF_StandardValue> proStandardLsit = SSF_StandardValueManager.GetSSF_StandardValListByStr(ssfShop.ProStandardValue);
            foreach (SSF_StandardValue li in proStandardLsit)
            {
                SSF_Standard standrd = SSF_StandardManager.GetSSF_StandardById(li.StandardId);
                // Text accumulates over all values, but the image URL and visibility reflect only
                // the last value. With values "Red" then "/Files/a.jpg", the text ends with the
                // second spec's name and no value, and the image shows a.jpg.
                Literal2.Text = Literal2.Text + standrd.StandardName + "：" + (li.StandardValue.IndexOf("/Files/") == -1 ? li.StandardValue + ";&nbsp;" : "");
                Image1.ImageUrl = li.StandardValue;
                Image1.Visible = li.StandardValue.IndexOf("/Files/") == -1 ? false : true;
                spanImage.Visible = li.StandardValue.IndexOf("/Files/") == -1 ? false : true;
            }
        }
    }
    /// <summary>
    /// Sets the price label to the sum of ProCount × UnitPrice over the checked rows, reading each
    /// row from storage by the id in HiddenField3. For example, 2×50 + 1×30 = 130. With nothing
    /// checked, the label shows 0.00.
    /// </summary>
    protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
    {


        HiddenField hf = new HiddenField();
        decimal JSPrice = 0.00M;
        for (int i = 0; i < Repeater1.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)Repeater1.Items[i].FindControl("CheckBox1");
            HiddenField hfId = (HiddenField)Repeater1.Items[i].FindControl("HiddenField3");
            long cartId = long.Parse(hfId.Value);
            SSF_ShopCart ssfShopCart = SSF_ShopCartManager.GetSSF_ShopCartById(cartId);
            string UserId = GetUser();
            if (cb.Checked == true)
            {
                decimal unitPrice = ssfShopCart.UnitPrice;
                JSPrice = JSPrice + ssfShopCart.ProCount * unitPrice;

            }

        }
        ProPrice.Text = JSPrice.ToString();
    }
    /// <summary>
    /// Deletes every open row of the visitor and expires the NoLogin cookie. The alert and reload
    /// are registered on UpdatePanel1 so they also run after a partial postback.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {

        string UserId = GetUser();

        string mainSql = "select * From SSF_ShopCart where UserId='" + SqlText(UserId) + "' and OderFormId='0'";
        foreach (SSF_ShopCart li in SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql(mainSql))
        {
            SSF_ShopCartManager.DeleteSSF_ShopCart(li);
        }
        HttpCookie hc = Request.Cookies["NoLogin"];
        if (hc != null)
        {
            hc.Expires = DateTime.Now.AddYears(-1);
            hc.Values.Clear();
            Response.Cookies.Set(hc);
        }
        ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), "", "<script>alert('已经清空所有购物车内商品！');window.location='ShopCart.aspx';</script>", false);
    }
    /// <summary>
    /// Checkout needs at least one checked row. Every unchecked row is then deleted from the cart
    /// for good, so the only open rows left for the confirmation page are the checked ones.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {

        bool isChecked = false;
        for (int i = 0; i < Repeater1.Items.Count; i++)
        {
            CheckBox cb1 = Repeater1.Items[i].FindControl("CheckBox1") as CheckBox;
            if (cb1.Checked)
            {
                isChecked = true;
            }
        }
        if (isChecked == false)
        {
            // The last argument, true, makes ScriptManager wrap the alert in script tags.
            ScriptManager.RegisterClientScriptBlock(Button2, Button2.GetType(), "click", "alert('您必须选中一个商品才能结算!')", true);
            return;
        }
        HiddenField hf1 = new HiddenField();
        for (int i = 0; i < Repeater1.Items.Count; i++)
        {
            CheckBox cb = (CheckBox)Repeater1.Items[i].FindControl("CheckBox1");
            HiddenField hfId = (HiddenField)Repeater1.Items[i].FindControl("HiddenField3");
            long cartId = long.Parse(hfId.Value);
            SSF_ShopCart ssfShopCart = SSF_ShopCartManager.GetSSF_ShopCartById(cartId);
            string UserId = GetUser();
            if (cb.Checked == false)
            {
                HiddenField hfCartId = (HiddenField)Repeater1.Items[i].FindControl("HiddenField3");
                long deleteId = long.Parse(hfCartId.Value);
                try
                {
                    SSF_ShopCartManager.DeleteSSF_ShopCartById(deleteId);
                }
                catch (Exception)
                {

                    throw;
                }
            }
        }
        // The move to the confirmation page is done by a client-side script after the deletes, not
        // by a server redirect.
        Response.Write("<script>window.location.href='/Pattern_1/Shop/MakeSure.aspx';</script>");
    }
}
