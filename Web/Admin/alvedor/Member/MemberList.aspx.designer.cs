public partial class Admin_alvedor_Member_MemberList
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.HiddenField HidPSPC;
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected global::System.Web.UI.WebControls.TextBox UserId;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeP;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeN;
    protected global::System.Web.UI.WebControls.TextBox MemEmail;
    protected global::System.Web.UI.WebControls.DropDownList MemberDj;
    protected global::System.Web.UI.WebControls.Button ImageButton1;
    protected global::System.Web.UI.WebControls.Button btnTbEl;
    protected global::System.Web.UI.WebControls.Label count;
    protected global::System.Web.UI.WebControls.Repeater rptMemberList;
    protected global::System.Web.UI.WebControls.Label lblp;
    protected global::System.Web.UI.WebControls.Label lblpc;
    protected global::System.Web.UI.WebControls.LinkButton hlfir;
    protected global::System.Web.UI.WebControls.LinkButton hlp;
    protected global::System.Web.UI.WebControls.LinkButton hln;
    protected global::System.Web.UI.WebControls.LinkButton hlla;
    protected global::System.Web.UI.WebControls.DropDownList ddlp;
    protected global::System.Web.UI.WebControls.Repeater rptOutMember;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
