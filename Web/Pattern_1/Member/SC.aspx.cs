/*
 * Serves a script fragment rather than an HTML page: on the first request it redirects to the
 * closed page when configuration record 1 has IsClose set to 1. Otherwise it writes a
 * document.write call whose markup shows how many items are in the shopping cart, plus a link to
 * the cart. The count comes from the cart manager when a "login" cookie exists, and is fixed at 0
 * otherwise.
 */
using System;
using System.Web;
using System.Web.UI;
using DALTELIX.Models;
using DALTELIX.BLL;

public partial class Pattern_1_Member_SC : System.Web.UI.Page
{

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Postbacks produce no output; only the initial request writes the script.
        if (!IsPostBack)
        {
            SSF_Config item = new SSF_Config();
            item = SSF_ConfigManager.GetSSF_ConfigById(1);
            // Response.Redirect with default arguments ends the response, so the script below is
            // not written when the site is closed.
            if (item.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            if (Request.Cookies["login"] != null)
            {
                string shtml = "";
                shtml += "<div class=header_bodyerb>";
                shtml += "    <div class=header_bodyerb_1>";
                shtml += "        <div class=h_b_erb_n><img src=../../Images/Images1/bodye_e.gif /></div>";
                // The first value of the login cookie is the key for the count; a result of 3
                // renders as 共有 3 件商品.
                shtml += "        <div class=h_b_erb_b>购物车内 共有 " + SSF_ShopManager.GetSSF_ShopCartsCount(Request.Cookies["login"].Values[0]) + " 件商品</div>";
                shtml += "         <div class=clearer></div>";
                shtml += "    </div>";
                shtml += "</div>";
                shtml += "<div class=h_b_erb_c>";
                shtml += "    <a href=/Pattern_1/Shop/ShopCart.aspx target=_blank ><img src=../../Images/Images1/bodye-d.gif width=73 height=22 /></a>";
                shtml += "</div>";
                // Attributes are unquoted, so the markup holds no single quote that would end the
                // JavaScript string literal.
                Response.Write("document.write('" + shtml + "')");
                return;
            }
            else
            {
                string shtml = "";
                shtml += "<div class=header_bodyerb>";
                shtml += "    <div class=header_bodyerb_1>";
                shtml += "        <div class=h_b_erb_n><img src=../../Images/Images1/bodye_e.gif /></div>";
                shtml += "        <div class=h_b_erb_b>购物车内 共有 0 件商品</div>";
                shtml += "        <div class=clearer></div>";
                shtml += "    </div>";
                shtml += "</div>";
                shtml += "<div class=h_b_erb_c>";
                shtml += "    <a href=/Pattern_1/Shop/ShopCart.aspx target=_blank ><img src=../../Images/Images1/bodye-d.gif width=73 height=22 /></a>";
                shtml += "</div>";
                Response.Write("document.write('" + shtml + "')");
            }
        }
    }
}
