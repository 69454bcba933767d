/*
 * Loads and saves two display settings, stored as records of type 1 and type 2, each holding a
 * Show flag and a TShow text. On the first request, it sends visitors who have no referrer to the
 * default page. It then fills the pltypes and txtShow1 controls from the type 1 record, and the
 * zxtype and txtShow2 controls from the type 2 record. On the image button click, it turns each
 * radio choice into 0 or 1 and updates the matching record, or adds it if none exists. It writes
 * the outcome into hfMessage as an image path, a comma, and the page to return to.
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

public partial class Admin_alvedor_Content_SetUpPl : System.Web.UI.Page
{
    /// <summary>
    /// Controls are filled only on the first request, so on postback they keep the user's choices
    /// for the click handler to read.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Response.Redirect(string) ends the response, so a request with no referrer never
            // reaches the loading below.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            SSF_SetUpPlZx Model = SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(1);
            // A missing record is replaced by a new object, so the page still loads with that
            // object's default values.
            if (Model == null) Model = new SSF_SetUpPlZx();
            // Any Show value other than 1 selects "0". For example, Show = 2 displays as "0".
            // TShow is copied in both branches.
            if (Model.Show == 1)
            {
                pltypes.SelectedValue = "1";
                txtShow1.Text = Model.TShow;
            }
            else
            {
                pltypes.SelectedValue = "0";
                txtShow1.Text = Model.TShow;
            }

            SSF_SetUpPlZx Model2 = SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(2);
            if (Model2 == null) Model2 = new SSF_SetUpPlZx();
            if (Model2.Show == 1)
            {
                zxtype.SelectedValue = "1";
                txtShow2.Text = Model2.TShow;
            }
            else
            {
                zxtype.SelectedValue = "0";
                txtShow2.Text = Model2.TShow;
            }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Only "0" maps to 0. With no item selected, SelectedValue is an empty string, so show
        // becomes 1.
        int show = 0;
        if (pltypes.SelectedValue == "0")
        {
            show = 0;
        }
        else
        {
            show = 1;
        }
        int show2 = 0;
        if (zxtype.SelectedValue == "0")
        {
            show2 = 0;
        }
        else
        {
            show2 = 1;
        }
        // Model1 is set only when a record is added, and i only when one is modified. The success
        // tests accept either result.
        SSF_SetUpPlZx Model1 = null;//判断是否添加成功
        int i = 0;
        if (pltypes.SelectedValue == "1")
        {
            // The existing record is fetched again and changed in place, so its Type and other
            // fields are kept.
            if (SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(1) != null)
            {
                SSF_SetUpPlZx Model2 = SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(1);
                Model2.Show = show;
                Model2.TShow = txtShow1.Text;
                i = SSF_SetUpPlZxManager.ModifySSF_SetUpPlZx(Model2);//修改方式
            }
            else
            {
                SSF_SetUpPlZx Model3 = new SSF_SetUpPlZx();
                Model3.Show = show;
                Model3.TShow = txtShow1.Text;
                // Setting Type to 1 lets later GetSSF_SetUpPlZxesByType(1) calls find the new
                // record.
                Model3.Type = 1;
                Model1 = SSF_SetUpPlZxManager.AddSSF_SetUpPlZx(Model3);
            }
            // The part after the comma is the page to go to. On failure it is left empty.
            if (i > 0 || Model1 != null)
            {
                hfMessage.Value = "images/success.gif,SetUpPl.aspx";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
        else
        {
            if (SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(1) != null)
            {
                SSF_SetUpPlZx Model2 = SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(1);
                Model2.Show = show;
                Model2.TShow = txtShow1.Text;
                i = SSF_SetUpPlZxManager.ModifySSF_SetUpPlZx(Model2);//修改方式
            }
            else
            {
                SSF_SetUpPlZx Model3 = new SSF_SetUpPlZx();
                Model3.Show = show;
                Model3.TShow = txtShow1.Text;
                Model3.Type = 1;
                Model1 = SSF_SetUpPlZxManager.AddSSF_SetUpPlZx(Model3);
            }
            if (i > 0 || Model1 != null)
            {
                hfMessage.Value = "images/success.gif,SetUpPl.aspx";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
        // i and Model1 are not reset before this step, so its success test also sees a nonzero i
        // or a non-null Model1 left over from the type 1 step.
        if (zxtype.SelectedValue == "1")
        {
            if (SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(2) != null)
            {
                SSF_SetUpPlZx Model2 = SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(2);
                Model2.Show = show2;
                Model2.TShow = txtShow2.Text;
                i = SSF_SetUpPlZxManager.ModifySSF_SetUpPlZx(Model2);//修改方式
            }
            else
            {
                SSF_SetUpPlZx Model3 = new SSF_SetUpPlZx();
                Model3.Show = show2;
                Model3.TShow = txtShow2.Text;
                // Type 2 ties this new record to the zxtype and txtShow2 controls on the next
                // load.
                Model3.Type = 2;
                Model1 = SSF_SetUpPlZxManager.AddSSF_SetUpPlZx(Model3);
            }
            if (i > 0 || Model1 != null)
            {
                hfMessage.Value = "images/success.gif,SetUpPl.aspx";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
        else
        {
            if (SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(2) != null)
            {
                SSF_SetUpPlZx Model2 = SSF_SetUpPlZxManager.GetSSF_SetUpPlZxesByType(2);
                Model2.Show = show2;
                Model2.TShow = txtShow2.Text;
                i = SSF_SetUpPlZxManager.ModifySSF_SetUpPlZx(Model2);//修改方式
            }
            else
            {
                SSF_SetUpPlZx Model3 = new SSF_SetUpPlZx();
                Model3.Show = show2;
                Model3.TShow = txtShow2.Text;
                Model3.Type = 2;
                Model1 = SSF_SetUpPlZxManager.AddSSF_SetUpPlZx(Model3);
            }
            if (i > 0 || Model1 != null)
            {
                // This assignment replaces the type 1 message, so hfMessage ends up holding only
                // the last step's result.
                hfMessage.Value = "images/success.gif,SetUpPl.aspx";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
    }
}
