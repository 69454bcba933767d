public partial class Pattern_1_Member_DdL
{
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Label NoMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
