using System.Web;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 取访问者的 IP 地址
    /// </summary>
    public static class GetRealIP
    {
        /// <summary>
        /// 当前请求的客户端地址
        /// </summary>
        public static string GetIP()
        {
            return HttpContext.Current.Request.UserHostAddress;
        }
    }
}
