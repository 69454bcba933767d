/*
 * Shows a paged list of logistics companies on an admin page. A page number comes from the
 * pageIndex query value or from a pager control, GetCompany binds that page's rows to Repeater1,
 * and getFooter rebuilds the pager. The pager controls carry state between postbacks: lblp holds
 * the current page, lblpc the page count, and ddlp has one item per page. Every caller passes the
 * same page number to GetCompany and then to getFooter.
 */
using System;
using System.Web.UI;
using DALTELIX.PageClass;
using DALTELIX.BLL;

public partial class Admin_alvedor_Order_LogisticsCompany : LogisticsCompanyPublic
{
    /// <summary>
    /// 页面加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A request with no referring page is sent back to the admin default page and nothing
            // is bound.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                // The message is only included while hidOtherContrl is empty. Setting it to "p" on
                // the next line stops the message from being included again.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("支付配送") : "") + "','LogisticsCompany');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                // Convert.ToInt32 throws if pageIndex is not numeric.
                GetCompany(Convert.ToInt32(Request["pageIndex"].ToString()));
                getFooter(Convert.ToInt32(Request["pageIndex"].ToString()));
            }
        }
    }

    /// <summary>
    /// 获得Footer
    /// </summary>
    /// <param name="page"></param>
    public void getFooter(int page)
    {
        //获得总页数
        int pcount = SSF_LogisticsCompanyManager.GetPageCount();
        // An empty table still shows "1 of 1", and the dropdown gets a single item.
        if (pcount == 0)
        {
            pcount = 1;
        }

        lblp.Text = page.ToString();
        lblpc.Text = pcount.ToString();

        // The dropdown is rebuilt on each call so its items always run from 1 to the current page
        // count.
        ddlp.Items.Clear();
        for (int i = 0; i < pcount; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }

        ddlp.SelectedValue = page.ToString();

        // On the final page, Next and Last are disabled. On page 1, First and Previous are
        // disabled.
        if (pcount == page)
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

    /// <summary>
    /// 获得支付配送信息
    /// </summary>
    protected void GetCompany(int page)
    {
        this.Repeater1.DataSource = SSF_LogisticsCompanyManager.GetAllSSF_LogisticsCompanies(page);
        this.Repeater1.DataBind();
    }

    #region 按钮事件

    /// <summary>
    /// 第一页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void hlfir_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetCompany(1);
            getFooter(1);
        }
    }

    /// <summary>
    /// 最后一页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999, so the test fails and nothing happens. For example,
        // with 3 pages and "2" selected, 2 < 3, so page 3 is loaded.
        if ((this.ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(this.ddlp.SelectedValue)) < this.ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetCompany(this.ddlp.Items.Count);
            getFooter(this.ddlp.Items.Count);
        }
    }

    /// <summary>
    /// 上一页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            // If lblp shows "3", page 2 is bound.
            GetCompany(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }

    /// <summary>
    /// 下一页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void hln_Click(object sender, EventArgs e)
    {
        // This uses the same guard as Last. If lblp shows "2" and there are 3 pages, page 3 is
        // bound.
        if ((this.ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(this.ddlp.SelectedValue)) < this.ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetCompany(Convert.ToInt32(lblp.Text) + 1);
            getFooter(Convert.ToInt32(lblp.Text) + 1);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // lblp is updated before binding so the label and the dropdown agree.
        lblp.Text = ddlp.SelectedValue;
        GetCompany(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }

    #endregion
}
