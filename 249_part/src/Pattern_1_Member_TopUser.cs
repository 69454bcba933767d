/*
 * Emits a JavaScript document.write statement, not an HTML page, that renders a site header
 * greeting: a logged-in visitor gets a welcome link to the user center and a logout link, and
 * anyone else gets login, register and password-recovery links. The site title comes from
 * configuration record 1.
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
        // Postbacks write nothing.
        if (Page.IsPostBack)
        {
            return;
        }
        DALTELIX.Models.SSF_Config siteConfig = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        string userName = "";
        if (Request.Cookies["login"] != null)
        {
            // The first value stored in the cookie is taken as the user name.
            userName = Request.Cookies["Login"].Values[0];
              if(userName!="")
                  if (MakePublicManager.CutString2(userName,6) != "NoLogin")
                  {
                      // The name is HTML-encoded for the markup, then JavaScript-encoded so its
                      // quotes cannot end the single-quoted literal.
                      Response.Write("document.write('欢迎来到" + siteConfig.AllTitle + "！<a href=/Pattern_1/Member/UserCenter.aspx>欢迎您:" + HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(userName)) + "  </a><a href=/Pattern_1/Member/UserCenter.aspx>用户中心</a><a href=#> </a><a href=/Pattern_1/Member/LoginOut.aspx>退出 </a><a href=# class=topbglinea> </a> ');");
                  }
                  else
                  {
                      Response.Write("document.write('欢迎来到" + siteConfig.AllTitle + "！<a href=/Pattern_1/Member/Login.aspx>请登录</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Member/Reg.aspx>免费注册</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Help/FinePSW.aspx>找回密码</a>')");
                  }
              else
            Response.Write("document.write('欢迎来到" + siteConfig.AllTitle + "！<a href=/Pattern_1/Member/Login.aspx>请登录</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Member/Reg.aspx>免费注册</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Help/FinePSW.aspx>找回密码</a>')");
        }
        else
            Response.Write("document.write('欢迎来到" + siteConfig.AllTitle + "！<a href=/Pattern_1/Member/Login.aspx>请登录</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Member/Reg.aspx>免费注册</a><a href=# class=topbglinea> </a><a href=/Pattern_1/Help/FinePSW.aspx>找回密码</a>')");
    }

}
