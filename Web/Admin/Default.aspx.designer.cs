public partial class Admin_Default
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Repeater rptHeaderTool;
    protected global::System.Web.UI.WebControls.Repeater RptCreateSecountCount;
}
