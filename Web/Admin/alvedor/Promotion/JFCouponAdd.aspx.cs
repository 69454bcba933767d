/*
 * Creates a record that ties a chosen coupon to a points value and a date range. On first load it
 * fills the coupon dropdown, but sends visitors with no referrer to the admin default page. The
 * add button builds the model from the form and reports the outcome through a hidden field.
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

public class Admin_alvedor_Promotion_JFCouponAdd : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected DropDownList ddlCoupon;
    protected TextBox Jf;
    protected TextBox SearchTimeP;
    protected TextBox SearchTimeN;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(!Page.IsPostBack)
        {
            if(Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                ddlCoupon.DataSource = SSF_CouponManager.GetAllSSF_Coupons();
                ddlCoupon.DataValueField = "Id";
                ddlCoupon.DataTextField = "CouponName";
                ddlCoupon.DataBind();
                // The placeholder's value is "0", so submitting it gives CouponId 0.
                ddlCoupon.Items.Insert(0, new ListItem("----请选择卡券----", "0"));
            }
        }
    }

    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        SSF_JFConpon model = new SSF_JFConpon();
        model.CouponId = Convert.ToInt32(ddlCoupon.SelectedValue);
        model.Jf = Convert.ToInt32(Jf.Text.Trim());
        model.BegDate = Convert.ToDateTime(SearchTimeP.Text);
        model.EndDate = Convert.ToDateTime(SearchTimeN.Text);
        SSF_JFConpon result = SSF_JFConponManager.AddSSF_JFConpon(model);
        // A nonzero Id means the manager returned a stored record.
        if(result != null && result.Id != 0)
        {
            // Image path and page name, split by a comma; the failure value leaves the page name
            // empty.
            hfMessage.Value = "images/success.gif,JFCoupon.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
