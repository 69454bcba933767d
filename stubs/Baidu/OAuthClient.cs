// Stand-in for the Baidu sign-in SDK: only the members the shop calls; it refuses every sign-in.
using System;

namespace Baidu.OAuth
{
    /// <summary>
    /// 百度 OAuth(替身:从不授权)
    /// </summary>
    public static class OAuthClient
    {
        /// <summary>
        /// 转到百度授权页;替身什么也不做
        /// </summary>
        public static void GetAuthorizationCode(string clientId, string redirectUri)
        {
        }

        /// <summary>
        /// 以授权码换取令牌;替身拒绝,抛出 OAuthException
        /// </summary>
        public static OAuthMessage GetAccessTokenByAuthorizationCode(string clientId, string clientSecret, string code, string redirectUri)
        {
            throw new OAuthException("invalid_grant");
        }
    }

    /// <summary>
    /// 授权结果
    /// </summary>
    public class OAuthMessage
    {
        private string session_key;
        private string session_secret;
        /// <summary>
        /// 会话密钥
        /// </summary>
        public string Session_key
        {
            get { return session_key; }
            set { session_key = value; }
        }
        /// <summary>
        /// 会话密钥的签名密钥
        /// </summary>
        public string Session_secret
        {
            get { return session_secret; }
            set { session_secret = value; }
        }
    }

    /// <summary>
    /// 授权失败
    /// </summary>
    public class OAuthException : Exception
    {
        public OAuthException(string message)
            : base(message)
        {
        }
    }
}

namespace Baidu.Api
{
    /// <summary>
    /// 返回格式
    /// </summary>
    public enum RestFormat
    {
        xml,
        json
    }

    /// <summary>
    /// 用户接口
    /// </summary>
    public interface IUsersService
    {
        /// <summary>
        /// 返回格式
        /// </summary>
        RestFormat Format { get; set; }
        /// <summary>
        /// 当前登录的用户
        /// </summary>
        string GetLoggedInUser();
    }

    /// <summary>
    /// 用户接口(替身:没有登录的用户)
    /// </summary>
    internal class UsersService : IUsersService
    {
        private RestFormat format = RestFormat.json;
        public RestFormat Format
        {
            get { return format; }
            set { format = value; }
        }
        /// <summary>
        /// 当前登录的用户;替身返回 null
        /// </summary>
        public string GetLoggedInUser()
        {
            return null;
        }
    }

    /// <summary>
    /// 百度接口调用(替身)
    /// </summary>
    public class BaiduApiClient
    {
        private IUsersService userService = new UsersService();

        public BaiduApiClient(string sessionKey, string sessionSecret)
        {
        }

        /// <summary>
        /// 用户接口
        /// </summary>
        public IUsersService UserService
        {
            get { return userService; }
        }
    }
}
