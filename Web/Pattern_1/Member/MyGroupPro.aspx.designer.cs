public partial class Pattern_1_Member_MyGroupPro
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav2;
    protected System.Web.UI.WebControls.Repeater Repeater1;
    protected System.Web.UI.WebControls.Label NoMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
