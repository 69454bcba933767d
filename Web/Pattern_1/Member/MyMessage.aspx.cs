/*
 * Renders a member's message list page. On first load it sends the visitor to a closed page when
 * the site config is flagged closed, or to login when there is no login cookie; otherwise it binds
 * that user's messages to the repeater. Header and footer markup come from NVelocity templates
 * picked by the config's model and are trimmed so the page supplies its own wrapping tags. The
 * config loaded into a field is shared by the header, footer, nav and URL helpers.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Collections.Generic;
using NVelocity;
using NVelocity.App;
using NVelocity.Runtime;

public partial class Pattern_1_Member_MyMessage : System.Web.UI.Page
{
    /// <summary>
    /// Loaded once per page instance, on every request including postbacks.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SSF_Config model = new SSF_Config();
            model = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (model.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }

            HttpCookie cookie = Request.Cookies["login"];
            if (cookie == null || cookie.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                string userid = cookie.Values["UserId"].ToString();
                GetMessage(userid);
            }
        }
        // Runs on postbacks too, not only the first load.
        ScriptManager.RegisterStartupScript(Page, this.GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);
    }
  

    public string GetHeader()
    {
        List<string> blocks = new List<string>();
        string returnStr = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head),
            PublicVelocityContextClass.getHeader(new VelocityContext(),cf));
        // Without the marker the header cannot be cut, so CheckHeader shows an alert and
        // navigation replaces the header.
        if (returnStr.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }

        // Keeps only what follows the first marker, e.g. a header ending in a container div
        // opening followed by X returns X.
        return returnStr.Substring(returnStr.IndexOf("container\">") + "container\">".Length);
    }

    protected string CheckHeader()
    {
        // Falls back to the home page when there is no referrer, and escapes the URL for the
        // inline script.
        string urlRef = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href='" + HttpUtility.JavaScriptStringEncode(urlRef) + "';</script>");
        return "";
    }

    public string GetBottom()
    {
        List<string> blocks = new List<string>();
        string returnStr = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot),
             PublicVelocityContextClass.getFooter(new VelocityContext(),cf));

        // Strips the closing tags and fills $path with the template folder from GetUrl.
        return returnStr.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    public string GetDefaltNav()
    {
        // Only 0 means the dynamic home page; any other value picks the static one.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        return "/Default.html";
    }

    public string GetUrl()
    {
        DALTELIX.Models.SSF_ModelType model = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // For example, an MUrl of /blue/ gives /HTMLModel/blue/.
        return "/HTMLModel" + model.MUrl;
    }

    public string GetTitle()
    {
        return "用户中心 - 我的留言" + DALTELIX.WEB.CopyrightUpdate.copyright;
    }

    protected void GetMessage(string userid)
    {
        Repeater1.DataSource = SSF_MessageManager.GetMessagesByUserId(userid);
        Repeater1.DataBind();
    }
}
