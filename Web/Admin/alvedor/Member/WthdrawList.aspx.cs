/*
 * Admin page that shows withdrawal records in a repeater, one page at a time, filtered by the user
 * id in the "pageCondition" request value when that value is non-empty. Each navigation event
 * first calls getFooter, which rebuilds the page dropdown and link states, and then InitList,
 * which binds the rows. The current page is kept in lblp and the page count in lblpc.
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
using DALTELIX.Models;

public partial class Admin_alvedor_Member_WthdrawList : MemberPublic
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A first request with no referrer is redirected to the admin default page and gets no
            // list.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                // Without pageIndex the page only registers the resize script. The admin message
                // is passed only while hidOtherContrl is still empty.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (this.hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("会员管理") : "") + "','WthdrawList');</script>");
                this.hidOtherContrl.Value = "p";
            }
            else
            {
                getFooter(Convert.ToInt32(Request["pageIndex"].ToString()), "");
                InitList(Convert.ToInt32(Request["pageIndex"].ToString()), "");
            }
        }
    }
    protected void InitList(int page, string userId)
    {
        // A non-empty pageCondition replaces the userId argument, which every caller passes as "".
        if (Request["pageCondition"] != null && Request["pageCondition"].ToString() != "")
        {
            userId = Request["pageCondition"].ToString();
        }
        rptWthdrawList.DataSource = DALTELIX.BLL.SSF_WthdrawManager.GetWthdrawList(page, userId);
        rptWthdrawList.DataBind();
    }

    /// <summary>
    /// 获取分页功能的分页脚本
    /// </summary>
    /// <param name="page">当前页数</param>
    public void getFooter(int page, string userid)
    {
        if (Request["pageCondition"] != null && Request["pageCondition"].ToString() != "")
        {
            userid = Request["pageCondition"].ToString();
        }
        int pc = DALTELIX.BLL.SSF_WthdrawManager.GetPageCount(userid);
        // A count of zero is raised to 1, so the dropdown always has an item and Items[Count - 1]
        // is valid.
        if (pc == 0)
        {
            pc = 1;
        }
        lblpc.Text = pc.ToString();
        ddlp.Items.Clear();
        for (int i = 0; i < pc; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        // A requested page past the end selects the last page. For example, with pc 3 and page 5,
        // "3" is selected.
        ddlp.SelectedValue = page > Convert.ToInt32(ddlp.Items[ddlp.Items.Count - 1].Value) ? ddlp.Items[ddlp.Items.Count - 1].Value : page.ToString();
        lblp.Text = ddlp.SelectedValue;
        // The link checks below use the requested page, not the clamped one.
        if (pc == page)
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
            getFooter(1, "");
            InitList(1, "");
        }
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection becomes 9999999, so the check fails and nothing happens. Otherwise
        // the move happens only when the selected page is below the page count.
        int PageCount = ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        if (PageCount < this.ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            getFooter(ddlp.Items.Count, "");
            InitList(ddlp.Items.Count, "");
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            // getFooter updates lblp before InitList reads it. For example, lblp "4" leads to
            // getFooter(3), which sets lblp to "3", and then InitList(3).
            getFooter(Convert.ToInt32(lblp.Text) - 1, "");
            InitList(Convert.ToInt32(lblp.Text), "");
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        int PageCount = ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        if (PageCount < this.ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            getFooter(Convert.ToInt32(lblp.Text) + 1, "");
            InitList(Convert.ToInt32(lblp.Text), "");
        }
    }

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        getFooter(Convert.ToInt32(ddlp.SelectedValue), "");
        this.InitList(Convert.ToInt32(ddlp.SelectedValue), "");
    }
}
