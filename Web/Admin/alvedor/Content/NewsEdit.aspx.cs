/*
 * Edits one news record on an admin page. The first GET fills the category dropdown and loads the
 * record whose id is in the query string into the form. The image button reloads that record by
 * id, overwrites its editable fields and saves it. The outcome goes into a hidden field as an
 * image path plus a follow-up page.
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

public partial class Admin_alvedor_Content_NewsEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Requests without a referrer, such as a typed-in address, go back to the admin start
            // page before any data is loaded.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
          
            // Categories must be bound first because GetNews selects the record's TypeId among the
            // dropdown items.
            GetNewsType();
            GetNews();
           
        }
    }
    protected void GetNews()
    {
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_New Model = DALTELIX.BLL.SSF_NewManager.GetSSF_NewById(id);
        txtTitle.Text = Model.Title;
        content1.Value = Model.Content;
        // ToTop is stored as an integer, and only 1 checks the box.
        if (Model.ToTop == 1)
        {
            ToTop.Checked = true;
        }
        else { ToTop.Checked = false; }
        ys.Text = Model.Color;
        NewsType.SelectedValue = Model.TypeId.ToString();
    }

    /// <summary>
    /// 绑定新闻类别
    /// </summary>
    protected void GetNewsType()
    {
        NewsType.DataSource = DALTELIX.BLL.SSF_NewsTypeManager.GetAllSSF_NewsTypes();
        NewsType.DataTextField = "TypeName";
        NewsType.DataValueField = "Id";
        NewsType.DataBind();
    }
   
    /// <summary>
    /// 修改资料
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_New Model = DALTELIX.BLL.SSF_NewManager.GetSSF_NewById(Id);
        Model.Title = txtTitle.Text.Trim();
        Model.Content = content1.Value;
        HttpCookie Cookie = Request.Cookies["Admin"];
        if (Cookie != null)
        {
            // Without the Admin cookie, the record keeps its earlier ManagerId.
            Model.ManagerId = Cookie.Values["AdminId"];
        }
		if (ToTop.Checked)
        {
            Model.ToTop = 1;
        }
        else { Model.ToTop = 0; }
        // An empty selection is saved as type 0.
        if (NewsType.SelectedValue == "")
        {
            Model.TypeId = 0;
        }
        else { Model.TypeId = Convert.ToInt32(NewsType.SelectedValue); }
        // Every save resets AddDate to the current time.
        Model.AddDate =System.DateTime.Now;
        Model.Color = ys.Text;
        try
        {
            DALTELIX.BLL.SSF_NewManager.ModifySSF_New(Model);
            hfMessage.Value = "images/success.gif,NewsList.aspx";
            
        }
        catch
        {
            // On failure, the page part after the comma is left empty.
            hfMessage.Value = "images/fail.gif,";

        }
        
    }
}
