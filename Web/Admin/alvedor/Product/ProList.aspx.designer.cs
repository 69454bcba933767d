public partial class Admin_alvedor_Product_ProList : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.HiddenField HidPSPC;
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected global::System.Web.UI.WebControls.Button btntb;
    protected global::System.Web.UI.WebControls.Button btnpp;
    protected global::System.Web.UI.WebControls.HiddenField hidType;
    protected global::System.Web.UI.WebControls.HiddenField hidScope;
    protected global::System.Web.UI.WebControls.TextBox SearchProNumber;
    protected global::System.Web.UI.WebControls.TextBox SearchProName;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeP;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeN;
    protected global::System.Web.UI.WebControls.CheckBox SearchOn;
    protected global::System.Web.UI.WebControls.CheckBox SearchHot;
    protected global::System.Web.UI.WebControls.CheckBox SearchNew;
    protected global::System.Web.UI.WebControls.CheckBox SearchGood;
    protected global::System.Web.UI.WebControls.CheckBox SearchPing;
    protected global::System.Web.UI.WebControls.Button ImageButton1;
    protected global::System.Web.UI.WebControls.Repeater rptProList;
    protected global::System.Web.UI.WebControls.Label ProAllNum;
    protected global::System.Web.UI.WebControls.Label lblp;
    protected global::System.Web.UI.WebControls.Label lblpc;
    protected global::System.Web.UI.WebControls.LinkButton hlfir;
    protected global::System.Web.UI.WebControls.LinkButton hlp;
    protected global::System.Web.UI.WebControls.LinkButton hln;
    protected global::System.Web.UI.WebControls.LinkButton hlla;
    protected global::System.Web.UI.WebControls.DropDownList ddlp;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
