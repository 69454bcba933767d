/*
 * Edits one help entry chosen by the Id query string. On a first visit with a referrer, it binds
 * the category list and then fills the title, order, content and category fields from the stored
 * entry. The click handler reloads that entry, overwrites it from the form, saves it, and writes a
 * result for the page into hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Data.SqlClient;

public partial class Admin_alvedor_Content_HelpEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first request without a referrer is sent back to the admin default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                GetHelpType();
                GetHelp();
            }
        }
    }
    #region 绑定数据
    protected void GetHelpType()
    {
        HelpType.DataSource = SSF_HelpTypeManager.GetAllSSF_HelpTypes();
        HelpType.DataTextField = "TypeName";
        HelpType.DataValueField = "Id";
        HelpType.DataBind();
        // If the placeholder stays selected, it is saved as TypeId 0.
        HelpType.Items.Insert(0, new ListItem("请选择分类", "0"));
    }
    protected void GetHelp()
    {
        // A missing Id converts to 0, and a non-numeric Id throws FormatException.
        int Id = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Help ssfh = SSF_HelpManager.GetSSF_HelpById(Id);
        this.txtTitle.Text = ssfh.Title;
        this.OrderId.Text = ssfh.OrderId.ToString();
        this.content1.Value = ssfh.HelpContent;
        if (ssfh.TypeId.ToString() != "")
        {
            this.HelpType.SelectedValue = ssfh.TypeId.ToString();
        }
    }
    #endregion
    #region 修改帮助信息
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request.QueryString["Id"]);
        // Reloading the entry keeps any fields that the form does not edit.
        SSF_Help ssfh = SSF_HelpManager.GetSSF_HelpById(Id);
        ssfh.Title = this.txtTitle.Text.Trim();
        // A non-numeric order value throws FormatException before the save.
        ssfh.OrderId = Convert.ToInt32(this.OrderId.Text);
        ssfh.HelpContent = this.content1.Value.Trim();
        ssfh.TypeId = Convert.ToInt32(this.HelpType.SelectedValue);
        int n = SSF_HelpManager.ModifySSF_Help(ssfh);
        if (n > 0)
        {
            // The value is an image path and a follow-up page, separated by a comma; on failure
            // the page part is empty.
            hfMessage.Value = "images/success.gif,HelpList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
    #endregion
}
