/*
 * Starts an immediate payment by building a signed request from the payment type's merchant id and
 * key and redirecting the browser to it. The amount is read from the order whose id arrives in the
 * orderForm parameter, or from the matching online payment record when there is no order.
 * getRealIp supplies the client address sent with the request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.Models;
using tenpay;
using DALTELIX.BLL;

public class PayOnline_tenpayApp_Default : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Page_Load 方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        DALTELIX.Models.SSF_PayType model = new SSF_PayType();
        model = DALTELIX.BLL.SSF_PayTypeManager.GetSSF_PayTypeByName("财付通在线支付");//获取财付通在线支付的配置信息
        string bargainor_id = model.OnLineId;           //财付通商户号
        string key = model.OnLineKey;                      //财付通密钥
        string order_no;                          //商户订单号
        String date;
        {
            date = DateTime.Now.ToString("yyyyMMdd");         //系统时间
        }

        String transaction_id;                     //财付通订单号，该单号需要确保每次唯一
        {
            // Combined below into merchant id, then yyyyMMdd, then HHmmss, then 4 random
            // characters. For example, a 10-digit merchant id yields a 28-character transaction
            // id.
            transaction_id = DateTime.Now.ToString("HHmmss") + TenpayUtil.BuildRandomStr(4);     //取得商户流水号，保证月内不同订单号
        }

        order_no = Request["orderForm"].ToString();

        DALTELIX.Models.SSF_Config SSFConfig = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        transaction_id = bargainor_id + date + transaction_id;//订单号需要商户自己维护，确保唯一
        string directUrl = "http://" + SSFConfig.Domain + "/PayOnline/tenpayApp/return_url.aspx";  //设置即时到帐交易的返回页面

        string ip = getRealIp();

        //创建向财付通发送支付订单的请求类
        PayRequestHandler payRequestHandler = new PayRequestHandler(this.Context);
        payRequestHandler.setKey(key);//设置密钥
        payRequestHandler.init();//初始化
        // An order takes priority over a payment record. When neither exists, the fee is "1",
        // which is one unit of the smallest currency unit.
        SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(order_no);//金额取订单记录，无订单时取充值的支付记录
        SSF_PayOnline payOnline = SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(order_no);
        string total_fee = "1";
        if (order == null && payOnline.Id == 0)
        {
            total_fee = "1";
        }
        else 
        {
            // Converts the price to the smallest currency unit and rounds it to a whole number;
            // for example, 19.99 becomes 1999. Math.Round uses banker's rounding, so an exact half
            // goes to the even neighbour.
            total_fee = ((long)Math.Round(Convert.ToDouble(order != null ? order.Price : payOnline.PayPrice) * 100)).ToString();
        }

        //参数设置
        payRequestHandler.setParameter("bargainor_id", bargainor_id);//商户号
        payRequestHandler.setParameter("sp_billno", order_no);//商户订单号
        payRequestHandler.setParameter("transaction_id", transaction_id);//财付通交易单号
        payRequestHandler.setParameter("return_url", directUrl);//返回页面URL
        payRequestHandler.setParameter("desc", "Num:" + transaction_id);//备注
        payRequestHandler.setParameter("total_fee", total_fee);//商品总金额,以分为单位
        payRequestHandler.setParameter("spbill_create_ip", ip);//订单生成的机器IP，指用户浏览器端IP
        //返回验签后地址
        string requestUrl = payRequestHandler.getRequestURL();

        // getRequestURL produces the signed URL from the key and the parameters set above, so
        // every setParameter call must come before it.
        Response.Redirect(requestUrl);
    }

    /// <summary>
    /// X-Forwarded-For is used only when a Via header is also present. Its whole value is returned
    /// as is, which may be a comma-separated chain of addresses. Otherwise the direct connection
    /// address is returned.
    /// </summary>
    public static string getRealIp()
    {
        string CustomerIP = "";

        if (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_VIA"] != null
            && System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
        {
            CustomerIP = System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();
        }
        else
        {
            CustomerIP = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();
        }

        return CustomerIP;
    }

    #region Web 窗体设计器生成的代码
    /// <summary>
    /// InitializeComponent attaches Page_Load to the Load event, so this override is what makes the
    /// page run its payment logic.
    /// </summary>
    override protected void OnInit(EventArgs e)
    {
        //
        // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
        //
        InitializeComponent();
        base.OnInit(e);
    }

    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion
}
