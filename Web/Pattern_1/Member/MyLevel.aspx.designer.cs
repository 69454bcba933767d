public partial class Pattern_1_Member_MyLevel
{
    protected global::System.Web.UI.WebControls.Label DJ;
    protected global::System.Web.UI.WebControls.Label LastJF;
    protected global::System.Web.UI.WebControls.Label JF;
    protected global::System.Web.UI.WebControls.Repeater reptMemDj;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
