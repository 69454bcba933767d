public partial class Pattern_1_Member_memberUpdPwd
{
    protected global::System.Web.UI.WebControls.TextBox oldPwd;
    protected global::System.Web.UI.WebControls.TextBox newpwd;
    protected global::System.Web.UI.WebControls.Button btnSubmit;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
