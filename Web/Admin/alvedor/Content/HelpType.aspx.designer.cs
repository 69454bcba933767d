public partial class Aadmin_Content_Content_HelpType
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected global::System.Web.UI.WebControls.Repeater rptHelpType;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
