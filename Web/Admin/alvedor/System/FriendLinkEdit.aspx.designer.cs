public partial class Admin_alvedor_System_FriendLinkEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox txtOrderId;
    protected global::System.Web.UI.WebControls.TextBox txtFName;
    protected global::System.Web.UI.WebControls.TextBox txtNetAddress;
    protected global::System.Web.UI.WebControls.HiddenField hidBGPic;
    protected global::System.Web.UI.WebControls.RadioButtonList rblDisplay;
    protected global::System.Web.UI.WebControls.ImageButton ljsc1;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
