/*
 * Writes a JavaScript document.write statement as the response: welcome and user-center links when
 * the login cookie holds a name, otherwise login and register links. Only the first request, not a
 * postback, produces output.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;

/// <summary>
///topuser 用户身份判断
/// </summary>
public partial class Pattern_1_Member_TopUser : System.Web.UI.Page
{
  

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // The returned configuration is not used here.
            SSF_ConfigManager.GetSSF_ConfigById(1);
            string tloginname = "";
            //如果cookie存在
            if (Request.Cookies["login"] != null)
            {
                // The cookie's first value is taken as the login name.
                tloginname = Request.Cookies["Login"].Values[0];;
                if (tloginname != "")
                {
                    if (MakePublicManager.CutString2(tloginname, 6) != "NoLogin")
                    {
                        // The name is HTML-encoded, then escaped for a JavaScript string, because
                        // it lands inside the single-quoted document.write argument.
                        string safeName = HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(tloginname));
                        Response.Write("document.write('<a  href=/Pattern_1/Member/UserCenter.aspx>欢迎您:" + safeName + "  </a> <a  href=/Pattern_1/Member/UserCenter.aspx>用户中心</a> <a  href=/Pattern_1/Member/LoginOut.aspx>退出</a> ');");
                        return;
                    }
                    else
                    {
                        // The doubled backslash emits \' so the class quotes stay inside the
                        // script's string literal.
                        Response.Write("document.write('<a class=\\'i_l\\' href=/Pattern_1/Member/Login.aspx>登录</a> <a class=\\'i_r\\' href=/Pattern_1/Member/Reg.aspx>免费注册</a>')");
                        return;
                    }
                }
                else
                {
                    Response.Write("document.write('<a class=\\'i_l\\' href=/Pattern_1/Member/Login.aspx>登录</a> <a class=\\'i_r\\' href=/Pattern_1/Member/Reg.aspx>免费注册</a>')");
                    return;
                }
            }
            else
            {
                // With no cookie, the same links are written with unquoted class attributes, which
                // need no escaping.
                Response.Write("document.write('<a class=i_l href=/Pattern_1/Member/Login.aspx>登录</a> <a class=i_r href=/Pattern_1/Member/Reg.aspx>免费注册</a>')");
            }

        }
    }
}
