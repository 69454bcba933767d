// Stand-in for the Sina Weibo sign-in SDK: only the members the shop calls; it refuses every sign-in.
namespace OpenSinaAPI
{
    /// <summary>
    /// 请求方式
    /// </summary>
    public enum Method
    {
        GET,
        POST
    }

    /// <summary>
    /// 授权请求
    /// </summary>
    public class HttpRequest
    {
    }

    /// <summary>
    /// GET 方式的授权请求
    /// </summary>
    public class HttpGet : HttpRequest
    {
        private string token = "";
        private string tokenSecret = "";
        /// <summary>
        /// 请求令牌
        /// </summary>
        public string Token
        {
            get { return token; }
            set { token = value; }
        }
        /// <summary>
        /// 请求令牌密钥
        /// </summary>
        public string TokenSecret
        {
            get { return tokenSecret; }
            set { tokenSecret = value; }
        }
        private string verifier = "";
        private string user_id;
        /// <summary>
        /// 授权验证码
        /// </summary>
        public string Verifier
        {
            get { return verifier; }
            set { verifier = value; }
        }
        /// <summary>
        /// 授权用户;替身没有用户
        /// </summary>
        public string userid
        {
            get { return user_id; }
        }
        /// <summary>
        /// 取访问令牌;替身取不到,令牌清空
        /// </summary>
        public void GetAccessToken()
        {
            token = null;
            tokenSecret = null;
        }
        /// <summary>
        /// 取请求令牌
        /// </summary>
        public void GetRequestToken()
        {
        }
        /// <summary>
        /// 授权页地址;替身的授权页即拒绝:直接回到商城的回调页,不带已授权的验证码
        /// </summary>
        public string GetAuthorizationUrl()
        {
            return "/TrustLogon/blog/Default.aspx?oauth_verifier=";
        }
    }

    /// <summary>
    /// 授权请求工厂
    /// </summary>
    public static class HttpRequestFactory
    {
        /// <summary>
        /// 建立请求
        /// </summary>
        public static HttpRequest CreateHttpRequest(Method method)
        {
            return new HttpGet();
        }
    }
}
