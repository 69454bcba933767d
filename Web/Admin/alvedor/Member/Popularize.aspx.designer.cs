public partial class Admin_alvedor_Member_Popularize
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.RadioButtonList rdoUnUses;
    protected global::System.Web.UI.WebControls.TextBox Jf;
    protected global::System.Web.UI.WebControls.TextBox txtBi;
    protected global::System.Web.UI.WebControls.TextBox poContent;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
