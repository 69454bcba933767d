/// <summary>
/// Shows a paged list of buy records in a repeater, with a footer of first, previous, next and last
/// links plus a page drop-down. On first load a request needs a referrer and a pageIndex query
/// value. Without pageIndex, the page only registers a client script and sets a hidden field. Each
/// navigation handler reads the current page from lblp or ddlp, then calls GetBuyRecordList to bind
/// that page and getFooter to rebuild the footer, always with the same page number.
/// </summary>
public class Admin_alvedor_Promotion_BuyRecordList : DALTELIX.PageClass.PLListPublic, System.Web.SessionState.IRequiresSessionState {
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.HiddenField HidPSPC;
    protected System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected System.Web.UI.WebControls.Repeater rptBuyRecordList;
    protected System.Web.UI.WebControls.Label lblp;
    protected System.Web.UI.WebControls.Label lblpc;
    protected System.Web.UI.WebControls.LinkButton hlfir;
    protected System.Web.UI.WebControls.LinkButton hlp;
    protected System.Web.UI.WebControls.LinkButton hln;
    protected System.Web.UI.WebControls.LinkButton hlla;
    protected System.Web.UI.WebControls.DropDownList ddlp;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            return (System.Web.Profile.DefaultProfile)(object)this.Context.Profile;
        }
    }
    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, System.EventArgs e) {
        if (!((System.Web.UI.Control)this).Page.IsPostBack) {
            // A request with no referrer is redirected to the admin default page, and nothing is
            // bound.
            if (((System.Web.UI.Page)this).Request.UrlReferrer == (System.Uri)null) {
                ((System.Web.UI.Page)this).Response.Redirect("../default.aspx");
                return;
            }
            if (((System.Web.UI.Page)this).Request["pageIndex"] == null) {
                ((System.Web.UI.Control)this).Page.ClientScript.RegisterClientScriptBlock(base.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("中国式作弊营销") : "") + "','BuyRecordList');</script>");
                hidOtherContrl.Value = "p";
                return;
            }
            // pageIndex must parse as an integer, because Convert.ToInt32 throws on other text.
            GetBuyRecordList(System.Convert.ToInt32(((System.Web.UI.Page)this).Request["pageIndex"].ToString()));
            getFooter(System.Convert.ToInt32(((System.Web.UI.Page)this).Request["pageIndex"].ToString()));
        }
    }
    protected void GetBuyRecordList(int page) {
        rptBuyRecordList.DataSource = (object)DALTELIX.BLL.SSF_BuyRecordManager.GetBuyRecordListByPage(page);
        rptBuyRecordList.DataBind();
    }
    public void getFooter(int page) {
        // A count of zero is raised to 1, so an empty list still shows "1" of "1" and one
        // drop-down item.
        int pageCount = DALTELIX.BLL.SSF_BuyRecordManager.GetPageCount();
        if (pageCount == 0) {
            pageCount = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = pageCount.ToString();
        ddlp.Items.Clear();
        // Fills ddlp with "1" up to pageCount; for example, a pageCount of 3 gives items 1, 2 and
        // 3.
        for (int i = 0; i < pageCount; i++) {
            ddlp.Items.Add(System.Convert.ToString(i + 1));
        }
        // page must lie between 1 and pageCount, because SelectedValue has to match an existing
        // item.
        ddlp.SelectedValue = page.ToString();
        // Next and last are disabled only when page equals pageCount exactly.
        if (pageCount == page) {
            hln.Enabled = false;
            hlla.Enabled = false;
        } else {
            hln.Enabled = true;
            hlla.Enabled = true;
        }
        if (page == 1) {
            hlfir.Enabled = false;
            hlp.Enabled = false;
            return;
        }
        hlfir.Enabled = true;
        hlp.Enabled = true;
    }
    protected void hlfir_Click(object sender, System.EventArgs e) {
        if (!lblp.Text.Equals("1")) {
            GetBuyRecordList(1);
            getFooter(1);
        }
    }
    protected void hlla_Click(object sender, System.EventArgs e) {
        // An empty selection maps to 9999999, which fails the test, so nothing happens. Otherwise
        // the jump runs only below the last page; for example, 3 items with 2 selected binds page
        // 3.
        if ((ddlp.SelectedValue == "" ? 9999999 : System.Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0")) {
            GetBuyRecordList(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }
    protected void hlp_Click(object sender, System.EventArgs e) {
        if (!lblp.Text.Equals("1")) {
            // The current page comes from lblp, so "4" binds page 3.
            GetBuyRecordList(System.Convert.ToInt32(lblp.Text) - 1);
            getFooter(System.Convert.ToInt32(lblp.Text) - 1);
        }
    }
    protected void hln_Click(object sender, System.EventArgs e) {
        if ((ddlp.SelectedValue == "" ? 9999999 : System.Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0")) {
            // Uses the same guard as the last link, but steps forward from lblp instead of from
            // the drop-down value.
            GetBuyRecordList(System.Convert.ToInt32(lblp.Text) + 1);
            getFooter(System.Convert.ToInt32(lblp.Text) + 1);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, System.EventArgs e) {
        lblp.Text = ddlp.SelectedValue;
        GetBuyRecordList(System.Convert.ToInt32(ddlp.SelectedValue));
        getFooter(System.Convert.ToInt32(ddlp.SelectedValue));
    }
    public Admin_alvedor_Promotion_BuyRecordList() {
    }
}
