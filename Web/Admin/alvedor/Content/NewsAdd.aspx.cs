/*
 * Builds a news record from the admin form and saves it through the news manager. The type list is
 * filled only on first load. The outcome is reported to the client through a hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_Content_NewsAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // A first request with no referrer header is sent back to the admin default page
            // before the type list is bound.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }

            GetNewsType();

        }
    }

    protected void GetNewsType()
    {
        NewsType.DataSource = SSF_NewsTypeManager.GetAllSSF_NewsTypes();
        NewsType.DataTextField = "TypeName";
        NewsType.DataValueField = "Id";
        NewsType.DataBind();
    }
    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        SSF_New news = new SSF_New();
        news.Title = this.txtTitle.Text.Trim();
        news.Content = this.content1.Value;
        HttpCookie cookie = Request.Cookies["Admin"];
        if (cookie != null)
        {
            // ManagerId stays unset when the Admin cookie is missing.
            news.ManagerId =cookie.Values["AdminId"];
        }
        if (this.ToTop.Checked)
        {
            news.ToTop = 1;
        }
        else
        {
            news.ToTop = 0;
        }
        // An empty selection, such as when no types exist, stores type 0 instead of being parsed.
        if (NewsType.SelectedValue == "")
        {
            news.TypeId = 0;
        }
        else
        {
            news.TypeId = Convert.ToInt32(NewsType.SelectedValue);
        }
        news.AddDate = DateTime.Now;
        news.Color = ys.Text;
        SSF_New model = SSF_NewManager.AddSSF_New(news);

        if (model != null)
        {
            // The value is an image path and a redirect target separated by a comma; on failure
            // the target part is empty.
            hfMessage.Value = "images/success.gif,NewsList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }

    }
}
