public partial class Admin_Login
{
    protected System.Web.UI.WebControls.TextBox AdminId;
    protected System.Web.UI.WebControls.TextBox Password;
    protected System.Web.UI.WebControls.TextBox Code;
    protected System.Web.UI.HtmlControls.HtmlImage imgCode;
    protected System.Web.UI.WebControls.LinkButton lbtnH;
    protected System.Web.UI.WebControls.Button btnLogin;
    protected System.Web.UI.WebControls.Label ErrorMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
