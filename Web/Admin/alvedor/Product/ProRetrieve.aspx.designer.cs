public partial class Admin_alvedor_Product_ProRetrieve
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.HiddenField HidPSPC;
    protected System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected System.Web.UI.WebControls.Button Button2;
    protected System.Web.UI.WebControls.Button Button1;
    protected System.Web.UI.WebControls.Repeater rptProList;
    protected System.Web.UI.WebControls.Label ProAllNum;
    protected System.Web.UI.WebControls.Label lblp;
    protected System.Web.UI.WebControls.Label lblpc;
    protected System.Web.UI.WebControls.LinkButton hlfir;
    protected System.Web.UI.WebControls.LinkButton hlp;
    protected System.Web.UI.WebControls.LinkButton hln;
    protected System.Web.UI.WebControls.LinkButton hlla;
    protected System.Web.UI.WebControls.DropDownList ddlp;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
