using System;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.WEB;
using System.Collections.Generic;
using DALTELIX.BLL.Pattern_Member;
using NVelocity;
using NVelocity.App;

/// <summary>
/// Member centre page. On the first request it checks whether the site is closed, then reads the
/// login cookie. It may also handle an email activation link, fill the account labels through
/// GetMessage and bind the user's orders to Repeater1. Its public string helpers supply
/// template-rendered header and footer text, URLs and the title, all based on the config row loaded
/// into cf.
/// </summary>
public class Pattern_1_Member_UserCenter : System.Web.UI.Page, IRequiresSessionState
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav1;
    /// <summary>
    /// Filled by GetMessage with the user id shown on the page; the other labels below are filled
    /// by the same method.
    /// </summary>
    protected Label UserId;
    protected Label nowIp;
    protected Label preIp;
    protected Label pretime;
    protected Label DJ;
    protected Label LastJF;
    protected Label JF;
    protected Label JF2;
    protected Label OverOrder;
    protected Label YE;
    /// <summary>
    /// Bound to the result of OrderFormManager.GetOrderFormByUserId; Repeater1_ItemDataBound and
    /// Repeater1_ItemCommand act on its rows.
    /// </summary>
    protected Repeater Repeater1;
    protected HtmlForm form1;

    /// <summary>
    /// 获取全局代理类
    /// </summary>
    protected new DefaultProfile Profile
    {
        get
        {
            // The cast throws InvalidCastException if the request's profile is not a
            // DefaultProfile.
            return ((DefaultProfile)(this.Context.Profile));
        }
    }
    /// <summary>
    /// 获取当前 HTTP 请求的应用程序实例。
    /// </summary>
    protected new HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// All cookie, activation and data-binding work runs only on the first GET; the startup script
    /// at the end is registered on postbacks too.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SSF_Config scg = new SSF_Config();
            // The freshly constructed object is replaced at once by the config row with id 1.
            scg = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (scg.IsClose == 1)
            {
                // Response.Redirect(string) ends the response, so nothing below runs for a closed
                // site.
                Response.Redirect("/Close.aspx");
            }
            HttpCookie logincooke;
            // When no "login" cookie was sent, an empty cookie is created instead, so logincooke
            // is non-null from here on.
            if (Request.Cookies["login"] == null)
            {
                logincooke = new HttpCookie("Login");
            }
            else
            {
                logincooke = Request.Cookies["login"];
            }
            //验证用户注册后发送的验证邮件
            SSF_Set sset = SSF_SetManager.GetSSF_SetById(1);
            // IsUseEmail == 1 turns on email activation; otherwise the else branch at the end
            // trusts the cookie's UserId directly.
            if (sset.IsUseEmail == 1)
            {
                // Activation links carry both uid and code; if either is missing, the plain login
                // check in the else branch runs.
                if (Request.QueryString["uid"] != null && Request.QueryString["code"] != null)
                {
                    //获取邮件中的用户UserId,Code
                    string userid = Request.QueryString["uid"].ToString();
                    SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(userid);
                    // IsActivation holds "1" once activated; before that it holds the code that
                    // must match the link.
                    if (member.IsActivation != "1")
                    {
                        //判断密钥是否一致
                        if (member.IsActivation == (Request.QueryString["code"].ToString()))
                        {
                            member.IsActivation = "1";
                            // The login cookie is written only after the activation is saved; on a
                            // code mismatch or failed save nothing is bound or shown.
                            if (SSF_MemberManager.ModifySSF_Member(member))
                            {
                                GetMessage(userid);
                                if (logincooke != null || logincooke.Values.ToString() != "")
                                {
                                    // Any existing UserId entry causes all cookie values to be
                                    // cleared before the new id is added. For example, UserId=a
                                    // becomes UserId=b rather than holding both.
                                    foreach (string cooke in logincooke.Values.AllKeys)
                                    {
                                        if (cooke == "UserId")
                                        {
                                            logincooke.Values.Clear();
                                            Response.Cookies.Set(logincooke);
                                        }
                                    }
                                    logincooke.Values.Add("UserId", userid);
                                    Response.AppendCookie(logincooke);
                                }
                                else
                                {
                                    logincooke.Values.Add("UserId", userid);
                                    Response.AppendCookie(logincooke);
                                }
                                Response.AppendCookie(logincooke);
                                // A second cookie carries the value CookieSign.Sign computes from
                                // the activated user id.
                                Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(userid)));
                                Response.Write("<script>alert('您的账号激活成功！')</script>");
                                // Returning here leaves Repeater1 unbound for the activation
                                // request.
                                return;
                            }
                        }
                    }
                    else
                    {
                        Response.Write("<script>alert('您的账号已经激活！')</script>");
                        // Already active: the labels and orders come from the cookie's UserId, not
                        // from the uid in the link, and nothing is shown if the cookie has no
                        // UserId.
                        if (logincooke.Values["UserId"] == null)
                        {
                            return;
                        }
                        GetMessage(logincooke.Values["UserId"].ToString());
                        string UserId = logincooke.Values["UserId"].ToString();
                        Repeater1.DataSource = OrderFormManager.GetOrderFormByUserId(UserId);
                        Repeater1.DataBind();
                    }
                }
                else
                {
                    // A cookie with no values gives an empty Values string, which sends the
                    // visitor to the relative Login.aspx.
                    if (logincooke == null || logincooke.Values.ToString() == "")
                    {
                        Response.Redirect("Login.aspx");
                    }
                    else
                    {
                        if (logincooke.Values["UserId"] != null)
                        {
                            // A logged-in but not yet activated member has the cookie values
                            // cleared, and the parent window is sent to Login.aspx.
                            if (SSF_MemberManager.GetSSF_MemberByUserId(logincooke.Values["UserId"].ToString()).IsActivation != "1")
                            {
                                logincooke.Values.Clear();
                                Response.Cookies.Set(logincooke);
                                Response.Write("<script>alert('注册成功！请查收邮件激活您的账号！'),window.parent.location='Login.aspx'</script>");
                                return;
                            }
                            else
                            {
                                if (logincooke != null || logincooke.Values.ToString() != "")
                                {
                                    GetMessage(logincooke.Values["UserId"].ToString());
                                    string UserId = logincooke.Values["UserId"].ToString();
                                    Repeater1.DataSource = OrderFormManager.GetOrderFormByUserId(UserId);
                                    Repeater1.DataBind();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (logincooke == null || logincooke.Values.ToString() == "")
                {
                    Response.Redirect("Login.aspx");
                }
                else
                {
                    GetMessage(logincooke.Values["UserId"].ToString());
                    string UserId = logincooke.Values["UserId"].ToString();
                    Repeater1.DataSource = OrderFormManager.GetOrderFormByUserId(UserId);
                    Repeater1.DataBind();
                }
            }
        }
        // Registered with an empty key on every request, including postbacks.
        ScriptManager.RegisterStartupScript(Page, GetType(), "", CopyrightUpdate.PageASK, false);
    }

    /// <summary>
    /// Loaded once per page instance, when the page object is constructed; GetHeader, GetBottom,
    /// GetDefaltNav, GetUrl and GetTitle all read it.
    /// </summary>
    private SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);


    /// <summary>
    /// 获取头部
    /// </summary>
    /// <returns></returns>
    public string GetHeader()
    {
        List<string> tag = new List<string>();
        // Renders the head template of the model cf.Model with NVelocity, using a context filled
        // by PublicVelocityContextClass.getHeader.
        string strHeader = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out tag, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
        // Only the text after the first container"> marker is kept. For example, <html>…<div
        // class="container">MENU yields MENU; without the marker CheckHeader runs instead.
        if (strHeader.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        return strHeader.Substring(strHeader.IndexOf("container\">") + "container\">".Length);
    }

    protected string CheckHeader()
    {
        // Falls back to /Default.aspx when the request has no referrer; JavaScriptStringEncode
        // escapes the URL for the single-quoted script string.
        string fromPath = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href='" + HttpUtility.JavaScriptStringEncode(fromPath) + "';</script>");
        // The empty return makes the header render as nothing while the alert script sends the
        // browser back.
        return "";
    }


    /// <summary>
    /// 获取底部
    /// </summary>
    /// <returns></returns>
    public string GetBottom()
    {
        List<string> tag = new List<string>();
        string strFooter = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out tag, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        // The footer loses the exact sequence </div></form> and its </body> and </html> tags, and
        // each $path placeholder becomes the template folder from GetUrl.
        return strFooter.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
    /// <summary>
    /// 获取默认导航
    /// </summary>
    /// <returns></returns>
    public string GetDefaltNav()
    {
        // Only 0 selects the .aspx home page; any other IsHtml value selects the static .html one.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        else
        {
            return "/Default.html";
        }
    }

    //模板的URL
    public string GetUrl()
    {
        SSF_ModelType sm = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // MUrl is appended unchanged, so an MUrl of /Blue gives /HTMLModel/Blue.
        return "/HTMLModel" + sm.MUrl;
    }
    /// <summary>
    /// 获取网站的title
    /// </summary>
    /// <returns></returns>
    public string GetTitle()
    {
        return "用户中心 - " + cf.AllTitle + CopyrightUpdate.copyright;
    }

    /// <summary>
    /// Each call increments the member's PayCount and saves it, so every page view that reaches
    /// here adds one.
    /// </summary>
    public void GetMessage(string useId)
    { 

        HttpCookie logincooke = Request.Cookies["login"];
       
        string userId = useId;
        UserId.Text = userId;
        SSF_Member sm = SSF_MemberManager.GetSSF_MemberByUserId(userId);
        sm.PayCount = sm.PayCount + 1;
        SSF_MemberManager.ModifySSF_Member(sm);
        #region 已登陆

        // DJ == 0 means the level follows the member's points: the name comes from MemberManager
        // (or 注册会员 when none is found), and LastJF shows the gap to the next level. For example,
        // JF 80 with a next level at DJJF 100 gives (还差20积分升级到…).
        if (sm.DJ == 0)
        {
            if (MemberManager.GetMemberDJByUserId(userId) != null)
            {
                DJ.Text = MemberManager.GetMemberDJByUserId(userId).DJName;
            }
            else
            {
                DJ.Text = "注册会员";
            }
            if (SSF_MemberDJManager.GetLastDJByJF(sm.JF) != null)
            {
                LastJF.Text = "(还差" + (SSF_MemberDJManager.GetLastDJByJF(sm.JF).DJJF - sm.JF).ToString() + "积分" + "升级到" + SSF_MemberDJManager.GetLastDJByJF(sm.JF).DJName + ")";
            }
            else
            {
                LastJF.Text = "已经是最高级别";
            }
        }
        else
        {

            // A non-zero DJ is a fixed group: its name is looked up by id and no upgrade gap is
            // shown.
            DJ.Text = SSF_MemberDJManager.GetSSF_MemberDJById(sm.DJ).DJName;
            LastJF.Text = "特殊会员组";

        }
        JF.Text = MemberManager.GetSSF_MemberByUserId(userId).JF.ToString();
        // Usable points are total points minus points already spent, for example 500 − 120 = 380.
        JF2.Text = (MemberManager.GetSSF_MemberByUserId(userId).JF - SSF_MemUseJfManager.GetJfsByUserId(userId)).ToString();
        // Counts the orders whose State is 5.
        OverOrder.Text = GetAllOrder(userId, "5").Count.ToString();
        YE.Text = sm.MyCount.ToString();
        nowIp.Text = SSF_LoginLogManager.GetNowLogByUserId(userId, 1).LiginIp;
        SSF_LoginLog log = SSF_LoginLogManager.GetPreLogByUserId(userId, 1);
        if (log != null)
        {
            preIp.Text = log.LiginIp;
            pretime.Text = log.LoginTime.ToString();
        }
        else
        {
            // With no previous login, preIp shows "1" and pretime keeps its markup value.
            preIp.Text = "1";
        }
        #endregion
    }

    /// <summary>
    /// Builds SQL that joins orders to cart rows whose b.UserId matches the given user. state is
    /// inserted as-is into the IN list, so "5" becomes in(5) and "1,2" becomes in(1,2), while
    /// quotes in userid are doubled.
    /// </summary>
    private List<SSF_OrderForm> GetAllOrder(string userid,string state)
    {
        SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(userid);
        string sql = "select a.Id,a.FormId, a.State, a.UserId, a.PayType, a.PostType, a.ProPrice, a.PostPrice, a.Price, a.GatherName,";
        sql += "a.Telphone, a.Mobile, a.Email, a.Address, a.PostCode, a.Introduction, a.AddDate, a.Junk, a.DeliveryCom, ";
        sql += "a.DeliveryNum, a.DeliveryPrice, a.PostTime, a.Manager,a.UsIntroduction, a.CompanyId,a.Ip,a.IsUseInvoice,a.InvoicesRise,a.ImpostMoney ";
        sql += "from SSF_OrderForm as a join SSF_ShopCart as b on a.FormId=b.OderFormId";
        sql += " where a.State in(" + state + ") and b.UserId='" + userid.ToString().Replace("'", "''") + "'";
        // Grouping by every selected column collapses an order with several cart rows into one
        // result row.
        sql += " group by a.Id,a.FormId, a.State, a.UserId, a.PayType, a.PostType, a.ProPrice, a.PostPrice, a.Price, a.GatherName,";
        sql += "a.Telphone, a.Mobile, a.Email, a.Address, a.PostCode, a.Introduction, a.AddDate, a.Junk, a.DeliveryCom, ";
        sql += "a.DeliveryNum, a.DeliveryPrice, a.PostTime, a.Manager,a.UsIntroduction, a.CompanyId,a.Ip,a.IsUseInvoice,a.InvoicesRise,a.ImpostMoney ";
        return SSF_OrderFormManager.GetSSF_OrderFormsBySql(sql) as List<SSF_OrderForm>;
    }
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Only data rows are converted. Label1 must hold an integer pay type id, because
        // Convert.ToInt32 throws on other text; the id is replaced by the pay type name.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            string payTypeId = ((Label)e.Item.FindControl("Label1")).Text;
          SSF_PayType st= SSF_PayTypeManager.GetSSF_PayTypeById(Convert.ToInt32(payTypeId));
          ((Label)e.Item.FindControl("Label1")).Text = st.PayTypeName;
        }
    }
    protected void Repeater1_ItemCommand(Object source, RepeaterCommandEventArgs e)
    {
        // CommandArgument carries the order's FormId.
        if (e.CommandName == "Delete")
        {
            string formId = e.CommandArgument.ToString();
            SSF_OrderForm s = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formId);
            // State 5 orders count as finished and are refused. Any other order is marked State 6
            // and Junk 1 and saved rather than removed. Both outcomes send the browser to
            // DdL.aspx.
            if (s.State != 5)
            {
                s.State = 6;
                s.Junk = 1;
                SSF_OrderFormManager.ModifySSF_OrderForm(s);
                Response.Write("<script>alert('删除该订单成功,请及时联系商家！');window.location='/Pattern_1/Shop/DdL.aspx';</script>");
            }
            else
            {
                Response.Write("<script>alert('该订单已完成，不能删除');window.location='/Pattern_1/Shop/DdL.aspx';</script>");  
            }
        } 
    }
    /// <summary>
    /// Later checks overwrite earlier ones, so priority runs from EndState 2, EndState 1, FHState 4
    /// or ZFState 3, FHState 2, ZFState 2, the payment and shipping pairs, up to State 0. For
    /// example, ZFState 1 with FHState 2 ends as 已退货. When no rule matches, the result is an empty
    /// string.
    /// </summary>
    public string GetOrderFormState(string formId)
    {
        string state = string.Empty;
        SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formId);
        if (order.State == 0)
        {
            state = "未处理"; 
        }
        if (order.ZFState == 1 && order.FHState == 0)
        {
            state = "已付款待发货";              
        }
        if (order.ZFState == 0)
        {
            if (order.FHState == 1 || order.FHState == 3)
            {
                state = "未付款已发货";
            } 
        }
        if (order.ZFState == 1)
        {
            if (order.FHState == 1 || order.FHState == 3)
                state = "已付款已发货";  
        }
        if (order.ZFState == 2)
        {
            state = "已退款"; 
        }
        if (order.FHState == 2)
        {
            state = "已退货"; 
        }
        if (order.FHState == 4)
        {
            state = "正在申请退货"; 
        }
        else if (order.ZFState == 3)
        {
            state = "正在申请退款"; 
        }
        if (order.EndState == 1)
        {
            state = "已完成";
        }
        if (order.EndState == 2)
        {
            state = "已作废"; 
        }
        return state;
    }
}
