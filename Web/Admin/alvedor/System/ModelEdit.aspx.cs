/*
 * Shows a template's text, found by the "url" and "name" query values, in an editor box, and on
 * the image button's click saves the edited text through MakeHtml, reporting the result in a
 * hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.OleDb;
using DALTELIX.TemplateCommon;
public partial class Admin_alvedor_System_ModelEdit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Requests with no referrer go to the admin start page; the one-argument Redirect
                // ends the response, so GetMList is not reached.
                if (Request.UrlReferrer == null)
                {
                    Response.Redirect("../default.aspx");
                }               
                GetMList();
            }
        }
        protected void GetMList()
        {
             
             // Both query values must be present, since calling ToString on a missing one throws.
             Mtext.Text = Request.QueryString["url"].ToString() + Request.QueryString["name"].ToString();
             txtHtml.Text = PublicParam.GetModel(Request.QueryString["url"].ToString(), Request.QueryString["name"].ToString());
        }

        protected void imgAdd_Click(object sender, ImageClickEventArgs e)
        {
            string Url = Request.QueryString["url"].ToString() + Request.QueryString["name"].ToString();
            string Mp = "/HTMLModel/";//需要建立一个HTML文件夹来放

            // The boolean result picks whether hfMessage gets the success or the failure image
            // path.
            if (DALTELIX.BLL.MakePublicManager.MakeHtml(Url, Mp, txtHtml.Text))
            {
                hfMessage.Value = "images/success.gif,";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
        
    }
