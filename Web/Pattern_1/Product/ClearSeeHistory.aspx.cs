/*
 * Deletes the visitor's "ProViews" cookie, shows a confirmation alert and returns them to the
 * referring page. If the site config with id 1 is marked closed, it redirects to the close page
 * instead.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Pattern_1_Product_ClearSeeHistory : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        DALTELIX.Models.SSF_Config ssfconfig = new DALTELIX.Models.SSF_Config();
        ssfconfig = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        if (ssfconfig.IsClose == 1)
        {
            Response.Redirect("/Close.aspx");
        }

        HttpCookie Cookie = new HttpCookie("ProViews");
        Cookie.Values.Clear();
        // A same-named cookie with a past expiry makes the browser delete its stored copy.
        Cookie.Expires = DateTime.Now.AddDays(-1);
        HttpContext.Current.Response.Cookies.Set(Cookie);
        // The referrer is null on direct visits, so the site root is the fallback.
        string returnUrl = Request.UrlReferrer != null ? Request.UrlReferrer.ToString() : "/";
        // The encoding escapes quotes so the URL stays inside the single-quoted script string.
        Response.Write("<script>alert('清空观看纪录成功!');window.location='" + HttpUtility.JavaScriptStringEncode(returnUrl) + "'</script>");
    }
}
