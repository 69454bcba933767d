public partial class Admin_alvedor_Product_ProKindList
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.HiddenField HidPSPC;

    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;

    protected global::System.Web.UI.WebControls.Repeater rptKindList;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
