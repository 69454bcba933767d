/*
 * Shows a paged list of product reviews in an admin page, filtered by an optional "state" query
 * value that defaults to -1. On first load the page needs a referrer and a pageIndex; without
 * pageIndex it only emits a resize script and returns. Each navigation handler picks a target
 * page, then calls GetPLList to bind that page's rows and getFooter to rebuild the pager. The
 * current page label lblp, the page-count label lblpc and the dropdown ddlp carry the pager state
 * between postbacks.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.PageClass;
using DALTELIX.BLL;

public partial class Admin_alvedor_Content_PlList : PLListPublic
{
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
                // The admin message is passed only while the hidden field is still empty; setting
                // it to "p" afterwards leaves the message out on later calls.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("反馈信息") : "") + "','PLList');</script>");
                hidOtherContrl.Value = "p";
                return;
            }
            GetPLList(Convert.ToInt32(Request["pageIndex"].ToString()));
            getFooter(Convert.ToInt32(Request["pageIndex"].ToString()));
        }
    }
    protected void GetPLList(int page)
    {
        int state = -1;
        if (Request.QueryString["state"] != null)
        {
            state = Convert.ToInt32(Request.QueryString["state"]);
        }
        rptPLList.DataSource = SSF_ProReviewManager.GetProReviewListByPage(page, state);
        rptPLList.DataBind();
    }
    public void getFooter(int page)
    {
        int state = -1;
        if (Request.QueryString["state"] != null)
        {
            state = Convert.ToInt32(Request.QueryString["state"]);
        }
        // An empty result still shows page 1 of 1, so the pager never reports zero pages.
        int pageCount=SSF_ProReviewManager.GetPageCount(state);
        if (pageCount == 0)
        {
            pageCount = 1;
        }
        lblp.Text=page.ToString();
        lblpc.Text=pageCount.ToString();
        ddlp.Items.Clear();
        // The dropdown values run from "1" to pageCount, so SelectedValue can be parsed as a page
        // number by the handlers.
        for (int i = 0; i < pageCount; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        ddlp.SelectedValue = page.ToString();
        if (pageCount == page)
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
            GetPLList(1);
            getFooter(1);
        }
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999, which fails the test; with 5 pages and page 3
        // selected, 3 < 5 holds and page 5 is loaded.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetPLList(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetPLList(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        // Uses the same test as the last-page link, so on the final page (e.g. 5 of 5) nothing
        // happens.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetPLList(Convert.ToInt32(lblp.Text) + 1);
            getFooter(Convert.ToInt32(lblp.Text) + 1);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        lblp.Text = ddlp.SelectedValue;
        GetPLList(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }
}
