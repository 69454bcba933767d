// Stand-in for the Tenpay payment SDK (tenpay, tenpaymed): only the members the shop calls. It builds
// the signed request URL the pay page redirects to and checks the signature of the answer; it never
// reaches Tenpay, and nothing in it marks a payment paid: only a correctly signed paid answer does.
// The Tenpay sign-in answer (ResponseHandler) is refused.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace tenpay
{
    /// <summary>
    /// 签名与参数(替身):按参数名排序,去掉 sign 与空值,"名=值"以 &amp; 相连,后接 &amp;key=密钥,取 MD5 大写十六进制
    /// </summary>
    public class TenpayParameters
    {
        protected string key = "";
        protected SortedDictionary<string, string> parameters = new SortedDictionary<string, string>(StringComparer.Ordinal);

        public void setKey(string key)
        {
            this.key = key ?? "";
        }

        public string getParameter(string parameter)
        {
            string value;
            return parameters.TryGetValue(parameter, out value) ? value : "";
        }

        public void setParameter(string parameter, string parameterValue)
        {
            parameters[parameter] = parameterValue ?? "";
        }

        protected string Sign()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                if (kv.Key != "sign" && kv.Value != "")
                {
                    sb.Append(kv.Key).Append('=').Append(kv.Value).Append('&');
                }
            }
            sb.Append("key=").Append(key);
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()));
            return BitConverter.ToString(hash).Replace("-", "");
        }

        protected string Url(string gateway)
        {
            StringBuilder sb = new StringBuilder(gateway).Append('?');
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                sb.Append(kv.Key).Append('=').Append(HttpUtility.UrlEncode(kv.Value)).Append('&');
            }
            return sb.Append("sign=").Append(Sign()).ToString();
        }

        protected void ReadRequest(HttpContext httpContext)
        {
            foreach (string name in httpContext.Request.QueryString.AllKeys)
            {
                if (name != null) parameters[name] = httpContext.Request.QueryString[name];
            }
            foreach (string name in httpContext.Request.Form.AllKeys)
            {
                if (name != null) parameters[name] = httpContext.Request.Form[name];
            }
        }

        /// <summary>
        /// 签名是否相符
        /// </summary>
        public virtual bool isTenpaySign()
        {
            return string.Equals(getParameter("sign"), Sign(), StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// 即时到账支付请求
    /// </summary>
    public class PayRequestHandler : TenpayParameters
    {
        public PayRequestHandler(HttpContext httpContext)
        {
        }

        public void init()
        {
            setParameter("cmdno", "1");
            setParameter("date", DateTime.Now.ToString("yyyyMMdd"));
            setParameter("fee_type", "1");
            setParameter("bank_type", "0");
        }

        /// <summary>
        /// 带参数与签名的网关地址
        /// </summary>
        public string getRequestURL()
        {
            return Url("https://www.tenpay.com/cgi-bin/v1.0/pay_gate.cgi");
        }
    }

    /// <summary>
    /// 即时到账支付应答:读入返回参数
    /// </summary>
    public class PayResponseHandler : TenpayParameters
    {
        public PayResponseHandler(HttpContext httpContext)
        {
            ReadRequest(httpContext);
        }
    }

    /// <summary>
    /// 财付通登录应答(替身:拒绝登录)
    /// </summary>
    public class ResponseHandler : TenpayParameters
    {
        public ResponseHandler(HttpContext httpContext)
        {
        }

        public override bool isTenpaySign()
        {
            return false;
        }
    }
}

namespace tenpaymed
{
    /// <summary>
    /// 财付通工具(中介担保)
    /// </summary>
    public static class TenpayUtil
    {
        public static string BuildRandomStr(int length)
        {
            return tenpay.TenpayUtil.BuildRandomStr(length);
        }
    }

    /// <summary>
    /// 中介担保支付请求
    /// </summary>
    public class MediPayRequest : tenpay.TenpayParameters
    {
        public MediPayRequest(HttpContext httpContext)
        {
        }

        public void init()
        {
            setParameter("cmdno", "12");
            setParameter("version", "2");
        }

        /// <summary>
        /// 带参数与签名的网关地址
        /// </summary>
        public string getRequestURL()
        {
            return Url("https://www.tenpay.com/cgi-bin/med/show_opentrans.cgi");
        }
    }

    /// <summary>
    /// 中介担保支付应答:读入返回参数
    /// </summary>
    public class MediPayResponse : tenpay.TenpayParameters
    {
        public MediPayResponse(HttpContext httpContext)
        {
            ReadRequest(httpContext);
        }
    }
}
