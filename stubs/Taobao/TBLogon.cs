// Stand-in for the Taobao sign-in service: only the members the shop calls; it refuses every sign-in.
namespace TrustLogon.TaoBao
{
    /// <summary>
    /// 淘宝登录(替身:不登录)
    /// </summary>
    public static class TBLogon
    {
        /// <summary>
        /// 登录请求的参数串;替身返回空串
        /// </summary>
        public static string Identifyparams()
        {
            return "";
        }
    }
}
