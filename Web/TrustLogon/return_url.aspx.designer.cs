public partial class TrustLogon_return_url
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label LblShow;
}
