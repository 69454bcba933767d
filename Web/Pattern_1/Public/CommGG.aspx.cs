/*
 * Shows one bulletin by its Id query value. Page_Load first redirects when the site is closed,
 * then binds the bulletin's fields to labels and up to fifteen bulletins to a repeater. The
 * remaining helpers build the header and footer from NVelocity templates, plus links and the page
 * title. All of them read the config row with id 1, which is loaded into cf when the page object
 * is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.Models;

using DALTELIX.WEB;
using NVelocity.Runtime;

public partial class Pattern_1_Public_CommGG : System.Web.UI.Page
{
    /// <summary>
    /// Loaded once per page instance and shared by every helper below, so they all see the same
    /// config values.
    /// </summary>
    DALTELIX.Models.SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //判断是否关闭，是否开启IP

            DALTELIX.Models.SSF_Config cf1 = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);


            // Response.Redirect with one argument ends the response, so nothing below runs for a
            // closed site.
            if (cf1.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
           
            int bulletinId = 0;
            if (Request["Id"] != null)
            {
                 // A missing Id leaves bulletinId at 0 and the lookup runs with 0; a non-numeric Id makes
                 // int.Parse throw.
                 bulletinId = int.Parse(Request["Id"]);
            }
            SSF_Bulletin bulletin = DALTELIX.BLL.SSF_BulletinManager.GetSSF_BulletinById(bulletinId);

            // A missing bulletin also ends the response here, which keeps the label code below
            // from reading null.
            if (bulletin == null)
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }


          Label1.Text = bulletin.Title;
          Label2.Text = bulletin.AddDate.ToString();
          Label4.Text = bulletin.Cont;
          // Only a ToTop value of 1 shows the pinned marker; any other value clears the label.
          if (bulletin.ToTop == 1)
          {
              Label3.Text = "【置顶公告】";
          }
          else
          {
              Label3.Text = "";
          }


            List<DALTELIX.Models.SSF_Bulletin> bulletins = DALTELIX.BLL.SSF_BulletinManager.GetAllSSF_BulletinByDefault("").ToList<SSF_Bulletin>();

            List<SSF_Bulletin> latest = new List<SSF_Bulletin>();


            // Copies at most fifteen items and stops early on a shorter list; with 4 bulletins, i
            // reaches 4, equals Count, and the loop breaks.
            for (int i = 0; i <15; i++)
            {
                if (bulletins.Count == i)
                {
                    break;
                }
                latest.Add(bulletins[i]);

            
            }




                Repeater2.DataSource = latest;
                Repeater2.DataBind();

            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);
        }
       

    }


    public string GetHeader()
    {
        List<string> blocks = new List<string>();
        string str = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head),
              PublicVelocityContextClass.getHeader(new NVelocity.VelocityContext(), cf));
        // A header without the container"> marker is treated as invalid, and CheckHeader writes an
        // alert script and returns an empty string.
        if (str.IndexOf("container\">") == -1)
        {
            return this.CheckHeader();
        }

        // Keeps only the text after the marker; "<div class=\"container\">X" yields "X".
        return str.Substring(str.IndexOf("container\">") + "container\">".Length);
    }
    protected string CheckHeader()
    {
        string url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(url) + "');</script>");

        return "";
    }
    public string GetBottom()
    {
        List<string> blocks = new List<string>();//其它内容构建bottom
        string str = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot),
                PublicVelocityContextClass.getFooter(new NVelocity.VelocityContext(), cf));
        // Removes the closing tags so the footer can sit inside the page, and points $path at the
        // template folder.
        return str.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    /// <summary>
    /// 获得默认导航地址
    /// </summary>
    /// <returns></returns>
    public string GetDefaltNav()
    {
        // Any nonzero IsHtml selects the static home page.
        bool ishtml = cf.IsHtml == 0 ? false : true;
        return ishtml ? "/Default.html" : "/Default.aspx";

    }
    /// <summary>
    /// 获得请求Url
    /// </summary>
    /// <returns></returns>
    public string GetUrl()
    {
        SSF_ModelType modelType = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return ("/HTMLModel" + modelType.MUrl);
    }


    public string GetTitle()
    {
        // Convert.ToInt32 turns a missing Id into 0, while Page_Load only parses Id when it is
        // present.
        DALTELIX.Models.SSF_Bulletin bulletin = DALTELIX.BLL.SSF_BulletinManager.GetSSF_BulletinById(Convert.ToInt32(Request.QueryString["Id"]));
        return bulletin.Title + " - " + cf.AllTitle + DALTELIX.WEB.CopyrightUpdate.copyright;
    }
}
