/*
 * Renders a paged list of group-buy promotions in an admin page, binding one page of records to a
 * repeater and rebuilding the pager footer. Each navigation path (the pageIndex query value, the
 * first, previous, next and last links, and the page dropdown) ends in GetGroupBuy followed by
 * getFooter with the same page number. lblp holds the current page and lblpc the page count, and
 * the click handlers read these values back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.PageClass;

public partial class Admin_alvedor_Promotion_GroupBuy : DALTELIX.PageClass.PromotionPublic
{
    protected void Page_Load(object sender, EventArgs e)
    {
       
        if (!Page.IsPostBack)
        {
            // A first request with no referrer is sent to the admin default page, and return stops
            // any further loading.
            if (Request.UrlReferrer == null)
            {
               Response.Redirect("../default.aspx");
               return;
            }
            // The admin message is put into the resize script only while hidOtherContrl is empty,
            // and the field is then set to "p".
            if (Request["pageIndex"]==null)
            {
                Page.ClientScript.RegisterClientScriptBlock(base.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + ((hidOtherContrl.Value == "") ? BLLAjaxLogic.GetAdminMessage("促销活动"):"") + "','GroupBuy');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                GetGroupBuy(Convert.ToInt32(Request["pageIndex"].ToString()));
                getFooter(Convert.ToInt32(Request["pageIndex"].ToString()));
            }

        }
       
    }
    protected void GetGroupBuy(int page)
    {

        rptGroupBuy.DataSource = SSF_GroupBuyManager.GetAllSSF_GroupBuysByPage(page);
        rptGroupBuy.DataBind();
       
    }
    public void getFooter(int page)
    {
        // A page count of zero is shown as one, so the footer reads page 1 of 1 and the dropdown
        // still has one entry.
        int count = SSF_GroupBuyManager.GetPageCount();
        if (count == 0)
        {
            count = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = count.ToString();
        ddlp.Items.Clear();
        // The dropdown lists pages 1 through count, so a count of 3 gives "1", "2" and "3".
        for (int i = 0; i < count; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        ddlp.SelectedValue = page.ToString();
        // On the last page the next and last links are disabled, and on page 1 the first and
        // previous links are.
        if (count == page)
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
            GetGroupBuy(1);
            getFooter(1);
        }
    }

    protected void hlla_Click(object sender, EventArgs e)
    {
        // 9999999 makes an empty selection fail the test below, so nothing happens. Otherwise the
        // handler jumps only when the selected page is below the last one, so selecting 2 of 3
        // moves to page 3.
        int p = 9999999;
        if (ddlp.SelectedValue != "")
        {
            p = Convert.ToInt32(ddlp.SelectedValue);
        }
        if (p < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetGroupBuy(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetGroupBuy(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        // This uses the same guard as the last link, but it steps forward from lblp rather than
        // from the dropdown selection.
        int p = 9999999;
        if (ddlp.SelectedValue != "")
        {
            p = Convert.ToInt32(ddlp.SelectedValue);
        }
        if (p < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetGroupBuy(Convert.ToInt32(lblp.Text) + 1);
            getFooter(Convert.ToInt32(lblp.Text) + 1);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
       
        lblp.Text = ddlp.SelectedValue;
        GetGroupBuy(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }
}
