public partial class Admin_alvedor_Product_ClassAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.DropDownList ddlClass;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.TextBox ClassName;
    protected global::System.Web.UI.WebControls.TextBox OrderId;
    protected global::System.Web.UI.WebControls.TextBox PCount;
    protected global::System.Web.UI.WebControls.RadioButtonList ShowType;
    protected global::System.Web.UI.WebControls.RadioButtonList Show;
    protected global::System.Web.UI.WebControls.TextBox SWidth;
    protected global::System.Web.UI.WebControls.TextBox SHeight;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
    protected global::System.Web.UI.WebControls.TextBox BWidth;
    protected global::System.Web.UI.WebControls.TextBox BHeight;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
    protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
    protected global::System.Web.UI.WebControls.TextBox Trait;
    protected global::System.Web.UI.WebControls.TextBox Keyword;
    protected global::System.Web.UI.WebControls.TextBox Description;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
