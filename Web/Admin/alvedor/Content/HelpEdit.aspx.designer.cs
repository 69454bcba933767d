public partial class Admin_alvedor_Content_HelpEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.TextBox OrderId;
    protected global::System.Web.UI.WebControls.DropDownList HelpType;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea content1;
    protected global::System.Web.UI.WebControls.ImageButton ljsc1;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
