/*
 * Writes one JavaScript document.write statement as the response on the first, non-postback
 * request, producing a header strip of links. The site title comes from config record 1, and a
 * login cookie decides between guest login and register links or a greeting with user-center and
 * logout links.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using DALTELIX.BLL;
public partial class Pattern_1_Member_TopUser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            String ShowUser = "";

            // Loaded before the cookie checks because every guest branch uses its title.
            SSF_Config SSF_ConfigMod = SSF_ConfigManager.GetSSF_ConfigById(1);

            if (Request.Cookies["login"] != null)
            {
                // Only the cookie's first value is read, and an empty value falls through to the
                // guest markup.
                ShowUser = Request.Cookies["Login"].Values[0];
                if (ShowUser != "")
                {
                    // When the helper's result for the value and 6 equals "NoLogin", the visitor
                    // is treated as a guest.
                    if (MakePublicManager.CutString2(ShowUser, 6) == "NoLogin")
                    {
                       
                        Response.Write("document.write('欢迎来到" + SSF_ConfigMod.AllTitle + "！<a href=/Pattern_1/Member/Login.aspx>请登录</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Member/Reg.aspx>免费注册</a>');");                         
                    }
                    else
                    {
                        // The name is HTML-encoded first, then JavaScript-string-encoded, so it
                        // fits inside the single-quoted literal passed to document.write.
                        Response.Write("document.write('<a href=/Pattern_1/Member/UserCenter.aspx>欢迎您" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(ShowUser)) + "</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Member/UserCenter.aspx>用户中心</a><a href=#>  </a> <a href=/Pattern_1/Member/LoginOut.aspx>退出 </a>');");
                    }
                }
                else
                {
                    Response.Write("document.write('欢迎来到" + SSF_ConfigMod.AllTitle + "！<a href=/Pattern_1/Member/Login.aspx>请登录</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Member/Reg.aspx>免费注册</a>');");
                }
            }
            else
            {
                // A missing cookie gives the same guest markup.
                Response.Write("document.write('欢迎来到" + SSF_ConfigMod.AllTitle + "！<a href=/Pattern_1/Member/Login.aspx>请登录</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Member/Reg.aspx>免费注册</a>');");
            }
        }
    }
}
