/*
 * Lists short message records a page at a time in a repeater, with a pager of first, previous,
 * next and last links and a page drop-down. A first request with no referrer is redirected, and
 * one with no pageIndex only registers a resize script. Each paging handler calls InitList and
 * then getFooter with the target page. getFooter rewrites lblp, lblpc and ddlp, which the handlers
 * read back on the next postback as the current page and page count.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;
public partial class Admin_alvedor_System_ShortMessageRecord : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.UrlReferrer != null)
            {
                if (Request["pageIndex"] == null)
                {
                    // The admin message is passed to reSizeThisDiv only while hidOtherContrl is
                    // empty, and the next line sets that field to "p".
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("短信邮件") : "")+"','ShortMessageRecord');</script>");
                    hidOtherContrl.Value = "p";
                }
                else
                {
                    InitList(Convert.ToInt32(Request["pageIndex"]));
                    getFooter(Convert.ToInt32(Request["pageIndex"]));
                }
            }
            else
            {
                Response.Redirect("../default.aspx");
            } 
        }
    }
    #region  加载数据
    protected void InitList(int page)
    {
        System.Collections.Generic.List<SSF_ShortMessageThink> infor = DALTELIX.BLL.SSF_ShortMessageThinkManager.GetAllSSF_ShortMessageThinksPage(page);
        // A null result binds an empty list, so the repeater renders no rows.
        rptShortMessageRecord.DataSource =  infor != null ?infor:new List<SSF_ShortMessageThink>();
        rptShortMessageRecord.DataBind();
    }
    public void getFooter(int page)
    {
        int pagecount = DALTELIX.BLL.SSF_ShortMessageThinkManager.GetPageCount();
        // Zero pages is shown as one page, so the drop-down always has at least the entry "1".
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
        // page must be between 1 and pagecount, since SelectedValue must match an existing item.
        ddlp.SelectedValue = page.ToString();
        // For example, page 3 of 3 disables the next and last links, and page 1 disables the first
        // and previous links.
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
    #endregion
    #region  分页操作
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
        // An empty selection becomes 9999999, so nothing loads. With "2" selected out of 5 items,
        // this jumps to page 5.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            InitList(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }

    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            // lblp holds the current page that getFooter last wrote.
            InitList(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }

    protected void hln_Click(object sender, EventArgs e)
    {
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            InitList(Convert.ToInt32(lblp.Text) + 1);
            getFooter(Convert.ToInt32(lblp.Text) + 1);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        lblp.Text = ddlp.SelectedValue;
        InitList(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }
    #endregion

}
