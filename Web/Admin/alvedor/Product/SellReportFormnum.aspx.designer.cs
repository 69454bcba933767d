public partial class Admin_alvedor_Product_SellReportFormnum
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.HiddenField HidPSPC;
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeP;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeN;
    protected global::System.Web.UI.WebControls.Button btnReport;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl fast;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.LinkButton hlfir;
    protected global::System.Web.UI.WebControls.LinkButton hlp;
    protected global::System.Web.UI.WebControls.Label lblp;
    protected global::System.Web.UI.WebControls.Label lblpc;
    protected global::System.Web.UI.WebControls.LinkButton hln;
    protected global::System.Web.UI.WebControls.LinkButton hlla;
    protected global::System.Web.UI.WebControls.DropDownList ddlp;
}
