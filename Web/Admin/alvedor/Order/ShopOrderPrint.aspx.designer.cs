public partial class Admin_alvedor_Order_ShopOrderPrint
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Label lblXinxi;
    protected global::System.Web.UI.WebControls.Label FormId;
    protected global::System.Web.UI.WebControls.Label DgDate;
    protected global::System.Web.UI.WebControls.Label GatherName;
    protected global::System.Web.UI.WebControls.Label Telphone;
    protected global::System.Web.UI.WebControls.Label PostType;
    protected global::System.Web.UI.WebControls.Label lblShouHuoPeople;
    protected global::System.Web.UI.WebControls.Label lblDianHua;
    protected global::System.Web.UI.WebControls.Label lblShouJi;
    protected global::System.Web.UI.WebControls.Label lblyoubian;
    protected global::System.Web.UI.WebControls.Label Address;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Label ProCount;
    protected global::System.Web.UI.WebControls.Label ProPrice;
    protected global::System.Web.UI.WebControls.Label Label16;
    protected global::System.Web.UI.WebControls.Label Label17;
    protected global::System.Web.UI.WebControls.Label Label23;
    protected global::System.Web.UI.WebControls.Label Label18;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
