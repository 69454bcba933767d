/*
 * Code-behind for an admin form that creates an SSF_MemberDJ record. On the first load, a request
 * with no referrer is sent to default.aspx. On the image-button click, the field values are saved
 * through SSF_MemberDJManager, and the result is put into hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;

using DALTELIX.Models;
using DALTELIX.BLL;

public partial class Admin_alvedor_Member_MemberDJAdd : System.Web.UI.Page
{
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }
    new protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip this check.
        if (!IsPostBack&& Request.UrlReferrer==null)
        {
            Response.Redirect("../default.aspx");
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        SSF_MemberDJ DJ = new SSF_MemberDJ();
        DJ.DJName = DJName.Text;
        DJ.DJOrderId = Convert.ToInt32(OrderId.Text);
        // Choosing "1" leaves DJJF unread, so its textbox may be empty; otherwise Convert throws
        // on empty or non-numeric text.
        if (IsTS.SelectedValue == "1")
        {
            DJ.IsTS = 1;
        }
        else
        {
            DJ.DJJF = Convert.ToInt64(DJJF.Text);
            DJ.IsTS = 0;
        }
        DJ.DJPic = hidBGPic.Value;
        DJ.Discount = Convert.ToDecimal(Discount.Text);

        SSF_MemberDJ mdj = SSF_MemberDJManager.AddSSF_MemberDJ(DJ);
        if (mdj != null)
        {
            // The value is an icon path and a target page separated by a comma; on failure the
            // target is empty.
            hfMessage.Value = "images/success.gif,MemberDj.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
