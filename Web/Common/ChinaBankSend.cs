/*
 * Page_Load fills the protected fields, which the page markup reads when it renders. They are
 * computed afresh on each request from pay type 6, site config 1 and the v_oid in the request.
 */
using System;
using System.Web.Security;
using DALTELIX.BLL;
using DALTELIX.Models;

namespace DALTELIX.WEB
{
    /// <summary>
    /// 网银在线支付(PayOnline/ChinaBank/Send.aspx?v_oid=,v_amount 取该单号的订单记录,无订单时取充值的支付记录):商户号、密钥取支付方式第 6 行,
    /// v_md5info 为 v_amount、v_moneytype、v_oid、v_mid、v_url 与密钥相连的 MD5 大写;表单交给网银在线网关,
    /// 网关的回答回到 Recelive.aspx 校验
    /// </summary>
    public class PayOnline_ChinaBank_Send : System.Web.UI.Page
    {
        protected string v_mid, v_oid, v_amount, v_moneytype = "CNY", v_url, v_md5info;

        protected void Page_Load(object sender, EventArgs e)
        {
            SSF_PayType paytype = SSF_PayTypeManager.GetSSF_PayTypeById(6);
            v_mid = paytype.OnLineId;
            v_oid = Request["v_oid"];
            SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(v_oid);//金额取订单记录，无订单时取充值的支付记录
            // An order with this number takes priority. Only when none exists is the
            // online-payment record's PayPrice used.
            v_amount = (order != null ? order.Price : SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(v_oid).PayPrice).ToString();
            v_url = "http://" + SSF_ConfigManager.GetSSF_ConfigById(1).Domain + "/PayOnline/ChinaBank/Recelive.aspx";
            // The values are joined with no separators in a fixed order, so the other side must
            // rebuild the same string for the hashes to match. Changing the order or the text of
            // any value, such as the decimal formatting of v_amount, changes the hash.
            v_md5info = FormsAuthentication.HashPasswordForStoringInConfigFile(v_amount + v_moneytype + v_oid + v_mid + v_url + paytype.OnLineKey, "md5").ToUpper();
        }
    }
}
