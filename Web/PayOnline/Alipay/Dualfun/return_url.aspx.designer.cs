public partial class PayOnline_Alipay_Dualfun_return_url
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.WebControls.Label lbTrade_no;

    protected global::System.Web.UI.WebControls.Label lbOut_trade_no;

    protected global::System.Web.UI.WebControls.Label lbTotal_fee;

    protected global::System.Web.UI.WebControls.Label lbSubject;

    protected global::System.Web.UI.WebControls.Label lbBody;

    protected global::System.Web.UI.WebControls.Label lbBuyer_email;

    protected global::System.Web.UI.WebControls.Label LbName;

    protected global::System.Web.UI.WebControls.Label LbAddress;

    protected global::System.Web.UI.WebControls.Label LbZip;

    protected global::System.Web.UI.WebControls.Label LbPhone;

    protected global::System.Web.UI.WebControls.Label LbMobile;

    protected global::System.Web.UI.WebControls.Label lbTrade_status;

    protected global::System.Web.UI.WebControls.Label lbVerify;
}
