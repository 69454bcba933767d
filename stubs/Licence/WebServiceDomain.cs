// Stand-in for the maker's licence server, which Admin/Login.aspx asks whether this domain is
// licensed. The check stays in force: this stand-in always refuses, and nothing makes it pass.
namespace DALTELIX.WEB
{
    /// <summary>
    /// 域名授权查询(授权服务器的替身:一律不授权)
    /// </summary>
    public static class WebServiceDomain
    {
        /// <summary>
        /// 当前域名是否已授权;替身总是返回 false
        /// </summary>
        public static bool GetRegist()
        {
            return false;
        }
    }
}
