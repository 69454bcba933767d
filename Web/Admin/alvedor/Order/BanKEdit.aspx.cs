/*
 * Edits one bank record. On first load the record named by the query-string Id fills the form, and
 * on image-button click the record is rebuilt from the form and saved. Id and OrderId travel in
 * labels between the two steps, so a save relies on GetCompany having run first.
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
public partial class Admin_alvedor_Order_BanKEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A request with no referring page is sent back to the default page.
            if (Request.UrlReferrer == null)
                Response.Redirect("../default.aspx");
            GetCompany();
        }
    }
    protected void GetCompany()
    {
        // A missing Id converts to 0, and a non-numeric Id throws.
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        lblid.Text = Convert.ToString(id);
        SSF_Bank Bank = SSF_BankManager.GetSSF_BankById(id);
        CompanyName.Text = Bank.BankName;
        URL.Text = Bank.BankCardId;
        // The IsOn text must match one of the State item values.
        State.SelectedValue = Convert.ToString(Bank.IsOn);
        lblOrderId.Text = Convert.ToString(Bank.OrderId);
        Payee.Text = Bank.Payee.ToString();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        SSF_Bank Bank = new SSF_Bank();
        // The labels keep their text across the postback, so the Id and OrderId loaded earlier
        // come back here.
        Bank.Id = Convert.ToInt32(lblid.Text);
        Bank.BankName = CompanyName.Text.Trim();
        Bank.BankCardId = URL.Text.Trim();
        Bank.IsOn = Convert.ToInt32(State.SelectedValue);
        Bank.OrderId = Convert.ToInt32(lblOrderId.Text);
        Bank.Payee = Payee.Text.Trim();
        if (SSF_BankManager.ModifySSF_Bank(Bank))
        {
            // The hidden field holds an image path and, after the comma, a page to go to; on
            // failure that page part is empty.
            hfMessage.Value = "images/success.gif,BankList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
