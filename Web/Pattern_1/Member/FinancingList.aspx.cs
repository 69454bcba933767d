/*
 * Lists a logged-in member's financial records, with a header and footer rendered from the site's
 * current template. Page_Load redirects when the site is closed or no login cookie is present;
 * otherwise it binds the repeater to the member's records. The page markup calls the public
 * helpers for the header, footer, title and paths. The repeater's "del" command deletes a record
 * only when it belongs to the cookie's user, and then rebinds the list.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using NVelocity;
using NVelocity.App;
using NVelocity.Runtime;
using NVelocity.Context;
using DALTELIX.BLL;
using DALTELIX.TemplateCommon;

using DALTELIX.CreateTemplate;
using System.Web.SessionState;
using DALTELIX.WEB;
using DALTELIX.Models;

public class Pattern_1_Member_FinancingList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav2;
    protected Repeater Repeater1;
    protected HtmlForm form1;

    /// <summary>
    /// Loaded when the page object is created, before Page_Load runs. The header, footer and path
    /// helpers read it, while Page_Load uses its own local copy.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);

    protected DefaultProfile Profile
    {
        get { return ((DefaultProfile)(base.Context.Profile)); }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return base.Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SSF_Config cf = new SSF_Config();
            cf = SSF_ConfigManager.GetSSF_ConfigById(1);

            if (cf.IsClose == 1)
            {
                // Response.Redirect with one argument ends the response, so nothing below runs for
                // a closed site.
                Response.Redirect("/Close.aspx");
            }


            HttpCookie cookies = Request.Cookies["login"];//获取当前cookies

            if (cookies == null || cookies.ToString() == "")//判断是否登陆   
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                GetMessage();
            }

        }

        // Registered on every request, postbacks included, so the script is emitted each time the
        // page renders.
        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", CopyrightUpdate.PageASK, false);

    }

    /// <summary>
    /// 获取头部
    /// </summary>
    /// <returns></returns>
    public string GetHeader()
    {
        List<string> list = new List<string>();
        string html = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out list, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
        // The rendered header must contain the marker container">, and only the text after its
        // first occurrence is returned. Without the marker, CheckHeader replaces the header with
        // an alert.
        if (html.IndexOf("container\">") == -1)
            return this.CheckHeader();
        else
            return html.Substring(html.IndexOf("container\">") + "container\">".Length);

    }
    protected string CheckHeader()
    {
        // Falls back to /Default.aspx when the browser sent no referrer. JavaScriptStringEncode
        // keeps the URL inside the script's string literal.
        string refererUrl = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(refererUrl) + "');</script>");
        return "";

    }

    /// <summary>
    /// 获取尾部
    /// </summary>
    /// <returns></returns>
    public string GetBottom()
    {
        List<string> list = new List<string>();
        string html = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out list, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        // Closing form, body and html tags are removed so the footer fits inside this page's own
        // markup, and $path is replaced with the template folder from GetUrl.
        return html.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());

    }

    /// <summary>
    /// 获取返回首页路径
    /// </summary>
    /// <returns></returns>
    public string GetDefaltNav()
    {
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        else
        {
            return "/Default.html";
        }
    }

    /// <summary>
    /// 获取远程url
    /// </summary>
    public string GetUrl()
    {
        SSF_ModelType chanel = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // Builds the path from the current model's MUrl. For example, an MUrl of "/Blue" gives
        // "/HTMLModel/Blue".
        return "/HTMLModel" + chanel.MUrl;
    }
    /// <summary>
    /// 获取Title
    /// </summary>
    /// <returns></returns>
    public string GetTitle()
    {

        return "用户中心 - 财务明细" + CopyrightUpdate.copyright;


    }

    #region 个人中心
    protected void GetMessage()
    {
        HttpCookie member = Request.Cookies["login"];
        string Id = member.Values["UserId"].ToString();


        // Binds the list for the UserId value held in the login cookie.
        Repeater1.DataSource = SSF_FinancingManager.GetFinancingList(1, Id);
        Repeater1.DataBind();
    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "del")
        {
            // Convert.ToInt32 throws when the command argument is not a number.
            int Financing_Id = Convert.ToInt32(e.CommandArgument.ToString());
            HttpCookie member = Request.Cookies["login"];
            if (member == null)
            {
                // The redirect ends the response, so a request without the cookie never reaches
                // the ownership check.
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            //只删除当前会员自己的记录
            if (SSF_FinancingManager.GetSSF_FinancingById(Financing_Id).UserId == member.Values["UserId"])
            {
                SSF_FinancingManager.DeleteSSF_FinancingById(Financing_Id);
            }
        }
        // The list is rebound after any command, so a deleted row disappears from the page.
        GetMessage();
    }

    /// <summary>
    /// 获取操作类型
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetOperateType(string type)
    {
        // Type "1" shows as a deduction and "2" as an addition. Any other value renders a
        // non-breaking space so the cell is not empty.
        if (type == "1")
        {
            return "扣除";
        }
        else if (type == "2")
        {
            return "增加";
        }

        return "&nbsp;";
    }
    #endregion
}
