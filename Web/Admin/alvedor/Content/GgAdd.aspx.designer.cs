public partial class Admin_alvedor_Content_GgAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox txtTitle;
    protected global::System.Web.UI.WebControls.CheckBox ToTop;
    protected global::System.Web.UI.WebControls.TextBox ys;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea content1;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
