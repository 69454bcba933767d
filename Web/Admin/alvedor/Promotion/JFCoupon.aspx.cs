/*
 * An admin page that sends visitors who arrive with no referrer to the default page on first load.
 * Otherwise it either emits a resize script or, when a pageIndex parameter is present, binds every
 * JF coupon record to the repeater. The repeater can call GetCoupon to turn a stored coupon id
 * into its name.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.Models;


public class Admin_alvedor_Promotion_JFCoupon : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater reptJFCoupon;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            else
            {
                if (Request["pageIndex"] == null)
                {
                    // The admin message goes into the script call only while hidOtherContrl is
                    // empty.
                    Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert",
                                "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("礼品卡券") : "") + "','JFCoupon');</script>");
                    hidOtherContrl.Value = "p";
                    return;
                }
                else
                    GetJfCoupon();
            }
        }
    }
    protected void GetJfCoupon()
    {
        reptJFCoupon.DataSource = SSF_JFConponManager.GetAllSSF_JFConpons();
        reptJFCoupon.DataBind();
    }
    /// <summary>
    /// An empty id returns "" without a lookup. A non-numeric id makes Convert.ToInt32 throw. An id
    /// with no matching coupon also yields "".
    /// </summary>
    public string GetCoupon(string id)
    {
        if (id != "")
        {
            var couponM = SSF_CouponManager.GetSSF_CouponById(Convert.ToInt32(id));
            if (couponM != null)
                return couponM.CouponName;
        }
        return "";
    }
}
