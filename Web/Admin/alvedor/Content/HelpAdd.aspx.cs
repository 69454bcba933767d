/*
 * Builds an admin form for adding a help entry, storing what it saves through the SSF_HelpManager
 * class. On the first GET it redirects requests with no referrer, pre-fills the order field and
 * binds the category list. The image button copies the form fields into an SSF_Help and hands it
 * to AddSSF_Help. The outcome is written to hfMessage for the page to read.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
///需要导入的命名空间
using System.Security.Cryptography;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Content_HelpAdd : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox txtTitle;
    protected TextBox OrderId;
    protected DropDownList HelpType;
    protected HtmlTextArea content1;
    protected ImageButton ljsc1;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!Page.IsPostBack) {
            if(Request.UrlReferrer==null)
               {
                  // Response.Redirect with one argument ends the response, so the lines after it
                  // do not run.
                  Response.Redirect("../default.aspx");
               }
            OrderId.Text = SSF_HelpManager.GetMaxOrderId().ToString();
            GetHelpType();
         }
    }

    /// <summary>
    /// 获取帮助类别数据
    /// </summary>
    protected void GetHelpType()
    {
        HelpType.DataSource = SSF_HelpTypeManager.GetAllSSF_HelpTypes();
        HelpType.DataTextField = "TypeName";
        HelpType.DataValueField = "Id";
        HelpType.DataBind();
        // The placeholder is inserted after DataBind so binding does not clear it; if it stays
        // selected, TypeId is saved as 0.
        HelpType.Items.Insert(0, new ListItem("请选择分类", "0"));
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        #region 信息录入
        SSF_Help model = new SSF_Help();
        model.Title = txtTitle.Text.Trim();
        model.OrderId = Convert.ToInt32(OrderId.Text);
        model.HelpContent = content1.Value.Trim();
        model.TypeId = Convert.ToInt32(HelpType.SelectedValue);

        #endregion

        SSF_Help helpManager = SSF_HelpManager.AddSSF_Help(model);
        if (helpManager != null)
        {
            // Holds an image path and a follow-up page separated by a comma; on failure the page
            // part is left empty.
            hfMessage.Value = "images/success.gif,HelpList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
