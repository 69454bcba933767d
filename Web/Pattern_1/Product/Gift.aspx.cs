/*
 * Shows one gift from the points store and lets a logged-in member exchange points for it. On
 * first load the page reads the gift named by the Id query value and fills labels with its
 * details, including the member levels it allows and how many exchanges have been made. GetHeader,
 * GetBottom and the other public helpers render the shared header and footer from NVelocity
 * templates, using the site config with Id 1 that is loaded into the cf field. btnDH_Click checks
 * the login cookie, the member's exchange count, spare points and stock. It then records the
 * points used, a cart entry, an exchange row, the new stock level and an integral entry.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.WEB;
using System.Collections.Generic;
using NVelocity;
using System.Collections;

public partial class Pattern_1_Product_Gift : System.Web.UI.Page
{
    /// <summary>
    /// Loaded once per page instance, this config feeds GetHeader, GetBottom and GetDefaltNav, so
    /// all of them see the same template model and HTML mode.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SSF_Config sc = new SSF_Config();
            sc = SSF_ConfigManager.GetSSF_ConfigById(1);
            // A site flagged as closed sends every first-time visitor to the close page before any
            // gift is read.
            if (sc.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }

            if (Request["Id"] != null)
            {
                // int.Parse throws on a non-numeric Id, so only numeric query values reach the
                // gift lookup.
                int id = int.Parse(Request["Id"].ToString());
                DALTELIX.Models.SSF_Gift gift = new DALTELIX.Models.SSF_Gift();
                gift = DALTELIX.BLL.SSF_GiftManager.GetSSF_GiftById(id);
                if (gift!=null)
                {
                    Image1.ImageUrl = gift.GiftPic;
                    Label1.Text = gift.Synopsis;
                    Label2.Text = gift.NeedJf.ToString();
                    Label3.Text = gift.MartPrice.ToString();
                    string DjName = string.Empty;
                    string[] Dj = gift.MemDj.Split(",".ToCharArray());
                    // A leading "0" in MemDj marks a gift open to all levels, and the remaining
                    // entries are ignored.
                    if (Dj[0] == "0")
                    {
                        Label4.Text = "无等级限制";
                    }
                    else
                    {
                        // The loop stops one short of the split length, so the last piece is never
                        // looked up. For example, "2,3," splits into "2", "3" and "", and only
                        // levels 2 and 3 are named.
                        for (int i = 0; i < Dj.Length - 1; i++)
                        {
                            DALTELIX.Models.SSF_MemberDJ memdj = DALTELIX.BLL.SSF_MemberDJManager.GetSSF_MemberLastDJById(int.Parse(Dj[i]));
                            DjName += memdj.DJName;
                        }
                        Label4.Text = DjName;
                    }
                    Label5.Text = gift.ChangeNum.ToString();
                    Label6.Text = gift.Stocks.ToString();
                    // The count shown in Label7 covers every member's exchange rows for this gift,
                    // not only those of the current user.
                    IList<DALTELIX.Models.SSF_MemberChange> mc = DALTELIX.BLL.SSF_MemberChangeManager.GetSSF_MemberChangeByCoupon(gift.Id);
                    Label7.Text = mc.Count.ToString();
                    Label8.Text = gift.EndDate.ToString();
                    GiftName.Text = gift.GiftName.ToString();
                }
               // The startup script is registered only when an Id is present, whether or not the
               // gift was found.
               ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", CopyrightUpdate.PageASK, false);
            }
        }
    }
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        DALTELIX.Models.SSF_Config cf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        // Before this handler runs, data binding puts the product id into HyperLink1's
        // NavigateUrl; it is parsed here and then replaced with a real link.
        int proId = int.Parse(((HyperLink)e.Item.FindControl("HyperLink1")).NavigateUrl);
        DALTELIX.Models.SSF_Product product = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(proId);
        // With IsHtml set to 0 the links point to the dynamic product page; any other value points
        // to the generated static file Product_{id}.html.
        if (cf.IsHtml == 0)
        {
            ((HyperLink)e.Item.FindControl("HyperLink1")).NavigateUrl = "/Pattern_1/Product/Product.aspx?proId=" + product.Id.ToString();
            ((HyperLink)e.Item.FindControl("HyperLink2")).NavigateUrl = "/Pattern_1/Product/Product.aspx?proId=" + product.Id.ToString();
        }
        else
        {
            ((HyperLink)e.Item.FindControl("HyperLink1")).NavigateUrl = "../../Pattern_1/Product/Product_" + product.Id.ToString() + ".html";
            ((HyperLink)e.Item.FindControl("HyperLink2")).NavigateUrl = "../../Pattern_1/Product/Product_" + product.Id.ToString() + ".html";
        }
    }

    /// <summary>
    /// 得到头部部分
    /// </summary>
    public string GetHeader()
    {
        List<string> list = new List<string>();
        string content = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out list, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), this.cf));
        // The rendered header template must contain the marker container">, and only the text
        // after it is returned. For "<div id=\"container\"><nav>…", the result starts at "<nav>".
        if (content.IndexOf("container\">") != -1)
        {
            return content.Substring(content.IndexOf("container\">") + "container\">".Length);
        }
        else
        {
            return CheckHeader();
        }
    }

    protected string CheckHeader()
    {
        string url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        // The referrer, or /Default.aspx when there is none, is escaped with
        // JavaScriptStringEncode so it can sit inside the script's string literal.
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(url) + "');</script>");
        return "";
    }

    /// <summary>
    /// 得到底部部分
    /// </summary>
    public string GetBottom()
    {
        List<string> list = new List<string>();
        string content = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out list, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), this.cf));
        // The footer's closing form, body and html tags are removed so it can be embedded in this
        // page's own markup. Each $path placeholder becomes the template folder from GetUrl.
        return content.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "")
            .Replace("$path", GetUrl());
    }
    public string GetProName(string name)
    {
        // An empty name is returned unchanged, and any other name goes through CutString2 with a
        // limit of 20.
        if(name !="")
            return DALTELIX.BLL.MakePublicManager.CutString2(name, 20);
        else
            return name;
    }
    public string GetProId()
    {
        if(Request["Id"] != null)
            return Request["Id"].ToString();
        else
            return "";
    }

    public string GetUrl()
    {
        // The config is read again here rather than taken from the cf field; its Model value
        // selects the model type whose MUrl is appended to /HTMLModel.
        DALTELIX.Models.SSF_Config cf = new DALTELIX.Models.SSF_Config();
        cf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        DALTELIX.Models.SSF_ModelType cfg = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + cfg.MUrl;
    }

    public string GetDefaltNav()
    {
        if (cf.IsHtml == 0)
            return "/Default.aspx";
        else
            return "/Default.html";
    }

    protected void btnDH_Click(object sender, EventArgs e)
    {
        HttpCookie cooKie = Request.Cookies["login"];
        // A missing login cookie sends the user to the member login page before any gift or point
        // data is read.
        if (cooKie == null || cooKie.ToString() == "")
        {
            Response.Redirect("/Pattern_1/Member/Login.aspx");
        }
        else
        {
        string userId = cooKie.Values["UserId"].ToString();
        DALTELIX.Models.SSF_Member member= DALTELIX.BLL.SSF_MemberManager.GetSSF_MemberByUserId(userId);
        // Points already spent are subtracted from the member's JF total when checking whether
        // enough points remain.
        long useJf = Convert.ToInt64(DALTELIX.BLL.SSF_MemUseJfManager.GetJfsByUserId(userId));
        int giftId = int.Parse(Request["Id"].ToString());
        DALTELIX.Models.SSF_Gift giftes= DALTELIX.BLL.SSF_GiftManager.GetSSF_GiftById(giftId);
        IList<DALTELIX.Models.SSF_MemberChange> mc = DALTELIX.BLL.SSF_MemberChangeManager.GetSSF_MemberChangeByUserIdCoupons(userId, giftes.Id);
        // ChangeNum caps exchanges per member. With ChangeNum 2 and one earlier exchange, 2 - 1 =
        // 1 > 0 allows another.
        if (giftes.ChangeNum - mc.Count>0)
        {
            // For example, with JF 500, 300 points already used and NeedJf 150, 500 - 300 = 200 is
            // at least 150, so the exchange goes ahead.
            if (member.JF - useJf >= Convert.ToInt64(giftes.NeedJf))
            {
                // Stock is checked here, before anything is written, so a gift with no stock
                // leaves the member's points and cart untouched.
                if (giftes.Stocks <= 0)
                {
                    Response.Write("<script>alert('已无库存，不能兑换!');history.back();</script>");
                    return;
                }
                // The points use is stored before the cart entry, so GetJfsByUserId includes this
                // exchange in later checks.
                DALTELIX.Models.SSF_MemUseJf MemUseJf = new DALTELIX.Models.SSF_MemUseJf();
                MemUseJf.UserId = userId;
                MemUseJf.UseJf = giftes.NeedJf;
                DALTELIX.BLL.SSF_MemUseJfManager.AddSSF_MemUseJf(MemUseJf);

                SSF_ShopCart shopcart = new SSF_ShopCart();
                shopcart.UserId = userId;
                shopcart.ProNumber = giftId.ToString();
                shopcart.ProCount = 1;
                shopcart.State = 0;
                shopcart.OderFormId = "0";
                shopcart.JF = 0;
                shopcart.AddDate = DateTime.Now;
                // IsGift = 1 with JF 0 marks this cart line as a gift paid in points rather than a
                // priced product.
                shopcart.IsGift = 1;

                DALTELIX.Models.SSF_ShopCart shopcartLst = DALTELIX.BLL.SSF_ShopCartManager.AddSSF_ShopCart(shopcart);
                //记录会员购买礼品的商品Id
                SSF_MemberChange mcShopCart = new SSF_MemberChange();
                mcShopCart.ChangeDate = DateTime.Now;
                mcShopCart.ChangeType = 0;
                mcShopCart.MemberId = userId;
                // ChangeId stores the gift id, and GetSSF_MemberChangeByUserIdCoupons reads these
                // rows back when the per-member limit is checked.
                mcShopCart.ChangeId = int.Parse(shopcart.ProNumber);
                //记录会员购买礼品换购表
                DALTELIX.BLL.SSF_MemberChangeManager.AddSSF_MemberChange(mcShopCart);

                //更新礼品的库存
                giftes.Stocks = giftes.Stocks - 1;
                // Because zero or negative stock returned earlier, the decremented value here is
                // at least 0 and the gift is saved with its new stock.
                if (giftes.Stocks >= 0)
                {
                    DALTELIX.BLL.SSF_GiftManager.ModifySSF_Gift(giftes);
                }
                else
                {
                    Response.Write("<script>alert('已无库存，不能兑换!');history.back();</script>");
                }

                //添加购物车成功，执行相应操作
                if (shopcartLst != null)
                {
                    DALTELIX.BLL.SSF_IntegralManager.AddIntegral(userId, giftes.NeedJf, 1, "积分兑换礼品(" + giftes.GiftName + ")");
                    Response.Redirect("/Pattern_1/Shop/MakeSure.aspx?IsGift=1");
                }
            }
            else
            {
                Response.Write("<script>alert('您的积分不足，不能兑换!');history.back();</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('您已经兑换过了，不能兑换!');history.back();</script>");
        }
        }
    }
}
