using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Baidu.Api;
using Baidu.OAuth;

public class TrustLogon_baidu_Default : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label tt;
    protected Label ee;
    protected HtmlGenericControl us;

    private static BaiduApiClient client;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            MemberAddTB();

            string apiKey = System.Configuration.ConfigurationManager.AppSettings["api_key1"];
            string secretKey = System.Configuration.ConfigurationManager.AppSettings["secret_key1"];

            //判断是否有返回code
            if (!string.IsNullOrEmpty(Request.QueryString["code"]))
            {
                try
                {
                    DALTELIX.Models.SSF_Config config = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
                    //通过code获取token
                    OAuthMessage message = OAuthClient.GetAccessTokenByAuthorizationCode(apiKey, secretKey, Request.QueryString["code"], "http://" + config.Domain + "/TrustLogon/baidu/Default.aspx");

                    Session["token"] = message;

                    OAuthMessage tokenMessage = Session["token"] as OAuthMessage;

                    BaiduApiClient apiClient = new BaiduApiClient(tokenMessage.Session_key, tokenMessage.Session_secret);
                    client = apiClient;
                    apiClient.UserService.Format = RestFormat.xml;
                    IUsersService user = apiClient.UserService;
                    string userXml = null;
                    userXml = user.GetLoggedInUser();
                    if (!string.IsNullOrEmpty(userXml) && userXml.Contains("</passport_users_getLoggedInUser_response>"))
                    {

                        string tt1 = userXml.Substring(87).Replace("</passport_users_getLoggedInUser_response>", "");

                        tt1 = tt1.Replace("</uid>", ",");

                        tt.Text = tt1.Substring(0, tt1.IndexOf(','));//uid

                        tt1 = tt1.Substring(tt1.IndexOf(',') + 10);

                        tt1 = tt1.Replace("</uname>", ",");

                        ee.Text = tt1.Substring(0, tt1.IndexOf(','));//ename
                        DALTELIX.Models.SSF_Config config1 = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
                        string users = tt.Text.ToString();

                        DALTELIX.Models.SSF_Member member = new DALTELIX.Models.SSF_Member();
                        member.UserId = users;
                        member.RegIp = DALTELIX.BLL.GetRealIP.GetIP();
                        member.LogonType = 2;
                        member.IsActivation = "1";//已激活

                        DALTELIX.Models.SSF_Set s1 = DALTELIX.BLL.SSF_SetManager.GetSSF_SetById(1);
                        if (s1 != null && s1.Id != 0)
                        {
                            if (s1.IsRegStocks == 1)
                            {
                                member.JF = Convert.ToInt64(s1.RegStocks);
                            }
                        }
                        if (DALTELIX.BLL.SSF_MemberManager.GetSSF_MemberByUserId(users) == null)
                        {
                            DALTELIX.Models.SSF_Member members = DALTELIX.BLL.SSF_MemberManager.AddSSF_Member(member);
                            if (members != null)
                            {

                                LoginCK(users);

                                Response.Write("<script>alert('登录成功!');location.href='http://" + config1.Domain + "/Pattern_1/Member/UserCenter.aspx';</script>");

                            }
                        }
                        else
                        {
                            LoginCK(users);
                            Response.Write("<script>alert('登录成功!');location.href='http://" + config1.Domain + "/Pattern_1/Member/UserCenter.aspx';</script>");
                        }


                    }
                    else
                    {
                        Response.Write("<script>alert('请授权登录!');</script>");
                    }

                }
                catch (OAuthException)
                {
                }
            }

        }
    }
    protected void MemberAddTB()
    {
        if (Session["token"] == null)
        {
            OAuthMessage tokenMessage = Session["token"] as OAuthMessage;

            if (tokenMessage == null)
            {
                return;
            }
            if (!IsPostBack)
            {
                client = new BaiduApiClient(tokenMessage.Session_key, tokenMessage.Session_secret);
            }
        }
    }

    #region 成功登录操作
    private static void LoginCK(string uname)
    {
        // 将会员登录日志资料加入数据库
        DALTELIX.Models.SSF_LoginLog loginlog = new DALTELIX.Models.SSF_LoginLog();
        loginlog.UserId = uname;
        try
        {
            loginlog.LiginIp = DALTELIX.BLL.GetRealIP.GetIP();
        }
        catch
        {
            loginlog.LiginIp = "127.0.0.1";
        }
        loginlog.LoginTime = DateTime.Now;
        //1会员登录2后台登录
        loginlog.Type = 1;
        DALTELIX.BLL.SSF_LoginLogManager.AddSSF_LoginLog(loginlog);
        // 向浏览器写入cookie
        HttpCookie loginCookie = new HttpCookie("Login");
        loginCookie.Values.Add("UserId", uname);
        HttpContext.Current.Response.AppendCookie(loginCookie);
        HttpContext.Current.Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(uname)));
        // 更新购物车日志表中未登录状态
        if (HttpContext.Current.Request.Cookies["NoLogin"] != null)
        {
            string NlId = HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();
            List<DALTELIX.Models.SSF_ShopCart> carts = DALTELIX.BLL.SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(NlId) as List<DALTELIX.Models.SSF_ShopCart>;
            if (carts != null)
            {
                for (int i = 0; i < carts.Count; i++)
                {
                    if (carts[i].State == 0)
                    {
                        DALTELIX.Models.SSF_ShopCart cart = carts[i];
                        cart.UserId = uname;
                        DALTELIX.BLL.SSF_ShopCartManager.ModifySSF_ShopCart(cart);
                    }
                }
            }
        }
    }
    #endregion
}
