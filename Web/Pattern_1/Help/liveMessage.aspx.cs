/*
 * Code-behind for an online message page. On first load it checks a site-closed flag and a login
 * cookie, redirecting if the site is closed or the user is not logged in. It then binds one
 * 15-item page of all messages to a repeater and builds pager links. As each item binds, the
 * message is looked up by its id, and its admin reply is shown when the message is marked passed.
 * Submitting checks a signed verification-code cookie before saving a new message, and script
 * alerts report the outcome.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NVelocity;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using DALTELIX.WEB;

public partial class Pattern_1_Help_liveMessage : System.Web.UI.Page
{
    /// <summary>
    /// Config record 1 is read once per page instance and shared by the header, footer, navigation,
    /// URL and title helpers.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SSF_Config sc = new SSF_Config();
            sc = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (sc.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            HttpCookie _Login = Request.Cookies["login"];
            // Without a login cookie the visitor goes to the login page; with one, the cookie's
            // UserId fills the name box and the box is locked.
            if (_Login == null || _Login.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {


                TextBox2.Text = _Login.Values["UserId"].ToString();
                TextBox2.Enabled = false;

                int pageIndex = 0;
                if (Request["pageIndex"] != null)
                {
                    pageIndex = Convert.ToInt32(Request["pageIndex"]);
                }
                List<SSF_Message> _Message = SSF_MessageManager.GetSSF_MessageList() as List<SSF_Message>;
                List<SSF_Message> _RMessage = new List<SSF_Message>();
                // The total page count comes from the full message count at 15 items per page.
                int totalPage = MakePublic.GetTotalPage(_Message.Count, 15);
                // Clamps the index: a negative value becomes 0, and an index at or past the last
                // page becomes the last page, or 0 when there are no pages. For example, with 3
                // pages, pageIndex 7 becomes 2.
                if (pageIndex < 0)
                {
                    pageIndex = 0;
                }
                else if (pageIndex >= totalPage - 1)
                {
                    if (totalPage != 0)
                    {
                        pageIndex = totalPage - 1;
                    }
                    else
                    {
                        pageIndex = 0;
                    }
                }
                // Copies the slice that starts at pageIndex*15. With 40 messages and pageIndex 2,
                // it takes indices 30 to 39 and breaks at j=10 because the count equals 40.
                for (int j = 0; j < 15; j++)
                {
                    if (_Message.Count == j + pageIndex * 15)
                    {
                        break;
                    }
                    if (j + pageIndex * 15 < _Message.Count && _Message[j + pageIndex * 15] != null)
                    {
                        _RMessage.Add(_Message[j + pageIndex * 15]);
                    }
                }

                Repeater1.DataSource = _RMessage;
                Repeater1.DataBind();
                GetPageIndex(pageIndex, totalPage);
            }
        }
        // Runs on every request, including postbacks.
        ScriptManager.RegisterStartupScript(Page, GetType(), "", CopyrightUpdate.PageASK, false);
    }
    public string GetHeader()
    {
        List<string> blocks = new List<string>();

        string headerHTML = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
        // Only the markup after the first container"> marker is returned; without the marker,
        // CheckHeader writes an alert script and an empty string is returned.
        if (headerHTML.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        else
        {
            return headerHTML.Substring(headerHTML.IndexOf("container\">") + "container\">".Length);
        }
    }
    protected string CheckHeader()
    {
        string returnurl = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(returnurl) + "');</script>");
        return "";
    }
    public string GetBottom()
    {
        List<string> footerList = new List<string>();
        string footerHTML = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out footerList, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        // Closing tags are stripped so the page's own markup ends the document, and $path becomes
        // the template URL.
        return footerHTML.Replace("</from>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
    public string GetDefaltNav()
    {
        // When IsHtml is 0 the home link uses the .aspx page, otherwise the static .html page.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        else
        {
            return "/Default.html";
        }
    }
    public string GetUrl()
    {
        SSF_ModelType sm = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + sm.MUrl;
    }
    //页面标题
    public string GetTitle()
    {
        return "在线留言 - " + cf.AllTitle + CopyrightUpdate.copyright;
    }
    #region 页码
    private void GetPageIndex(int pageIndex, int totalPage)
    {
        // These links are not clamped here; on page 0 the previous link asks for -1, which
        // Page_Load turns into 0.
        HyperLink1.NavigateUrl = "/Pattern_1/Help/liveMessage.aspx?pageIndex=" + (pageIndex - 1);
        HyperLink2.NavigateUrl = "/Pattern_1/Help/liveMessage.aspx?pageIndex=" + (pageIndex + 1);

        // Adds one entry per page, with the current page as plain text and the others as links,
        // all labelled from 1.
        for (int i = 0; i < totalPage; i++)
        {
            if (pageIndex == i)
            {
                Literal2.Text += "<span class='font_2'>" + (i + 1) + "</span>&nbsp;&nbsp;";
            }
            else
            {
                Literal2.Text += "<a href='/Pattern_1/Help/liveMessage.aspx?pageIndex=" + i + "'>" + (i + 1) + "</a>&nbsp;&nbsp;";
            }
        }
    }
    #endregion
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        string str = "";

        // Literal1 holds the message id as text; after the lookup its text is replaced, so the id
        // itself never reaches the output.
        Literal ltlId = (Literal)e.Item.FindControl("Literal1");
        int MId = int.Parse(ltlId.Text);
        SSF_Message sm = SSF_MessageManager.GetSSF_MessageById(MId);

        // The reply block appears only when Pass is 1; otherwise the literal is emptied.
        if (sm.Pass == 1)
        {
            str = "<dl><dt>管理员回复：</dt>" +
                            "<dd>" + sm.Replay + "</dd>" +
                            "</dl> ";
        }
        ltlId.Text = str;
    }
    //提交留言
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        HttpCookie checkCode = Request.Cookies["CheckCode"];
        // The typed code, trimmed and signed, must equal the CheckCode cookie value.
        if (checkCode != null && checkCode.Value == DALTELIX.WEB.CookieSign.Sign(TextBox4.Text.Trim()))
        {
            SSF_Message sm = new SSF_Message();
            HttpCookie _Login = Request.Cookies["login"];
            if (_Login != null)
            {
                string UserId = _Login.Values["UserId"].ToString();
            }
            // The name comes from the locked box that Page_Load filled from the login cookie.
            sm.UserName = TextBox2.Text;
            sm.Content = TextBox3.Text;
            sm.Replay = "无回复";
            sm.Subject = TextBox1.Text;
            sm.Email = Email.Text.Trim();
            sm.Phone = Phone.Text.Trim();
            sm.AddDate = DateTime.Now;

            // A null result from the add counts as failure.
            SSF_Message sf = SSF_MessageManager.AddSSF_Message(sm);
            if (sf != null)
            {
                Response.Write("<script>alert('留言成功，请等待管理员回复！');window.location='liveMessage.aspx';</script>");
            }
            else
            {
                Response.Write("<script>alert('留言失败！');history.go(-1);</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('验证码错误！');history.go(-1);</script>");
        }
    }
}
