/*
 * Decides whether the current page should be shown to the admin named in the request's "Admin"
 * cookie, rebuilds the current absolute URL from server variables, and probes a URL with an HTTP
 * HEAD request. IsGetUrl loads the admin record and fetches a menu list filtered by the admin's
 * Limits value. It then matches each menu link, trimmed by GetMenu, against the URL that GetUrl
 * returns. IsGetUrl, GetUrl and GetDomain read HttpContext.Current, so they need a live request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Collections;
using System.Web.Security;
using System.Data.SqlClient;
using System.Net;

namespace DALTELIX.BLL
{
    #region UrlManager
    /// <summary>
    /// UrlManager
    /// </summary>
    public static class UrlManager
    {
        #region 管理Url权限

        /// <summary>
        /// 判断当前页面是否对该管理员显示
        /// </summary>
        public static bool IsGetUrl()
        {
            // Stays true when there is no Admin cookie or no admin record is found.
            bool result = true;
            HttpRequest request = HttpContext.Current.Request;
            HttpCookie cUser = request.Cookies["Admin"];
            if (cUser != null)
            {
                // ToString is called directly on the AdminId value, so the cookie must carry that
                // key.
                string sAdminId = cUser.Values["AdminId"].ToString();
                DALTELIX.Models.SSF_Admin sadmin = SSF_AdminManager.GetSSF_AdminByAdminId(sAdminId);
                if (sadmin != null)
                {
                    string returnurl = GetUrl();
                    //判断当前管理员对应的一级菜单的view权限
                    string menuid = "0";
                    // An empty Limits string falls back to "0" as the menu filter.
                    if (sadmin.Limits != "")
                    {
                        menuid = sadmin.Limits;
                    }
                    IList<DALTELIX.Models.SSF_Menu> listmenu = SSF_MenuManager.GetAllSSF_MenusNo(menuid);
                    for (int t = 0; t < listmenu.Count; t++)
                    {
                        // Matching is a case-insensitive substring test: a link
                        // "../Admin/News.aspx?id=1" becomes "/admin/news.aspx", and a URL
                        // containing it hides the page.
                        int i = returnurl.ToLower().IndexOf(GetMenu(listmenu[t].LinkUrl.ToLower()));
                        // The empty-link check matters because IndexOf("") is 0, which would match
                        // every URL.
                        if (i > -1 && listmenu [t].LinkUrl != "")
                        {
                            result = false;
                            break;
                        }
                    }
                    //判断当前页面是否为菜单页面
                    bool isview = false;
                    List<DALTELIX.Models.SSF_Menu> listmenu2 = new List<DALTELIX.Models.SSF_Menu>();
                    // Second pass over all menus: a page matching no menu link is hidden.
                    listmenu2 = SSF_MenuManager.GetAllSSF_Menus().ToList<DALTELIX.Models.SSF_Menu>();
                    for (int t = 0; t < listmenu2.Count; t++)
                    {
                        int i = returnurl.ToLower().IndexOf(GetMenu(listmenu2[t].LinkUrl.ToLower()));
                        if (i > -1 && listmenu2 [t].LinkUrl != "")
                        {
                            isview = true;
                        }
                    }
                    if (!isview)
                    {
                        result = false;
                    }
                    // Any URL containing default.aspx is hidden whatever the menu checks found.
                    if (returnurl.ToLower().IndexOf("default.aspx") > -1)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }

        public static string GetMenu(string menu)
        {
            // Cuts the link after its last ".aspx", dropping any query string, and strips leading
            // dots from relative paths; links without "aspx" give "".
            if (menu.LastIndexOf("aspx") > 0)
            {
                return menu.Substring(0, menu.LastIndexOf(".aspx") + 5).TrimStart('.');
            }
            return "";
        }

        public static string GetUrl()
        {
            string RetUrl = "";
            HttpRequest request = HttpContext.Current.Request;
            // Any HTTPS value other than "off" yields the https scheme.
            if (request.ServerVariables["HTTPS"] == "off")
            {
                RetUrl = "http://";
            }
            else
            {
                RetUrl = "https://";
            }
            RetUrl = RetUrl + request.ServerVariables["SERVER_NAME"];
            if (request.ServerVariables["SERVER_PORT"] != "80")
            {
                RetUrl = RetUrl + ":" + request.ServerVariables["SERVER_PORT"];
            }
            RetUrl = RetUrl + request.ServerVariables["URL"];

            if (request.QueryString != null)
            {
                // An empty query string still leaves a trailing "?".
                RetUrl = RetUrl + "?" + request.QueryString;
            }
            return RetUrl;
        }

        public static string GetDomain()
        {
            HttpRequest request = HttpContext.Current.Request;
            // Host name only, without scheme or port.
            return request.ServerVariables["SERVER_NAME"];
        }

        #endregion

        #region 判断某个网址是否有效

        /// <summary>
        /// 判断某个网址是否有效
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static bool UrlIsExist(string url)
        {
            System.Uri u = null;
            try
            {
                // A malformed or null string makes the Uri constructor throw, so it returns false
                // without any network call.
                u = new System.Uri(url);
            }
            catch (System.Exception)
            {
                return false;
            }
            bool result = false;
            HttpWebRequest myReq = WebRequest.Create(u) as HttpWebRequest;
            // HEAD fetches only the status and headers, not the body.
            myReq.Method = "HEAD";
            try
            {
                using (HttpWebResponse HttpWResp = myReq.GetResponse() as HttpWebResponse)
                // 如果请求成功
                if ((HttpWResp.StatusCode == HttpStatusCode.OK))
                {
                    // 返回true
                    result = true;
                }
            }
            catch (WebException ex)
            {
                // 检查异常信息
                try
                {
                    using (HttpWebResponse errorResp = (HttpWebResponse)ex.Response)
                        result = !(errorResp.StatusCode == HttpStatusCode.NotFound);
                }
                // 如果返回异常（页面不存在）
                catch (Exception)
                {
                    // Reached when the exception carries no response, such as a DNS failure or
                    // timeout; then ex.Status decides the result.
                    result = (ex.Status == WebExceptionStatus.Success);
                }
            }
            return result;
        }

        #endregion

    }
    #endregion
}
