/*
 * Runs the member login page. On first load it sends away visitors who already hold a Login cookie
 * or who arrive while the site is closed. It then fills hidden fields with the third-party login
 * settings, and GetHeader and GetBottom render the configured header and footer templates.
 * Login_Click1 checks the verification code and the credentials, then the account state. It grants
 * a once-a-day login bonus, updates the login log, sets the Login and LoginSign cookies, may send
 * a text message, and moves an anonymous cart to the member with its prices recalculated. The
 * other click handlers start authorization with external login providers, and some of them keep
 * values in Session.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using TrustLogon.TaoBao;
using DALTELIX.WEB;
using DALTELIX.BLL.Pattern_Member;
using DALTELIX.Models;
using System.Collections.Generic;
using NVelocity;

public class Pattern_1_Member_Login : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected ScriptManager ScriptManager1;
    protected TextBox UserId;
    protected TextBox PassWord;
    protected TextBox Code;
    protected ImageButton CodeImg;
    protected Button Login;
    protected Label ErrorMessage;
    protected HiddenField HiddenField1;
    protected HiddenField HiddenField2;
    protected HiddenField HiddenField3;
    protected HiddenField HiddenField4;
    protected HiddenField HiddenField6;
    protected HiddenField HiddenField5;
    protected HiddenField HiddenField7;
    protected HiddenField HiddenField8;
    protected HiddenField HiddenField9;
    protected HiddenField q1;
    protected HiddenField q2;
    protected HiddenField q3;
    protected HiddenField a1;
    protected HiddenField msn1;
    protected Button btnrenren;
    protected Button btnSina;
    protected Button btnBaudu;
    protected HtmlForm form1;

    /// <summary>
    /// Site configuration record with id 1, loaded once per page instance. The header, footer,
    /// navigation, URL and title helpers all read it.
    /// </summary>
    private SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    /// <summary>
    /// Page_Load checks only whether the Login cookie is present, not its LoginSign companion.
    /// Response.Redirect(string) ends the response, so a visitor who is already logged in never
    /// reaches the setup below.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (System.Web.HttpContext.Current.Request.Cookies["Login"] != null)
        {
            Response.Redirect("/Pattern_1/Member/UserCenter.aspx");
        }
        if (!this.Page.IsPostBack)
        {
            // Makes these two buttons post the form into a browser window named _newName, so the
            // provider's authorization pages open outside the login page.
            this.btnSina.Attributes.Add("onclick", "this.form.target='_newName'");
            this.btnrenren.Attributes.Add("onclick", "this.form.target='_newName'");
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
            // IsClose equal to 1 marks the site as closed. Any other value lets the page continue.
            if (config.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            // The trust-logon hidden fields and the startup script are set only on the first GET.
            // On postbacks, view state carries the field values forward.
            SetTrustLogon();
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", CopyrightUpdate.PageASK, false);
        }
    }
    /// <summary>
    /// Renders the head template with NVelocity and keeps only the text after the first occurrence
    /// of container"&gt;. For example, "&lt;div class="container"&gt;ABC" yields "ABC". If the
    /// marker is missing, CheckHeader writes an alert script and an empty header is returned.
    /// </summary>
    public String GetHeader()
    {
        List<string> templetlist = new List<string>();
        string headercontent = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out templetlist, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
        if (headercontent.IndexOf("container\">") == -1)
            return CheckHeader();
        else return headercontent.Substring(headercontent.IndexOf("container\">") + "container\">".Length);
    }
    /// <summary>
    /// Sends the browser back to the referring page, or to /Default.aspx when there is no referrer.
    /// The URL is JavaScript-encoded before it is placed inside the quoted script string.
    /// </summary>
    protected String CheckHeader()
    {
        string url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(url) + "');</script>");
        return "";
    }
    /// <summary>
    /// Removes the closing form, body and html tags from the rendered footer so it can be embedded
    /// inside this page's own markup. It then replaces every $path with the template folder from
    /// GetUrl.
    /// </summary>
    public String GetBottom()
    {
        List<string> templetlist = new List<string>();
        string footercontent = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out templetlist, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        return footercontent.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
    /// <summary>
    /// IsHtml equal to 0 selects the dynamic home page; any other value selects the static one.
    /// </summary>
    public string GetDefaltNav()
    {
        if (cf.IsHtml == 0)
            return "/Default.aspx";
        return "/Default.html";
    }
    /// <summary>
    /// Builds the template folder path by prefixing /HTMLModel to the MUrl of the model type whose
    /// id is cf.Model.
    /// </summary>
    public string GetUrl()
    {
        SSF_ModelType modeltype = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + modeltype.MUrl;
    }
    public string GetTitle()
    {
        return "用户登录 - " + cf.AllTitle + CopyrightUpdate.copyright;
    }
    /// <summary>
    /// Points CodeImg at the image handler that produces the verification code.
    /// </summary>
    protected void Image1_Click(object sender, ImageClickEventArgs e)
    {
        this.CodeImg.ImageUrl = "/Pattern_1/Member/Code.aspx";
    }

    /// <summary>
    /// 设置第三方登录内容
    /// </summary>
    protected void SetTrustLogon()
    {
        // Reads trust-logon records 1 to 7 in turn and copies their IsUse flags, ids and callback
        // path into hidden fields for the client page.
        SSF_TrustLogon taobao = SSF_TrustLogonManager.GetSSF_TrustLogonById(1);
        this.HiddenField4.Value = taobao.IsUse.ToString();
        this.HiddenField6.Value = TBLogon.Identifyparams();
        SSF_TrustLogon alipay = SSF_TrustLogonManager.GetSSF_TrustLogonById(2);
        this.HiddenField5.Value = alipay.IsUse.ToString();
        SSF_TrustLogon qq = SSF_TrustLogonManager.GetSSF_TrustLogonById(3);
        // Only an enabled record 3 exposes its OnLineId and the domain, and its OnLineKey goes
        // into Session["KEY"] for a later request in the same session. When it is disabled, only
        // HiddenField3 is set, to "0".
        if (qq.IsUse != 0)
        {
            this.HiddenField1.Value = qq.OnLineId;
            this.HiddenField2.Value = SSF_ConfigManager.GetSSF_ConfigDM();
            Session["KEY"] = qq.OnLineKey;
        }
        else
        {
            this.HiddenField3.Value = "0";
        }
        // Record 4's id and the local callback page are always written, whether or not IsUse is
        // set.
        SSF_TrustLogon renren = SSF_TrustLogonManager.GetSSF_TrustLogonById(4);
        this.HiddenField7.Value = renren.IsUse.ToString();
        this.HiddenField9.Value = renren.OnLineId;
        this.HiddenField8.Value = "/TrustLogon/Ren/Default.aspx";

        SSF_TrustLogon sina = SSF_TrustLogonManager.GetSSF_TrustLogonById(5);
        q1.Value = sina.IsUse.ToString();
        q2.Value = sina.OnLineId;
        q3.Value = "";
        // Records 6 and 7 contribute only their IsUse flags.
        SSF_TrustLogon baidu = SSF_TrustLogonManager.GetSSF_TrustLogonById(6);
        a1.Value = baidu.IsUse.ToString();
        SSF_TrustLogon msn = SSF_TrustLogonManager.GetSSF_TrustLogonById(7);
        msn1.Value = msn.IsUse.ToString();
    }
    protected void imbTB_Click(object sender, ImageClickEventArgs e)
    {
    }
    protected void Login_Click1(object sender, EventArgs e)
    {
        // The CheckCode cookie holds a signed value, so the trimmed text entered by the user is
        // signed with the same CookieSign.Sign and the two results are compared. A missing cookie
        // counts as a wrong code.
        if (Request.Cookies["CheckCode"] != null && Request.Cookies["CheckCode"].Value == DALTELIX.WEB.CookieSign.Sign(Code.Text.Trim()))//检证验证码
        {
            if (MemberManager.Login(UserId.Text.Trim(), PassWord.Text.Trim()))
            {
                // Pass equal to 0 blocks login even when the password matched. This lookup uses
                // the untrimmed user id, unlike the calls around it.
                if (MemberManager.GetSSF_MemberByUserId(UserId.Text).Pass == 0)
                {
                    ErrorMessage.Text = "您为通过审核或者已经账户已经被禁用！有任何疑问请联系我们。";
                    return;
                }
                // Settings record 1 drives three things: the email activation check, the daily
                // login bonus and, further down, nothing else. A member must have IsActivation
                // equal to "1" when IsUseEmail is 1.
                SSF_Set set = SSF_SetManager.GetSSF_SetById(1);
                //设置激活邮件
                if (set.IsUseEmail == 1)
                {
                    var m = SSF_MemberManager.GetSSF_MemberByUserId(this.UserId.Text.Trim());
                    if (m.IsActivation != "1")
                    {
                        Response.Write("<script>alert('您的账号尚未激活！请去邮箱验证激活！')</script>");
                        return;
                    }
                }
                // Must run before the login log is written or updated below. Once today's entry
                // exists, GetTodayByUserId returns it and the bonus condition can no longer hold.
                // JF is raised by LogStocks, and the same amount is recorded as an integral entry
                // of type 2.
                if (SSF_LoginLogManager.GetTodayByUserId(UserId.Text.Trim()).Count <= 0 && set != null && set.Id != 0 && set.IsLogStocks == 1)
                {
                    SSF_Member tmpmember = SSF_MemberManager.GetSSF_MemberByUserId(UserId.Text.Trim());
                    tmpmember.JF = tmpmember.JF + Convert.ToInt64(set.LogStocks);
                    SSF_MemberManager.ModifySSF_Member(tmpmember);
                    SSF_IntegralManager.AddIntegral(UserId.Text.Trim(), set.LogStocks, 2, "客户登录赠送积分");
                }
                // Reuses the member's previous type-1 log entry by overwriting its IP and time. A
                // new entry is added only when none exists, which keeps one type-1 row per member.
                SSF_LoginLog loginlog = SSF_LoginLogManager.GetPreLogByUserId(UserId.Text.Trim(), 1);
                if (loginlog != null && loginlog.Id != 0)
                {
                    loginlog.LiginIp = GetRealIP.GetIP();
                    loginlog.LoginTime = System.DateTime.Now;
                    SSF_LoginLogManager.ModifySSF_LoginLog(loginlog);
                }
                else
                {
                    loginlog = new SSF_LoginLog();
                    loginlog.UserId = UserId.Text.Trim();
                    try { loginlog.LiginIp = GetRealIP.GetIP(); }
                    catch { loginlog.LiginIp = "127.0.0.1"; }
                    loginlog.LoginTime = System.DateTime.Now;
                    loginlog.Type = 1;
                    SSF_LoginLogManager.AddSSF_LoginLog(loginlog);
                }

                // The Login cookie carries the user id, and LoginSign carries its signature so the
                // id can be checked on later requests. Neither cookie sets an expiry, so both are
                // session cookies.
                HttpCookie tmpcookie = new HttpCookie("Login");
                tmpcookie.Values.Add("UserId", UserId.Text.Trim());
                Response.AppendCookie(tmpcookie);
                Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(UserId.Text.Trim())));
                // Sends a text message only when message type 2 is enabled and a phone number is
                // found for the user. The list order of template, user id and site title is the
                // input getContentValue expects. The send state and the content are then logged.
                if (ShortInterFace.getTrueFalse(2) && ShortInterFace.getTelphoneNaN(UserId.Text) != "")
                {
                    List<string> strlist = new List<string>();
                    strlist.Add(SSF_ShortMessageManager.GetOnlySSF_ShortMessages(2 + ""));//短信验证
                    strlist.Add(UserId.Text);
                    strlist.Add(SSF_ConfigManager.GetSSF_ConfigById(1).AllTitle);
                    string strstate = ShortInterFace.getSend(ShortInterFace.PValueList(ShortInterFace.getContentValue(strlist, 2), UserId.Text));
                    SSF_ShortMessageThink tmpss = new SSF_ShortMessageThink();
                    tmpss.SetState = ShortInterFace.stateValue(strstate);
                    tmpss.MemberUid = UserId.Text;
                    tmpss.ShortContent = ShortInterFace.contentIm;
                    tmpss.StarTime = System.DateTime.Now;
                    SSF_ShortMessageThinkManager.AddSSF_ShortMessageThink(tmpss);
                }


                // The NoLogin cookie marks a visitor who filled a cart before logging in. Its
                // NoLoginId value is the user id under which those cart rows were stored.
                if (Request.Cookies["NoLogin"] != null)
                {

                    HttpCookie tmpcookienoLog = Request.Cookies["NoLogin"];
                    string noLogincookieValue = tmpcookienoLog.Values["NoLoginId"].ToString();//未登录时的cookie
                    List<SSF_ShopCart> noshopcartlist = new List<SSF_ShopCart>();
                    noshopcartlist = SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(noLogincookieValue).ToList();
                    if (noshopcartlist.Count > 0)
                    {
                        for (int i = 0; i < noshopcartlist.Count; i++)
                        {
                            // Only rows with State 0 are moved to the member and repriced. Rows in
                            // any other state stay under the anonymous id.
                            if (noshopcartlist[i].State == 0)
                            {
                                SSF_ShopCart newobj = noshopcartlist[i];
                                newobj.UserId = UserId.Text.Trim();
                                // The member level id, or 0 when the member has no level record,
                                // selects between the member price list and the base price.
                                int lev = MemberManager.GetMemberDJByUserId(newobj.UserId) == null ? 0 : MemberManager.GetMemberDJByUserId(newobj.UserId).Id;
                                SSF_Product proobj = SSF_ProductManager.GetSSF_ProductByNumber(newobj.ProNumber);
                                SSF_ProStandardValue spsv = SSF_ProductManager.CurrentProStandardValue(proobj, newobj.ProStandardValue);
                                if (spsv.Id != 0)
                                {
                                    if (lev != 0)//判断登陆会员的等级是不是在所在的价格里面如果在那么购物车中的就要保存会员价格
                                    {
                                        // MPList holds "prices;levelIds", two comma lists matched
                                        // by position. For example, with "90,80;1,2" and a level
                                        // of 2, index 1 matches and UnitPrice becomes 80. With a
                                        // ProCount of 3, TotalPrice becomes 240. If no level id
                                        // matches, the row keeps its old prices.
                                        if (spsv.MPList.Length > 1)
                                        {
                                            for (int mp = 0; mp < spsv.MPList.Split(';')[1].Split(',').Length; mp++)//从第二个数组拿等级ID
                                            {
                                                if (spsv.MPList.Split(';')[1].Split(',')[mp] == lev.ToString())
                                                {
                                                    newobj.UnitPrice = Convert.ToDecimal(spsv.MPList.Split(';')[0].Split(',')[mp]);
                                                    newobj.TotalPrice = Convert.ToDecimal(spsv.MPList.Split(';')[0].Split(',')[mp]) * newobj.ProCount;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Members with no level pay the base price BPrice of the
                                        // selected specification.
                                        newobj.UnitPrice = spsv.BPrice;
                                        newobj.TotalPrice = spsv.BPrice * newobj.ProCount;
                                    }
                                }
                                // The row is saved with its new UserId even when no specification
                                // was found and its prices stay unchanged.
                                SSF_ShopCartManager.ModifySSF_ShopCart(newobj);
                            }
                        }
                        // If the anonymous cart had any rows at all, the member lands on the cart
                        // page; an empty cart sends them to the user center.
                        Response.Redirect("/Pattern_1/Shop/ShopCart.aspx");
                    }
                    else
                    {
                        Response.Redirect("/Pattern_1/Member/UserCenter.aspx");
                    }
                }
                else
                {
                    Response.Redirect("/Pattern_1/Member/UserCenter.aspx");
                }
            }
            else
            {
                ErrorMessage.Text = "账号或密码错误！";
            }
        }
        else
        {
            ErrorMessage.Text = "验证码错误！";
        }
    }

    protected void btnrenren_Click(object sender, EventArgs e)
    {
        // Record 4 needs both OnLineKey and OnLineSecret before any authorization is attempted;
        // otherwise the user is shown an alert and nothing else happens.
        DALTELIX.Models.SSF_TrustLogon model = DALTELIX.BLL.SSF_TrustLogonManager.GetSSF_TrustLogonById(4);
        if (string.IsNullOrEmpty(model.OnLineKey) || string.IsNullOrEmpty(model.OnLineSecret))
        {
            Response.Write("<script language=javascript>alert('请先在后台设置API Key和Secret Key！');</script>");
            return;
        }
        RenrenDotSDK.RenrenAuth re = new RenrenDotSDK.RenrenAuth();
        // When the SDK already holds a session key, the member goes straight to the callback page.
        // Otherwise the status_update and photo_upload scopes are set on the shared APIConfig
        // before the authorization code is requested.
        if (re.GetSessionKey())
        {
            Response.Redirect("../../TrustLogon/Ren/Default.aspx");
        }
        else
        {
            //需要获取权限
            List<string> scopelist = new List<string> { (RenrenDotSDK.APIUtility.APIScopePublish.status_update.ToString()), RenrenDotSDK.APIUtility.APIScopePublish.photo_upload.ToString() };
            RenrenDotSDK.APIUtility.APIConfig.Scope = scopelist;
            re.GetAuthorizationCode();
            Response.Redirect("../../TrustLogon/Ren/Default.aspx");
        }
    }

    protected void btnBaudu_Click(object sender, EventArgs e)
    {
        // This attribute only affects the button from the next render onward, not the current
        // click.
        btnBaudu.Attributes.Add("onclick", "this.form.target='_newName'");
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        // The client id comes from the api_key1 app setting, and the callback URL is built from
        // the configured domain.
        string client_id = System.Configuration.ConfigurationManager.AppSettings["api_key1"];
        Baidu.OAuth.OAuthClient.GetAuthorizationCode(client_id, "http://" + config.Domain + "/TrustLogon/baidu/Default.aspx");
    }

    protected void btnSina_Click(object sender, EventArgs e)
    {
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        // A null request shows an alert and stops. Otherwise a request token is fetched and its
        // token and secret are kept in Session for a later request in the same session. The
        // callback URL is appended to the authorization URL before redirecting.
        OpenSinaAPI.HttpGet request = OpenSinaAPI.HttpRequestFactory.CreateHttpRequest(OpenSinaAPI.Method.GET) as OpenSinaAPI.HttpGet;
        if (request == null)
        {
            Response.Write("<script language=javascript>alert('请先授权！');</script>");
            return;
        }
        request.GetRequestToken();
        string authorizeUrl = request.GetAuthorizationUrl();
        Session["oauth_token"] = request.Token;
        Session["oauth_token_secret"] = request.TokenSecret;
        Response.Redirect(authorizeUrl + "&oauth_callback=http://" + config.Domain + "/TrustLogon/blog/Default.aspx");
    }
}
