/*
 * Code-behind for a member page that builds a referral message carrying the logged-in user's id
 * and lets the user email it. On the first request, Page_Load redirects to the close page if the
 * site is closed, otherwise to login when the login cookie is missing, and otherwise fills the
 * message boxes through GetMessage. The markup calls GetHeader, GetBottom, GetUrl, GetDefaltNav
 * and GetTitle, which render NVelocity head and foot templates chosen by the shared config cf. The
 * send button emails the message.
 */
#region
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using DALTELIX.WEB;
using DALTELIX.Models;
using DALTELIX.BLL;
#endregion

public class Pattern_1_Member_MemPopularize : System.Web.UI.Page
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav1;
    protected TextBox ConLink;
    protected TextBox femail;
    protected TextBox Subject;
    protected TextBox econ;
    protected Button btnSubmit;
    protected HtmlForm Form1;

    /// <summary>
    /// Loaded from config record 1 when the page is created, and shared by the template, URL and
    /// message methods.
    /// </summary>
    private SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SSF_Config sc = new SSF_Config();
            sc = SSF_ConfigManager.GetSSF_ConfigById(1);
            // An IsClose value of 1 sends every first request to the close page before any login
            // check.
            if (sc.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            else
            {
                HttpCookie cok = Request.Cookies["login"];
                if ((cok == null) || (cok.ToString() == ""))
                {
                    Response.Redirect("/Pattern_1/Member/Login.aspx");
                }
                else
                {
                    // The UserId value from the cookie becomes the referral id in the message.
                    string userid = cok.Values["UserId"].ToString();
                    GetMessage(userid);
                }
            }

            //JavaScript加载
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);
        }
    }

    public string GetHeader()
    {
        System.Collections.Generic.List<string> blocks = new System.Collections.Generic.List<string>();
        NVelocity.VelocityContext context = PublicVelocityContextClass.getHeader(new NVelocity.VelocityContext(), cf);
        string str = PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head);

        str = NVelocityEncapsulation.writerThisPage(str, context);

        // If the rendered header lacks the container marker, CheckHeader writes an alert script
        // that sends the browser back, and the header is empty.
        if (str.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }

        // Keeps only the text after the first marker, so "…container\">ABC" yields "ABC".
        return str.Substring(str.IndexOf("container\">") + "container\">".Length);
    }

    protected string CheckHeader()
    {
        string url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('" + "您的头部模板不符合模板规范,请修正!" + "');location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
        return "";
    }

    public string GetBottom()
    {
        System.Collections.Generic.List<string> blocks = new System.Collections.Generic.List<string>();
        NVelocity.VelocityContext context = PublicVelocityContextClass.getFooter(new NVelocity.VelocityContext(), cf);
        string str = PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(),(int)NVelocityTemptype.Foot);

        str = NVelocityEncapsulation.writerThisPage(str, context);

        // Removes closing tags so the page can supply its own, and replaces $path with the
        // template folder from GetUrl.
        return str.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    public string GetDefaltNav()
    {
        // 0 gives the .aspx home page, and any other value gives the .html one.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        else
        { return "/Default.html"; }
    }

    public string GetUrl()
    {

        SSF_ModelType cm = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + cm.MUrl;
    }

    public string GetTitle()
    {
        return "用户中心 - 推广内容" + CopyrightUpdate.copyright;
    }

    protected void GetMessage(string userid)
    {
        SSF_SetPopularize cg = SSF_SetPopularizeManager.GetSSF_SetPopularizeById(1);
        // If popularize record 1 is missing, both boxes stay empty.
        if (cg != null)
        {
            // Both boxes get the same text: the configured content, then a home-page link with
            // ReUserId, so user 7 gets "…/Default.aspx?ReUserId=7".
            ConLink.Text = cg.Content + "http://" + cf.Domain + "/Default.aspx?ReUserId=" + userid;
            econ.Text = cg.Content + "http://" + cf.Domain + "/Default.aspx?ReUserId=" + userid;
        }
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        HttpCookie cok = Request.Cookies["login"];
        // Page_Load checks the cookie only on the first request, so the postback repeats the
        // check.
        if ((cok == null) || (cok.ToString() == ""))
        {
            Response.Redirect("/Pattern_1/Member/Login.aspx");
            return;
        }

        string tomail = femail.Text.Trim();
        string title = Subject.Text.Trim();
        string bodytxt = econ.Text.Trim();

        Email em = new Email();
        // The edited, trimmed econ text is the body, and either result is shown in an alert before
        // going back.
        if (em.Send(tomail, title, bodytxt))
        {

            Response.Write("<script>alert('邮件发送成功!');history.back();</script>");
        }
        else
        {
            Response.Write("<script>alert('网络连接失败!');history.back();</script>");
        }

    }
}
