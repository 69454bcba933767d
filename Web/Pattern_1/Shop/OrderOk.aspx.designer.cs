public partial class Pattern_1_Shop_OrderOk
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label OrderId;
    protected global::System.Web.UI.WebControls.Label CrrcySign;
    protected global::System.Web.UI.WebControls.Label TotalPrice;
    protected global::System.Web.UI.WebControls.HyperLink LJZF;
    protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
    protected global::System.Web.UI.WebControls.Panel BankList;
    protected global::System.Web.UI.WebControls.Repeater reptBankList;
    protected global::System.Web.UI.WebControls.Label Label1;
}
