// Stand-in for the Tenpay SDK: only the members the shop calls; it refuses every sign-in.
using System;
using System.Web;

namespace tenpay
{
    /// <summary>
    /// 财付通工具
    /// </summary>
    public static class TenpayUtil
    {
        /// <summary>
        /// 当前的 Unix 时间戳(秒)
        /// </summary>
        public static long UnixStamp()
        {
            return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// 指定长度的随机数字串
        /// </summary>
        public static string BuildRandomStr(int length)
        {
            Random random = new Random();
            string str = "";
            while (str.Length < length)
            {
                str += random.Next(10).ToString();
            }
            return str;
        }
    }

    /// <summary>
    /// 财付通共享登录请求(替身:登录地址即拒绝,直接回到商城的应答页,不带签名和帐号)
    /// </summary>
    public class ShareRequestHandler
    {
        private string redirectUrl = "";

        public ShareRequestHandler(HttpContext httpContext)
        {
        }

        /// <summary>
        /// 设置密钥
        /// </summary>
        public void setKey(string key)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void init()
        {
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        public void setParameter(string parameter, string parameterValue)
        {
            if (parameter == "redirect_url") redirectUrl = parameterValue;
        }

        /// <summary>
        /// 带参数的登录地址;替身给出应答页地址(拒绝登录)
        /// </summary>
        public string getRequestURL()
        {
            return redirectUrl;
        }
    }
}
