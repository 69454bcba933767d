/*
 * Admin page for editing one bulletin record chosen by the "Id" query-string value. On the first
 * GET it loads that record into the form, or redirects to ../default.aspx when the request has no
 * referrer. Clicking the update image button re-reads the record, copies the form values onto it,
 * saves it, and writes the outcome into a hidden field.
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

public class Admin_alvedor_Content_GgEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox txtTitle;
    protected TextBox ys;
    protected CheckBox ToTop;
    protected HtmlTextArea content1;
    protected ImageButton imgUpdate;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A request with no referrer is sent back to ../default.aspx instead of loading the
            // record.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                GetGg();
            }
        }
    }

    protected void GetGg()
    {
        // A missing "Id" makes Convert.ToInt32 return 0, while a non-numeric value throws a
        // FormatException.
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Bulletin Bulletin = SSF_BulletinManager.GetSSF_BulletinById(id);
        txtTitle.Text = Bulletin.Title;

        // Only a stored value of 1 checks the box, and any other number leaves it unchecked.
        if (Bulletin.ToTop == 1)
        {
            ToTop.Checked = true;
        }
        else
        {
            ToTop.Checked = false;
        }
        content1.Value = Bulletin.Cont;
        ys.Text = Bulletin.Color;
    }

    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        // Re-reading the record before changing it keeps its stored values for any fields this
        // form does not edit.
        SSF_Bulletin Bulletin = SSF_BulletinManager.GetSSF_BulletinById(id);
        Bulletin.Title = txtTitle.Text.Trim();
        Bulletin.Cont = content1.Value;
        if (ToTop.Checked)
        {
            Bulletin.ToTop = 1;
        }
        else
        {
            Bulletin.ToTop = 0;
        }
        Bulletin.Color = ys.Text;
        int result = SSF_BulletinManager.ModifySSF_Bulletin(Bulletin);
        // Any positive return from ModifySSF_Bulletin counts as success.
        if (result > 0)
        {
            // The hidden field holds an image path and a next page, split by a comma, and the
            // failure value leaves the page part empty.
            hfMessage.Value = "images/success.gif,GgList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
