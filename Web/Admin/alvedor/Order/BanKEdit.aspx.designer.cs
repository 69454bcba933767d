public partial class Admin_alvedor_Order_BanKEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox CompanyName;
    protected global::System.Web.UI.WebControls.TextBox URL;
    protected global::System.Web.UI.WebControls.TextBox Payee;
    protected global::System.Web.UI.WebControls.RadioButtonList State;
    protected global::System.Web.UI.WebControls.Label lblid;
    protected global::System.Web.UI.WebControls.Label lblOrderId;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
