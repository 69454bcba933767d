/// <summary>
/// On the first load, the page writes a single JavaScript document.write statement as its response.
/// If the login cookie holds a name, that statement shows a greeting with user-center and logout
/// links; otherwise it shows login and registration links.
/// </summary>
public class Pattern_1_Member_TopUser : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return (System.Web.Profile.DefaultProfile)(object)this.Context.Profile;
        }
    }
    
    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
     protected void Page_Load(object sender, System.EventArgs e)
{
if (!IsPostBack)
{
DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);

string loginuser = "";
if(Request.Cookies["login"] != null)
{
// Only the first value in the cookie's value collection is used as the user name.
loginuser=Request.Cookies["Login"].Values[0];
    if (loginuser != "")
    {
         
        // A non-empty cookie whose CutString2 result equals "NoLogin" still gets the guest links.
        if(DALTELIX.BLL.MakePublicManager.CutString2(loginuser,6)!="NoLogin")
        {
            
            // The name is HTML-encoded for the markup and then JavaScript-encoded, so quotes and
            // backslashes cannot end the single-quoted script string.
            string displayUser = System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.HtmlEncode(loginuser));
            Response.Write("document.write('<a style=color:#CEC9CB; href=/Pattern_1/Member/UserCenter.aspx>欢迎您:"+displayUser+"  </a> <a style=color:#CEC9CB; href=/Pattern_1/Member/UserCenter.aspx>用户中心</a> <a style=color:#CEC9CB; href=/Pattern_1/Member/LoginOut.aspx>退出</a> ');");
        }
        else
        {
Response.Write("document.write('<a class=i_l href=/Pattern_1/Member/Login.aspx>登录</a> <a class=i_r href=/Pattern_1/Member/Reg.aspx>免费注册</a>')");
}
}
else
{
// An empty cookie value is treated as a guest.
Response.Write("document.write('<a class=i_l href=/Pattern_1/Member/Login.aspx>登录</a> <a class=i_r href=/Pattern_1/Member/Reg.aspx>免费注册</a>')");
}
}
else
{
// When no login cookie is sent, the guest links are written.
Response.Write("document.write('<a class=i_l href=/Pattern_1/Member/Login.aspx>登录</a> <a class=i_r href=/Pattern_1/Member/Reg.aspx>免费注册</a>')");
}
}

}
}
