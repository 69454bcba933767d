public partial class Admin_alvedor_Member_MemberReportForm
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeP;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeN;
    protected global::System.Web.UI.WebControls.Button btnReport;
    protected global::System.Web.UI.WebControls.LinkButton xsn;
    protected global::System.Web.UI.WebControls.LinkButton xsn1;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton4;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
}
