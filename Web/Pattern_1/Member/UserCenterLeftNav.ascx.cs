/// <summary>
/// On first load, treats a missing or empty "login" cookie as signed out, writing a script that
/// alerts the user and sends them to Login.aspx.
/// </summary>
public class Pattern_1_Member_UserCenterLeftNav : System.Web.UI.UserControl {
    protected void Page_Load(object sender, System.EventArgs e) {
        if (!this.Page.IsPostBack) {
            System.Web.HttpCookie loginCookie = Request.Cookies["login"];
            if (loginCookie == null || loginCookie.Value == "") {
                // Targets window.parent, so the enclosing frame's page is redirected too.
                Response.Write("<script>alert('您尚未登陆或登陆超时！');window.parent.location='Login.aspx'</script>");
                return;
            }
            loginCookie.Values["UserId"].ToString();
        }
    }
    public Pattern_1_Member_UserCenterLeftNav() {
    }
}
