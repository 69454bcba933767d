public partial class Pattern_1_Member_Gg
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav2;
    protected global::System.Web.UI.WebControls.Label NoMessage;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
