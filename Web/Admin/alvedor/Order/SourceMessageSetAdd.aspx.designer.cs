public partial class Admin_alvedor_Order_SourceMessageSetAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox txtShopName;
    protected global::System.Web.UI.WebControls.TextBox txtSName;
    protected global::System.Web.UI.WebControls.DropDownList Province;
    protected global::System.Web.UI.WebControls.DropDownList City;
    protected global::System.Web.UI.WebControls.DropDownList Area;
    protected global::System.Web.UI.WebControls.TextBox txtAddress;
    protected global::System.Web.UI.WebControls.TextBox txtMo;
    protected global::System.Web.UI.WebControls.TextBox TextBox4;
    protected global::System.Web.UI.WebControls.TextBox txtCodeNum;
    protected global::System.Web.UI.WebControls.TextBox txtCO;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
