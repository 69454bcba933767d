/*
 * Renders a public bulletin list in pages of twenty, with a side list of the first fifteen
 * bulletins. On the first request it redirects when the site is marked closed. It then reads and
 * clamps the requested page, binds that page's slice to Repeater1 and the side list to Repeater2,
 * and builds the paging links. The public helpers render the header and footer NVelocity templates
 * selected by the config's Model, and build the title and home link from the same config row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.Collections.Generic;
using DALTELIX.CreateTemplate;

public class Pattern_1_Public_CommGGList : System.Web.UI.Page
{
    protected Repeater Repeater2;
    protected HiddenField HiddenField1;
    protected Repeater Repeater1;
    protected HyperLink HyperLink2;
    protected HyperLink HyperLink4;
    protected HyperLink HyperLink5;
    protected HyperLink HyperLink3;
    protected HtmlForm Form1;

    /// <summary>
    /// Site configuration row 1, loaded when the page object is created; the header, footer, title
    /// and navigation helpers read it.
    /// </summary>
    private SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        // A non-numeric pageIndex makes int.Parse throw.
        if (!IsPostBack)
        {
            SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);//读取基本配置文章
            if (cf.IsClose == 1) { Response.Redirect("/Close.aspx"); }   //判断网站是否已经关闭
            int pageIndex = 0;

            if (Request["pageIndex"] != null)
            {
                pageIndex = int.Parse(Request["pageIndex"]);
            }
            

            List<SSF_Bulletin> AllbulletinList = SSF_BulletinManager.GetAllSSF_BulletinByDefault("").ToList();


            int totalPage = MakePublic.GetTotalPage(AllbulletinList.Count, 20);

            // Clamps the page into range: with totalPage 3, a request for page 7 becomes 2, and
            // with no bulletins any request becomes 0.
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

            List<SSF_Bulletin> bulletinList = new List<SSF_Bulletin>();

            // Copies at most twenty items starting at pageIndex*20 and skips null entries. For 45
            // bulletins on page 2 it takes indices 40 to 44, then breaks at i = 5.
            for (int i = 0; i < 20; i++)
            {
                if (AllbulletinList.Count - 1 < i + pageIndex * 20)
                {
                    break;
                }
                if (AllbulletinList[i + pageIndex * 20] != null)
                {
                    bulletinList.Add(AllbulletinList[i + pageIndex * 20]);
                }

            }

            Repeater1.DataSource = bulletinList;
            Repeater1.DataBind();
            GetNewBulletinList(AllbulletinList);
            GetPageIndex(pageIndex, AllbulletinList, "IsTop");           

        }


        // Runs outside the IsPostBack check, so the script is registered on every request.
        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);
    }
    /// <summary>
    /// Keeps only the rendered header text after the first container marker; when the marker is
    /// missing, CheckHeader supplies the result instead.
    /// </summary>
    public string GetHeader()
    {
        List<string> headers = new List<string>();
        string allHeader = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out headers, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new NVelocity.VelocityContext(), cf));
        if (allHeader.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        else
        {
            return allHeader.Substring(allHeader.IndexOf("container\">") + "container\">".Length);
        }
    }
    protected string CheckHeader()
    {
        Uri referrer = Request.UrlReferrer;
        // Returns to the referrer only when it uses http or https; otherwise it falls back to
        // /Default.aspx.
        string url = (referrer == null || (referrer.Scheme != Uri.UriSchemeHttp && referrer.Scheme != Uri.UriSchemeHttps)) ? "/Default.aspx" : referrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(url) + "');</script>");
        return "";
    }

    /// <summary>
    /// Strips the closing div/form, body and html tags from the rendered footer, leaving the page's
    /// own markup to close them. It also swaps $path for the model's template folder.
    /// </summary>
    public string GetBottom()
    {
        List<string> footers = new List<string>();
        string allFooter = PublicMethodClass.RHFSHead(out footers, cf.Model.ToString(), (int)NVelocityTemptype.Foot);
        allFooter = NVelocityEncapsulation.writerThisPage(allFooter, PublicVelocityContextClass.getFooter(new NVelocity.VelocityContext(), cf));
        return allFooter.Replace("</div></form>", "")
            .Replace("</body>", "")
            .Replace("</html>", "")
             .Replace("$path", GetUrl());
    }
    public string GetDefaltNav()
    {
        // IsHtml 0 points at the dynamic home page, and any other value points at the static one.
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
        SSF_ModelType mm = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + mm.MUrl;
    }
    public string GetTitle()
    {
        return "公告列表 - " + cf.AllTitle + DALTELIX.WEB.CopyrightUpdate.copyright;
    }
    private void GetNewBulletinList(List<SSF_Bulletin> AllbulletinList)
    {

        List<SSF_Bulletin> newbulletinList = new List<SSF_Bulletin>();
        // Takes the first fifteen bulletins, stopping early when the list is shorter.
        for (int i = 0; i < 15; i++)
        {
            if (AllbulletinList.Count == i)
            {
                break;
            }
            else
            {
                newbulletinList.Add(AllbulletinList[i]);
            }


        }
        Repeater2.DataSource = newbulletinList;
        Repeater2.DataBind();
    }
    private void GetPageIndex(int pageIndex, List<SSF_Bulletin> bulletinList, string IsTop)
    {
        int lastPageIndex = 0;
        // Last-page value is the count divided by twenty, rounded up: 45 bulletins give 3.
        if (bulletinList.Count % 20 == 0)
        {
            lastPageIndex = bulletinList.Count / 20;
        }
        else
        {
            lastPageIndex = bulletinList.Count / 20 + 1;
        }
        HyperLink2.NavigateUrl = "~/Pattern_1/Public/CommGGList.aspx?pageIndex=" + 0 + "&IsTop=" + IsTop + "";
        HyperLink3.NavigateUrl = "~/Pattern_1/Public/CommGGList.aspx?pageIndex=" + lastPageIndex + "&IsTop=" + IsTop + "";
        // Previous and next are not bounded here; Page_Load clamps an out-of-range value on the
        // next request.
        HyperLink4.NavigateUrl = "~/Pattern_1/Public/CommGGList.aspx?pageIndex=" + (pageIndex - 1) + "&IsTop=" + IsTop + "";
        HyperLink5.NavigateUrl = "~/Pattern_1/Public/CommGGList.aspx?pageIndex=" + (pageIndex + 1) + "&IsTop=" + IsTop + "";
        HiddenField1.Value = IsTop;
    }

   
   
}
