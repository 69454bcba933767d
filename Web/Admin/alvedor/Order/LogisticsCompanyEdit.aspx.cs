/*
 * Admin page that edits one logistics company record, chosen by the Id query string. On first load
 * it fills the form from the stored record. On the image button click it reloads that record,
 * copies the form values into it and saves it.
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

public partial class Admin_alvedor_Order_LogisticsCompanyEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling only on first load keeps the user's edits from being overwritten before the
        // click handler reads them.
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                // Redirect with one argument ends the response, so GetCompany runs only when a
                // referrer exists.
                Response.Redirect("../default.aspx");
            }
            GetCompany();
            
        }
    }

    protected void GetCompany()
    {
        // A missing Id converts to 0, and a non-numeric Id throws FormatException.
        int Id = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_LogisticsCompany lc = SSF_LogisticsCompanyManager.GetSSF_LogisticsCompanyById(Id);
        this.CompanyName.Text = lc.Name;
        this.URL.Text = lc.URL;
        this.Phone.Text = lc.Phone;
        this.Email.Text = lc.Email;
        this.LinkMan.Text = lc.LinkMan;
        // The stored State must match a list item value, or ASP.NET throws.
        this.State.SelectedValue = lc.State.ToString();
        this.Deciption.Text = lc.Deciption;
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request.QueryString["Id"]);
        // Reloading the stored record keeps any fields not on the form unchanged on save.
        SSF_LogisticsCompany lc = SSF_LogisticsCompanyManager.GetSSF_LogisticsCompanyById(Id);
        lc.Name = this.CompanyName.Text.Trim();
        lc.URL = this.URL.Text.Trim();
        lc.Phone = this.Phone.Text.Trim();
        lc.Email = this.Email.Text.Trim();
        lc.LinkMan = this.LinkMan.Text.Trim();
        lc.State = Convert.ToInt32(this.State.SelectedValue);
        lc.Deciption = this.Deciption.Text;
        try
        {
            SSF_LogisticsCompanyManager.ModifySSF_LogisticsCompany(lc);
            // The hidden field holds an image path and a page name, separated by a comma; on
            // failure the page part is empty.
            this.hfMessage.Value = "images/success.gif,LogisticsCompany.aspx";
        }
        catch
        {
            this.hfMessage.Value = "images/fail.gif,";
            
        }
        
    }
}
