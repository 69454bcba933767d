using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Collections.Generic;
using NVelocity;
using DALTELIX.TemplateCommon;

public partial class Pattern_1_Member_MyLevel : System.Web.UI.Page
{
    /// <summary>
    /// Site configuration with id 1, loaded once per page instance; the header, footer, home link
    /// and template URL all read the Model and IsHtml values from it.
    /// </summary>
    private SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        // The checks and labels run only on the first request; the startup script below is
        // registered on postbacks as well.
        if (this.Page.IsPostBack == false)
        {
            DALTELIX.Models.SSF_Config configmodel1 = new DALTELIX.Models.SSF_Config();
            configmodel1 = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            // When the site is marked closed, every visitor is redirected to the closed page
            // before any member data is read.
            if (configmodel1.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            HttpCookie Cookies = Request.Cookies["login"];
            // A request without the login cookie goes to the login page; GetMessage depends on
            // this check, because it reads UserId from that cookie.
            if (Cookies != null && Cookies.ToString() != "")
            {
                GetMessage();
            }
            else
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }

        }
        ScriptManager.RegisterStartupScript(this.Page, GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);
    }

    public string GetHeader()
    {
        List<string> blocks = new List<string>();
        string html = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
        // The rendered header is cut just after the first container marker. If that marker is
        // missing, CheckHeader sends an alert script back to the referrer (or to Default.aspx) and
        // the header is empty.
        if (html.IndexOf("container\">") == -1) return CheckHeader();
        return html.Substring(html.IndexOf("container\">") + "container\">".Length);
    }
    protected string CheckHeader()
    {
        string url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(url) + "');</script>");
        return "";
    }
    public string GetBottom()
    {
        List<string> blocks = new List<string>();
        string html = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        // The footer's closing form, body and html tags are removed, and $path is replaced with
        // the template URL.
        return html.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    public string GetDefaltNav()
    {
        // An IsHtml of 0 links the dynamic home page; any other value links the static one.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        return "/Default.html";
    }

    public string GetUrl()
    {
        SSF_ModelType Type = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + Type.MUrl;

    }

    public string GetTitle()
    {
        return "用户中心 - 我的级别" + DALTELIX.WEB.CopyrightUpdate.copyright;
    }

    public void GetMessage()
    {

        HttpCookie Cookies = Request.Cookies["login"];
        string UserId = Cookies.Values["UserId"].ToString();
        SSF_Member Member = DALTELIX.BLL.SSF_MemberManager.GetSSF_MemberByUserId(UserId);
        DJ.Text = DALTELIX.BLL.Pattern_Member.MemberManager.GetMemberDJByUserId(UserId) == null ? "注册会员" : DALTELIX.BLL.Pattern_Member.MemberManager.GetMemberDJByUserId(UserId).DJName;
        // With 120 points and a next level at 200, the label shows a gap of 80 and that level's
        // name. When there is no next level, it shows a fixed top-level message.
        LastJF.Text = DALTELIX.BLL.SSF_MemberDJManager.GetLastDJByJF(Member.JF) == null ? "已经是最高级别" : "(还差" + (DALTELIX.BLL.SSF_MemberDJManager.GetLastDJByJF(Member.JF).DJJF - Member.JF) + "积分升级到" + DALTELIX.BLL.SSF_MemberDJManager.GetLastDJByJF(Member.JF).DJName + ")";
        JF.Text = DALTELIX.BLL.Pattern_Member.MemberManager.GetSSF_MemberByUserId(UserId).JF.ToString();
        // The repeater lists every level from the manager.
        reptMemDj.DataSource = DALTELIX.BLL.SSF_MemberDJManager.GetAllSSF_MemberDJs();
        reptMemDj.DataBind();

    }



}
