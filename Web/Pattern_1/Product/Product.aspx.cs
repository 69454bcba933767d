/*
 * Renders a product detail page on first load. It records where the visitor came from and sends
 * them to the closed-site page when config 1 says so. It then loads the product named by proId,
 * checks any group-buy purchase limit for a logged-in member, and writes the page from the
 * template chosen by the configured model. A missing product or a missing proId produces a script
 * alert that steps the browser back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using System.Collections.Generic;
using DALTELIX.WEB;

public partial class  Pattern_1_Product_Product : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip everything, so rendering and checks happen only on the initial request.
        if (IsPostBack) return;
        // Falls back to the site root when no referrer is sent; this URL is later handed to
        // Check.returnBeforePage when proId is not an integer.
        ViewState["BackUrl"] = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();

        var templete = new SSF_TempleteParamter();

        // Config record 1 holds site-wide settings; IsClose equal to 1 sends every visitor to
        // /Close.aspx.
        if (SSF_ConfigManager.GetSSF_ConfigById(1).IsClose == 1)
        {
            Response.Redirect("/Close.aspx");
            return;
        }

        if (Request["proId"] != null)
        {
            var proId = Request["proId"].ToString();

            templete.ProId = Check.IsInteger(Request.QueryString["proId"]) ? Convert.ToInt32(Request.QueryString["proId"]) : Check.returnBeforePage(ViewState["BackUrl"].ToString(), "您请求的商品不存在或已被删除！请重新选择");
            var spo = new SSF_Product();
            spo = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proId));

            //判断团购权限
            if (spo != null && spo.Id != 0 && SSF_GroupBuyManager.GetSSF_GroupBuyByProId(spo.Id).Count > 0)
            {
                // Only the first group-buy entry for the product is consulted.
                var groupBuy = SSF_GroupBuyManager.GetSSF_GroupBuyByProId(spo.Id)[0];
                var userId = "";
                if (HttpContext.Current.Request.Cookies["login"] != null)
                {
                    userId = Request.Cookies["Login"].Values[0];
                    if (groupBuy.IsMemBuy != 1)
                    {
                        var member = SSF_MemberManager.GetSSF_MemberByUserId(userId);
                        if (member != null && member.Id != 0)
                        {
                            // Counts the member's group purchases between BegDate and EndDate;
                            // with BuyCount 3 and 3 recorded purchases, 3 <= 3 triggers the alert.
                            if (groupBuy.BuyCount <= SSF_GroupMemberManager.GetSSF_GroupMemberByUserIdProIdDateCount(userId, spo.Id, groupBuy.BegDate.ToString(), groupBuy.EndDate.ToString()))
                            {
                                Response.Write("<script>alert('您已经达到了购买上线!');history.back();</script>");
                            }
                        }
                    }
                }
            }

            if (spo != null)
            {
                templete.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
                templete.FG = templete.Scf.Model.ToString();
                templete.Product = spo;

                List<string> lo = new List<string>();
                // GetModelBorder fills lo through its out parameter, and that list feeds the
                // Velocity context, so the two calls must stay in this order.
                Response.Write(NVelocityEncapsulation.
                               writerThisPage(PublicMethodClass.GetModelBorder(templete.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.ProductPage, out lo),
                               MakePageRoot.GetProductVelocityContext(templete, lo)) + CopyrightUpdate.PageASK);
            }
            else
            {
                Response.Write("<script>alert('你要查找的商品已被删除，或不存在！');history.back();</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('请不要进行恶心操作！!');history.back();</script>");
        }
    }
}
