/*
 * Shows a paged list of source message records in the rptSourceList repeater, with select-all,
 * invert and clear handlers for each row's CheckOne box. The page number comes from the pageIndex
 * query value on first load and later from the pager links and the ddlp drop-down. Every page
 * change calls InitList to bind that page's rows, then getFooter to rebuild the pager. lblp holds
 * the current page, lblpc the page count, and ddlp one item per page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_alvedor_Order_SourceMessageSet : DALTELIX.PageClass.SourceMassagePublic
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first request with no referrer is sent to ../default.aspx and no list is bound.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            
            if (Request["pageIndex"] == null)
            {
                // The admin message is passed to reSizeThisDiv only while hidOtherContrl is empty.
                // Setting it to "p" afterwards leaves the script's first argument empty whenever
                // the field keeps that value.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("支付配送") : "") + "','SourceMessageSet');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                // The list is bound before the footer because getFooter only reads the page count,
                // not the repeater.
                InitList(Convert.ToInt32(Request["pageIndex"]));
                getFooter(Convert.ToInt32(Request["pageIndex"]));
            }
        }
    }

    protected void DownCheckAll(object sender, EventArgs e)
    {
        CheckBox CheckOne ;
        foreach (RepeaterItem rpi in this.rptSourceList.Items)
        {
            CheckOne = (CheckBox)rpi.FindControl("CheckOne");
            CheckOne.Checked = true;
        }
    }
    /// <summary>
    /// Flips each row's checkbox, so checked rows become unchecked and the rest become checked.
    /// </summary>
    protected void DownCheckFan(object sender, EventArgs e)
    {
        CheckBox CheckOne;
        foreach (RepeaterItem rpi in this.rptSourceList.Items)
        {
            CheckOne = (CheckBox)rpi.FindControl("CheckOne");
            if(CheckOne.Checked==true)
            {
                CheckOne.Checked = false;
            }
            else
            {
                CheckOne.Checked = true;
            }
        }
    }
    protected void DownCheckNone(object sender, EventArgs e)
    {
        CheckBox CheckOne;
        foreach (RepeaterItem rpi in this.rptSourceList.Items)
        {
            CheckOne = (CheckBox)rpi.FindControl("CheckOne");
            CheckOne.Checked = false;
        }
    }

    protected void InitList(int page)
    {
        rptSourceList.DataSource = DALTELIX.BLL.SSF_SourceMessageManager.GetAllSSF_SourceMessagesPage(page);
        rptSourceList.DataBind();
    }

    /// <summary>
    /// 初始化页脚信息
    /// </summary>
    public void getFooter(int page)
    {
        int pagecount = DALTELIX.BLL.SSF_SourceMessageManager.GetPageCount();
        // A count of zero is raised to 1, so the label reads 1 and ddlp still gets one item to
        // select.
        if (pagecount == 0)
        {
            pagecount = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = pagecount.ToString();

        ddlp.Items.Clear();
        for (int i = 0; i < pagecount; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        ddlp.SelectedValue = page.ToString();

        // Example: with 3 pages, page 3 disables next and last. Page 1 disables first and
        // previous. On a single page, all four are disabled.
        if (pagecount == page)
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

    #region 分页

    protected void hlfir_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            InitList(1);
            getFooter(1);
        }
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection becomes 9999999, which fails the test and does nothing. With 5 items
        // and "3" selected, this jumps to page 5.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
        {
            if (!lblpc.Text.Equals("0"))
            {
                InitList(ddlp.Items.Count);
                getFooter(ddlp.Items.Count);
            }
        }

    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            InitList(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        // The bound is checked against ddlp's selection, but the next page is lblp plus one.
        // getFooter keeps both in step.
        if ((ddlp.SelectedValue == "" ? 9999999: Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
        {
            if (!lblpc.Text.Equals("0"))
            {
                InitList(Convert.ToInt32(lblp.Text) + 1);
                getFooter(Convert.ToInt32(lblp.Text) + 1);
            }
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // getFooter sets lblp and ddlp again from the same page number.
        lblp.Text  = ddlp.SelectedValue;
        this.InitList(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }

    #endregion
}
