/*
 * Shows the logged-in member's group-buy entries in a repeater and lets them add a product to the
 * list through the "proid" query string or delete an entry. Page_Load checks site closure and the
 * login cookie, runs any add, and then binds the list through GetMessage. The public Get* methods
 * are called from the page markup. They render the header and footer from NVelocity templates
 * chosen by the site config, and they give per-row product picture, name, group price and order
 * status. The config loaded into cf is shared by the header, footer, navigation and URL helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO; 

using DALTELIX.BLL;
using DALTELIX.CreateTemplate;
using DALTELIX.WEB;
using DALTELIX.Models;
using NVelocity;
using NVelocity.App;
using NVelocity.Context;
using NVelocity.Runtime;
public partial class Pattern_1_Member_MyGroupPro : System.Web.UI.Page
{
    //实例化系统设置模型
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    /// <summary>
    /// Runs the closure, login and add steps only on the first request; on postbacks the repeater
    /// events rebind the list themselves.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //判断网站是否关闭
            SSF_Config ssf_Config = new SSF_Config();
            ssf_Config = SSF_ConfigManager.GetSSF_ConfigById(1);
            // An IsClose value of 1 sends every visitor to the closed-site page, and
            // Response.Redirect ends the response here.
            if (ssf_Config.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            //判断登陆
            HttpCookie cookie = Request.Cookies["login"];
            if (cookie == null || cookie.ToString() == "")
            {
                // A request with no login cookie is sent to the login page, so nothing below runs
                // for it.
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                if (Request.QueryString["proid"] != null)
                {
                    // The add runs before GetMessage so that a newly added product already appears
                    // in the bound list.
                    InCollect(Request.QueryString["proid"].ToString());
                }
                GetMessage();
            }
        }
        //加载js请别修改和注释，如要添加js请约定正确的位置，否则会影响广告发布位置
        ScriptManager.RegisterStartupScript(Page, this.GetType(), "", CopyrightUpdate.PageASK, false);
    }

    #region 获取模板基本数据服务
    /// <summary>
    /// 获取头部
    /// </summary>
    /// <returns></returns>
    public string GetHeader()
    {
        List<string> blocks = new List<string>();
        // Renders the head template of the configured model with the header context built from cf.
        string headerHtml = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));

        // If the rendered header lacks the container marker, CheckHeader writes an alert script
        // and the header becomes empty.
        if (headerHtml.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        // Keeps only the text after the first marker; for example "<body><div
        // class=\"container\">Menu" becomes "Menu".
        return headerHtml.Substring(headerHtml.IndexOf("container\">") + "container\">".Length);
    }

    protected string CheckHeader()
    {
        string url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(url) + "');</script>");
        return "";
    }

    /// <summary>
    /// 获取底部
    /// </summary>
    /// <returns></returns>
    public string GetBottom()
    {
        List<string> blocks = new List<string>();
        string footerHtml = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));

        // Strips the closing form, body and html tags so that the page's own markup closes them,
        // and swaps the $path placeholder for the model's template URL.
        return footerHtml.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    /// <summary>
    /// 默认导航
    /// </summary>
    /// <returns></returns>
    public string GetDefaltNav()
    {
        // An IsHtml value of 0 means the dynamic home page is used; any other value points to the
        // static file.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        return "/Default.html";
    }

    /// <summary>
    /// 获取网址
    /// </summary>
    /// <returns></returns>
    public string GetUrl()
    {

        SSF_ModelType ssf_modeltype = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // For example, an MUrl of "/Blue/" gives "/HTMLModel/Blue/".
        return "/HTMLModel" + ssf_modeltype.MUrl;
    }
    /// <summary>
    /// 页面标题
    /// </summary>
    /// <returns></returns>
    public string GetTitle()
    {
        return "用户中心 - 我的团购商品" + CopyrightUpdate.copyright;
    }
    #endregion


    #region 获取列表数据(商品分类和商品信息)
    protected void GetMessage()
    {
        //验证是否已经登陆
        HttpCookie cookie = Request.Cookies["login"];
        // Assumes the login cookie exists and holds a UserId value.
        string UserId = cookie.Values["UserId"].ToString(); //用户Id

        List<SSF_GroupMember> ssf_groupmemberlist = SSF_GroupMemberManager.GetSSF_GroupMemberByUserId(UserId) as List<SSF_GroupMember>;
        if (ssf_groupmemberlist.Count > 0)
        {
            this.Repeater1.DataSource = ssf_groupmemberlist;
            this.Repeater1.DataBind();
        }
        else
        {
            this.Repeater1.DataSource = null;
            this.Repeater1.DataBind();
            // An empty result binds nothing and shows the NoMessage label instead.
            this.NoMessage.Visible = true;
        }
    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "del")
        {
            // The command argument carries the Id of the group-member row to remove.
            int _Id = Convert.ToInt32(e.CommandArgument.ToString()); ;
            SSF_GroupMemberManager.DeleteSSF_GroupMemberById(_Id);
        }
        // Rebinds after every command so the list reflects a deletion at once.
        GetMessage();

    }
    protected void InCollect(string proid)
    {
        //验证是否已经登陆
        HttpCookie cookie = Request.Cookies["login"];
        string UserId = cookie.Values["UserId"].ToString(); //用户Id 

        List<SSF_GroupBuy> ssf_groupbuylist = SSF_GroupBuyManager.GetSSF_GroupBuyByProId(Convert.ToInt32(proid));
        // Only products that have at least one group-buy record can be added; otherwise the
        // request adds nothing and shows no message.
        if (ssf_groupbuylist.Count != 0)
        {
            SSF_Product _ssf_product = SSF_ProductManager.GetSSF_ProductById(int.Parse(proid));
            // A product with Id 0 is treated as not found.
            if (_ssf_product.Id == 0)
            {
                Response.Write("<script>alert('该商品不存在！');</script>");
                return;
            }
            //判断是否添加该商品
            if (SSF_GroupMemberManager.GetSSF_GroupMemberByUserIdProId(UserId, proid, _ssf_product.MainPrice, 2).Count > 0)
            {
                //存在
                Response.Write("<script>alert('您已经添加该商品！');</script>");
                return;
            }
            else
            {
                //执行添加操作
                SSF_GroupMember _ssf_groupmember = new SSF_GroupMember();
                _ssf_groupmember.ProId = Convert.ToInt32(proid);
                _ssf_groupmember.MemId = UserId;
                // A new entry starts with a quantity of 1, at the product's current main price and
                // stamped with the current time.
                _ssf_groupmember.Gcount = 1;
                _ssf_groupmember.GUnitPrice = _ssf_product.MainPrice;
                _ssf_groupmember.AddDate = DateTime.Now;
                SSF_GroupMemberManager.AddSSF_GroupMember(_ssf_groupmember);

            }
        }
    }
    public string GetProPic(string proid)
    {
        SSF_Product _ssf_product = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));
        if (_ssf_product != null)
        {
            // Builds a 75 by 75 picture for the product; "0" is returned instead when no product
            // comes back.
            return MakePublicManager.GetBigPicOk(_ssf_product.SmallPic, "75", "75", _ssf_product.ProName, _ssf_product.Id.ToString());
        }

        return "0";
    }
    public string GetProName(string proid)
    {
        SSF_Product _ssf_product = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));
        if (_ssf_product != null)
        {
            return _ssf_product.ProName;
        }
        return "0";
    }
    public string GetProPrice(string proid)
    {
        List<SSF_GroupBuy> ssf_groupbuylist = SSF_GroupBuyManager.GetSSF_GroupBuyByProId(Convert.ToInt32(proid));
        SSF_Product _ssf_product = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));
        if (_ssf_product != null)
        {
            SSF_GroupPrice _ssf_groupprice = new SSF_GroupPrice();
            _ssf_groupprice.Price = _ssf_product.MainPrice;
            SSF_GroupPrice _comm_ssf_groupprice = new SSF_GroupPrice();
            // Takes the price tiers of the product's first group-buy record. The loop keeps the
            // last tier, and with no tiers the main price stands. For example, a main price of 100
            // with tiers 90 and 80 gives "80.00"; with no tiers it gives "100.00".
            List<SSF_GroupPrice> current_ssf_groupprice = ssf_groupbuylist.Count > 0 ? SSF_GroupPriceManager.GetGroupPricesByGId(ssf_groupbuylist[0].Id).ToList() : new List<SSF_GroupPrice>();
            foreach (SSF_GroupPrice _s in current_ssf_groupprice)
            {
                _ssf_groupprice = _s;
            }
            if (_ssf_groupprice != null)
            {
                return _ssf_groupprice.Price.ToString("0.00");
            }
            return "0";
        }
        return "0";
    }
    public string GetProNumberNav(string proid, string gUnitPrice)
    {
        //验证是否已经登陆
        HttpCookie cookie = Request.Cookies["login"];
        string UserId = cookie.Values["UserId"].ToString(); //用户Id

        // Looks up the member's entry matching this product and unit price, with the flag 2 passed
        // as in InCollect.
        List<SSF_GroupMember> ssf_groupmemberlist = SSF_GroupMemberManager.GetSSF_GroupMemberByUserIdProId(UserId, proid, decimal.Parse(gUnitPrice), 2).ToList();
        if (ssf_groupmemberlist.Count > 0)
        {
            SSF_Product _ssf_product = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));
            if (_ssf_product != null)
            {
                // An IsOrder value of 1 shows the ordered text. Otherwise the row links to the
                // shopping cart in group-buy mode (IsTG=1) with the product Id and Number.
                if (ssf_groupmemberlist[0].IsOrder == 1)
                {
                    return "已经下订单";
                }
                else
                {
                    return "<span class=\"gray_o\">未下订单</span><a class='blue11' href='/Pattern_1/Shop/ShopCart.aspx?IsTG=1&tsid=" + _ssf_product.Id + "&Number=" + _ssf_product.Number + "&Standard=' target='_blank'>放入购物车</a>";
                }
            }
            return "";
        }
        // With no matching entry, only the not-ordered label is shown, without a cart link.
        return "<span class=\"gray_o\">未下订单</span>";
    }
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        LinkButton lbtnDelete = (LinkButton)e.Item.FindControl("LinkButton1");
        // The delete button's argument is the row's group-member Id, so each bound row is looked
        // up again here.
        SSF_GroupMember ssf_groupmember = SSF_GroupMemberManager.GetSSF_GroupMemberById(int.Parse(lbtnDelete.CommandArgument));
        if (ssf_groupmember.IsOrder == 1)
        {
            // Ordered entries get an empty delete link, so they show no delete action.
            lbtnDelete.Text = "";
        }
    }
    #endregion
}
