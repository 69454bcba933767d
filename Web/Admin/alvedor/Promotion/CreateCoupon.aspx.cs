/*
 * Shows a paged list of coupons for an admin screen, filtered by a numeric condition read from the
 * request key pageCondition. The first request redirects when there is no referrer; otherwise it
 * either registers a client resize script or, when pageIndex is given, binds that page.
 * GetCreateCoupon fills the repeater and getFooter rebuilds the pager, and every navigation
 * handler calls them in that pair. The labels lblp and lblpc and the dropdown ddlp hold the pager
 * state between postbacks.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
public partial class Admin_alvedor_Promotion_CreateCoupon : DALTELIX.PageClass.CouponPublic
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater rptCouponList;
    protected Label lblp;
    protected Label lblpc;
    protected LinkButton hlfir;
    protected LinkButton hlp;
    protected LinkButton hln;
    protected LinkButton hlla;
    protected DropDownList ddlp;
    protected HtmlForm form1;
 protected void Page_Load(object sender, EventArgs e)
    {

        if (!Page.IsPostBack)
        {
            if (this.Request.UrlReferrer == null)
            {
                this.Response.Redirect("../default.aspx");
            }
            else
            {
                // Without pageIndex nothing is bound; only the client script runs.
                if (this.Request["pageIndex"] == null)
                {
                    // The admin message is passed to the script only while hidOtherContrl is
                    // empty, and the next line sets that field.
                    Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("优惠券管理 ") : "") + "','CreateCoupon');</script>");
                    this.hidOtherContrl.Value = "p";
                }
                else
                {
                    GetCreateCoupon(Convert.ToInt32(this.Request["pageIndex"].ToString()));
                    getFooter(Convert.ToInt32(this.Request["pageIndex"].ToString()));
                }
            }
        }

    }
    /// <summary>
    /// 获取优惠券信息
    /// </summary>
    protected void GetCreateCoupon(int page)
    {
        // Without a non-empty pageCondition the repeater is left unbound; a non-numeric value
        // makes Convert.ToInt32 throw.
        if (Request["pageCondition"] != null && Request["pageCondition"].ToString() != "")
        {
            int psConditionID = Convert.ToInt32(this.Request["pageCondition"]);
            rptCouponList.DataSource = DALTELIX.BLL.SSF_CouponListManager.GetAllSSF_CouponListsByPage(page, psConditionID);
            rptCouponList.DataBind();
        }

    }
    /// <summary>
    /// 翻页功能实现
    /// </summary>
    /// <param name="page"></param>
    public void getFooter(int page)
    {
        if (this.Request["pageCondition"] != null && Request["pageCondition"].ToString() != "")
        {
            int psConditionID = Convert.ToInt32(this.Request["pageCondition"]);
        int pageCount = DALTELIX.BLL.SSF_CouponListManager.GetPageCount(psConditionID);
        // A count of zero still shows as page 1 of 1 and gives the dropdown one item.
        if (pageCount == 0)
        { pageCount = 1; }
        this.lblp.Text = page.ToString();
        this.lblpc.Text = pageCount.ToString();
        this.ddlp.Items.Clear();
        // The dropdown item values run from 1 to pageCount, so the item count equals the page
        // count that the last-page handler uses.
        for (int i = 0; i < pageCount; i++)
        {
            this.ddlp.Items.Add(Convert.ToString(i + 1));
        }
        this.ddlp.SelectedValue = page.ToString();
        // For example, page 3 of 3 disables next and last, and page 1 disables first and previous.
        if (pageCount == page)
        {
            this.hln.Enabled = false;
            this.hlla.Enabled = false;
        }
        else
        {
            this.hln.Enabled = true;
            this.hlla.Enabled = true;
        }
        if (page == 1)
        {
            this.hlfir.Enabled = false;
            this.hlp.Enabled = false;
        }
        else
        {
            this.hlfir.Enabled = true;
            this.hlp.Enabled = true;
        }
        }
    }
    protected void hlfir_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetCreateCoupon(1);
            getFooter(1);
        }
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999, which fails the test. Otherwise the jump happens
        // only while the selected page is below the count, so with 5 pages it goes from page 2 to
        // page 5.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetCreateCoupon(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetCreateCoupon(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        // This uses the same test as the last-page handler, but moves on from the label value, so
        // on page 2 of 5 it binds page 3.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetCreateCoupon(Convert.ToInt32(lblp.Text) + 1);
            getFooter(Convert.ToInt32(lblp.Text) + 1);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // getFooter writes the same value to this label again.
        this.lblp.Text = ddlp.SelectedValue;
        GetCreateCoupon(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }

}
