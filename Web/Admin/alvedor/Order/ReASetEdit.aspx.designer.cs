public partial class Admin_alvedor_Order_ReASetEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.TextBox Hints;
    protected global::System.Web.UI.WebControls.CheckBox cboShow;
    protected global::System.Web.UI.WebControls.ImageButton imgUpdate;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
