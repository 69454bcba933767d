/*
 * Shows a paged list of help entries with a pager made of first, previous, next and last buttons
 * plus a page dropdown. On the first request, Page_Load sends visitors without a referrer to the
 * admin default page. When no pageIndex is given, it only emits a resize script and marks the
 * hidden field, binding nothing. Every other path calls GetHelp to bind the repeater and then
 * getFooter to rebuild the pager for the same page number. The click handlers read the current
 * page back from lblp and ddlp, so getFooter must have run on an earlier request for them to work.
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

public class Admin_alvedor_Content_HelpList : HelpListPublic, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater rptHelpList;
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
        if (Page.IsPostBack == false)
        {
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                // The admin message goes into the script only while hidOtherContrl is empty, and
                // the next line sets it to "p" straight after.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("信息管理") : "") + "','HelpList');</script>");
                hidOtherContrl.Value = "p";
                return;
            }


            GetHelp(Convert.ToInt32(Request["pageIndex"].ToString()));
            getFooter(Convert.ToInt32(Request["pageIndex"].ToString()));
        }

    }


    private void GetHelp(int p)
    {
        rptHelpList.DataSource = SSF_HelpManager.GetAllSSF_HelpList(p);
        rptHelpList.DataBind();
    }
    /// <summary>
    /// page must lie between 1 and pageCount, because assigning it to ddlp.SelectedValue needs a
    /// matching item. With 5 pages, page 5 disables next and last, and page 1 disables first and
    /// previous.
    /// </summary>
    public void getFooter(int page)
    {
        int pageCount = SSF_HelpManager.GetPageCount();
        if (pageCount == 0)
        {
            // An empty list still counts as one page, so the labels and dropdown show page 1 of 1.
            pageCount = 1;
        }
        this.lblp.Text = page.ToString();
        this.lblpc.Text = pageCount.ToString();
        this.ddlp.Items.Clear();
        for (int i = 0; i < pageCount; i++)
        {
            this.ddlp.Items.Add(Convert.ToString(i + 1));
        }
        this.ddlp.SelectedValue = page.ToString();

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

    #region 事件
    protected void hlfir_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetHelp(1);
            getFooter(1);
        }
    }

    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection becomes 9999999, which fails the check below, so the click does
        // nothing.
        int i = ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        if (i < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetHelp(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }

    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetHelp(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }

    protected void hln_Click(object sender, EventArgs e)
    {
        int i = ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        if (i < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetHelp(Convert.ToInt32(lblp.Text) + 1);
            getFooter(Convert.ToInt32(lblp.Text) + 1);
        }
    }

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        lblp.Text = ddlp.SelectedValue;
        GetHelp(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }

    #endregion
}
