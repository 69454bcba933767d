public partial class Admin_alvedor_System_GgList
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.HiddenField HidPSPC;

    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;

    protected global::System.Web.UI.WebControls.Repeater Repeater1;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
