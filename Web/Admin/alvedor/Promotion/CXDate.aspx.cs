/*
 * Shows timed-purchase promotion records one page at a time in a repeater, with first, previous,
 * next and last links and a page dropdown. On first load, a request without a referrer is
 * redirected. A request with a pageIndex query value binds that page and builds the footer;
 * otherwise a client script is registered and hidOtherContrl is set to "p". The navigation
 * handlers bind a page and then call getFooter, which rebuilds the dropdown and the link states.
 * The lblp and lblpc labels carry the current page and total page count across postbacks.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;

public partial class Admin_alvedor_Promotion_CXDate : DALTELIX.PageClass.PromotionPublic
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater rptCXDate;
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
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                // The admin message text is passed to the script only while hidOtherContrl is
                // empty; otherwise an empty string is passed.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("促销活动") : "") + "','CXDate');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                GetActivityList(Convert.ToInt32(Request["pageIndex"].ToString()));
                getFooter(Convert.ToInt32(Request["pageIndex"].ToString()));
            }
        }
    }
    protected void GetActivityList(int page)
    {
        rptCXDate.DataSource = SSF_TimeToBuyManager.GetAllSSF_TimeToBuyByPage(page);
        rptCXDate.DataBind();
    }
    #region 分页
    public void getFooter(int page)
    {
        int TotalCount = DALTELIX.BLL.SSF_TimeToBuyManager.GetPageCount();
        // A zero count is raised to 1, so the footer shows page 1 of 1 and the dropdown still has
        // an item for SelectedValue to match.
        if (TotalCount == 0)
        {
            TotalCount = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = TotalCount.ToString();
        ddlp.Items.Clear();
        for (Int32 i = 0; i < TotalCount; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        // The page must lie between 1 and TotalCount so that an item with that text exists.
        ddlp.SelectedValue = page.ToString();

        // With 3 pages, page 3 disables next and last, and page 1 disables first and previous;
        // with a single page all four are disabled.
        if (TotalCount == page)
        {
            hln.Enabled = false;
            hlla.Enabled = false;
        }
        else
        {
            hln.Enabled = true;
            hlla.Enabled = true;
        }

        if (page == 1)
        {
            hlfir.Enabled = false;
            hlp.Enabled = false;
        }
        else
        {
            hlfir.Enabled = true;
            hlp.Enabled = true;
        }
    }
    protected void hlfir_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetActivityList(1);
            getFooter(1);
        }
    }

    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999, which fails the comparison, so nothing is bound. The
        // last page number equals the dropdown item count, so with "2" selected out of 3 items,
        // page 3 is bound.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetActivityList(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }

    protected void hlp_Click(object sender, EventArgs e)
    {
        // When lblp shows 4, page 3 is bound; when it shows "1", nothing happens.
        if (!lblp.Text.Equals("1"))
        {
            GetActivityList(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }

    protected void hln_Click(object sender, EventArgs e)
    {
        // Uses the same bounds check as the last-page handler, but takes the next page from lblp:
        // "2" binds page 3.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetActivityList(Convert.ToInt32(lblp.Text) + 1);
            getFooter(Convert.ToInt32(lblp.Text) + 1);
        }
    }

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // getFooter sets lblp again from the same value.
        lblp.Text = ddlp.SelectedValue;
        GetActivityList(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }
    #endregion
}
