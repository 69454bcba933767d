/*
 * Shows one product review, chosen by the query-string Id, for moderation, together with its
 * replies. On first load, GetProReview fills the labels, the status buttons and the Mark radio
 * buttons from the stored review, and GetProReviewReplay binds the replies to Repeater1. Each
 * click handler looks the review or reply up again by id, changes Verify, Mark or the text, saves
 * it through its manager and then re-runs the matching display method, so the page always shows
 * what was saved. No state is kept in fields between postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using LANNETRA_ProductManager = DALTELIX.BLL.SSF_ProductManager;
using LANNETRA_Product = DALTELIX.Models.SSF_Product;
using DALTELIX.Models;
using LANNETRA_ProReview = DALTELIX.Models.SSF_ProReview;
using LANNETRA_ProReviewReplay = DALTELIX.Models.SSF_ProReviewReplay;
using LANNETRA_ProReviewManager = DALTELIX.BLL.SSF_ProReviewManager;
using LANNETRA_ProReviewReplayManager = DALTELIX.BLL.SSF_ProReviewReplayManager;


public partial class Admin_alvedor_Content_PlShow : System.Web.UI.Page
{
  
    protected void Page_Load(object sender, EventArgs e)
    {
        // A request with no referrer is sent to the admin default page; Redirect ends the response
        // there, so nothing below runs.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
        // Only the first load binds here; on a postback each handler rebinds after it saves.
        if (!this.Page.IsPostBack)
        {
            GetProReview();
            GetProReviewReplay();
        }
    }
    protected void GetProReview()
    {

        int id = System.Convert.ToInt32(Request.QueryString["Id"]);
        LANNETRA_ProReview pro = LANNETRA_ProReviewManager.GetLANNETRA_ProReviewById(id);
        UserId.Text = pro.UserId;
        // If the review's product number no longer finds a product, no field is filled and a
        // script alert takes the browser back.
        if (LANNETRA_ProductManager.GetLANNETRA_ProductByNumber(pro.ProNumber) != null)
        {
            ProName.Text= LANNETRA_ProductManager.GetLANNETRA_ProductByNumber(pro.ProNumber).ProName;
            ReplayCount.Text = pro.ReplayCount.ToString();
            RecommendCount.Text = pro.RecommendCount.ToString();
            Subject.Text = pro.Subject;
            ReviewContent.Text = pro.ReviewContent;
            ReviewDate.Text = pro.ReviewDate.ToString();
            // Verify 1 means approved and 2 means rejected; any other value is unprocessed. The
            // button for the current state is disabled, so Verify 2 leaves only lbYes enabled and
            // 0 leaves both enabled.
            if (pro.Verify == 1)
            {
                Verify.Text = "通过审核";
                lbYes.Enabled = false;
                lbNo.Enabled = true;
            }
            else if(pro.Verify == 2)
            {
                Verify.Text = "未通过审核";
                lbYes.Enabled = true;
                lbNo.Enabled = false;
            }
            else
            {
                Verify.Text = "未处理";
                lbYes.Enabled = true;
                lbNo.Enabled = true;
            }
            ReviewIp.Text = pro.ReviewIp;
            // Marks map to the radio buttons in reverse order: 0 to RadioButton3, 1 to
            // RadioButton2 and 2 to RadioButton1. Any other value leaves all three unchecked.
            switch (pro.Mark)
            { 
                case(0):
                    RadioButton3.Checked = true;
                    break;
                case(1):
                    RadioButton2.Checked = true;
                    break;
                case(2):
                    RadioButton1.Checked = true;
                    break;

            }
        }
        else
        {
            Response.Write("<script>alert('商品已不存在，请删除此评论!');history.back();</script>");
        }
     
    }

    protected void lbYes_Click(object sender, EventArgs e)
    {
        int id = System.Convert.ToInt32(Request.QueryString["Id"]);
        LANNETRA_ProReview pro = LANNETRA_ProReviewManager.GetLANNETRA_ProReviewById(id);
        pro.Verify = 1;
        LANNETRA_ProReviewManager.ModifyLANNETRA_ProReview(pro);
        // Reloading after the save updates the status label and swaps which button is enabled.
        GetProReview();

    }
    protected void lbNo_Click(object sender, EventArgs e)
    {
        int id = System.Convert.ToInt32(Request.QueryString["Id"]);
        LANNETRA_ProReview pro = LANNETRA_ProReviewManager.GetLANNETRA_ProReviewById(id);
        pro.Verify = 2;
        LANNETRA_ProReviewManager.ModifyLANNETRA_ProReview(pro);
        GetProReview();
    }
    /// <summary>
    /// Uses the same labels as GetProReview, but the Verify value arrives as a string. A null or
    /// unknown value gives the unprocessed label.
    /// </summary>
    public string GetVerify(string verify)
    { 
        if (verify == "1")
        {
            return "通过审核";
        }
        else if (verify == "2")
        {
            return "未通过审核";
        }
        else
        {
            return "未处理";
        }
    }
    /// <summary>
    /// Returns false only for "1", matching lbYes being disabled on an approved review; GetNo does
    /// the same for "2".
    /// </summary>
    public Boolean GetYes(string verify)
    {
        if (verify == "1")
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    public Boolean GetNo(string verify)
    {
        if (verify == "2")
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    protected void GetProReviewReplay()
    { 
        int reviewEid = System.Convert.ToInt32(Request.QueryString["Id"]);
        Repeater1.DataSource = LANNETRA_ProReviewReplayManager.GetLANNETRA_ProReviewReplayByReviewId(reviewEid);
        Repeater1.DataBind();
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    { 
      // CommandArgument carries the reply id. "Yes" sets Verify to 1, "No" sets it to 2, and "up"
      // saves the edited text; each rebinds the repeater afterwards.
      if(e.CommandName=="Yes")
      {
          int eId = System.Convert.ToInt32(e.CommandArgument.ToString());
          LANNETRA_ProReviewReplay pro = LANNETRA_ProReviewReplayManager.GetLANNETRA_ProReviewReplayById(eId);
          pro.Verify = 1;
          LANNETRA_ProReviewReplayManager.ModifyLANNETRA_ProReviewReplay(pro);
          GetProReviewReplay();
      }
      if(e.CommandName=="No")
      {
          int eId = System.Convert.ToInt32(e.CommandArgument.ToString());
          LANNETRA_ProReviewReplay pro = LANNETRA_ProReviewReplayManager.GetLANNETRA_ProReviewReplayById(eId);
          pro.Verify = 2;
          LANNETRA_ProReviewReplayManager.ModifyLANNETRA_ProReviewReplay(pro);
          GetProReviewReplay();
      }
      if (e.CommandName == "up")
      {
          int eId = System.Convert.ToInt32(e.CommandArgument.ToString());
          LANNETRA_ProReviewReplay pro = LANNETRA_ProReviewReplayManager.GetLANNETRA_ProReviewReplayById(eId);
          // FindControl searches only the clicked row, so the text box read is the one next to
          // this reply.
          TextBox content = e.Item.FindControl("ReplayContent") as TextBox;
          pro.Content = content.Text;
          LANNETRA_ProReviewReplayManager.ModifyLANNETRA_ProReviewReplay(pro);
          GetProReviewReplay();
      }
    }

    protected void MakeHtml_Click(object sender, ImageClickEventArgs e)
    {
        int eId = System.Convert.ToInt32(Request.QueryString["Id"]);
        LANNETRA_ProReview pro = LANNETRA_ProReviewManager.GetLANNETRA_ProReviewById(eId);
        LANNETRA_Product sp = new LANNETRA_Product();
        sp = LANNETRA_ProductManager.GetLANNETRA_ProductByNumber(pro.ProNumber);
        MakeProductManager.MakeProduct(sp, "1");
    }
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        int eId = System.Convert.ToInt32(Request.QueryString["Id"]);
        LANNETRA_ProReview pro = LANNETRA_ProReviewManager.GetLANNETRA_ProReviewById(eId);
        pro.ReviewContent = ReviewContent.Text;
        // Reverses the mapping in GetProReview. If RadioButton3 and RadioButton2 are both
        // unchecked, including when none is checked, Mark is saved as 2.
        if (RadioButton3.Checked)
        {
            pro.Mark = 0;
        }
        else if (RadioButton2.Checked)
        {
            pro.Mark = 1;

        }
        else
        {
            pro.Mark = 2;
        }
        LANNETRA_ProReviewManager.ModifyLANNETRA_ProReview(pro);
        GetProReview();
        // Holds an image path and the list page, separated by a comma; it is set only after the
        // save and reload return without an exception.
        hfMessage.Value = "images/success.gif,PlList.aspx";
    }
}
