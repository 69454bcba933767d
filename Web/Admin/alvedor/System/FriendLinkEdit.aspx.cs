/*
 * Edits one friend link record chosen by the "id" query value. The first load fills the form from
 * the stored record. The image-button click reloads that record, copies the trimmed form values
 * onto it and saves it. The outcome is reported through a hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_alvedor_System_FriendLinkEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The form is filled only on the first request, so a postback keeps the user's edits for
        // the click handler to read.
        if (!IsPostBack)
        {
            if (Request.UrlReferrer == null)
            { Response.Redirect("../default.aspx"); return; }


            // A missing id converts to 0, while a non-numeric id throws a FormatException.
            int sSFFriendLinkNewsId = Convert.ToInt32(Request.QueryString["id"]);
            DALTELIX.Models.SSF_FriendLink sSFFriendLink = DALTELIX.BLL.SSF_FriendLinkManager.GetSSF_FriendLinkById(sSFFriendLinkNewsId);

            txtOrderId.Text = sSFFriendLink.OrderId.ToString();
            txtFName.Text = sSFFriendLink.FName.ToString();
            txtNetAddress.Text = sSFFriendLink.NetAddress.ToString();
            hidBGPic.Value = sSFFriendLink.Icon;
            rblDisplay.SelectedValue = sSFFriendLink.IsDisplay.ToString();
               
        }
    }
    protected void ljsc1_Click(object sender, ImageClickEventArgs e)
    {

            int sSFFriendLinkNewsId = Convert.ToInt32(Request.QueryString["id"]);

           
            // The record is reloaded rather than built new, so properties not set below keep their
            // stored values.
            DALTELIX.Models.SSF_FriendLink sSFFriendLink = DALTELIX.BLL.SSF_FriendLinkManager.GetSSF_FriendLinkById(sSFFriendLinkNewsId);
            sSFFriendLink.FName = txtFName.Text.Trim();
            // A non-numeric order id throws here, before the try block, so no failure message is
            // set.
            sSFFriendLink.OrderId = Convert.ToInt32(txtOrderId.Text.Trim());
            sSFFriendLink.NetAddress = txtNetAddress.Text.Trim();
            sSFFriendLink.Icon = hidBGPic.Value;
            sSFFriendLink.IsDisplay =  Convert.ToInt32(rblDisplay.SelectedValue);
            try
            {
                DALTELIX.BLL.SSF_FriendLinkManager.ModifySSF_FriendLink(sSFFriendLink);
                // The value is "image,page"; on failure the page part after the comma is left
                // empty.
                hfMessage.Value = "images/success.gif,FriendLink.aspx";
            }
            catch (Exception)
            {
                hfMessage.Value = "images/fail.gif,";
            }
          
    }

}
