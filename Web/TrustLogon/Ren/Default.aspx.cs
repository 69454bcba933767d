using System;
using System.Net;
using System.Collections.Generic;

using RenrenDotSDK;
using RenrenDotSDK.APIUtility;

using DALTELIX.BLL;
using DALTELIX.Models;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class TrustLogon_Ren_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            MemberAddTB();
        }
     
    }

    protected void MemberAddTB() 
    { 
        
            RenrenAuth sdk = new RenrenAuth();
            bool isLogined = sdk.GetSessionKey(); //判断用户是否授权
            if (isLogined)
            {
                APIValidation apiValidation = new APIValidation();//获取SessionKey
                apiValidation.GetSessionKey();

                //调用方法获得当前登录用户
                RenrenApiClient client = new RenrenApiClient();
                string ret = client.CallMethod("users.getLoggedInUser");



                int end = ret == null ? -1 : ret.LastIndexOf("</users_getLoggedInUser_response>");
                int start = end > 0 ? ret.LastIndexOf('>', end - 1) + 1 : 0;
                string name = (end > 0 && start > 0) ? ret.Substring(start, end - start).Trim() : "";
                if (name.Length == 0)
                {
                    Response.Write("<script>alert('请授权登录!');window.close();</script>");
                    return;
                }


                SSF_Config SSF_ConfigModel = SSF_ConfigManager.GetSSF_ConfigById(1);

                string Uname = name;
                SSF_Member SSF_MemberModel = new SSF_Member();
                SSF_MemberModel.IsActivation = "1";

                SSF_MemberModel.UserId = name;
                SSF_MemberModel.RegIp = GetRealIP.GetIP();
                SSF_MemberModel.LogonType = 2;

                SSF_Set SSF_SetModel = SSF_SetManager.GetSSF_SetById(1);
                if (SSF_SetModel != null)
                {
                    if (SSF_SetModel.Id != 0)
                    {
                        if (SSF_SetModel.IsRegStocks == 1)
                        {
                            SSF_MemberModel.JF = Convert.ToInt64(SSF_SetModel.RegStocks);
                        }
                    }
                }


                if (SSF_MemberManager.GetSSF_MemberByUserId(Uname) == null)
                {
                    SSF_Member SSF_Member_New = SSF_MemberManager.AddSSF_Member(SSF_MemberModel);


                    if (SSF_Member_New != null)
                    {
                        //注册成功
                        LoginCK(Uname);
                       
                        Response.Write("<script>alert('登录成功!');location.href='http://" + SSF_ConfigModel.Domain + "/Pattern_1/Member/UserCenter.aspx';</script>");
                    }

                }
                else
                {
                    LoginCK(Uname);
                  
                    Response.Write("<script>alert('登录成功!');location.href='http://" + SSF_ConfigModel.Domain + "/Pattern_1/Member/UserCenter.aspx';</script>");
             }

                
            }
            else
            {
                Response.Write("<script>alert('请授权登录!');window.close();</script>");
            }      
        }

    /// <summary>
    /// 记录登陆日志;Cookie
    /// </summary>
    /// <param name="uname"></param>
    static void LoginCK(string uname) {

        #region 记录登陆日志
        SSF_LoginLog SSF_LoginLogModel = new SSF_LoginLog();
        SSF_LoginLogModel.UserId = uname;
        try
        {
            SSF_LoginLogModel.LiginIp = GetRealIP.GetIP();
        }
        catch {
            SSF_LoginLogModel.LiginIp = "127.0.0.1";
        }
        SSF_LoginLogModel.LoginTime = DateTime.Now;
        SSF_LoginLogModel.Type = 1;

        SSF_LoginLogManager.AddSSF_LoginLog(SSF_LoginLogModel);

        #endregion

        #region 设置会员登陆Cookie
        HttpCookie mycookie = new HttpCookie("Login");

        mycookie.Values.Add("UserId", uname);
        HttpContext.Current.Response.AppendCookie(mycookie);
        HttpContext.Current.Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(uname)));

        //绑定购物车   

        if (HttpContext.Current.Request.Cookies["NoLogin"] != null)
        {
            string Ucookie = HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();

            List<SSF_ShopCart> SSF_ShopCartModelT;
            SSF_ShopCartModelT = SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(Ucookie) as List<SSF_ShopCart>;

            if (SSF_ShopCartModelT != null)
            {
                for (int i = 0; i < SSF_ShopCartModelT.Count; i++)
                {
                    if (SSF_ShopCartModelT[i].State == 0)
                    {
                        SSF_ShopCart sc = SSF_ShopCartModelT[i];
                        sc.UserId = uname;
                        SSF_ShopCartManager.ModifySSF_ShopCart(sc);
                    }
                }
            }
        }

        #endregion



    }
}
