/*
 * Admin page for viewing and moderating one consultation record, picked by the Id query-string
 * value. Page_Load fills the labels once through GetConsultation, which also sets which approve or
 * reject button is enabled. Each click handler reloads the record by Id, changes one field, saves
 * it with ModifySSF_Consultation and calls GetConsultation again to refresh the display. Verify
 * holds the moderation state: 1 approved, 2 rejected, anything else unprocessed.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class Admin_alvedor_Content_ZxShow : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Requests with no Referer header, such as a typed URL, are sent to the admin default page
        // before any data is read.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
        // Binding only on the first request keeps the user's edits in the Replay and Content
        // boxes, so the click handlers read them before the page rebinds.
        if (!Page.IsPostBack)
        {
            GetConsultation();
        }
    }
    protected void GetConsultation()
    {
        // Convert.ToInt32 turns a missing Id into 0 and throws FormatException on non-numeric
        // text.
        int cid = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_Consultation consultation = DALTELIX.BLL.SSF_ConsultationManager.GetSSF_ConsultationById(cid);
        // The record is shown only while its product can still be found by ProNumber; otherwise an
        // alert asks the admin to delete the consultation and steps back in history.
        if (DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductByNumber(consultation.ProNumber) != null)
        {
            ProName.Text = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductByNumber(consultation.ProNumber).ProName;
            UserId.Text = consultation.UserId;
            ConsultationDate.Text = consultation.ConsultationDate.ToString();
            // For example, Verify=1 enables only lbNo so approval can be revoked, Verify=2 enables
            // only lbYes, and Verify=0 leaves both enabled.
            if (consultation.Verify == 1)
            {
                Verify.Text = "已审核";
                lbNo.Enabled = true;
                lbYes.Enabled = false;
            }
            else if (consultation.Verify == 2)
            {
                Verify.Text = "未审核";
                lbYes.Enabled = true;
                lbNo.Enabled = false;
            }
            else
            {
                Verify.Text = "未处理";
                lbYes.Enabled = true;
                lbNo.Enabled = true;
            }
            Content.Text = consultation.Content;
            // Replay=1 means a reply was saved; its text fills both the read-only label and the
            // editable Replay box, and the button switches to the edit-reply image.
            if (consultation.Replay == 1)
            {
                ReplayConTent.Text = consultation.ReplayConTent;
                ReplayDate.Text = consultation.ReplayDate.ToString();
                Replay.Text = consultation.ReplayConTent;
                imgReplay.ImageUrl = "../Images/editreplay.jpg";
            }
            else
            {
                ReplayDate.Text = "无回复";
                ReplayConTent.Text = "无回复";
            }
            ReplayPleased.Text = consultation.ReplayPleased.ToString();
            ReplayNoPleased.Text = consultation.ReplayNoPleased.ToString();
            Ip.Text = consultation.ConsultationIp;
        }
        else
        {
            Response.Write("<script>alert('商品已不存在，请删除此咨询!');history.back();</script>");
        }
    }
    /// <summary>
    /// Approves the record by setting Verify to 1, then rebinds so the enabled buttons swap.
    /// </summary>
    protected void lbYes_Click(object sender, EventArgs e)
    {
        int cid = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_Consultation consultation = DALTELIX.BLL.SSF_ConsultationManager.GetSSF_ConsultationById(cid);
        consultation.Verify = 1;
        DALTELIX.BLL.SSF_ConsultationManager.ModifySSF_Consultation(consultation);
        GetConsultation();
    }
    /// <summary>
    /// Rejects the record by setting Verify to 2.
    /// </summary>
    protected void lbNo_Click(object sender, EventArgs e)
    {
        int cid = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_Consultation consultation = DALTELIX.BLL.SSF_ConsultationManager.GetSSF_ConsultationById(cid);
        consultation.Verify = 2;
        DALTELIX.BLL.SSF_ConsultationManager.ModifySSF_Consultation(consultation);
        GetConsultation();
    }
    protected void imgReplay_Click(object sender, ImageClickEventArgs e)
    {
        int cid = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_Consultation consultation = DALTELIX.BLL.SSF_ConsultationManager.GetSSF_ConsultationById(cid);
        // Rejected records cannot be replied to, but unprocessed ones (Verify 0) can; the refusal
        // text goes into the Replay box and nothing is saved.
        if (consultation.Verify == 2)
        {
            Replay.Text = "没有通过审核 不能回复";
        }
        else
        {
            consultation.Replay = 1;
            consultation.ReplayDate = DateTime.Now;
            consultation.ReplayConTent = Replay.Text;
            DALTELIX.BLL.SSF_ConsultationManager.ModifySSF_Consultation(consultation);
            GetConsultation();
            // After a saved reply, hd1 gets an image path and the list page name, separated by a
            // comma.
            hd1.Value = "images/success.gif,ZxList.aspx";
        }
    }
    /// <summary>
    /// Regenerates the output for the product that this consultation refers to.
    /// </summary>
    protected void MakeHtml_Click(object sender, ImageClickEventArgs e)
    {
        int cid = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_Consultation consultation = DALTELIX.BLL.SSF_ConsultationManager.GetSSF_ConsultationById(cid);
        DALTELIX.Models.SSF_Product Product = new DALTELIX.Models.SSF_Product();
        Product = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductByNumber(consultation.ProNumber);
        DALTELIX.BLL.MakeProductManager.MakeProduct(Product, "1");
    }
    /// <summary>
    /// Saves the edited question text from the Content box over the stored content.
    /// </summary>
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        int cid = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_Consultation consultation = DALTELIX.BLL.SSF_ConsultationManager.GetSSF_ConsultationById(cid);
        consultation.Content = Content.Text;
        DALTELIX.BLL.SSF_ConsultationManager.ModifySSF_Consultation(consultation);
        GetConsultation();
        hfMessage.Value = "images/success.gif,ZxList.aspx";
    }
}
