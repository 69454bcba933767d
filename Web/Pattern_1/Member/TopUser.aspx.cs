/*
 * Answers a first request with one line of JavaScript whose document.write shows either a welcome
 * bar with user-centre and logout links, or login, registration and password-recovery links,
 * depending on the login cookie. Site config 1 is read first, so a closed site redirects before
 * any script is written.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DALTELIX.BLL;
using DALTELIX.Models;


public partial class Pattern_1_Member_TopUser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SSF_Config SessionManage = new SSF_Config();
            // An IsClose value of 1 marks the site as closed.
            SessionManage = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (SessionManage.IsClose == 1)
            {
                // Redirect ends the response by default, so no script is written after it.
                Response.Redirect("/Close.aspx");
            }
            string gotuser = "";
            if (Request.Cookies["login"] != null)
            {
                // The cookie's first value is taken as the user name.
                gotuser = Request.Cookies["Login"].Values[0];
                if (gotuser != "")
                {
                    // A cookie whose cut value equals "NoLogin" is treated as logged out.
                    string checkNoLogin = MakePublicManager.CutString2(gotuser, 6);

                    if (checkNoLogin != "NoLogin")
                    {
                        // HTML-encoded for the link text, then JavaScript-encoded because the
                        // markup sits inside a single-quoted string literal.
                        string shownUser = HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(gotuser));
                        Response.Write("document.write('欢迎您<a href=/Pattern_1/Member/UserCenter.aspx>" + shownUser + "</a> | <a href=/Pattern_1/Member/UserCenter.aspx>用户中心</a>|  <a href=/Pattern_1/Member/LoginOut.aspx>退出 </a> ');");
                    }
                    else
                    {
                        Response.Write("document.write('<a href=/Pattern_1/Member/Login.aspx>用户登录</a> | <a href=/Pattern_1/Member/Reg.aspx>新用户注册</a> | <a href=/Pattern_1/Help/FinePSW.aspx>找回密码</a> ');");
                    }
                }
                else
                {

                    Response.Write("document.write('<a href=/Pattern_1/Member/Login.aspx>用户登录</a> | <a href=/Pattern_1/Member/Reg.aspx>新用户注册</a> | <a href=/Pattern_1/Help/FinePSW.aspx>找回密码</a> ');");
                }
            }
            else
            {

                Response.Write("document.write('<a href=/Pattern_1/Member/Login.aspx>用户登录</a> | <a href=/Pattern_1/Member/Reg.aspx>新用户注册</a> | <a href=/Pattern_1/Help/FinePSW.aspx>找回密码</a> ');");
            }
        }
    }
}
