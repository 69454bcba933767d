/*
 * Logs a visitor out on the first, non-postback request: unless site config record 1 marks the
 * site closed, it expires the "login" and "NoLogin" cookies and redirects to Login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using DALTELIX.Models;
using DALTELIX.BLL;

public partial class Pattern_1_Member_LoginOut : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SSF_Config conf = new SSF_Config();
            conf = SSF_ConfigManager.GetSSF_ConfigById(1);
            if(conf.IsClose == 1)
            {
                // Redirect with one argument ends the response here, so on a closed site neither
                // cookie is cleared.
                Response.Redirect("/Close.aspx");
            }
            HttpCookie cookie1 = Request.Cookies["login"];
            if (cookie1 != null)
            {
                // Sending the cookie back through Response.Cookies with a past expiry makes the
                // browser delete it.
                cookie1.Expires = DateTime.Now.AddYears(-1);
                cookie1.Values.Clear();
                Response.Cookies.Set(cookie1);
            }

            HttpCookie cookie2 = Request.Cookies["NoLogin"];
            if (cookie2 != null)
            {
                cookie2.Expires = DateTime.Now.AddYears(-1);
                cookie2.Values.Clear();
                Response.Cookies.Set(cookie2);
            }

            Response.Redirect("Login.aspx");
        }
    }
}
