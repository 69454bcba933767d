/*
 * Lists the advert entries of one template for the admin pages. A first request with a referrer
 * but no pageIndex only emits startup script, while a request carrying pageIndex reads the
 * template's gg.xml and binds its js entries to Repeater1. The pageCondition query value names the
 * template folder under /HTMLModel/ for both the XML load and the GetPic image paths. The resolved
 * XML path must pass IsInsideModelFolder, and any load or parse failure shows an alert and sends
 * the browser to ModelList.aspx.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

public partial class Admin_alvedor_System_GgList : System.Web.UI.Page
{
   
    protected void Page_Load(object sender, EventArgs e)
    {
        #region 第一次的时候get一下
        if (this.Page.IsPostBack == false)
        {
            //	提交Url验证
            if (Request.UrlReferrer == null)
            {
                // A first GET with no Referer header is sent back to the admin default page;
                // postbacks skip this whole block.
                Response.Redirect("../default.aspx");
                return;
            }
            //如果为第一次加载那么加载所有下级
            if (Request["pageIndex"] == null || Request["pageIndex"] == "")
            {
                string pageCondition = "";
                if (Request["gg"] != null && Request["gg"].ToString() != "")
                {
                    // Encoding escapes quotes and backslashes so the gg value stays inside the
                    // single-quoted script argument below.
                    pageCondition = HttpUtility.JavaScriptStringEncode(Request["gg"].ToString());
                }
                 //第一次进入页面判断软件是否正式注册，获得是否需要调整的URL,对其它变量进行赋值操作
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >isQinUse();isMoreConditions('" + pageCondition + "');reSizeThisDiv('" + ((hidOtherContrl.Value == "") ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("模板管理") : "") + "','GgList');</script>");
                // The field is set only after the script is built, because the empty check above
                // decides whether the admin message is included.
                hidOtherContrl.Value = "p";
                return;
            }

            // Expires 0 asks the browser not to cache the listing.
            Response.Expires = 0;
            Getgg();

        }
        #endregion
    }

    public string GetPic(string pic)
    {
        // For example, pageCondition t1 and pic a.jpg give /HTMLModel/t1/GgPic/a.jpg.
        string strPageCondition = Request["pageCondition"].ToString();
        string Input="/HTMLModel/" + strPageCondition + "/GgPic/" + pic;

        return Input;
    }
    private void Getgg()
    {
        string strPageCondition = Request["pageCondition"];
        XmlDocument xml = new XmlDocument();
        try
        {
            // With no pageCondition nothing is loaded, so the empty document yields no js nodes
            // and the repeater binds zero rows.
            if (strPageCondition != null)
            {

                // GetFullPath resolves any .. segments before the prefix test, so the check
                // compares the actual target path.
                string filePath = Path.GetFullPath(Server.MapPath("/HTMLModel/" + strPageCondition + "/GgPic/gg.xml"));
                if (!IsInsideModelFolder(filePath))
                {
                    throw new FileNotFoundException();
                }
                xml.Load(filePath);

            }
            XmlNodeList mynews = xml.SelectNodes("gg/js");
            DataTable dt = new DataTable();

            dt.Columns.Add(new DataColumn("id", typeof(System.Int32)));
            dt.Columns.Add(new DataColumn("name"));
            dt.Columns.Add(new DataColumn("title"));
            dt.Columns.Add(new DataColumn("pic"));
            dt.Columns.Add(new DataColumn("url"));
            dt.Columns.Add(new DataColumn("explain"));
            for (int i = 0; i < mynews.Count; i++)
            {
                XmlNode node = mynews.Item(i);
                DataRow dr = dt.NewRow(); //结果集添加一条记录
                // A js element that lacks any of these children, or has an id that is not an
                // integer, throws and lands in the catch below.
                dr["id"] = node["id"].InnerText;
                dr["name"] = node["name"].InnerText;
                dr["title"] = node["title"].InnerText;
                dr["pic"] = node["pic"].InnerText;
                dr["url"] = node["url"].InnerText;
                dr["explain"] = node["explain"].InnerText;
                dt.Rows.Add(dr);

            }

            Repeater1.DataSource = dt;
            Repeater1.DataBind();
        }
        catch (Exception)
        {
            Response.Write("<script>alert('对不起，系统找不到这个路径');location.href='ModelList.aspx';</script>");
        }
    }

    private bool IsInsideModelFolder(string filePath)
    {
        string baseDir = Path.GetFullPath(Server.MapPath("/HTMLModel/"));
        // The trailing separator keeps a sibling folder such as HTMLModel2 from passing the prefix
        // test, which ignores case.
        if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            baseDir += Path.DirectorySeparatorChar;
        }
        return filePath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
    }

}
