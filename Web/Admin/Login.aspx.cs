/*
 * Signs administrators into the back office. Page_Load first ends the response with an alert when
 * WebServiceDomain.GetRegist returns false. It then expires any existing "Admin" cookie, so
 * opening this page logs an administrator out. A login click needs the "CheckCode" cookie written
 * by the captcha image page and compares the typed code with it through CookieSign.Sign. It then
 * checks the credentials, records the login and sets a new "Admin" cookie before redirecting to
 * Default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.WEB;
/// <summary>
///登陆管理后台
/// </summary>
public partial class Admin_Login :  System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!WebServiceDomain.GetRegist())
        {
            Response.Write("<script>alert('您所使用的域名未得到官方认证，请联系Vendor官方授权：HTTP://WWW.VENDOR.EXAMPLE！');window.location.href='http://www.vendor.example';</script>");
            Response.End();
        }
        HttpCookie cookie = Request.Cookies["Admin"];
        if (cookie != null)
        {
            // Setting the expiry a year back and clearing the values makes the browser drop the
            // cookie once this response returns it.
            cookie.Expires = DateTime.Now.AddYears(-1);
            cookie.Values.Clear();
            Response.Cookies.Set(cookie);
        }
    }

    public string GetTitle()
    {
        SSF_Config entity2 = SSF_ConfigManager.GetSSF_ConfigById(1);
        return "管理后台——" + entity2.AllTitle;
    }

    protected void btnLogin_Click(object sender, EventArgs e)
    {        
        if (Request.Cookies["CheckCode"] != null)
        {
            // The checks run in a fixed order: empty fields, then captcha, then credentials. The
            // credential lookup happens only after the captcha matches.
            if (AdminId.Text.Trim() != "" && Password.Text.Trim() != "")
            {
                // The cookie holds only the signature of the digits drawn in the image, so the
                // typed code is signed and the two strings are compared. For example, typing
                // "0042" matches only when the image showed 0042.
                if (Request.Cookies["CheckCode"].Value == DALTELIX.WEB.CookieSign.Sign(Code.Text.Trim()))
                {
                    SSF_Admin user = SSF_AdminManager.AdminLogin(AdminId.Text.Trim(), Password.Text.Trim());
                    if (user != null)
                    {
                        SSF_LoginLog loginlog = new SSF_LoginLog();
                        loginlog.LiginIp = GetRealIP.GetIP();
                        loginlog.LoginTime = DateTime.Now;
                        loginlog.UserId = user.AdminId;
                        SSF_LoginLogManager.AddSSF_LoginLog(loginlog);
                        // The cookie is given no Expires value, so it lasts only for the browser
                        // session.
                        HttpCookie id = new HttpCookie("Admin");
                        id.Values.Add("AdminId", user.AdminId);
                        Response.AppendCookie(id);
                        Response.Redirect("Default.aspx");
                    }
                    else
                    {
                        ErrorMessage.Text = "用户名或密码输入错误!";
                    }
                }
                else
                {
                    ErrorMessage.Text = "验证码输入错误!";
                }
            }
            else
            {
                ErrorMessage.Text = "请输入用户名或密码!";
            }
        }
        else
        {
            ErrorMessage.Text = "系统错误，刷新重试!";
        }
    }
    protected void lbtnH_Click(object sender, EventArgs e)
    {
        // Re-rendering the image with Code.aspx as its source lets the browser fetch a new image,
        // and each fetch of that page writes a new "CheckCode" cookie.
        imgCode.Src = "Code.aspx";
    }
}
