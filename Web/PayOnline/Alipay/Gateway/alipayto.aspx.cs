/*
 * Lets a payer choose Alipay balance or a specific bank for one order, then hands the order to the
 * Alipay gateway. Page_Load takes the order number from the query string and finds the amount,
 * from the order record or else from the top-up payment record. It shows the number and amount in
 * two labels. On the button's postback, the click handler reads the same number and the amount
 * from that label, and turns the radio selection into paymethod and defaultbank. It gathers every
 * request field in a sorted dictionary and writes the HTML returned by GatewayService straight
 * into the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using AlipayClass;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.Data.SqlClient;

public class alipayto : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label TxtSubject;
    protected Label TxtTotal_fee;
    protected HtmlInputRadioButton Radio1;
    protected HtmlInputRadioButton Radio2;
    protected HtmlInputRadioButton Radio9;
    protected HtmlInputRadioButton Radio21;
    protected HtmlInputRadioButton Radio22;
    protected HtmlInputRadioButton Radio3;
    protected HtmlInputRadioButton Radio10;
    protected HtmlInputRadioButton Radio20;
    protected HtmlInputRadioButton Radio23;
    protected HtmlInputRadioButton Radio4;
    protected HtmlInputRadioButton Radio11;
    protected HtmlInputRadioButton Radio19;
    protected HtmlInputRadioButton Radio24;
    protected HtmlInputRadioButton Radio5;
    protected HtmlInputRadioButton Radio12;
    protected HtmlInputRadioButton Radio18;
    protected HtmlInputRadioButton Radio25;
    protected HtmlInputRadioButton Radio6;
    protected HtmlInputRadioButton Radio13;
    protected HtmlInputRadioButton Radio17;
    protected HtmlInputRadioButton Radio26;
    protected HtmlInputRadioButton Radio7;
    protected HtmlInputRadioButton Radio14;
    protected HtmlInputRadioButton Radio16;
    protected HtmlInputRadioButton Radio27;
    protected HtmlInputRadioButton Radio8;
    protected HtmlInputRadioButton Radio15;
    protected Button BtnAlipay;
    protected HtmlForm Form1;

    /// <summary>
    /// Runs on first load and again on the button's postback before BtnAlipay_Click, so the amount
    /// label is refilled from the database each time rather than kept from the earlier request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The request URL must carry out_trade_no; without it the indexer yields null and ToString
        // throws before any lookup.
        TxtSubject.Text = Request.QueryString["out_trade_no"].ToString();
        SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(TxtSubject.Text);//付款金额取订单记录，无订单时取充值的支付记录
        // An order record takes precedence: if order X exists its Price is shown, and only when
        // GetSSF_OrderFormByFormId returns null is PayPrice from the payment record with the same
        // number used.
        TxtTotal_fee.Text = (order != null ? order.Price : SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(TxtSubject.Text).PayPrice).ToString();
    }
    protected void BtnAlipay_Click(object sender, EventArgs e)
    {
        //必填参数//
        GatewayConfig C = new GatewayConfig();
        string PartnerID = C.Partner;
        string PartnerKey = C.Key;
        string Sellemail = C.Seller_email;
        string Inputcharset = C.Input_charset;

        string notifyUrl = C.Notify_url;
        string returnUrl = C.Return_url;
        string showUrl = C.Show_url;
        string signType = C.Sign_type;
        //业务数据
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);

        string out_trade_no = Request.QueryString["out_trade_no"].ToString();
        string subject = config.AllTitle; //商品在支付宝的标题

        string body = config.AllTitle; //商品在支付宝的描述

        // The amount is the label text set by Page_Load on this same request, so it comes from the
        // stored records and not from anything the user typed.
        string total_fee = TxtTotal_fee.Text; //Page_Load 按订单号从记录中取得的金额

        string paymethod = "";
        string defaultbank = "";
        // Radio1 means paying from the Alipay account, and defaultbank stays empty in that case.
        if (Radio1.Checked == true)
        {
            paymethod = "directPay";

        }
        else
        {

            // Any state other than Radio1 checked is treated as bank payment; if no bank radio is
            // checked either, the request still goes out as bankPay with an empty defaultbank.
            paymethod = "bankPay";
            defaultbank = "";
            // The checks run in this fixed order and the first checked radio wins, so if two were
            // somehow checked, the earlier one in this chain decides the bank code sent.
            if (Radio2.Checked == true)
            {
                defaultbank = Radio2.Value;
            }
            else if (Radio9.Checked == true)
            {
                defaultbank = Radio9.Value;

            }
            else if (Radio21.Checked == true)
            {
                defaultbank = Radio21.Value;

            }
            else if (Radio22.Checked == true)
            {
                defaultbank = Radio22.Value;

            }
            else if (Radio3.Checked == true)
            {
                defaultbank = Radio3.Value;

            }
            else if (Radio10.Checked == true)
            {
                defaultbank = Radio10.Value;

            }
            else if (Radio20.Checked == true)
            {
                defaultbank = Radio20.Value;

            }
            else if (Radio23.Checked == true)
            {
                defaultbank = Radio23.Value;

            }
            else if (Radio4.Checked == true)
            {
                defaultbank = Radio4.Value;

            }
            else if (Radio11.Checked == true)
            {
                defaultbank = Radio11.Value;

            }
            else if (Radio19.Checked == true)
            {
                defaultbank = Radio19.Value;

            }
            else if (Radio24.Checked == true)
            {
                defaultbank = Radio24.Value;

            }
            else if (Radio5.Checked == true)
            {
                defaultbank = Radio5.Value;

            }
            else if (Radio12.Checked == true)
            {
                defaultbank = Radio12.Value;

            }
            else if (Radio18.Checked == true)
            {
                defaultbank = Radio18.Value;

            }
            else if (Radio25.Checked == true)
            {
                defaultbank = Radio25.Value;

            }
            else if (Radio6.Checked == true)
            {
                defaultbank = Radio6.Value;

            }
            else if (Radio13.Checked == true)
            {
                defaultbank = Radio13.Value;

            }
            else if (Radio17.Checked == true)
            {
                defaultbank = Radio17.Value;

            }
            else if (Radio26.Checked == true)
            {
                defaultbank = Radio26.Value;

            }
            else if (Radio7.Checked == true)
            {
                defaultbank = Radio7.Value;

            }
            else if (Radio14.Checked == true)
            {
                defaultbank = Radio14.Value;

            }
            else if (Radio16.Checked == true)
            {
                defaultbank = Radio16.Value;

            }
            else if (Radio27.Checked == true)
            {
                defaultbank = Radio27.Value;

            }
            else if (Radio8.Checked == true)
            {
                defaultbank = Radio8.Value;

            }
            else if (Radio15.Checked == true)
            {
                defaultbank = Radio15.Value;

            }
        }
        // The optional fields below are all sent as empty strings; none of them is filled anywhere
        // on this page.
        string anti_phishing_key = "";
        //防钓鱼时间戳//
        string exter_invoke_ip = "";
        //客户端的IP地址//
        string extra_common_param = "";
        //公用回传参数//
        //如果用户请求时传递了该参数，则返回给商户时会回传该参数//
        string buyer_email = "";
        //默认买家支付宝账号
        //以下参数，是用于分润业务的非必填参数//
        string royalty_type = "";
        //提成类型//
        string royalty_parameters = "";
        //分润账号集//

        //构造请求数据
        SortedDictionary<string, string> sPara = new SortedDictionary<string, string>();
        // SortedDictionary keeps the keys in sorted order whatever the order of these Add calls,
        // and Add throws on a duplicate key, so each field name may appear only once.
        sPara.Add("payment_type", "1");
        sPara.Add("show_url", showUrl);
        sPara.Add("out_trade_no", out_trade_no);
        sPara.Add("subject", subject);
        sPara.Add("body", body);
        sPara.Add("total_fee", total_fee);
        sPara.Add("paymethod", paymethod);
        sPara.Add("defaultbank", defaultbank);
        sPara.Add("anti_phishing_key", anti_phishing_key);
        sPara.Add("exter_invoke_ip", exter_invoke_ip);
        sPara.Add("extra_common_param", extra_common_param);
        sPara.Add("buyer_email", buyer_email);
        sPara.Add("royalty_type", royalty_type);
        sPara.Add("royalty_parameters", royalty_parameters);
        GatewayService Service = new GatewayService();
        // All gateway-specific handling, including use of the GatewayConfig values, happens inside
        // Create_direct_pay_by_user; this page only supplies the business fields.
        string sHtmlText = Service.Create_direct_pay_by_user(sPara);//调用处理函数
        // The returned HTML is written raw into this postback's response, so the browser receives
        // it as part of the page output.
        Response.Write(sHtmlText);
    }

}
