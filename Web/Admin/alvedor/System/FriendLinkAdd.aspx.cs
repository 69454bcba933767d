/*
 * Admin page that builds a friend-link record from the form fields and passes it to
 * SSF_FriendLinkManager.AddSSF_FriendLink. It reports the outcome by setting hfMessage to an image
 * path and an optional follow-up page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_System_FriendLinkAdd : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox txtOrderId;
    protected TextBox txtFName;
    protected TextBox txtNetAddress;
    protected HiddenField hidBGPic;
    protected RadioButtonList rblDisplay;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Only the first, non-postback request is checked; a request with no referrer is sent
            // to ../default.aspx.
            if (Context.Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
        }
    }
    protected void ljsc1_Click(object sender, ImageClickEventArgs e)
    {
        SSF_FriendLink friendLink = new SSF_FriendLink();
        friendLink.FName = txtFName.Text.Trim();
        friendLink.OrderId = Convert.ToInt32(txtOrderId.Text.Trim());
        friendLink.NetAddress = txtNetAddress.Text.Trim();
        friendLink.Icon = hidBGPic.Value;
        friendLink.IsDisplay = Convert.ToInt32(rblDisplay.SelectedValue);
        try
        {
            SSF_FriendLink retFriendLink = SSF_FriendLinkManager.AddSSF_FriendLink(friendLink);
            // The add counts as successful only when it returns a record whose Id is nonzero.
            if (null != retFriendLink && retFriendLink.Id != 0)
            {
                // The format is image path, a comma, then the page to go to next; the failure
                // values leave the part after the comma empty.
                hfMessage.Value = "images/success.gif,FriendLink.aspx";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
        catch (Exception)
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
