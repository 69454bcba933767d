/*
 * Issues and checks HMAC-SHA256 signatures for cookies. Sign turns a value into a hex digest. As
 * an HTTP module, the class strips an unsigned or mismatched "Login" cookie from each request
 * before any page reads it.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace DALTELIX.WEB
{
    /// <summary>
    /// 本站写给浏览器、又据以认人的 Cookie 的签名(Web.config 的 "CookieKey" 为密钥的 HMAC-SHA256):
    /// 写 "Login"(UserId)的页面同时写 "LoginSign" = Sign(UserId);验证码 Cookie "CheckCode" 存 Sign(验证码)。
    /// 它也是 Web.config 里登记的模块:请求开始时去掉与 "LoginSign" 不符的 "Login",各页读到的会员因而都是本站登录的。
    /// </summary>
    public class CookieSign : IHttpModule
    {
        /// <summary>
        /// The key is read once, when the type is first used. If the "CookieKey" setting is
        /// missing, GetBytes throws and the type cannot initialize.
        /// </summary>
        private static readonly byte[] Key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["CookieKey"]);

        public static string Sign(string value)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Key))
            {
                // A new HMAC object is created on each call, so no instance is shared across
                // concurrent requests. Null is signed as the empty string, and the result is 64
                // uppercase hex characters with the dashes removed.
                return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(value ?? ""))).Replace("-", "");
            }
        }

        public void Init(HttpApplication application)
        {
            application.BeginRequest += delegate(object sender, EventArgs e)
            {
                HttpCookieCollection cookies = ((HttpApplication)sender).Request.Cookies;
                if (cookies["Login"] != null && (cookies["LoginSign"] == null || cookies["LoginSign"].Value != Sign(cookies["Login"].Values["UserId"])))
                {
                    // Removing the cookie from the request collection changes only what this
                    // request's pages see; the browser still holds it.
                    cookies.Remove("Login");
                }
            };
        }

        public void Dispose()
        {
        }
    }
}
