public partial class Pattern_1_Help_FinePSW
{
    protected global::System.Web.UI.WebControls.TextBox UserId;
    protected global::System.Web.UI.WebControls.TextBox UserEmail;
    protected global::System.Web.UI.WebControls.TextBox Code;
    protected global::System.Web.UI.WebControls.ImageButton CodeImg;
    protected global::System.Web.UI.WebControls.Button btmSubmit;
    protected global::System.Web.UI.WebControls.Label ErrorMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
}
