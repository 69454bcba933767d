/*
 * Admin page that adds a bank entry. Clicking the image button copies the trimmed form fields and
 * the selected state into a new SSF_Bank, places it after the existing banks, and saves it through
 * SSF_BankManager. The outcome is written to a hidden field for the page to show.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Order_BankAdd : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox CompanyName;
    protected TextBox URL;
    protected TextBox Payee;
    protected RadioButtonList State;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Requests with no Referer header, such as a typed-in address, are sent to the admin
        // default page.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
    }
    protected void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        SSF_Bank model = new SSF_Bank();

        model.BankName = CompanyName.Text.Trim();
        model.BankCardId = URL.Text.Trim();

        // Convert.ToInt32 throws if no radio item is selected or its value is not numeric.
        model.IsOn = Convert.ToInt32(State.SelectedValue);

        IList<SSF_Bank> linkmodel = SSF_BankManager.GetAllSSF_Banks();
        // The new bank is ordered after all loaded banks; with 4 existing banks it gets 5.
        model.OrderId = linkmodel.Count + 1;
        model.Payee = Payee.Text.Trim();

        if (SSF_BankManager.AddSSF_Bank(model) != null)
        {
            // The value is an image path and a target page, separated by a comma; the failure
            // value has no target page.
            hfMessage.Value = "images/success.gif,BankList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
