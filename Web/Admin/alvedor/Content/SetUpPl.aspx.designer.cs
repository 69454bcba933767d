public partial class Admin_alvedor_Content_SetUpPl
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.RadioButtonList pltypes;
    protected global::System.Web.UI.WebControls.TextBox txtShow1;
    protected global::System.Web.UI.WebControls.RadioButtonList zxtype;
    protected global::System.Web.UI.WebControls.TextBox txtShow2;
    protected global::System.Web.UI.WebControls.ImageButton ljsc1;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
