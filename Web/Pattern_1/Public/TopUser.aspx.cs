/*
 * Writes a JavaScript document.write statement as the response: a fixed greeting when a UserId
 * cookie exists, otherwise login and register links, unless site config 1 marks the site closed,
 * which redirects first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Pattern_1_Public_TopUser : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        if (config.IsClose == 1)
        {
            Response.Redirect("/Close.aspx");
        }

        // Only the cookie's presence is checked; its value is never read.
        if (Request.Cookies["UserId"] != null)
        {
            Response.Write("document.write('demo_user 欢迎来到示例商城！&nbsp;[用户中心]&nbsp;[修改密码]&nbsp;[退出]')");
        }
        else
        {
            Response.Write(
                "document.write('[<a href=/Pattern_1/Member/LoginAndReg.aspx>登录</a>]&nbsp;[<a href=/Pattern_1/Member/LoginAndReg.aspx>注册</a>]&nbsp;[忘记密码]');");
        }
    }
}
