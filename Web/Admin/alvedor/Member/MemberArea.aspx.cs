/*
 * Shows member counts by area in Repeater1, with a pager in the Repeater footer, for an admin page
 * that must be reached through a link. All state travels in the query string: page is the
 * zero-based page index, and px picks the sort (0 or 1). Page_Load binds data through GetMember
 * only on a first request that carries page or pageIndex. Repeater1_ItemDataBound then builds the
 * footer links. The dropdown and both link buttons redirect back to this page with new page and px
 * values instead of rebinding on the postback.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;

public partial class Admin_alvedor_Member_MemberArea : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A request with no referrer, such as a typed address, is sent back to the admin
            // default page; Response.Redirect ends the response there.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }

            if (Request["pageIndex"] == null && Request["page"] == null)
            {
                // Runs only when neither pageIndex nor page (the sort and pager links) is in the
                // query: the page size is sent to client script, and hidOtherContrl is set to "p"
                // so a later render of this block passes an empty message.
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("会员分布统计") : "") + "','MemberArea');</script>");
                hidOtherContrl.Value = "p";
            }
            else
                GetMember();
        }
    }
    protected void GetMember()
    {
        // The page index defaults to 0 when page is absent; a non-numeric value makes
        // Convert.ToInt32 throw.
        int i = 0;
        if (Request.QueryString["page"] != null)
        {
            i = Convert.ToInt32(Request.QueryString["page"]);

        }
        int u = 0;
        if (Request.QueryString["px"] != null)
        {
            u = Convert.ToInt32(Request.QueryString["px"]);

        }

        if (Request.QueryString["px"] != null)
        {
            // Sort toggle: px=0 binds with "1" and shows LinkButton4, which redirects with px=1.
            // Any other px value binds with "0" and shows LinkButton3, which redirects with px=0.
            if (u == 0)
            {
                LinkButton3.Visible = false;
                LinkButton4.Visible = true;
                Repeater1.DataSource = SSF_MemberManager.GetmemberArea(i, "1");
                Repeater1.DataBind();
            }
            else
            {
                LinkButton3.Visible = true;
                LinkButton4.Visible = false;
                Repeater1.DataSource = SSF_MemberManager.GetmemberArea(i, "0");
                Repeater1.DataBind();
            }
        }
        else
        {

            LinkButton3.Visible = true;
            LinkButton4.Visible = false;
            Repeater1.DataSource = SSF_MemberManager.GetmemberArea(i, "0");
            Repeater1.DataBind();

        }

    }

    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        int j = 0;
        // Convert.ToInt32 returns 0 for a missing page value, so the footer falls back to the
        // first page.
        int i = Convert.ToInt32(Request.QueryString["page"]);
        if (Request.QueryString["px"] != null)
            j = Convert.ToInt32(Request.QueryString["px"]);

        // Only the footer item builds the pager; header and data items are left as bound.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            DropDownList ddlp = (DropDownList)e.Item.FindControl("ddlp");
            HyperLink hlfir = (HyperLink)e.Item.FindControl("hlfir");
            HyperLink hlp = (HyperLink)e.Item.FindControl("hlp");
            HyperLink hln = (HyperLink)e.Item.FindControl("hln");
            HyperLink hlla = (HyperLink)e.Item.FindControl("hlla");
            SSF_MemberManager.GetmemberArea(i, "").CurrentPageIndex = ddlp.SelectedIndex;


            int pageCount = Convert.ToInt32(SSF_MemberManager.GetmemberArea(i, "").PageCount);
            int pageIndex = Convert.ToInt32(SSF_MemberManager.GetmemberArea(i, "").CurrentPageIndex);
            Label lblpc = (Label)e.Item.FindControl("lblpc");
            lblpc.Text = pageCount.ToString();
            Label lblp = (Label)e.Item.FindControl("lblp");
            lblp.Text = Convert.ToString(SSF_MemberManager.GetmemberArea(i, "").CurrentPageIndex + 1);

            if (!IsPostBack)
                for (int y = 0; y < pageCount; y++)
                {
                    // Dropdown entries are 1-based page numbers, so five pages give items "1" to
                    // "5".
                    ddlp.Items.Add(Convert.ToString(y + 1));
                }

            // With pageCount 5 and pageIndex 0, first and previous are disabled, next points to
            // page=1 and last points to page=4.
            if (pageIndex <= 0)
            {
                hlfir.Enabled = false;
                hlp.Enabled = false;
                hlla.Enabled = true;
                hln.Enabled = true;
            }
            else
            {
                // Previous, next and last links carry px forward so the sort survives paging.
                hlp.NavigateUrl = "MemberArea.aspx?i=2&page=" + (pageIndex - 1) + "&px=" + j + "";
            }

            if (pageIndex >= (pageCount - 1))
            {
                hlfir.Enabled = true;
                hlla.Enabled = false;
                hln.Enabled = false;
                hlp.Enabled = true;
            }
            else
            {
                hln.NavigateUrl = "MemberArea.aspx?i=2&page=" + (pageIndex + 1) + "&px=" + j + "";
            }
            if (pageCount != 1)
                hlfir.NavigateUrl = "MemberArea.aspx?i=2&page=0";
            hlla.NavigateUrl = "MemberArea.aspx?i=2&page=" + (pageCount - 1) + "&px=" + j + "";
            ddlp.SelectedIndex = Convert.ToInt32(SSF_MemberManager.GetmemberArea(i, "").CurrentPageIndex);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {

        int j = 0;
        if (Request.QueryString["px"] != null)
            j = Convert.ToInt32(Request.QueryString["px"]);
        // SelectedValue is the 1-based number added above, so choosing "3" redirects with page=2.
        string i = Convert.ToString(Convert.ToInt32(((DropDownList)(sender)).SelectedValue) - 1);
        Response.Redirect("MemberArea.aspx?i=2&page=" + i + "&px=" + j + "");

    }
    public static string Getlength(string length)
    {
        // The bar width is the value times 5 pixels, so "12" gives 60px. A non-numeric value makes
        // Convert.ToDecimal throw.
        return "float:left; width:" + (Convert.ToDecimal(length) * 5) + "px; background-color:#F7B940; height:15px; line-height:15px; margin-top:8px;";
    }
    protected void LinkButton3_Click(object sender, EventArgs e)
    {
        int i = 0;
        if (Request.QueryString["page"] != null)
        {
            i = Convert.ToInt32(Request.QueryString["page"]);

        }
        // This keeps the current page and switches to px=0; LinkButton4_Click does the same with
        // px=1.
        Response.Redirect("MemberArea.aspx?i=2&page=" + i + "&px=" + 0 + "");
    }
    protected void LinkButton4_Click(object sender, EventArgs e)
    {
        int i = 0;
        if (Request.QueryString["page"] != null)
        {
            i = Convert.ToInt32(Request.QueryString["page"]);

        }
        Response.Redirect("MemberArea.aspx?i=2&page=" + i + "&px=" + 1 + "");
    }
}
