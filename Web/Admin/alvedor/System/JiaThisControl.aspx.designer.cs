public partial class Aadmin_System_Content_JiaThisControl
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.RadioButtonList status;
    protected global::System.Web.UI.WebControls.RadioButtonList styles;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::System.Web.UI.WebControls.RadioButtonList weizhi;
    protected global::System.Web.UI.WebControls.RadioButton rbModle1;
    protected global::System.Web.UI.WebControls.RadioButton rbModle2;
    protected global::System.Web.UI.WebControls.RadioButton rbModle3;
    protected global::System.Web.UI.WebControls.RadioButton rbModle4;
    protected global::System.Web.UI.WebControls.RadioButton rbModle5;
    protected global::System.Web.UI.WebControls.RadioButton rbModle6;
    protected global::System.Web.UI.WebControls.RadioButton rbModle0;
    protected global::System.Web.UI.WebControls.RadioButton rbModle8;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton6;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
