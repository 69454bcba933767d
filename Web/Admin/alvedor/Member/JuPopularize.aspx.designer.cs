public partial class Admin_alvedor_Member_JuPopularize
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.HiddenField HidPSPC;
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected global::System.Web.UI.WebControls.TextBox UserId;
    protected global::System.Web.UI.WebControls.TextBox ReuserId;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeP;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeN;
    protected global::System.Web.UI.WebControls.Button ImageButton1;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
    protected global::System.Web.UI.WebControls.Repeater rptTcList;
    protected global::System.Web.UI.WebControls.LinkButton lbAll;
    protected global::System.Web.UI.WebControls.LinkButton lbFan;
    protected global::System.Web.UI.WebControls.LinkButton lbNone;
    protected global::System.Web.UI.WebControls.Label lblp;
    protected global::System.Web.UI.WebControls.Label lblpc;
    protected global::System.Web.UI.WebControls.LinkButton hlfir;
    protected global::System.Web.UI.WebControls.LinkButton hlp;
    protected global::System.Web.UI.WebControls.LinkButton hln;
    protected global::System.Web.UI.WebControls.LinkButton hlla;
    protected global::System.Web.UI.WebControls.DropDownList ddlp;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
