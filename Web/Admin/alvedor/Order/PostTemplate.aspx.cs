/*
 * Shows a paged list of post templates on an admin page. GetGg binds one page of templates to the
 * repeater, and getFooter sets up the pager controls for that page. The current page is kept in
 * lblp's text and the page count in lblpc and in the dropdown's items, so the click handlers read
 * these controls to choose the next page. Each navigation calls GetGg and then getFooter with the
 * same page number.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DALTELIX.BLL;

public partial class Admin_alvedor_Order_PostTemplate : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Requests that arrive with no referrer are sent back to the admin default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            // Without pageIndex, only the client script is registered and the list is not bound;
            // the admin message is passed to reSizeThisDiv only while hidOtherContrl is empty.
            if (Request["pageIndex"] == null)
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert",
                    "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("支付配送") : "") + "','PostTemplate');</script>");

                hidOtherContrl.Value = "p";
            }
            else
            {
                GetGg(Convert.ToInt32(Request["pageIndex"].ToString()));
                getFooter(Convert.ToInt32(Request["pageIndex"].ToString()));
            }
        }
    }

    protected void GetGg(int page)
    {
        rptGgList.DataSource = SSF_PostTemplateManager.GetAllSSF_PostTemplateList(page);
        rptGgList.DataBind();
    }
    public void getFooter(int page)
    {
        int pagecount = SSF_PostTemplateManager.GetPageCount();
        // A count of 0 is raised to 1, so the labels and dropdown still show one page when there
        // are no templates.
        if (pagecount == 0)
            pagecount = 1;
        this.lblp.Text = page.ToString();
        lblpc.Text = pagecount.ToString();
        ddlp.Items.Clear();
        for (int i = 0; i < pagecount; i++)
        {
            this.ddlp.Items.Add(System.Convert.ToString(i + 1));
        }
        this.ddlp.SelectedValue = page.ToString();
        // On the last page Next and Last are disabled, and on page 1 First and Previous are; with
        // a single page all four are disabled.
        if (pagecount == page)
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

    protected void hlfir_Click(object sender, EventArgs e)
    {
        if (!this.lblp.Text.Equals("1"))
        {
            GetGg(1);
            getFooter(1);
        }
    }

    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999, which fails this check. For example, with 5 items,
        // selected page 2 jumps to page 5, while selected page 5 does nothing.
        if ((this.ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(this.ddlp.SelectedValue)) < this.ddlp.Items.Count)
        {

            if (!this.lblpc.Text.Equals("0"))
            {
                GetGg(this.ddlp.Items.Count);
                getFooter(this.ddlp.Items.Count);
            }
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!this.lblp.Text.Equals("1"))
        {
            // lblp still holds the old page here, because getFooter only updates it afterwards, so
            // both calls get the same number, for example 3 becomes 2.
            GetGg(Convert.ToInt32(this.lblp.Text) - 1);
            getFooter(Convert.ToInt32(this.lblp.Text) - 1);
        }
    }

    protected void hln_Click(object sender, EventArgs e)
    {
        // This uses the same guard as Last, so it moves forward only when the selected page is
        // below the item count.
        if ((this.ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(this.ddlp.SelectedValue)) < this.ddlp.Items.Count)
        {
            if (!this.lblpc.Text.Equals("0"))
            {
                GetGg(Convert.ToInt32(this.lblp.Text) + 1);
                getFooter(Convert.ToInt32(this.lblp.Text) + 1);
            }
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The dropdown values are the 1-based page numbers that getFooter added.
        this.lblp.Text = this.ddlp.SelectedValue;
        GetGg(Convert.ToInt32(this.ddlp.SelectedValue.ToString()));
        getFooter(Convert.ToInt32(this.ddlp.SelectedValue.ToString()));
    }
}
