using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.BLL;
using OpenSinaAPI;
public class TrustLogon_blog_Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            MemberAddTB();
        }
        
    }

    /// <summary>
    /// 会员登录  tb
    /// </summary>
    /// <returns></returns>
    protected void MemberAddTB()
    {
        if (Request["oauth_verifier"] != null)
        {
            HttpGet t = HttpRequestFactory.CreateHttpRequest(OpenSinaAPI.Method.GET) as HttpGet;
            t.Token = Session["oauth_token"].ToString();
            t.TokenSecret = Session["oauth_token_secret"].ToString();
            t.Verifier = Request["oauth_verifier"];
            //接收用户请求获取登录成功
            t.GetAccessToken();
            //oauth令牌值
            Session["oauth_token"] = t.Token;
            //授权关联密钥
            Session["oauth_token_secret"] = t.TokenSecret;
            //获取当前用户
            Session["oauth_user_id"] = t.userid;
            Response.Write("<script>alert('hahah !');window.close();</script>");
        }
        else
        {
             Response.Write("<script>alert('hahah !');window.close();</script>");
        }
        //如果不存在就不登录注册          
        if (Session["oauth_user_id"] != null)
        {
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
            GetMember();
            Response.Write("<script>alert('hahah !');window.close();</script>");
        }
        else
        {
            Response.Write("<script>alert('请授权登录!');window.close();</script>");
        }
       
    }

    private void GetMember()
    {
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        string name = Session["oauth_user_id"].ToString();
        SSF_Member model = new SSF_Member();
        model.UserId = name;
        model.RegIp = GetRealIP.GetIP();
        model.LogonType = 2;
        model.IsActivation = "1";     //默认激活
        SSF_Set pintSet = SSF_SetManager.GetSSF_SetById(1);
        if (pintSet != null && pintSet.Id != 0)
        {
            if (pintSet.IsRegStocks == 1)
            {
                model.JF = Convert.ToInt64(pintSet.RegStocks);
            }            
        }
        if (SSF_MemberManager.GetSSF_MemberByUserId(name) == null)
        {
            SSF_Member member = SSF_MemberManager.AddSSF_Member(model);
            if (member != null)
            {
                LoginCK(name);
                Response.Write("<script>alert('登录成功!');location.href='http://" + config.Domain + "/Pattern_1/Member/UserCenter.aspx';</script>");
            }
        }
        else
        {
            LoginCK(name);
            Response.Write("<script>alert('登录成功!');location.href='http://" + config.Domain + "/Pattern_1/Member/UserCenter.aspx';</script>");
        }
    }

    /// <summary>
    /// 登录日志计数器
    /// </summary>
    /// <param name="uname"></param>
    private static void LoginCK(string uname)
    {
        SSF_LoginLog r = new SSF_LoginLog();
        r.UserId = uname;
        try
        {
            r.LiginIp = GetRealIP.GetIP();
        }
        catch
        {
            r.LiginIp = "127.0.0.1";
        }
        r.LoginTime = System.DateTime.Now;
        r.Type = 1;
        SSF_LoginLogManager.AddSSF_LoginLog(r);
        HttpCookie Login = new HttpCookie("Login");
        Login.Values.Add("UserId", uname);
        HttpContext.Current.Response.AppendCookie(Login);
        HttpContext.Current.Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(uname)));
        if(HttpContext.Current.Request.Cookies["NoLogin"]!=null)
        {
            string noLoginId = HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();
            List<SSF_ShopCart> list = SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(noLoginId) as List<SSF_ShopCart>;
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].State == 0)
                    {
                        SSF_ShopCart sck = list[i];
                        sck.UserId = uname;
                        SSF_ShopCartManager.ModifySSF_ShopCart(sck);
                    }
                }
            }
        }
    }
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
}
