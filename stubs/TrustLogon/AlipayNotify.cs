// Stand-in for the Alipay sign-in SDK's answer check: it refuses every sign-in.
using System.Collections.Generic;

namespace TrustLogon
{
    /// <summary>
    /// 支付宝授权登录的通知验证(替身:一律验证不通过)
    /// </summary>
    public class AlipayNotify
    {
        public AlipayNotify(SortedDictionary<string, string> inputPara, string notify_id, string partner, string key, string input_charset, string sign_type, string transport)
        {
        }

        /// <summary>
        /// 支付宝对 notify_id 的回答;替身回答 false
        /// </summary>
        public string ResponseTxt
        {
            get { return "false"; }
        }
        /// <summary>
        /// 本地算出的签名;替身为空串
        /// </summary>
        public string Mysign
        {
            get { return ""; }
        }
    }
}
