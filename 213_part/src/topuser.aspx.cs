/*
 * Writes a JavaScript document.write statement into the response to render a top welcome bar, only
 * on first load rather than on postback. It reads the login cookie and chooses one of three bars:
 * a greeting with user-center and logout links, a login/register/password bar that includes the
 * configured site title, or a shorter login/register bar when the cookie is absent.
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

public partial class Pattern_1_Member_TopUser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            // Config record 1 supplies AllTitle for the greeting in the first two bars.
            SSF_Config s = SSF_ConfigManager.GetSSF_ConfigById(1);

            string loginNo = "";
            if (Request.Cookies["login"] != null)
            {
                // The cookie's first value is treated as the login name, and an empty value gets
                // the anonymous bar.
                loginNo = Request.Cookies["Login"].Values[0];
                if (loginNo != "")
                {
                    if (MakePublicManager.CutString2(loginNo, 6) != "NoLogin")
                    {

                        // The name is HTML-encoded first, then JavaScript-string-encoded, because
                        // it sits inside HTML within a single-quoted JS string.
                        Response.Write("document.write('欢迎来到" + s.AllTitle + "！<a href=/Pattern_1/Member/UserCenter.aspx>欢迎您:" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(loginNo)) + "  </a><a href=/Pattern_1/Member/UserCenter.aspx>用户中心</a><a href=#> </a><a href=/Pattern_1/Member/LoginOut.aspx>退出 </a><a href=# class=topbglinea> </a> ');");
                    }
                    else
                    {
                        Response.Write("document.write('欢迎来到" + s.AllTitle + "！<a class=\\'logina\\' href=/Pattern_1/Member/Login.aspx>请登录</a><a href=# class=topbglinea> </a><a class=\\'reg\\' href=/Pattern_1/Member/Reg.aspx>免费注册</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Help/FinePSW.aspx>找回密码</a>')");
                    }

                }
                else
                {
                    Response.Write("document.write('欢迎来到" + s.AllTitle + "！<a class=\\'logina\\' href=/Pattern_1/Member/Login.aspx>请登录</a><a href=# class=topbglinea> </a><a class=\\'reg\\' href=/Pattern_1/Member/Reg.aspx>免费注册</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Help/FinePSW.aspx>找回密码</a>')");
                }


            }
            else
            {


                // With no cookie, the site title and the password-recovery link are left out.
                Response.Write("document.write('<a class=logina href=/Pattern_1/Member/Login.aspx>请登录</a><a href=#  class=topbglinea> </a><a class=reg href=/Pattern_1/Member/Reg.aspx>免费注册</a><a href=# class=topbglinea> </a>')");
            }
        }
    }
}
