/*
 * Lists order forms in an admin page, filtered by date range, member, consignee and order number,
 * with a nested list of shop items under each order and a numbered pager. On first load a request
 * with no referrer is redirected away. A request with no pageIndex only registers a resize script,
 * and one with pageIndex loads that page. Paging handlers call PageMethod, which binds rows
 * through GetMember and then rebuilds the pager through getFooter. The pager's current page number
 * is kept in lblp across postbacks.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.PageClass;
using DALTELIX.Models;
using DALTELIX.BLL;

public class Admin_alvedor_Order_OrderStatistics : OrderPublic
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected TextBox reg;
    protected TextBox tname;
    protected TextBox ddan;
    protected TextBox SearchTimeP;
    protected TextBox SearchTimeN;
    protected Button btnReport;
    protected Repeater rptOrderList;
    protected Label ProAllNum;
    protected Label lblp;
    protected Label lblpc;
    protected LinkButton hlfir;
    protected LinkButton hlp;
    protected LinkButton hln;
    protected LinkButton hlla;
    protected DropDownList ddlp;
    protected HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A request with no referrer is redirected before any script is registered or any data
            // is bound.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            } 
            if (Request["pageIndex"] == null)
            {
                // The admin message for the page title is fetched only while hidOtherContrl is
                // empty, and the field is then set to "p".
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + ((hidOtherContrl.Value == "") ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("会员购物量(额)排名统计") : "") + "','OrderStatistics');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                // Convert.ToInt32 throws if pageIndex is not a number.
                int curPage = Convert.ToInt32(Request["pageIndex"]);
                PageMethod(curPage);
            }
        }
    }
    #region  分页
    public void hlfir_Click(object sender, EventArgs e)
    {
        
        PageMethod(1);
        
    }
    public void hlp_Click(object sender, EventArgs e)
    {
        // lblp holds the page last set by getFooter, and getFooter disables this button on page 1.
        PageMethod( Convert.ToInt32(lblp.Text) - 1 );

    }
    public void hln_Click(object sender, EventArgs e)
    {

        PageMethod( Convert.ToInt32(lblp.Text) + 1 );
    }
    public void hlla_Click(object sender, EventArgs e)
    {
        
        // getFooter adds one dropdown item per page, so the item count is the last page number.
        PageMethod( ddlp.Items.Count);
    }
    public void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {

        lblp.Text = ddlp.SelectedValue;
        PageMethod(Convert.ToInt32(ddlp.SelectedValue));

    }

    /// <summary>
    /// Each filter starts from its search box and a query-string value wins over it, so paging after
    /// a box search keeps that search.
    /// </summary>
    public void PageMethod(int page)
    {
        string bt = SearchTimeP.Text;
        if (Request.QueryString["bt"] != null)
        {
            bt = Request.QueryString["bt"].ToString();
        }
        string et = SearchTimeN.Text;
        if (Request.QueryString["et"] != null)
        {
            et = Request.QueryString["et"].ToString();
        }
        string member = reg.Text;
        if (Request.QueryString["member"] != null)
        {
            member = Request.QueryString["member"].ToString();
        }
        string consignee = tname.Text;
        if (Request.QueryString["consignee"] != null)
        {
            consignee = Request.QueryString["consignee"].ToString();
        }
        string orderNum = ddan.Text;
        if (Request.QueryString["orderNum"] != null)
        {
            orderNum = Request.QueryString["orderNum"].ToString();
        }
        // GetMember reads the filters again itself, and on a first load it may replace page with
        // the query "page" value, which getFooter does not receive.
        GetMember(page);
        getFooter(page, bt, et, member, consignee, orderNum);

    }
    protected void GetMember(int page)
    {
        // A "page" query value overrides the page argument on the first load; on a postback the
        // paging buttons' page is used.
        if (!IsPostBack && Request.QueryString["page"] != null)
        {
            page = Convert.ToInt32(Request.QueryString["page"]);
        }
        string bt = SearchTimeP.Text;
        if (Request.QueryString["bt"] != null)
        {
            bt= Request.QueryString["bt"].ToString();
        }
        string et = SearchTimeN.Text;
        if (Request.QueryString["et"] != null)
        {
            et =Request.QueryString["et"].ToString();
        }
        string member = reg.Text;
        if (Request.QueryString["member"] != null)
        {
            member = Request.QueryString["member"].ToString();
        }
        string consignee = tname.Text;
        if (Request.QueryString["consignee"] != null)
        {
            consignee = Request.QueryString["consignee"].ToString();
        }
        string orderNum = ddan.Text;
        if (Request.QueryString["orderNum"] != null)
        {
            orderNum = Request.QueryString["orderNum"].ToString();
        }

        rptOrderList.DataSource = SSF_OrderFormManager.GetAllOrderForm(page, member, consignee, orderNum, bt, et);
        rptOrderList.DataBind(); 
    }
    

    public void getFooter(int page,string bt,string et,string member,string consignee,string orderNum)
    {
        // The result of the call with true is used as the page count, and the result with false is
        // shown in ProAllNum.
        int total = SSF_OrderFormManager.GetAllOrderFormCount(page, member, consignee, orderNum, bt, et, true);
        ProAllNum.Text = SSF_OrderFormManager.GetAllOrderFormCount(page, member, consignee, orderNum, bt, et, false).ToString();

        // With no matches the pager still shows one page, so the dropdown gets the item "1" for
        // SelectedValue below to select.
        if (total == 0)
        {
            total = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = total.ToString();
        ddlp.Items.Clear();
        int cunt;
        for (cunt = 0; cunt < total; cunt++)
        {
            ddlp.Items.Add(Convert.ToString(cunt + 1));

        }
        // page must be one of the items just added, from 1 to total. For example, page 4 with
        // total 3 has no matching item, and the assignment throws.
        ddlp.SelectedValue = page.ToString();


        // Next and last are disabled only when page equals total exactly.
        if (total == page)
        {
            hln.Enabled = false;
            hlla.Enabled = false;

        }
        else
        {
            hln.Enabled = true;
            hlla.Enabled = true;
        }

        // First and previous are disabled on page 1, so hlp never asks for page 0.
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
    #endregion
    protected void btnReport_Click(object sender, EventArgs e)
    {
        // The rows are fetched with page 0, while the pager below is drawn as page 1 using the
        // same box values.
        rptOrderList.DataSource = SSF_OrderFormManager.GetAllOrderForm(0, reg.Text,tname.Text,ddan.Text, SearchTimeP.Text, SearchTimeN.Text);
        rptOrderList.DataBind(); 
        
        getFooter(1, SearchTimeP.Text, SearchTimeN.Text, reg.Text, tname.Text, ddan.Text);
    }
    protected void rptOrderList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no order data, so they are skipped.
        if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
        {
            Repeater rptShopList = e.Item.FindControl("rptShopList") as Repeater;
            HiddenField hf = e.Item.FindControl("hfOrderId") as HiddenField;
            HiddenField hf2 = e.Item.FindControl("HiddenField1") as HiddenField;
            // Each order's shop items are looked up from the two hidden values bound into its own
            // template item.
            rptShopList.DataSource = SSF_ShopCartManager.GetAllSSF_ShopCartFormids(hf.Value, hf2.Value);
            rptShopList.DataBind();
            // The plshow panel in the first shop item is shown only when the order has at least
            // one item.
            if (rptShopList.Items.Count > 0)
            {
                Panel plShow = rptShopList.Items[0].FindControl("plshow") as Panel;
                plShow.Visible = true;
            }
        }
    }
}
