public partial class Aadmin_System_Content_SysMessage
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox AllTitle;
    protected global::System.Web.UI.WebControls.TextBox Domain;
    protected global::System.Web.UI.WebControls.HiddenField hidBGPic;
    protected global::System.Web.UI.WebControls.TextBox Trait;
    protected global::System.Web.UI.WebControls.TextBox Keyword;
    protected global::System.Web.UI.WebControls.TextBox Describe;
    protected global::System.Web.UI.WebControls.TextBox MainPhone;
    protected global::System.Web.UI.WebControls.TextBox MainEmail;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea content1;
    protected global::System.Web.UI.WebControls.TextBox Flowmeter;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
