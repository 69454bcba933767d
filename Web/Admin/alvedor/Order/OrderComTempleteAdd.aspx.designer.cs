public partial class Admin_alvedor_Order_OrderComTempleteAdd
{
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.FileUpload fudBG;
    protected global::System.Web.UI.WebControls.Button btnSaveThisPage;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField3;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField2;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
