public partial class Admin_alvedor_System_CrrcyManageAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.DropDownList ddlCrrcy;
    protected global::System.Web.UI.WebControls.TextBox CrrcyName;
    protected global::System.Web.UI.WebControls.TextBox CrrcySign;
    protected global::System.Web.UI.WebControls.TextBox txtHL;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
