public partial class Admin_alvedor_Content_ZxShow
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Label ProName;
    protected global::System.Web.UI.WebControls.Label UserId;
    protected global::System.Web.UI.WebControls.Label ConsultationDate;
    protected global::System.Web.UI.WebControls.Label Verify;
    protected global::System.Web.UI.WebControls.LinkButton lbYes;
    protected global::System.Web.UI.WebControls.LinkButton lbNo;
    protected global::System.Web.UI.WebControls.TextBox Content;
    protected global::System.Web.UI.WebControls.Label ReplayConTent;
    protected global::System.Web.UI.WebControls.Label ReplayDate;
    protected global::System.Web.UI.WebControls.TextBox Replay;
    protected global::System.Web.UI.WebControls.ImageButton imgReplay;
    protected global::System.Web.UI.WebControls.Label ReplayPleased;
    protected global::System.Web.UI.WebControls.Label ReplayNoPleased;
    protected global::System.Web.UI.WebControls.Label Ip;
    protected global::System.Web.UI.WebControls.ImageButton MakeHtml;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton3;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.WebControls.HiddenField hd1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
