public partial class Admin_alvedor_System_ShortMessageALLOnLine
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Button btnALLMember;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.TextBox txtAddNumber;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.CheckBoxList cblSearchList;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea UpdatePro;
    protected global::System.Web.UI.WebControls.Button btnSend;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
