using System;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;

public class PayOnline_tenpayApp_tenpay_med_Default : Page, IRequiresSessionState
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        DALTELIX.Models.SSF_PayType paytype = new DALTELIX.Models.SSF_PayType();
        paytype = DALTELIX.BLL.SSF_PayTypeManager.GetSSF_PayTypeByName("财付通在线支付");
        string chnid = paytype.OnLineId;
        string seller = paytype.OnLineId;
        string chnkey = paytype.OnLineKey;
        string session_id = DateTime.Now.ToString("HHmmss") + tenpaymed.TenpayUtil.BuildRandomStr(4);
        
        string sp_billno = Request["orderForm"];
        DALTELIX.Models.SSF_Config m = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);

        string returnUrl = "http://" + m.Domain + "/PayOnline/tenpayApp/tenpay_med/return_url.aspx";
        string show_url = "http://" + m.Domain + "/PayOnline/tenpayApp/tenpay_med/show_url.aspx";

        //创建MediPayRequest对象
        tenpaymed.MediPayRequest reqHandler = new tenpaymed.MediPayRequest(Context);

        //设置密钥
        reqHandler.setKey(chnkey);

        //初始化
        reqHandler.init();

        DALTELIX.Models.SSF_OrderForm order = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(sp_billno);//金额取订单记录，无订单时取充值的支付记录
        DALTELIX.Models.SSF_PayOnline payOnline = DALTELIX.BLL.SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(sp_billno);
        string total_fee = "1";
        if (order == null && payOnline.Id == 0)
        {
            total_fee = "1"; //支付费用
        }
        else
        {
            total_fee = (Convert.ToDouble(order != null ? order.Price : payOnline.PayPrice) * 100).ToString();
        }     
        
        //设置支付参数
        reqHandler.setParameter("chnid", chnid);
        reqHandler.setParameter("seller", seller);
        reqHandler.setParameter("mch_vno", sp_billno);
        reqHandler.setParameter("mch_returl", returnUrl);
        reqHandler.setParameter("show_url", show_url);
        reqHandler.setParameter("mch_name", sp_billno);
        reqHandler.setParameter("mch_price", total_fee);

        //获取请求带参数的url
        string requestUrl = reqHandler.getRequestURL();
        //返回带参数的url，提供前台页面利用正则表达式调用方式
        string req = "<a target=\"_blank\" href=\"" + requestUrl + "\">财付通支付</a>";

        //调用

        Response.Redirect(requestUrl);
    }

    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }
}
