public partial class Pattern_1_Member_MyJFJL
{
    protected global::System.Web.UI.WebControls.Repeater reptPopularize;
    protected global::System.Web.UI.WebControls.Label lbno;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
