public partial class Admin_alvedor_Order_OrderComTempleteEdit
{
    protected System.Web.UI.WebControls.TextBox TextBox1;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.WebControls.FileUpload fudBG;
    protected System.Web.UI.WebControls.DropDownList ddlFontStyle;
    protected System.Web.UI.WebControls.DropDownList ddlBig;
    protected System.Web.UI.WebControls.Button btnSaveThisPage;
    protected System.Web.UI.WebControls.HiddenField HiddenField3;
    protected System.Web.UI.WebControls.HiddenField HiddenField2;
    protected System.Web.UI.WebControls.HiddenField HiddenField1;
    protected System.Web.UI.WebControls.HiddenField HiddenField4;
    protected System.Web.UI.WebControls.DropDownList ddlId;
    protected System.Web.UI.WebControls.DropDownList ddlName;
    protected System.Web.UI.WebControls.DropDownList ddlStyle;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
