public partial class Admin_alvedor_Order_PostTypeAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox PostName;
    protected global::System.Web.UI.WebControls.TextBox OrderId;
    protected global::System.Web.UI.WebControls.TextBox Scope;
    protected global::System.Web.UI.WebControls.RadioButtonList IsUse;
    protected global::System.Web.UI.WebControls.DropDownList drpyf;
    protected global::System.Web.UI.WebControls.CheckBoxList cboLogic;
    protected global::System.Web.UI.WebControls.ImageButton ibAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
