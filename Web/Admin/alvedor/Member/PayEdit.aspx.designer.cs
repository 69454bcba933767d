public partial class Admin_alvedor_Member_PayEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Label memberId;
    protected global::System.Web.UI.WebControls.Label pay;
    protected global::System.Web.UI.WebControls.Label paytype;
    protected global::System.Web.UI.WebControls.Label sates;
    protected global::System.Web.UI.WebControls.Label time;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
