/*
 * On first request, redirects to the closed page if config record 1 marks the site closed, then
 * takes a user id from the "login" cookie or else the "NoLogin" cookie, looks up that user's cart
 * count, and writes it out as a JavaScript document.write statement.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Web.SessionState;

/// <summary>
/// 功能：商城车的商品数量
/// 日期：2012-12-17
/// 修改：2012-12-24 先读取cookie信息，如果不存在则为Session信息
/// </summary>
public partial class Pattern_1_Shop_ShopCount : Page, IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SSF_Config ssfConfig = SSF_ConfigManager.GetSSF_ConfigById(1);
            // Only the value 1 counts as closed, and the redirect ends the response here.
            if (ssfConfig.IsClose == 1)  //判断网站是否关闭
            {
                Response.Redirect("/Close.aspx");
            }

            HttpCookie cookieLogin = HttpContext.Current.Request.Cookies["login"];
            HttpCookie cookieNoLogin = HttpContext.Current.Request.Cookies["NoLogin"];
            string userid = "";
            // Stays "0" when neither cookie yields an id, so the script still prints zero.
            string hidCount = "0";
            //先读取cook信息，如果不存在则为session
            if (cookieLogin != null)
            {
                userid = cookieLogin.Values["UserId"].ToString();
            }
            else if (cookieNoLogin != null)
            {
                // Reads the first value in the cookie, whatever its key.
                userid = HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();
            }
            if (userid != "")
            {
                hidCount = SSF_ShopManager.GetSSF_ShopCartsCount(userid);
            }

            // A count of 3 produces document.write('3');.
            Response.Write("document.write('" + hidCount + "');");
        }
    }
}
