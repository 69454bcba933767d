public partial class Admin_alvedor_Content_PlShow
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Label UserId;
    protected global::System.Web.UI.WebControls.Label ProName;
    protected global::System.Web.UI.WebControls.Label ReplayCount;
    protected global::System.Web.UI.WebControls.Label RecommendCount;
    protected global::System.Web.UI.WebControls.Label Subject;
    protected global::System.Web.UI.WebControls.TextBox ReviewContent;
    protected global::System.Web.UI.WebControls.Label ReviewDate;
    protected global::System.Web.UI.WebControls.Label Verify;
    protected global::System.Web.UI.WebControls.LinkButton lbYes;
    protected global::System.Web.UI.WebControls.LinkButton lbNo;
    protected global::System.Web.UI.WebControls.Label ReviewIp;
    protected global::System.Web.UI.WebControls.RadioButton RadioButton1;
    protected global::System.Web.UI.WebControls.RadioButton RadioButton2;
    protected global::System.Web.UI.WebControls.RadioButton RadioButton3;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.ImageButton MakeHtml;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton3;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
