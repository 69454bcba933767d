// Stand-in for the Alipay sign-in SDK: only the members the shop calls; it refuses every sign-in.
namespace TrustLogon
{
    /// <summary>
    /// 支付宝授权登录配置(替身:未申请,合作者身份与密钥为空)
    /// </summary>
    public class AlipayConfig
    {
        private string partner = "";
        private string key = "";
        private string return_url = "return_url.aspx";
        private string input_charset = "utf-8";
        private string sign_type = "MD5";
        private string transport = "https";
        /// <summary>
        /// 合作者身份ID
        /// </summary>
        public string Partner
        {
            get { return partner; }
            set { partner = value; }
        }
        /// <summary>
        /// 安全校验码
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        /// <summary>
        /// 授权后返回的页面(与授权登录页同目录)
        /// </summary>
        public string Return_url
        {
            get { return return_url; }
            set { return_url = value; }
        }
        /// <summary>
        /// 字符编码
        /// </summary>
        public string Input_charset
        {
            get { return input_charset; }
            set { input_charset = value; }
        }
        /// <summary>
        /// 签名方式
        /// </summary>
        public string Sign_type
        {
            get { return sign_type; }
            set { sign_type = value; }
        }
        /// <summary>
        /// 访问模式
        /// </summary>
        public string Transport
        {
            get { return transport; }
            set { transport = value; }
        }
    }

    /// <summary>
    /// 支付宝授权登录请求(替身:不连支付宝,给出的表单把"未授权"交回返回页)
    /// </summary>
    public class AlipayUserService
    {
        private string return_url;

        public AlipayUserService(string partner, string return_url, string default_view, string key, string input_charset, string sign_type)
        {
            this.return_url = return_url;
        }

        /// <summary>
        /// 构造请求表单(名为 alipaysubmit);替身的表单只带 is_success=F 回到返回页
        /// </summary>
        public string Build_Form()
        {
            return "<form id=\"alipaysubmit\" name=\"alipaysubmit\" action=\"" + return_url + "\" method=\"get\">"
                + "<input type=\"hidden\" name=\"is_success\" value=\"F\"/></form>";
        }
    }
}
