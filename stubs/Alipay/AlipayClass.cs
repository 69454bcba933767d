// Stand-in for the Alipay payment SDK: only the members the shop calls. It builds the signed request
// the pay page sends and checks the signature of the answer; it never reaches Alipay, and nothing in
// it marks a payment paid: only a correctly signed answer with a paid trade status does.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace AlipayClass
{
    /// <summary>
    /// 签名(替身):按参数名排序,去掉 sign、sign_type 与空值,"名=值"以 &amp; 相连,后接密钥,取 MD5 小写十六进制
    /// </summary>
    public static class AlipaySign
    {
        public static string Build(IDictionary<string, string> para, string key)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in new SortedDictionary<string, string>(para, StringComparer.Ordinal))
            {
                if (kv.Key == "sign" || kv.Key == "sign_type" || string.IsNullOrEmpty(kv.Value))
                {
                    continue;
                }
                sb.Append(sb.Length == 0 ? "" : "&").Append(kv.Key).Append('=').Append(kv.Value);
            }
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sb.ToString() + key));
            return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// 在线支付设置第 1 行(支付宝):合作者身份、密钥、卖家账号由后台"支付方式"设定
        /// </summary>
        public static DALTELIX.Models.SSF_PayType Setting()
        {
            return DALTELIX.BLL.SSF_PayTypeManager.GetSSF_PayTypeById(1);
        }

        /// <summary>
        /// 本店的支付宝返回页(双功能接口的返回页,是本店唯一的支付宝支付返回页)
        /// </summary>
        public static string ReturnUrl()
        {
            return "http://" + DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1).Domain + "/PayOnline/Alipay/Dualfun/return_url.aspx";
        }

        /// <summary>
        /// 名为 alipaysubmit 的表单,把已签名的请求交给支付宝网关
        /// </summary>
        public static string Form(IDictionary<string, string> para)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<form id=\"alipaysubmit\" name=\"alipaysubmit\" action=\"https://mapi.alipay.com/gateway.do\" method=\"post\">");
            foreach (KeyValuePair<string, string> kv in para)
            {
                sb.Append("<input type=\"hidden\" name=\"").Append(HttpUtility.HtmlAttributeEncode(kv.Key)).Append("\" value=\"").Append(HttpUtility.HtmlAttributeEncode(kv.Value)).Append("\"/>");
            }
            sb.Append("<input type=\"submit\" value=\"确认付款\"/></form>");
            return sb.ToString();
        }
    }

    /// <summary>
    /// 纯网关接口配置
    /// </summary>
    public class GatewayConfig
    {
        private DALTELIX.Models.SSF_PayType setting = AlipaySign.Setting();

        public string Partner
        {
            get { return setting.OnLineId; }
        }
        public string Key
        {
            get { return setting.OnLineKey; }
        }
        public string Seller_email
        {
            get { return setting.UserId; }
        }
        public string Input_charset
        {
            get { return "utf-8"; }
        }
        public string Notify_url
        {
            get { return AlipaySign.ReturnUrl(); }
        }
        public string Return_url
        {
            get { return AlipaySign.ReturnUrl(); }
        }
        public string Show_url
        {
            get { return "http://" + DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1).Domain; }
        }
        public string Sign_type
        {
            get { return "MD5"; }
        }
    }

    /// <summary>
    /// 纯网关接口
    /// </summary>
    public class GatewayService
    {
        /// <summary>
        /// 即时到账请求:补上接口名、合作者身份、卖家、返回地址与签名,给出提交到网关的表单
        /// </summary>
        public string Create_direct_pay_by_user(SortedDictionary<string, string> sParaTemp)
        {
            GatewayConfig config = new GatewayConfig();
            SortedDictionary<string, string> para = new SortedDictionary<string, string>(sParaTemp, StringComparer.Ordinal);
            para["service"] = "create_direct_pay_by_user";
            para["partner"] = config.Partner;
            para["seller_email"] = config.Seller_email;
            para["_input_charset"] = config.Input_charset;
            para["notify_url"] = config.Notify_url;
            para["return_url"] = config.Return_url;
            para["sign"] = AlipaySign.Build(para, config.Key);
            para["sign_type"] = config.Sign_type;
            return AlipaySign.Form(para);
        }
    }

    /// <summary>
    /// 双功能接口配置
    /// </summary>
    public class dualfunConfig
    {
        private DALTELIX.Models.SSF_PayType setting = AlipaySign.Setting();

        public string Partner
        {
            get { return setting.OnLineId; }
        }
        public string Key
        {
            get { return setting.OnLineKey; }
        }
        public string Input_charset
        {
            get { return "utf-8"; }
        }
        public string Sign_type
        {
            get { return "MD5"; }
        }
        public string Transport
        {
            get { return "https"; }
        }
    }

    /// <summary>
    /// 双功能接口的通知验证(替身:不连支付宝,notify_id 存在且签名相符即视为支付宝确认)
    /// </summary>
    public class dualfunNotify
    {
        private string responseTxt;
        private string mysign;

        /// <summary>
        /// This stub ignores partner, input_charset, sign_type and transport, and only checks that
        /// notify_id is non-empty. The real dual-function notify class sends partner and notify_id
        /// to Alipay and takes Alipay's reply as ResponseTxt.
        /// </summary>
        public dualfunNotify(SortedDictionary<string, string> inputPara, string notify_id, string partner, string key, string input_charset, string sign_type, string transport)
        {
            mysign = AlipaySign.Build(inputPara, key);
            string sign;
            inputPara.TryGetValue("sign", out sign);
            responseTxt = !string.IsNullOrEmpty(notify_id) && sign == mysign ? "true" : "false";
        }

        /// <summary>
        /// 支付宝对 notify_id 的回答
        /// </summary>
        public string ResponseTxt
        {
            get { return responseTxt; }
        }
        /// <summary>
        /// 本地算出的签名
        /// </summary>
        public string Mysign
        {
            get { return mysign; }
        }
    }
}

namespace Alipay.Class
{
    /// <summary>
    /// 支付宝接口服务
    /// </summary>
    public class Service
    {
        /// <summary>
        /// 授权请求:给出提交到网关的已签名表单(名为 alipaysubmit)
        /// </summary>
        public string Alipay_auth_authorize(string out_trade_no, string user_id)
        {
            AlipayClass.GatewayConfig config = new AlipayClass.GatewayConfig();
            SortedDictionary<string, string> para = new SortedDictionary<string, string>(StringComparer.Ordinal);
            para["service"] = "alipay.auth.authorize";
            para["target_service"] = "user.auth.quick.login";
            para["partner"] = config.Partner;
            para["_input_charset"] = config.Input_charset;
            para["return_url"] = config.Return_url;
            para["out_trade_no"] = out_trade_no;
            para["user_id"] = user_id;
            para["sign"] = AlipayClass.AlipaySign.Build(para, config.Key);
            para["sign_type"] = config.Sign_type;
            return AlipayClass.AlipaySign.Form(para);
        }
    }
}
