/*
 * Shows a logged-in member a paged list from GetBulletinListdj, keyed by the member's SSF_MemberDJ
 * Id. On first load it redirects if site config 1 has IsClose set, checks the "login" cookie, and
 * binds Repeater1. The footer pager links are set in Repeater1_ItemDataBound, which calls ps()
 * again. Header and footer markup come from NVelocity templates chosen by the shared config field
 * cf.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.BLL.Pattern_Member;
using DALTELIX.CreateTemplate;
using DALTELIX.WEB;

public partial class Pattern_1_Member_Gg : System.Web.UI.Page
{
    /// <summary>
    /// Loaded once per page instance when the page is constructed. GetHeader, GetBottom,
    /// GetDefaltNav and GetUrl all read this field.
    /// </summary>
    DALTELIX.Models.SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // This local shadows the field and loads the same config again, only for the IsClose
            // check.
            SSF_Config cf = new SSF_Config();
            cf = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (cf.IsClose == 1)
            {
                // Response.Redirect(string) ends the response, so nothing below runs for a closed
                // site.
                Response.Redirect("/Close.aspx");
            }
            //判断用户是否登陆
            HttpCookie cookie;
            cookie = Request.Cookies["login"];
            if (cookie == null || cookie.ToString() == "")
            {
                // The alert script is written but the page still renders. Init is skipped, so
                // Repeater1 stays unbound.
                Response.Write("<script>alert('您尚未登陆或登陆超时！');window.parent.location='Login.aspx'</script>");
            }
            else
            {
                Init();
            }

        }
        // Registered on every request, postbacks included.
        ScriptManager.RegisterStartupScript(Page, this.GetType(), "", CopyrightUpdate.PageASK, false);

    }
    public string GetHeader()
    {

        List<string> blocks=new List<string> ();
        string template = PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head);

        NVelocity.VelocityContext c = new NVelocity.VelocityContext();
        //写入html代码
        string r = NVelocityEncapsulation.writerThisPage(template, PublicVelocityContextClass.getHeader(c, cf));
        // The rendered header must contain the marker container"> and only the text after it is
        // returned. For example, "<div class="container">Nav" yields "Nav". Without the marker,
        // CheckHeader is used.
        if (r.IndexOf("container\">") == -1)
        {
           return  CheckHeader();
        }
        else
        {
            return r.Substring(r.IndexOf("container\">") + "container\">".Length);
        }

    }


    protected string CheckHeader()
    {
        // Falls back to /Default.aspx when there is no referrer. The URL is JavaScript-encoded
        // before it goes inside the quoted script string.
        string back = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href='" + HttpUtility.JavaScriptStringEncode(back) + "';</script>");
      return  "";
    }

    public string GetBottom()
    {

        List<string> blocks= new List<string> ();
        string template = PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot);

        NVelocity.VelocityContext c = new NVelocity.VelocityContext();
        //写入html代码
        string r = NVelocityEncapsulation.writerThisPage(template, PublicVelocityContextClass.getFooter(c, cf));
        // Closing form, body and html tags are stripped so the footer can sit inside this page's
        // own form. $path becomes the template folder URL from GetUrl.
        return r.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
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
    public string GetUrl()
    {
        DALTELIX.Models.SSF_ModelType cftype = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // For example, an MUrl of "/blue" gives "/HTMLModel/blue".
        return "/HTMLModel" + cftype.MUrl;
    }
    public void Init()
    {
        Repeater1.DataSource = ps();
        Repeater1.DataBind();
    }

    PagedDataSource ps()
    {
        PagedDataSource pds = new PagedDataSource();
        //首先获取用户ID
        HttpCookie cookie = Request.Cookies["login"];
        string userid = cookie.Values["UserId"].ToString();
        SSF_Member modelMember = SSF_MemberManager.GetSSF_MemberByUserId(userid);
        //通过UserId获得动态用户对象
        SSF_MemberDJ modelMemberDJ = MemberManager.GetMemberDJByUserId(userid);
        // With no SSF_MemberDJ record, null is returned and the repeater binds nothing.
        if (modelMemberDJ != null)
        {
            pds.DataSource = DALTELIX.BLL.DefaultBLL.DefaultManager.GetBulletinListdj(modelMemberDJ.Id.ToString());
            pds.AllowPaging = true;
            pds.PageSize = 16;
            // A missing page parameter gives index 0, because Convert.ToInt32(null) returns 0.
            // With 16 rows per page, page=2 shows rows 32–47.
            pds.CurrentPageIndex = Convert.ToInt32(Request.QueryString["page"]);
        }
        else
        {
            pds = null;
        }
        return pds;
    }
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        HyperLink lfir;
        HyperLink lla;
        HyperLink lp;
        HyperLink ln;
        if (e.Item.ItemType == ListItemType.Footer)
        {
            lfir = (HyperLink)e.Item.FindControl("hlfir");
            lp = (HyperLink)e.Item.FindControl("hlp");
            ln = (HyperLink)e.Item.FindControl("hln");
            lla = (HyperLink)e.Item.FindControl("hlla");
            // Each ps() call rebuilds the source from the cookie and query string, so both values
            // reflect the current request.
            int intPageCount = ps().PageCount;
            int intCurrPageIndex = ps().CurrentPageIndex;
            // On the first page, the first and previous links are disabled.
            if (intCurrPageIndex <= 0)
            {
                lfir.Enabled = false;
                lp.Enabled = false;
                lla.Enabled = true;
                ln.Enabled = true;
            }
            else
            {
                lp.NavigateUrl = "Gg.aspx?page=" + (intCurrPageIndex - 1);
            }
            // With 3 pages and index 2, 2 >= 2 is true, so next and last are disabled.
            if (intCurrPageIndex >= intPageCount - 1)
            {
                lfir.Enabled = true;
                lla.Enabled = false;
                ln.Enabled = false;
                lp.Enabled = true;
            }
            else
            {
                ln.NavigateUrl = "Gg.aspx?page=" + (intCurrPageIndex + 1);
            }
            // The first-page link gets a URL only when there is more than one page.
            if (intPageCount != 1)
            {
                lfir.NavigateUrl = "Gg.aspx?page=0";
            }
            lla.NavigateUrl = "Gg.aspx?&page=" + (intPageCount - 1);

        }
    }
}
