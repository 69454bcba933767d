public partial class Admin_alvedor_System_AdminAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox AdminId;
    protected global::System.Web.UI.WebControls.TextBox TrueName;
    protected global::System.Web.UI.WebControls.TextBox Password;
    protected global::System.Web.UI.WebControls.RadioButtonList JiBie;
    protected global::System.Web.UI.WebControls.DropDownList DepartmentManagements;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
