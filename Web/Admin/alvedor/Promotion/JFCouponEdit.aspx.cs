/*
 * Edits one SSF_JFConpon record chosen by the "id" query string. The first load fills the coupon
 * list and copies the record's coupon, Jf and date range into the controls; the update click
 * reloads that record, overwrites those four fields from the controls, saves it and reports the
 * outcome in hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.Models;
using DALTELIX.BLL;
public class Admin_alvedor_Promotion_JFCouponEdit : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected DropDownList ddlCoupon;
    protected TextBox Jf;
    protected TextBox SearchTimeP;
    protected TextBox SearchTimeN;
    protected ImageButton imgUpdate;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // The page only loads when reached from a link on another page; a request with no
            // referrer is sent back to the admin default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            ddlCoupon.DataSource = SSF_CouponManager.GetAllSSF_Coupons();
            ddlCoupon.DataValueField = "Id";
            ddlCoupon.DataTextField = "CouponName";
            ddlCoupon.DataBind();
            // The placeholder has value "0" and stays selected until the record's coupon Id
            // replaces it.
            ddlCoupon.Items.Insert(0, new ListItem("----请选择卡券----", "0"));

            int id = Convert.ToInt32(Request.QueryString["id"]);
            SSF_JFConpon model = SSF_JFConponManager.GetSSF_JFConponById(id);
            ddlCoupon.SelectedValue = model.CouponId.ToString();
            Jf.Text = model.Jf.ToString();
            SearchTimeP.Text = model.BegDate.ToString();
            SearchTimeN.Text = model.EndDate.ToString();
        }
    }
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["id"]);
        SSF_JFConpon model = SSF_JFConponManager.GetSSF_JFConponById(id);
        model.CouponId = Convert.ToInt32(ddlCoupon.SelectedValue);
        model.Jf = Convert.ToInt32(Jf.Text.Trim());
        model.BegDate = Convert.ToDateTime(SearchTimeP.Text);
        model.EndDate = Convert.ToDateTime(SearchTimeN.Text);

        if (SSF_JFConponManager.ModifySSF_JFConpon(model) > 0)
        {
            // hfMessage holds an image path and a page, comma-separated; success names
            // JFCoupon.aspx, while failure leaves the page part empty.
            hfMessage.Value = "images/success.gif,JFCoupon.aspx";

        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
