public partial class Admin_alvedor_Content_PlList
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected global::System.Web.UI.WebControls.Repeater rptPLList;
    protected global::System.Web.UI.WebControls.Label lblp;
    protected global::System.Web.UI.WebControls.Label lblpc;
    protected global::System.Web.UI.WebControls.LinkButton hlfir;
    protected global::System.Web.UI.WebControls.LinkButton hlp;
    protected global::System.Web.UI.WebControls.LinkButton hln;
    protected global::System.Web.UI.WebControls.LinkButton hlla;
    protected global::System.Web.UI.WebControls.DropDownList ddlp;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
