/*
 * Handles the browser's return from an Alipay sign-in. GetRequestGet collects every query
 * parameter into a name-sorted dictionary, and Page_Load hands it to AlipayNotify with notify_id
 * and the AlipayConfig settings. The return is accepted only if AlipayNotify's ResponseTxt is
 * "true" and the sign parameter equals its Mysign. The Alipay user_id then becomes the member id.
 * The member is found or registered, a log row and the cookies are written, anonymous cart rows
 * are moved, and the opener window is reloaded. LoginMember then repeats its own lookup, log,
 * cookie and cart steps for the same id. Failures are shown in LblShow.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TrustLogon;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.BLL;
public partial class TrustLogon_return_url : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no query string the dictionary is empty, and the page only shows the "无返回参数"
        // message.
        SortedDictionary<string, string> sPara = GetRequestGet();


        AlipayConfig alipayConfig = new AlipayConfig();
        string partner = alipayConfig.Partner;
        string key = alipayConfig.Key;
        string input_charset = alipayConfig.Input_charset;
        string sign_type = alipayConfig.Sign_type;
        string transport = alipayConfig.Transport;

        if (sPara.Count > 0)
        {
            AlipayNotify aliNotify = new AlipayNotify(sPara, Request.QueryString["notify_id"], partner, key, input_charset, sign_type, transport);
            string verifyResult = aliNotify.ResponseTxt;
            string sign = Request.QueryString["sign"];
             string mysign = aliNotify.Mysign;

             // Both conditions must hold. The reply must be exactly "true", and sign must equal
             // Mysign under ordinal string comparison; a missing sign is null and matches only a
             // null Mysign.
             if (verifyResult == "true" && sign == mysign)
             {
                 string openid=Request.QueryString["user_id"];

                 SSF_Member newMember = new SSF_Member();
                 newMember.UserId = openid;
                 newMember.RegIp = GetRealIP.GetIP();
                 newMember.LogonType = 2;//2为支付宝登录
                 // JF gets RegStocks only when settings row 1 exists and has IsRegStocks set to 1.
                 SSF_Set sset = SSF_SetManager.GetSSF_SetById(1);
                 if (sset != null && sset.Id != 0 && sset.IsRegStocks == 1)
                 {
                     newMember.JF = Convert.ToInt64(sset.RegStocks);
                 }
                 // AddSSF_Member is called only when no member has this user id; if both calls
                 // return null, the block below is skipped.
                 SSF_Member r = SSF_MemberManager.GetSSF_MemberByUserId(openid) ?? SSF_MemberManager.AddSSF_Member(newMember);
                 if (r != null)
                 {
                     SSF_LoginLog openid_Login = new SSF_LoginLog();
                     openid_Login.UserId = openid;
                     try
                     {
                         openid_Login.LiginIp = GetRealIP.GetIP();
                     }
                     catch
                     {
                         // If the IP lookup throws, the log row is still written with the loopback
                         // address.
                         openid_Login.LiginIp = "127.0.0.1";
                     }
                     openid_Login.LoginTime = DateTime.Now;
                     openid_Login.Type = 1;
                     SSF_LoginLogManager.AddSSF_LoginLog(openid_Login);
                     //重新构建Cookie
                     HttpCookie cookie = new HttpCookie("Login");
                     cookie.Values.Add("UserId", openid);
                     HttpContext.Current.Response.AppendCookie(cookie);
                     HttpContext.Current.Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(openid)));
                     if (HttpContext.Current.Request.Cookies["NoLogin"] != null)
                     {
                         // The first value of the NoLogin cookie is the id the anonymous cart rows
                         // are stored under.
                         string UserId = HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();
                         List<SSF_ShopCart> list;
                         list =
                          SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(UserId) as
                                                                         List<SSF_ShopCart>;
                         if (list != null)
                         {
                             for (int i = 0; i < list.Count; i++)
                             {
                                 // Only rows with State 0 move to the Alipay user id.
                                 if (list[i].State == 0)
                                 {
                                     SSF_ShopCart model = list[i];
                                     model.UserId = openid;
                                     SSF_ShopCartManager.ModifySSF_ShopCart(model);
                                 }
                             }
                         }
                     }
                     SSF_Config c = SSF_ConfigManager.GetSSF_ConfigById(1);
                     // The written script reloads the window that opened this one and then closes
                     // this window.
                     Response.Write("<script>alert('登录成功!');window.opener.location.reload();window.close();</script>");
                 }
                 newMember.LogonType = 2;//2为支付宝登录
                 // This call runs whenever verification passed, whether or not r was null.
                 // LoginMember performs its own member lookup, log row, cookies and cart transfer
                 // for this id.
                 LoginMember(openid, newMember);
             }
             else
             {
                 LblShow.Text = "系统出错，验证失败";
             }
        }
        else
        {
            LblShow.Text = "无返回参数";
        }   
    }

    /// <summary>
    /// This method is static and reaches the request through HttpContext.Current. JF is set on the
    /// passed member before the add, and the add happens only when the user id is unknown; its
    /// result is not checked. The log row, cookies and cart transfer follow in every case.
    /// </summary>
    private static void LoginMember(string user_id, SSF_Member member)
    {
        SSF_Set sset = SSF_SetManager.GetSSF_SetById(1);
        if (sset != null && sset.Id != 0 && sset.IsRegStocks == 1)
        {
            member.JF = Convert.ToInt64(sset.RegStocks);
        }
        SSF_Member mode = new SSF_Member();

        if (SSF_MemberManager.GetSSF_MemberByUserId(user_id) == null)
        {
            SSF_MemberManager.AddSSF_Member(member);
        }
        SSF_LoginLog loginLog = new SSF_LoginLog();
        loginLog.UserId = user_id;
        try
        {
            loginLog.LiginIp = GetRealIP.GetIP();
        }
        catch
        {
            // If the IP lookup throws, the log row is still written with the loopback address.
            loginLog.LiginIp = "127.0.0.1";
        }
        loginLog.LoginTime = DateTime.Now;
        loginLog.Type = 1;
        SSF_LoginLogManager.AddSSF_LoginLog(loginLog);
        //重新构建Cookie
        HttpCookie cookie = new HttpCookie("Login");
        cookie.Values.Add("UserId", user_id);
        HttpContext.Current.Response.AppendCookie(cookie);
        HttpContext.Current.Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(user_id)));
        if (HttpContext.Current.Request.Cookies["NoLogin"] != null)
        {
            string UserId = HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();
            List<SSF_ShopCart> list;
            list =
             SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(UserId) as
                                                            List<SSF_ShopCart>;
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Only rows with State 0 are reassigned to user_id.
                    if (list[i].State == 0)
                    {
                        SSF_ShopCart model = list[i];
                        model.UserId = user_id;
                        SSF_ShopCartManager.ModifySSF_ShopCart(model);
                    }
                }
            }
        }
    }

    #region 获取get请求的所有参数
    /// <summary>
    /// 获取get请求的所有参数
    /// </summary>
    /// <returns>返回按参数名排序的参数字典</returns>
    public SortedDictionary<string, string> GetRequestGet()
    {
        int i = 0;
        // A SortedDictionary with the default string comparer enumerates by key. For example, the
        // keys sign, is_success and notify_id come out as is_success, notify_id, sign.
        SortedDictionary<string, string> sArray = new SortedDictionary<string, string>();
        System.Collections.Specialized.NameValueCollection coll;
        //Load query string variables into NameValueCollection variable.
        coll = Request.QueryString;

        // Get names of all query string keys into a string array.
        String[] requestItem = coll.AllKeys;

        for (i = 0; i < requestItem.Length; i++)
        {
            // QueryString holds a repeated name once, with its values joined by commas, so each
            // name reaches Add once. A bare item with no "=" is listed under a null key, and Add
            // throws ArgumentNullException for it.
            sArray.Add(requestItem[i], Request.QueryString[requestItem[i]]);
        }

        return sArray;
    }

    #endregion
}
