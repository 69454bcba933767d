public partial class Admin_alvedor_Member_MemberDJEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.HiddenField HiddenId;
    protected global::System.Web.UI.WebControls.TextBox DJName;
    protected global::System.Web.UI.WebControls.TextBox OrderId;
    protected global::System.Web.UI.WebControls.RadioButtonList IsTS;
    protected global::System.Web.UI.WebControls.TextBox DJJF;
    protected global::System.Web.UI.WebControls.TextBox Discount;
    protected global::System.Web.UI.WebControls.HiddenField hidBGPic;
    protected global::System.Web.UI.WebControls.ImageButton imgUpdate;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
