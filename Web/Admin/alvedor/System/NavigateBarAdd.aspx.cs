/*
 * Builds a navigation bar entry from the form fields, saves it through SSF_NavigateBarManager, and
 * reports the outcome in hfMessage. Page_Load first redirects any request that arrives without a
 * referring page.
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

public partial class Admin_alvedor_System_NavigateBarAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
    }
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        SSF_NavigateBar sSF_NavigateBar = new SSF_NavigateBar();
        sSF_NavigateBar.NavigateName = txtTitle.Text;
        // int.Parse throws a FormatException when the text is empty or not numeric, so the save is
        // never reached.
        sSF_NavigateBar.OrderId = int.Parse(orderId.Text);
        sSF_NavigateBar.NavigateUrl = TextBox2.Text;
        if (CheckBox1.Checked)
        {
            sSF_NavigateBar.IsShow = 1;
        }
        else
        {
            sSF_NavigateBar.IsShow = 0;
        }
        sSF_NavigateBar.IsEdit = 1;
        // A null return from the manager is treated as a failed insert.
        SSF_NavigateBar sSF_NavigateBar1 = SSF_NavigateBarManager.AddSSF_NavigateBar(sSF_NavigateBar);
        if (sSF_NavigateBar1 != null)
        {
            // The value is a comma-separated pair of result image and follow-up page, and the
            // failure case leaves the page part empty.
            hfMessage.Value = "images/success.gif,NavigateBar.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
