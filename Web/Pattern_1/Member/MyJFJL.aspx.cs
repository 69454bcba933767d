/*
 * Renders a member page that, on first load, redirects to Close.aspx when config 1 has IsClose set
 * to 1, or to the login page when there is no "login" cookie. Otherwise it binds the records
 * SSF_PopularizeManager returns for the cookie's UserId to a repeater. The public string helpers
 * build header and footer HTML from NVelocity templates chosen by the config's Model value, and
 * GetJf returns the Jf value for one pair of users.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using System.Collections.Generic;
using DALTELIX.BLL;


public partial class Pattern_1_Member_MyJFJL : System.Web.UI.Page
{

    /// <summary>
    /// Loaded once per page instance when the page object is created, and read by the header,
    /// footer, navigation and URL helpers.
    /// </summary>
    private SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            DALTELIX.Models.SSF_Config model = new DALTELIX.Models.SSF_Config();
            model = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            if (model.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            HttpCookie user = Request.Cookies["login"];
            if (user == null || user.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                // If the cookie has no UserId key, Values returns null and ToString throws.
                string userid = user.Values["UserId"].ToString();
                GetMessage(userid);
            }
        }
        // This sits outside the IsPostBack check, so the script is registered on postbacks as
        // well.
        System.Web.UI.ScriptManager.RegisterStartupScript(Page, this.GetType(), "",DALTELIX.WEB.CopyrightUpdate.PageASK,false);
    }

    public string GetHeader()
    {
        List<string> blocks = new List<string>();
        string str = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new NVelocity.VelocityContext(),cf));
        // Without the marker, CheckHeader writes an alert-and-redirect script and an empty header
        // is returned.
        if (str.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        // Keeps only the text after the first marker; for example, "<div class=\"container\">X"
        // yields "X".
        return str.Substring(str.IndexOf("container\">") + "container\">".Length);
    }

    protected string CheckHeader()
    {
        // Falls back to /Default.aspx when there is no referrer, and the URL is JavaScript-encoded
        // before it is placed in the script string.
        string url = Request.UrlReferrer==null?"/Default.aspx":Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
        return "";
    }

    public string GetBottom()
    {
        List<string> blocks = new List<string>();
        string str = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass .getFooter(new NVelocity.VelocityContext(), cf));
        // Removes these closing tags from the footer output and replaces $path with the result of
        // GetUrl.
        return str.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    public string GetDefaltNav()
    {
        // An IsHtml value of 0 gives the .aspx home page; any other value gives the .html one.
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
        SSF_ModelType model = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // For example, an MUrl of "/blue" gives "/HTMLModel/blue".
        return "/HTMLModel" + model.MUrl;
    }


    public string GetTitle()
    {
        return "用户中心 - 推广联盟" + DALTELIX.WEB.CopyrightUpdate.copyright;
    }


    protected void GetMessage(string userid)
    {
        reptPopularize.DataSource = SSF_PopularizeManager.GetPopularizeListByRecommend(userid);
        reptPopularize.DataBind();
        // This queries the manager a second time, only to test whether the list is empty.
        if (SSF_PopularizeManager.GetPopularizeListByRecommend(userid).Count == 0)
        {
            //推广者不存在，显示未推广

            lbno.Visible = true;
        }

    }

    public string GetJf(string user, string reuser)
    {
        SSF_Popularize l = SSF_PopularizeManager.GetPopularizeListByRecommen(user, reuser);

        // When no record matches the pair, "0" is returned.
        if (l != null)
        {
            return l.Jf.ToString();
        }
        else
        {
            return "0";
        }
    }
}
