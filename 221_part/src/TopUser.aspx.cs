/*
 * Builds one JavaScript document.write statement as the page's response, so the page serves as a
 * script that draws a top welcome bar. On first load it reads the site title from config record 1
 * and the first value of the login cookie. It then writes either a greeting with user-centre and
 * logout links, or login and register links.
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
        // Postbacks write nothing to the response.
        if (!this.IsPostBack)
        {
            SSF_Config s = SSF_ConfigManager.GetSSF_ConfigById(1);
            string name = "";
            if(Request.Cookies["login"] !=null)
            {
                name = Request.Cookies["Login"].Values[0];
                if (name != "")
                {
                    if (MakePublicManager.CutString2(name, 6) != "NoLogin")
                    {
                        // The name is HTML-encoded first and JavaScript-encoded second, so it can
                        // sit inside the single-quoted script string and still show as plain text
                        // once written into the markup.
                        string safeName = HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(name));
                        Response.Write("document.write('欢迎来到" + s.AllTitle + "！<a style=color:#CEC9CB; href=/Pattern_1/Member/UserCenter.aspx>欢迎您:" + safeName + "  </a> <a style=color:#CEC9CB; href=/Pattern_1/Member/UserCenter.aspx>用户中心</a> <a style=color:#CEC9CB; href=/Pattern_1/Member/LoginOut.aspx>退出</a> ');");
                    }
                    else
                    {
                        Response.Write("document.write('欢迎来到" + s.AllTitle + "！<a class=i_l href=/Pattern_1/Member/Login.aspx>请登录</a> <a class=i_r href=/Pattern_1/Member/Reg.aspx>免费注册</a>')");
                    }
                }
                else
                {
                    Response.Write("document.write('欢迎来到" + s.AllTitle + "！<a class=i_l href=/Pattern_1/Member/Login.aspx>请登录</a> <a class=i_r href=/Pattern_1/Member/Reg.aspx>免费注册</a>')");
                }
            }

            else
            {
                // Without the cookie, the bar leaves out the site title.
                Response.Write("document.write('<a class=i_l href=/Pattern_1/Member/Login.aspx>请登录</a> <a class=i_r href=/Pattern_1/Member/Reg.aspx>免费注册</a>')");

            }
        }
    }
}
