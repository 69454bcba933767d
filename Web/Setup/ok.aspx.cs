/*
 * Finishes a setup step. On first load it shows the admin login address and the admin id and
 * password from the query string, then deletes explain.txt. A click saves the query-string folder
 * name as the adminurl setting in the root web.config, renames the admin folder to match, deletes
 * this ok.aspx file and redirects to the login address. The folder is moved only after the setting
 * is saved.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Xml;
public partial class Setup_ok : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // The click handler reads "url" from the query string again on postback.
            string admindir = Request.QueryString["url"].ToString();
            string Admin_uid = Request.QueryString["id"].ToString();
            string Admin_pass =Request.QueryString["pass"].ToString() ;
            string domain_url= Request.Url.Host;
            string url = System.Configuration.ConfigurationSettings.AppSettings["adminurl"];
            // This link uses the current adminurl setting, not the new name; the click handler
            // rebuilds it after a successful rename.
            this.Label2.Text = "http://" + domain_url + "/" + url + "/Login.aspx";          
            // Encoding makes the values display as text, not markup.
            this.Label3.Text = HttpUtility.HtmlEncode(Admin_uid);
            this.Label4.Text = HttpUtility.HtmlEncode(Admin_pass);       
            // MapPath resolves relative to this page, so explain.txt is removed from the Setup
            // folder.
            File.Delete(Server.MapPath("explain.txt")); 
            
        }
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // Label2 keeps its first-load text through view state, so this is the fallback redirect
        // target.
        string loc=Label2.Text;
        string url = System.Configuration.ConfigurationSettings.AppSettings["adminurl"];
        // With an empty setting or the fixed message text, no rename happens; the page deletes
        // itself and goes to the original address.
        if (url != "" && url != "对后台文件夹名称无修改的权限！")
        {
            string newUrl = Request.QueryString["url"];
            if (appSettingsEdit("adminurl", newUrl))
            {
                // Equal names skip the move, since nothing needs renaming.
                if (newUrl == url || ChangeAdminUrl(newUrl))
                {
                    loc = "http://" + Request.Url.Host + "/" + newUrl + "/Login.aspx";
                    string delpage = System.Web.HttpContext.Current.Server.MapPath("ok.aspx");
                    if (File.Exists(delpage))
                    {
                        File.Delete(delpage);                 
                    }
                }
                else
                {
                    Response.Write("<script>alert('设置失败，原因可能是你的权限不够，请检查后重新设置！');history.go(-1);</script>");
                }
            }
            else
            {
                Response.Write("<script>alert('系统忙，请重新设置！');history.go(-1);</script>");
            }
        }
        else
        {
            string delpage = System.Web.HttpContext.Current.Server.MapPath("ok.aspx");
            if (File.Exists(delpage))
            {
                File.Delete(delpage);
            }
            // A one-argument Response.Redirect ends the response, so the redirect below is reached
            // only from the rename branch.
            Response.Redirect(loc);
        }
        Response.Redirect(loc);     
        
    }
  
    /// <summary>
    /// Maps both names from the site root, so "admin" to "manage" moves &lt;root&gt;\admin to
    /// &lt;root&gt;\manage. Returns false if the old folder is missing or the move throws, such as
    /// when the target exists.
    /// </summary>
    public bool ChangeAdminUrl(string AdminUrl)
    {
        string oldUrl = System.Configuration.ConfigurationSettings.AppSettings["adminurl"];
        string oldUrlMap = System.Web.HttpContext.Current.Server.MapPath("/" + oldUrl);
        string newUrlMap = System.Web.HttpContext.Current.Server.MapPath("/" + AdminUrl);
        try
        {
            if (!Directory.Exists(oldUrlMap))
            {
                return false;
            }
            Directory.Move(oldUrlMap, newUrlMap);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public bool appSettingsEdit(string appSettingsAddkey, string keyvalue)
    {
        try
        {
            string rootdir = System.Web.HttpContext.Current.Server.MapPath("/web.config");
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the load from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.Load(rootdir);
            if (doc.SelectNodes("//appSettings").Count == 0)//没有appSettings节
            {
                // Gives the append below a parent element.
                doc.DocumentElement.AppendChild(doc.CreateElement("appSettings"));
            }
            bool missingKey = true;

            foreach (XmlNode xn in doc.SelectNodes("/configuration/appSettings/add"))
            {
                if (xn.Attributes["key"].Value == appSettingsAddkey)
                {
                    missingKey = false;
                    xn.Attributes["value"].Value = keyvalue;
                    // Only the first add element with a matching key is updated.
                    break;
                }
            }
            if (missingKey)
            {
                XmlNode xn = doc.CreateElement("add");
                XmlAttribute attr = doc.CreateAttribute("key");
                attr.Value = appSettingsAddkey;
                xn.Attributes.Append(attr);
                attr = doc.CreateAttribute("value");
                attr.Value = keyvalue;
                xn.Attributes.Append(attr);
                doc.SelectSingleNode("/configuration/appSettings").AppendChild(xn);
            }
            doc.Save(rootdir);

            return true;
        }
        catch (Exception)
        {            
            // Any load, lookup or save error reports false instead of throwing.
            return false;

        }
    }
}
