public partial class Admin_alvedor_Content_NewsType
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected global::System.Web.UI.WebControls.Repeater rptNewsType;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
