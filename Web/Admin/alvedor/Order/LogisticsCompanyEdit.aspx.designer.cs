public partial class Admin_alvedor_Order_LogisticsCompanyEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox CompanyName;
    protected global::System.Web.UI.WebControls.TextBox URL;
    protected global::System.Web.UI.WebControls.TextBox Phone;
    protected global::System.Web.UI.WebControls.TextBox Email;
    protected global::System.Web.UI.WebControls.TextBox LinkMan;
    protected global::System.Web.UI.WebControls.RadioButtonList State;
    protected global::System.Web.UI.WebControls.TextBox Deciption;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
