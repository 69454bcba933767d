/*
 * Adds a product or a bundle to the shopping cart and answers with a small HTML confirmation.
 * Page_Load makes sure the visitor has a cart id through GetUser, which gives anonymous visitors a
 * random "NoLogin" id, and then calls AddPro. AddPro prices a single product from "Number" and
 * "Standard" and a bundle from "DPNumber". Each item is either merged into an open cart row or
 * inserted as a new one. A stock shortage sets addFailed and registers an alert script, so Show's
 * confirmation is written only on success.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Text;
using DALTELIX.Models;
using DALTELIX.BLL;
public partial class HTMLModel_cred_addshopcart : System.Web.UI.Page
{
    /// <summary>
    /// AddPro sets this when stock is short. Page_Load reads it after AddPro returns to decide
    /// whether to write the confirmation.
    /// </summary>
    private bool addFailed = false;
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!Page.IsPostBack)
        {
            //判断是否关闭网站
            if (SSF_ConfigManager.GetSSF_ConfigById(1).IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
                return;
            }
            if (Request["Number"] != null && Request["Standard"] != null)
            {
                // Calling this first creates the "NoLogin" cookie for a new anonymous visitor, so
                // the later calls inside AddPro get the same id.
                GetUser();//判断用户登录状态

                AddPro();//添加商品


                if (!addFailed)
                    Response.Write(Show());

            }
            else { Response.Write("<div>sssssss</div>"); }

        }

    }
    /// <summary>
    /// 将商品添加到购物车
    /// </summary>
    public void AddPro()
    {
        if (Request["Number"] != null && Request["Standard"] != null)//判断 加购物车编号和规格是否为空
        {
            SSF_Product pro = new SSF_Product();//产品对象
            SSF_GroupBuy gropBuy = new SSF_GroupBuy(); //团购对象
            // The number is trimmed before the lookup. An unknown number leaves pro null, and no
            // single item is added.
            pro = SSF_ProductManager.GetSSF_ProductByNumber(Request["Number"].ToString().Trim());//根据商品编号获取商品对象
            if (pro != null)//判断商品是否为空
            {
                SSF_ShopCart cart = new SSF_ShopCart();//购物车对象
                // Each add is one unit. Repeated adds raise ProCount on the existing row instead.
                cart.ProCount = 1;//数量
                cart.UserId = GetUser();//用户Id
                cart.ProNumber = pro.Number;//商品编号
                cart.State = 0;//状态

                // A specification is stored only when the product has specification values and the
                // request sent a non-empty one. Otherwise ProStandardValue keeps its default.
                if (SSF_ProStandardValueManager.GetAllSSF_ProStandardValuesByProId(pro.Id).Count > 0 && Request["Standard"].ToString() != "")
                {
                    // The last character of the raw value is removed before URL-decoding, so a
                    // value such as "Red," is stored as "Red".
                    cart.ProStandardValue = Server.UrlDecode(Request["Standard"].ToString().Remove(Request["Standard"].ToString().Length - 1));//商品规格

                }
                // The returned object is used without a null check below. An Id of 0 is treated
                // throughout as no matching specification, and its Stock and prices are then
                // ignored.
                SSF_ProStandardValue prostandardvalue = SSF_ProductManager.CurrentProStandardValue(pro, cart.ProStandardValue);
                // Stock must be at least 1 on the product and also, when a specification matched,
                // on that specification.
                if (pro.Stocks < 1 || (prostandardvalue.Stock < 1 && prostandardvalue.Id!=0))//判断是否有库存
                {
                    addFailed = true;
                    // IsHtml 0 sends the shopper to the dynamic product page; any other value
                    // sends them to the static Product_{id}.html page.
                    if(SSF_ConfigManager.GetSSF_ConfigById(1).IsHtml==0)
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');window.location='/Pattern_1/Product/Product.aspx?ProId=" + pro.Id + "';</script>", false);
                    else
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');window.location='/Pattern_1/Product/Product_" + pro.Id + ".html';</script>", false);

                    // Returning here leaves addFailed set, so the output carries only the alert
                    // script.
                    return;
                }
                // Holds the member level found in the pricing branches, which the specification
                // pricing below reads. It stays null for visitors without a "Login" cookie.
                SSF_MemberDJ dj = null;
                SSF_TimeToBuy timetobuy = SSF_TimeToBuyManager.GetSSF_TimeToBuyByPId(pro.Id);//获取限购商品对象
                // A time-limited price skips the member and specification pricing, which both sit
                // in the else branch.
                if (timetobuy != null && timetobuy.Id != 0)//判断限购商品 对象是否不为空
                {
                    cart.UnitPrice = timetobuy.Price;//加入购物车商品价格为限购商品价格
                    cart.TotalPrice = timetobuy.Price; //加入购物车商品总价格为限购商品总价格

                }
                else
                {
                    cart.UnitPrice = pro.MainPrice;
                    cart.TotalPrice = pro.MainPrice;
                    //会员价格计算
                    if (Request.Cookies["Login"] != null)//判断用户是否登录
                    {
                        // A MemberPriceOrDiscount of 0 applies the member level's own discount.
                        // Any other value uses this product's price record for the level.
                        if (pro.MemberPriceOrDiscount == 0)//判断是会员价格还折扣价格   （ 0：会员价格   1：折扣价）
                        {
                            //会员价格
                            SSF_Member mem = SSF_MemberManager.GetSSF_MemberByUserId(GetUser());//根据用户Id获取 会员对象
                            if (mem != null)//判断会员对象是否为空
                            {
                                // An explicit level id takes precedence. Without one, the level is
                                // derived from the member's points (JF).
                                if (mem.DJ != 0)//判断他的等级是否为空
                                {
                                    dj = SSF_MemberDJManager.GetSSF_MemberDJById(mem.DJ);
                                }
                                else
                                {
                                    dj = SSF_MemberDJManager.GetDJByJF(mem.JF);
                                }
                                if (dj != null)//判断会员等级是否不为空
                                {
                                    if (dj.Discount != 0)//判断会员折扣是否为0
                                    {
                                        // Discounts are on a ten-point scale. For example,
                                        // MainPrice 200 with Discount 8 gives 200 / 10 * 8 = 160.
                                        // A level Discount of 0 leaves the main price unchanged.
                                        cart.UnitPrice = pro.MainPrice / 10 * dj.Discount;//商品价格
                                        cart.TotalPrice = pro.MainPrice / 10 * dj.Discount;//商品总价格

                                    }
                                }
                                else
                                {
                                    cart.UnitPrice = pro.MainPrice;//商品价格
                                    cart.TotalPrice = pro.MainPrice;//商品总价格

                                }
                    

                            }
                        }
                        else//折扣价
                        {
                            SSF_Member mem = SSF_MemberManager.GetSSF_MemberByUserId(GetUser());//获取会员对象
                            if (mem != null)
                            {
                                if (mem.DJ != 0)
                                {
                                    dj = SSF_MemberDJManager.GetSSF_MemberDJById(mem.DJ);
                                }
                                else
                                {
                                    dj = SSF_MemberDJManager.GetDJByJF(mem.JF);
                                }
                                if (dj != null)
                                {
                                    // Fetches the price record for this product and level. A
                                    // MemberPriceOrDiscount of 1 applies its Discount on the
                                    // ten-point scale; any other value uses its fixed MemberPrice.
                                    DALTELIX.Models.SSF_ProPriceForMemberLevel Pricelevel = SSF_ProPriceForMemberLevelManager.GetSSF_ProPriceForMemberLevelById(pro.Id, dj.Id);
                                    if (pro.MemberPriceOrDiscount == 1)
                                    {
                                        cart.UnitPrice = pro.MainPrice / 10 * Pricelevel.Discount;
                                        cart.TotalPrice = pro.MainPrice / 10 * Pricelevel.Discount;
                                    }
                                    else
                                    {
                                        cart.UnitPrice = Pricelevel.MemberPrice;
                                        cart.TotalPrice = Pricelevel.MemberPrice;
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        cart.UnitPrice = pro.MainPrice;
                        cart.TotalPrice = pro.MainPrice;
                    }
                    //产品规格价格价格
                    if (prostandardvalue.Id != 0)
                    {
                        if (dj != null && dj.Id != 0)
                        {
                            // MPList holds two parallel comma lists separated by ';', with prices
                            // first and level ids second. For example, "90,80;1,2" with level 2
                            // gives 80. If the level is not listed, the member price stays.
                            if (prostandardvalue.MPList.Length > 1)
                            {
                                for (int k = 0; k < prostandardvalue.MPList.Split(';')[1].Split(',').Length; k++)
                                {
                                    if (prostandardvalue.MPList.Split(';')[1].Split(',')[k] == dj.Id.ToString())
                                    {
                                        cart.UnitPrice = Convert.ToDecimal(prostandardvalue.MPList.Split(';')[0].Split(',')[k]);
                                        cart.TotalPrice = Convert.ToDecimal(prostandardvalue.MPList.Split(';')[0].Split(',')[k]);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Without a member level, the specification's own BPrice is used.
                            cart.UnitPrice = prostandardvalue.BPrice;
                            cart.TotalPrice = prostandardvalue.BPrice;
                        }
                    }
                }
                // Group-buy pricing runs after all other pricing. When it applies, it replaces
                // even a time-limited price.
                if (Request["IsTG"] != null && Request["IsTG"] != "")
                {
                    int zjnum = 0;
                    IList<DALTELIX.Models.SSF_GroupMember> grouplist = DALTELIX.BLL.SSF_GroupMemberManager.GetSSF_GroupMemberByProId(pro.Id);
                    foreach (DALTELIX.Models.SSF_GroupMember grp in grouplist)
                    {
                        zjnum = zjnum + grp.Gcount;
                    }
                    if (Request["tsid"] != null && Request["tsid"] != "")
                    {
                        int tsid = Convert.ToInt32(Request["tsid"]);
                        // tsid selects the group-buy record. Without tsid, gropBuy keeps the new
                        // object created at the top of AddPro.
                        gropBuy = SSF_GroupBuyManager.GetSSF_GroupBuyById2(tsid);
                    }
                    if (gropBuy != null && gropBuy.Discount != 0 && gropBuy.ProId == pro.Id)//只按本商品的团购折扣计价
                    {
                        // The rate is the ten-point discount divided by 10 and always applies to
                        // MainPrice, not to the member price. For example, Discount 9 on MainPrice
                        // 200 gives 200 * 0.9 = 180.
                        decimal rate = gropBuy.Discount / 10;
                        decimal pricetg = pro.MainPrice * rate;
                        cart.UnitPrice = pricetg;
                        cart.TotalPrice = pricetg;
                    }

                }
                cart.UnitWeight = pro.ProKg;//单位重量
                // A row with OderFormId "0" and State 0 is still in the cart; the lookups below
                // filter on these two values.
                cart.OderFormId = "0";//订单号
                cart.JF = pro.JFNum;//积分
                cart.AddDate = System.DateTime.Now;
                if (Request["IsGift"] != null)//判断是否为换购
                {
                    // int.Parse throws on a non-numeric IsGift value.
                    cart.IsGift = int.Parse(Request["IsGift"].ToString());//是否赠品
                    DALTELIX.Models.SSF_MemberChange memberChange = new DALTELIX.Models.SSF_MemberChange();//换购对象
                    memberChange.ChangeDate = DateTime.Now;
                    memberChange.ChangeId = pro.Id;
                    memberChange.ChangeType = 1;
                    memberChange.MemberId = SSF_MemberManager.GetSSF_MemberByUserId(cart.UserId).Id.ToString();
                    // Each add with IsGift writes a member change record with ChangeType 1 for the
                    // member that owns the cart id.
                    SSF_MemberChangeManager.AddSSF_MemberChange(memberChange);

                }
                else
                {
                    cart.IsGift = 0;
                }

                //判断是否存在同样商品   


                string sql = "select * from SSF_ShopCart where OderFormId='0' and UserId='" + SafeSql(cart.UserId) + "' and ProNumber='" + SafeSql(cart.ProNumber) + "'";
                sql += " and State=0 and ProStandardValue='" + SafeSql(cart.ProStandardValue) + "' and IsGift=0";
                // The query finds an open, non-gift row of this user with the same product and
                // specification. SafeSql doubles single quotes so that each value stays inside its
                // quoted literal.
                IList<DALTELIX.Models.SSF_ShopCart> list = DALTELIX.BLL.SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql(sql);

                // Only the first matching row is updated. A new row is inserted only when no row
                // matches.
                if (list.Count != 0)
                {
                    // The stock check uses the row's count plus the unit being added. For example,
                    // a row with ProCount 3 needs Stocks of at least 4.
                    if (list[0].ProNumber == cart.ProNumber)//判断订单是否有相同商品
                    {
                        //判断是否有库存
                        if ((pro.Stocks < list[0].ProCount + 1) || (prostandardvalue.Stock < list[0].ProCount + 1 && prostandardvalue.Id != 0))
                        {
                            addFailed = true;
                            if (SSF_ConfigManager.GetSSF_ConfigById(1).IsHtml == 0)
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');window.location='/Pattern_1/Product/Product.aspx?ProId=" + pro.Id + "';</script>", false);
                            else
                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');window.location='/Pattern_1/Product/Product_" + pro.Id + ".html';</script>", false);

                            return;
                        }
                        // The row keeps the UnitPrice it was created with, so the price computed
                        // above is not used when merging. TotalPrice grows by that stored
                        // UnitPrice, and JF grows by this product's points.
                        list[0].ProCount = list[0].ProCount + 1;
                        list[0].JF = list[0].JF + cart.JF;
                        list[0].TotalPrice = list[0].TotalPrice + list[0].UnitPrice;
                        DALTELIX.BLL.SSF_ShopCartManager.ModifySSF_ShopCart(list[0]);//编辑产品数量和价格


                    }
                }
                else
                {
                    DALTELIX.BLL.SSF_ShopCartManager.AddSSF_ShopCart(cart);
                }
            }
        }
            // Bundle handling sits outside the single-item block. It runs whenever DPNumber and
            // DPPrice are present, even on the same request as a single item, but the DPPrice
            // request value itself is never read.
            if (Request["DPNumber"] != null && Request["DPPrice"] != null)
            {
                string Pro = "";
                decimal Price = 0;
                decimal weight = 0;
                long num = 0;
                Pro = Request["DPNumber"].ToString();//获取商品编号
                string[] proall = Pro.Split(',');
                //套餐价取首个商品（主商品）的搭配记录：主商品原价加各搭配商品的搭配价，不在其搭配记录中的商品按原价
                DALTELIX.Models.SSF_Product mainPro = SSF_ProductManager.GetSSF_ProductByNumber(proall[0]);
                // The main product's DPNumber and DPPrice fields are parallel comma lists of
                // partner numbers and partner prices. With no main product or no partner list,
                // every item is charged its MainPrice.
                List<string> dpNumbers = new List<string>(mainPro == null || mainPro.DPNumber == null ? new string[0] : mainPro.DPNumber.Split(','));
                for (int i = 0; i < proall.Length; i++)
                {
                    DALTELIX.Models.SSF_Product tempPro = new DALTELIX.Models.SSF_Product();
                    tempPro = SSF_ProductManager.GetSSF_ProductByNumber(proall[i]);

                    if (tempPro != null)
                    {
                        // Numbers that match no product are skipped entirely and add neither
                        // weight nor price.
                        weight = weight + SSF_ProductManager.GetSSF_ProductByNumber(proall[i]).ProKg;
                        // Example: for DPNumber "A,B,C", A is priced 100 with partners "B,D" at
                        // "30,40", and C is priced 50. A adds 100, B adds 30, and C, not a
                        // partner, adds 50, for a total of 180.
                        int k = i == 0 ? -1 : dpNumbers.IndexOf(proall[i]);
                        Price = Price + (k == -1 ? tempPro.MainPrice : System.Convert.ToDecimal(mainPro.DPPrice.Split(',')[k]));
                        if (k != -1) dpNumbers[k] = null;//每个搭配商品只按搭配价计一次
                    }
                }

                DALTELIX.Models.SSF_ShopCart shopcart = new DALTELIX.Models.SSF_ShopCart();//将商品加入购物车
                shopcart.UserId = GetUser();//用户Id
                shopcart.IsGift = 0;//是否赠品
                // The whole comma list is stored as the product number, so only the same bundle in
                // the same order merges with an existing row.
                shopcart.ProNumber = Pro;
                shopcart.ProCount = 1;
                shopcart.State = 0;//未下单
                shopcart.UnitPrice = Price;
                shopcart.UnitWeight = weight;
                shopcart.TotalPrice = Price;
                shopcart.OderFormId = "0";
                shopcart.JF = 0;
                shopcart.AddDate = System.DateTime.Now;
                string sql = "select * from SSF_ShopCart where OderFormId='0' and UserId='" + SafeSql(shopcart.UserId) + "' and ProNumber='" + SafeSql(shopcart.ProNumber) + "'";
                sql += " and State=0 ";
                IList<DALTELIX.Models.SSF_ShopCart> list = DALTELIX.BLL.SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql(sql);
                if (list.Count != 0)
                {
                    if (list[0].ProNumber == shopcart.ProNumber)
                    {
                        // Each bundle product's stock is compared with every matched row's count
                        // plus one. When a number matches no product, num keeps the previous
                        // product's stock.
                        for (int i = 0; i < proall.Length; i++)
                        {
                            DALTELIX.Models.SSF_Product tempPro = new DALTELIX.Models.SSF_Product();
                            tempPro = SSF_ProductManager.GetSSF_ProductByNumber(proall[i]);
                            if (tempPro != null)
                            {
                                num = SSF_ProductManager.GetSSF_ProductByNumber(proall[i]).Stocks;
                            }


                            foreach (DALTELIX.Models.SSF_ShopCart shop in list)
                            {
                                if (num < shop.ProCount + 1)
                                {

                                    addFailed = true;
                                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('该商品库存不足！');</script>", false);
                                    return;
                                }

                            }
                        }
                        // As with single items, the merge adds the row's stored UnitPrice rather
                        // than the bundle price just computed.
                        list[0].ProCount = list[0].ProCount + 1;
                        list[0].TotalPrice = list[0].TotalPrice + list[0].UnitPrice;
                        DALTELIX.BLL.SSF_ShopCartManager.ModifySSF_ShopCart(list[0]);//编辑产品数量和价格

                    }
                }
                else
                {
                    DALTELIX.BLL.SSF_ShopCartManager.AddSSF_ShopCart(shopcart);
                }

            }
    }
    /// <summary>
    /// 转义SQL字符串中的单引号
    /// </summary>
    private static string SafeSql(string value)
    {
        // Null passes through unchanged.
        return value == null ? null : value.Replace("'", "''");
    }
    /// <summary>
    /// 获取用户ID
    /// </summary>
    /// <returns>用户ID</returns>
    public string GetUser()
    {

        // A visitor with neither cookie gets a new GUID in "N" format, 32 hex digits, as an
        // anonymous cart id.
        if (Request.Cookies["Login"] == null && Request.Cookies["NoLogin"] == null)
        {

            string userId = System.Guid.NewGuid().ToString("N");//创建用户自动ID  

            HttpCookie noLogin = new HttpCookie("NoLogin");
            noLogin.Values.Add("NoLoginId", userId);
            Response.AppendCookie(noLogin);
            // Adding the cookie to the request collection as well lets later calls in the same
            // request find it and return the same id instead of creating another.
            Request.Cookies.Add(noLogin);
            return userId;
        }
        else
        {
            if (Request.Cookies["Login"] != null)
            {
                // A logged-in visitor's id is the first value of the "Login" cookie, and it takes
                // precedence over any "NoLogin" id.
                return Request.Cookies["Login"].Values[0].ToString();
            }

            return Request.Cookies["NoLogin"].Values[0].ToString();
        }
    }
    /// <summary>
    /// 加载
    /// </summary>
    /// <returns></returns>
    protected string Show()
    {
        DALTELIX.Models.SSF_Config c = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        DALTELIX.Models.SSF_ModelType Modle = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(c.Model);
        string modelurl = "/HTMLModel" + Modle.MUrl;
        StringBuilder rv = new StringBuilder();
        rv.Append("<div class='tsc2'><img src='" + modelurl + "/Images/cartsc.jpg' /><span>商品已成功加入购物车!</span></div>");
        rv.Append("<div class='tsc3'>购物车共" + count() + "件商品!</div>");
        rv.Append("<div class='tsc4'><a href='/Pattern_1/Shop/ShopCart.aspx'><img src='" + modelurl + "/Images/jiesuan.jpg' alt='去购物车结算' /></a>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<a href='javascript:void(0)' onclick='GShopCart()'>关闭</a></div>");
        // Every single quote is stripped from the finished markup, so the attributes are written
        // unquoted.
        return rv.Replace("'", "").ToString();
    }

    protected string count()
    {
        // The count uses the login cookie's "UserId" value or else the first "NoLogin" value. With
        // neither cookie, it stays "0" and no count is fetched.
        HttpCookie userinfo = HttpContext.Current.Request.Cookies["login"];

        HttpCookie noLogin = HttpContext.Current.Request.Cookies["NoLogin"];
        string UserId = "";
        string count = "0";
        if (userinfo != null)
        {
            UserId = userinfo.Values["UserId"].ToString();
        }
        else if (noLogin != null)
        {
            UserId = System.Web.HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();
        }

        if (UserId != "")
        {
            count = DALTELIX.BLL.SSF_ShopManager.GetSSF_ShopCartsCount(UserId);
        }
        return count;
    }
}
