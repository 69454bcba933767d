/*
 * Edits one SSF_ReAddressSet record chosen by the "Id" query string. On first load, the page fills
 * the title, hints and show checkbox from the stored record. On update, it reloads that record,
 * copies the trimmed form values back and saves it, reporting the outcome through a hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using DALTELIX.BLL;
using DALTELIX.Models;


public partial class Admin_alvedor_Order_ReASetEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Requests without a referrer go to the admin default page before any record is read.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            GetMessages();
        }
    }

    protected void GetMessages()
    {
        if (Request.QueryString["Id"] != null && Request.QueryString["Id"].ToString() != "")
        {
            int id = Convert.ToInt32(Request.QueryString["Id"].ToString());
            SSF_ReAddressSet sra = SSF_ReAddressSetManager.GetSSF_ReAddressSetById(id);
            txtTitle.Text = sra.RAName;
            Hints.Text = sra.Hints;
          	// Any nonzero IsShow ticks the box, so a stored 2 shows as checked and is saved back
          	// as 1.
          	if (sra.IsShow == 0)
            { cboShow.Checked = false; }
            else
            { cboShow.Checked = true;}
        }
    }

    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["Id"].ToString());
        // The record is fetched again, so fields not on this form keep their stored values when
        // the whole object is saved.
        SSF_ReAddressSet sra = SSF_ReAddressSetManager.GetSSF_ReAddressSetById(id);
        sra.RAName = txtTitle.Text.Trim();
        sra.Hints = Hints.Text.Trim();
        if (cboShow.Checked)
        { sra.IsShow = 1; }
        else
        { sra.IsShow = 0; }
        try
        {
            SSF_ReAddressSetManager.ModifySSF_ReAddressSet(sra);
            // The value is an image path and a follow-up page, separated by a comma; on failure
            // the page part is empty.
            hfMessage.Value = "images/success.gif,ReAddressSet.aspx";
        }
        catch 
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
