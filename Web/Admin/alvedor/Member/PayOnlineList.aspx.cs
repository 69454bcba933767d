/*
 * Shows a paged list of online payment records, filtered by user id, start time, end time and
 * payment state. On first load, Page_Load either redirects when there is no referrer, registers a
 * resize script when no pageIndex is given, or decodes the filter from pageCondition and renders
 * the requested page. Every paging handler and the search button read the filter from the form
 * controls, then call InitList and getFooter with the same page and filter, so the repeater and
 * footer stay in step. Between postbacks the current page is kept in lblp and the page count in
 * lblpc.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.PageClass;
using DALTELIX.BLL;

public class Admin_alvedor_Member_PayOnlineList : PayOnlinePublic
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected TextBox UserId;
    protected DropDownList MemState;
    protected TextBox SearchTimeP;
    protected TextBox SearchTimeN;
    protected Button ImageButton1;
    protected Repeater rptPayList;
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
        if (!IsPostBack)
        {
            // A first request without a referrer is sent to the default page and nothing is bound.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            // Without pageIndex no list is bound; the admin message is passed to reSizeThisDiv
            // only while hidOtherContrl is still empty, and setting it to "p" afterwards keeps
            // later script registrations from passing it again.
            if (Request["pageIndex"] == null)
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("会员记录") : "") + "','PayOnlineList');</script>");
                hidOtherContrl.Value = "p";
                return;
            }
            int page = Convert.ToInt32(Request["pageIndex"]);
            if (Request["pageCondition"] != null && Request["pageCondition"] != "")
            {
                string[] pageCondition;
                // The decoded condition is split on commas into user id, start time, end time and
                // state, in that order; for example "42,a,b,1" yields userId 42, times a and b,
                // state 1.
                pageCondition = Server.UrlDecode(Request["pageCondition"].ToString()).ToString().Split(',');

                InitList(page, pageCondition[0], pageCondition[1], pageCondition[2], pageCondition[3]);
                getFooter(page, pageCondition[0], pageCondition[1], pageCondition[2], pageCondition[3]);
                // Refilling the controls lets later postback handlers, which read the filter from
                // these controls, keep the same filter.
                UserId.Text = pageCondition[0];
                SearchTimeP.Text = pageCondition[1];
                SearchTimeN.Text = pageCondition[2];
                MemState.SelectedValue = pageCondition[3];
                ddlp.SelectedValue = page.ToString();
            }
            else
            {
                // With no condition, all four filters are passed as empty strings.
                InitList(page, "", "", "", "");
                getFooter(page, "", "", "", "");
            }
        }
    }
    protected void InitList(int page, string userId, string bt, string et, string payok)
    {
        rptPayList.DataSource = SSF_PayOnlineManager.GetAllSSF_PayOnlineList(page, userId, bt, et, payok);
        rptPayList.DataBind();
    }
    public void getFooter(int page, string userId, string bt, string et, string payok)
    {

        // A count of zero is raised to 1, so an empty result shows page 1 of 1 and the drop-down
        // always has at least one item.
        int pagesum = SSF_PayOnlineManager.GetPageCount(userId, bt, et, payok);
        if (pagesum == 0)
        {
            pagesum = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = pagesum.ToString();
        ddlp.Items.Clear();
        // The drop-down holds the page numbers 1 to pagesum as text; with pagesum 3 it gets "1",
        // "2", "3".
        for (int i = 0; i < pagesum; i++)
        {
            this.ddlp.Items.Add(Convert.ToString(i + 1));
        }
        ddlp.SelectedValue = page.ToString();
        // Next and last are disabled on the final page, first and previous on page 1; with a
        // single page all four are disabled.
        if (pagesum == page)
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
        // Does nothing when the current page is already 1.
        if (!lblp.Text.Equals("1"))
        {
            string payOk = MemState.SelectedValue.Trim();
            string UserIDstr = UserId.Text.Trim();
            string SearchTimeP_string = SearchTimeP.Text.Trim();
            string SearchTimeN_string = SearchTimeN.Text.Trim();
            InitList(1, UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
            getFooter(1, UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
        }
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999 so the test fails; otherwise the jump happens only
        // while the selected page is below the item count, and the target page is the item count,
        // which equals pagesum.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
        {
            if (!lblpc.Text.Equals("0"))
            {
                string payOk = MemState.SelectedValue.Trim();
                string UserIDstr = UserId.Text.Trim();
                string SearchTimeP_string = SearchTimeP.Text.Trim();
                string SearchTimeN_string = SearchTimeN.Text.Trim();
                InitList(int.Parse(ddlp.Items.Count.ToString()), UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
                getFooter(int.Parse(ddlp.Items.Count.ToString()), UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
            }
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            string payOk = MemState.SelectedValue.Trim();
            string UserIDstr = UserId.Text.Trim();
            string SearchTimeP_string = SearchTimeP.Text.Trim();
            string SearchTimeN_string = SearchTimeN.Text.Trim();
            // The previous page is derived from lblp; with lblp "3" page 2 is loaded.
            InitList(Convert.ToInt32(lblp.Text) - 1, UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
            getFooter(Convert.ToInt32(lblp.Text) - 1, UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        // Same guard as the last-page handler; the next page is lblp plus one, so with lblp "2"
        // page 3 is loaded.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
        {
            if (!lblpc.Text.Equals("0"))
            {
                string payOk = MemState.SelectedValue.Trim();
                string UserIDstr = UserId.Text.Trim();
                string SearchTimeP_string = SearchTimeP.Text.Trim();
                string SearchTimeN_string = SearchTimeN.Text.Trim();

                InitList(Convert.ToInt32(lblp.Text) + 1, UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
                getFooter(Convert.ToInt32(lblp.Text) + 1, UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
            }
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        string payOk = MemState.SelectedValue.Trim();
        string UserIDstr = UserId.Text.Trim();
        string SearchTimeP_string = SearchTimeP.Text.Trim();
        string SearchTimeN_string = SearchTimeN.Text.Trim();
        // lblp is updated here, and getFooter sets it again from the same value.
        lblp.Text = ddlp.SelectedValue;
        InitList(Convert.ToInt32(ddlp.SelectedValue), UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
        getFooter(Convert.ToInt32(ddlp.SelectedValue), UserIDstr, SearchTimeP_string, SearchTimeN_string, payOk);
    }
    protected void ImageButton1_Click(object sender, EventArgs e)
    {
        string payOk = MemState.SelectedValue.Trim();
        string userId = UserId.Text.Trim();
        string st = SearchTimeP.Text.Trim();
        string et = SearchTimeN.Text.Trim();
        // HidPSPC receives the filter as one comma-joined string led by "pageIndex", in the same
        // field order as pageCondition.
        HidPSPC.Value = "pageIndex," + userId + "," + st + "," + et + "," + payOk;
        // A new search always starts again at page 1.
        InitList(1, userId, st, et, payOk);
        getFooter(1, userId, st, et, payOk);
    }
}
