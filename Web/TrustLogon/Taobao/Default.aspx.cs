/*
 * Handles the return from a Taobao-style login popup. It checks top_sign against an MD5 hash of
 * the request values and the stored secret. Only on a match does it decode top_parameters and read
 * the visitor id from it, create the member if needed and record the login with LoginCK. The popup
 * then reloads or refreshes its opener and closes itself.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Profile;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;
public partial class TrustLogon_Taobao_Default : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            MemberAddTB();
        }
    }
    /// <summary>
    /// 淘宝登录
    /// </summary>
    protected void MemberAddTB()
    {
        //(1)应用以地址栏参数的形式接收top_parameters。目前top_parameters的值是以百分号编码((URL  Encode))的字符串
        //(2)应用需要将百分号编码恢复为BASE64编码格式的字符串
        //(3)应用对base64加密以后的授权码(top_parameters)进行解密
        //(4)应用从解密后的明文中获取相关参数。相关参数参见下面的明文样例
        //解密后的明文样例
        // visitor_id=APP_1290573288062&visitor_nick=testbuyer&sub=false&modified=1290573292489&created=1290573288062       
        if (Request["top_parameters"]!=null)
        {
            //淘宝的签名 top_sign 为 top_appkey、top_parameters、top_session(没有的为空)与 App Secret 相连的 MD5 的 BASE64,不符则登录失败
            string secret = SSF_TrustLogonManager.GetSSF_TrustLogonById(1).OnLineKey;
            // The hash input is top_appkey, top_parameters, top_session and the secret, joined in
            // that order and encoded as UTF-8. A missing value adds nothing to the string. The
            // digest is compared in Base64 form.
            string sign = Convert.ToBase64String(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Request["top_appkey"] + Request["top_parameters"] + Request["top_session"] + secret)));
            // An empty secret or a mismatched signature leaves userinfo empty, so the marker check
            // below fails and the failure script runs. A valid value is decoded with the system's
            // default code page.
            string userinfo = !string.IsNullOrEmpty(secret) && sign == Request["top_sign"] ? Encoding.Default.GetString(Convert.FromBase64String(Request["top_parameters"].ToString())) : "";
            // Turns the id and nick keys into single-character markers. For example,
            // "visitor_id=abc&visitor_nick=xyz" becomes "$abc@xyz", and the text between the first
            // $ and the first @ is "abc".
            userinfo = userinfo.Replace("visitor_id=", "$").Replace("&visitor_nick=", "@");
            DALTELIX.Models.SSF_Config ssfconfig = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (userinfo.IndexOf('$')!=-1 && userinfo.IndexOf('@')!=-1)
            {
                string user_id = userinfo.Substring(userinfo.IndexOf('$') + 1, userinfo.IndexOf('@') - (userinfo.IndexOf('$') + 1));
                SSF_Member member = new SSF_Member();
                member.UserId = user_id;
                member.RegIp = GetRealIP.GetIP();
                member.LogonType = 2;
                //判断是否赠送积分
                SSF_Set sset = SSF_SetManager.GetSSF_SetById(1);
                // Registration points apply only when settings record 1 exists, has a non-zero Id
                // and has IsRegStocks equal to 1.
                if (sset != null && sset.Id != 0 && sset.IsRegStocks==1)
                {
                    member.JF = Convert.ToInt64(sset.RegStocks);
                }
                if (SSF_MemberManager.GetSSF_MemberByUserId(user_id) == null)
                {
                    // If AddSSF_Member returns null, no cookies are set and no script is written.
                    SSF_Member m = SSF_MemberManager.AddSSF_Member(member);
                    if (m != null)
                    {
                        LoginCK(user_id);
                        Response.Write("<script>alert('登录成功!');window.opener.location.reload();window.close();</script>");
                    }
                }
                else
                {
                    LoginCK(user_id);
                    Response.Write("<script>alert('登录成功!');window.opener.location.reload();window.close();</script>");
                }
            }
            else
            {
                Response.Write("<script>alert('登录失败!');window.opener.location.href=window.opener.location.href;window.close();</script>");
            }
        }else{
            Response.Write("<script>alert('请授权登录!');window.close();</script>");
        }
    }
    /// <summary>
    /// 登录记录Cookies
    /// </summary>
    /// <param name="user_id"></param>
    private static void LoginCK(string user_id)
    {
        //记录登陆记录
        SSF_LoginLog logmodel = new SSF_LoginLog();
        logmodel.UserId = user_id;
        try
        {
            logmodel.LiginIp = GetRealIP.GetIP();
        }
        catch
        {
            logmodel.LiginIp = "127.0.0.1";
        }
        logmodel.LoginTime = DateTime.Now;
        //0为正常登陆，1为第三方授权登陆
        logmodel.Type = 1;
        SSF_LoginLogManager.AddSSF_LoginLog(logmodel);
        // These are the same Login and LoginSign cookies the member login page sets and checks
        // for.
        HttpCookie logcookies = new HttpCookie("Login");
        logcookies.Values.Add("UserId", user_id);
        HttpContext.Current.Response.AppendCookie(logcookies);
        HttpContext.Current.Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(user_id)));
        //查询当前是否有未登录的购物车数据
        if (HttpContext.Current.Request.Cookies["NoLogin"] != null)
        {
            // The anonymous id is taken as the NoLogin cookie's first value by position. Only rows
            // with State 0 are moved to the member, and their prices stay unchanged.
            string nouserid = HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();
            //将原来的购物车数据赋值到当前登陆账户
            IList<SSF_ShopCart> s;
            // The as cast yields null when the result is not a List, and in that case no rows are
            // moved.
            s = s = SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(nouserid) as List<SSF_ShopCart>;
            if (s != null)
            {
                for (int i = 0; i < s.Count; i++)
                {
                    //购物未下单
                    if (s[i].State == 0)
                    {
                        SSF_ShopCart m = s[i];
                        m.UserId = user_id;
                        SSF_ShopCartManager.ModifySSF_ShopCart(m);
                    }
                }
            }
        }
    }
}
