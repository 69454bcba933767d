public partial class Admin_alvedor_System_OnLineFa
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divOnly;
    protected global::System.Web.UI.WebControls.Label lblToolCount;
    protected global::System.Web.UI.WebControls.LinkButton lbtnToolUpdate;
    protected global::System.Web.UI.WebControls.TextBox txtCode;
    protected global::System.Web.UI.WebControls.TextBox txtKey;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
