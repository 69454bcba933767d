public partial class Admin_alvedor_Promotion_PlAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.DropDownList ddlProClass;
    protected global::System.Web.UI.WebControls.DropDownList ddlProList;
    protected global::System.Web.UI.WebControls.DropDownList ddlMemberList;
    protected global::System.Web.UI.WebControls.TextBox BuyDate;
    protected global::System.Web.UI.WebControls.TextBox ReviewContent;
    protected global::System.Web.UI.WebControls.RadioButton good;
    protected global::System.Web.UI.WebControls.RadioButton middle;
    protected global::System.Web.UI.WebControls.RadioButton bad;
    protected global::System.Web.UI.WebControls.TextBox MemberIp;
    protected global::System.Web.UI.WebControls.TextBox ReviewDate;
    protected global::System.Web.UI.WebControls.ImageButton imbSubmit;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
