/*
 * Handles the return from a Tenpay sign-in. Page_Load checks the request's signature with the key
 * stored on trust-logon record 3, and MemberAddCFT runs only when that check passes. MemberAddCFT
 * turns the query string into a user id and finds or registers a member under it. It then writes a
 * login log row, sets the Login and LoginSign cookies, and moves the visitor's anonymous cart rows
 * to that user id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace tenpay_share
{
    public partial class TrustLogon_TenpayLib_return_url : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            DALTELIX.Models.SSF_TrustLogon TrustLogon = DALTELIX.BLL.SSF_TrustLogonManager.GetSSF_TrustLogonById(3);
            string key = TrustLogon.OnLineKey;
            tenpay.ResponseHandler resHandler = new tenpay.ResponseHandler(this.Context);
            // setKey must run before isTenpaySign, because the signature check is computed with
            // this key.
            resHandler.setKey(key);
            //判断签名
            if (resHandler.isTenpaySign())
            {
                // The status text is written before MemberAddCFT runs, so it comes ahead of
                // anything that method writes.
                Response.Write("签名成功");
                MemberAddCFT();
            }
            else
            {
                Response.Write("认证签名失败");
            }
        }
        protected void MemberAddCFT()
        {
            // If the id parameter is missing or empty, nothing is registered and the browser is
            // sent to the configured domain with a failure alert.
            if (Request.QueryString["id"] != null && Request.QueryString["id"].ToString() != "")
            {
                string userid = "";
                if (Request.QueryString["qq"] != null && Request.QueryString["qq"].ToString() != "")
                {
                    userid = Request.QueryString["qq"].ToString();
                }
                else
                {
                    // Without a qq value the id is "ten" plus a 12-digit yyMMddHHmmss stamp. Two
                    // such returns in the same second therefore get the same id, and the lookup
                    // below returns the member the first one created.
                    userid = "ten" + DateTime.Now.ToString("yyMMddHHmmss");
                }
                //*******注册会员*********
                DALTELIX.Models.SSF_Member member = new DALTELIX.Models.SSF_Member();
                member.UserId = userid;
                //设置注册IP
                member.RegIp = DALTELIX.BLL.GetRealIP.GetIP();
                member.LogonType = 3;
                //判断是否要推荐送积分
                DALTELIX.Models.SSF_Set set = DALTELIX.BLL.SSF_SetManager.GetSSF_SetById(1);
                // JF receives RegStocks only when settings row 1 exists, has a non-zero Id and has
                // IsRegStocks set to 1; otherwise JF keeps the model's default.
                if (set != null && set.Id != 0 && set.IsRegStocks == 1)
                {
                    member.JF = Convert.ToInt64(set.RegStocks);
                }
                // AddSSF_Member is called only when the lookup returns null, so a returning user
                // is reused rather than added again. If both calls give null, the method ends with
                // no output.
                DALTELIX.Models.SSF_Member savedMember = DALTELIX.BLL.SSF_MemberManager.GetSSF_MemberByUserId(userid) ?? DALTELIX.BLL.SSF_MemberManager.AddSSF_Member(member);
                if (savedMember != null)
                {
                    DALTELIX.Models.SSF_LoginLog log = new DALTELIX.Models.SSF_LoginLog();
                    log.UserId = userid;
                    try
                    {
                        log.LiginIp = DALTELIX.BLL.GetRealIP.GetIP();
                    }
                    catch
                    {
                        // If the IP lookup throws, the log row is still written, with the loopback
                        // address.
                        log.LiginIp = "127.0.0.1";
                    }
                    log.LoginTime = DateTime.Now;
                    log.Type = 1;
                    DALTELIX.BLL.SSF_LoginLogManager.AddSSF_LoginLog(log);
                    //保存cookie
                    HttpCookie myCookie = new HttpCookie("Login");
                    myCookie.Values.Add("UserId", userid);
                    HttpContext.Current.Response.AppendCookie(myCookie);
                    // LoginSign is written alongside Login and is computed by CookieSign.Sign from
                    // the same user id.
                    HttpContext.Current.Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(userid)));
                    if (HttpContext.Current.Request.Cookies["NoLogin"] != null)
                    {
                        //获取购物车记录
                        string NoUserId = HttpContext.Current.Request.Cookies["NoLogin"].Values[0].ToString();
                        System.Collections.Generic.List<DALTELIX.Models.SSF_ShopCart> list = DALTELIX.BLL.SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(NoUserId) as System.Collections.Generic.List<DALTELIX.Models.SSF_ShopCart>;
                        if (list != null)
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                // Only rows with State 0 are moved to the signed-in user; all
                                // other rows stay under the anonymous id.
                                if (list[i].State == 0)
                                {
                                    DALTELIX.Models.SSF_ShopCart carts = list[i];
                                    carts.UserId = userid;
                                    DALTELIX.BLL.SSF_ShopCartManager.ModifySSF_ShopCart(carts);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                DALTELIX.Models.SSF_Config config = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
                Response.Write("<script>alert('登录失败!');location.href='http://www." + config.Domain + "';</script>");
            }
        }
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {
        }
    }
}
