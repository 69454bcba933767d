/*
 * Renders an admin report that ranks members by order count, order total or PayCount, optionally
 * limited to a date range taken from the bt and et query values. All state lives in the query
 * string: each sort button and pager link redirects back to this page with page, px, pxp or pxps,
 * and GetMember reads these on the next GET to pick an order expression and bind Repeater1. The
 * footer of Repeater1 builds the pager from the paged result, while GetOrderCount, GetMoney and
 * GetDJByJF give per-member figures using the same date filter. The list is bound only on a first
 * load that carries pageIndex; without it the page only registers a resize script.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.BLL.ReportFormsBLL;
using DALTELIX.Models;

public partial class Admin_alvedor_Member_MemberReportForm : System.Web.UI.Page
{
    #region 页面加载
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            ///验证是否有来源地址
            if (Request.UrlReferrer == null)
            {
                // A request with no referrer is sent to the admin home; Redirect ends the response
                // here, so the code below does not run for it.
                Response.Redirect("../default.aspx");
            } 
        
            // Without pageIndex the list is not bound. The page only asks the client to resize its
            // container, passing the admin message title while hidOtherContrl is empty and an
            // empty title otherwise, then marks hidOtherContrl with p.
            if (Request["pageIndex"] == null)
            {
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("会员购物量(额)排名统计") : "") + "','MemberReportForm');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                GetMember();
            }
        }
    }
    #endregion

    #region 检索获取会员列表

    /// <summary>
    /// 检索获取列表
    /// </summary>
    protected void GetMember()
    {
        // page defaults to 0, the first page; a non-numeric value makes Convert.ToInt32 throw
        // FormatException, as with px, pxp and pxps below.
        int page = 0;
        if (Request.QueryString["page"] != null)
        {
            page = Convert.ToInt32(Request.QueryString["page"]);
        }
        // Dates are validated by GetDateQuery, so an unparseable bt or et reaches the query as an
        // empty string.
        string bt = GetDateQuery("bt");
        string et = GetDateQuery("et");
        int px = 0;
        int pxp = 0;
        int pxps = 0;
        if (Request.QueryString["px"] != null)
        {
            px = Convert.ToInt32(Request.QueryString["px"]);
        }
        if (Request.QueryString["pxp"] != null)
        {
            pxp = Convert.ToInt32(Request.QueryString["pxp"]);
        }
        if (Request.QueryString["pxps"] != null)
        {
            pxps = Convert.ToInt32(Request.QueryString["pxps"]);
        }
        // Only one sort key is used, checked in the order px, pxp, pxps; the value 0 sorts
        // ascending and any other value sorts descending. The visible button of each pair requests
        // the opposite direction, e.g. px=0 shows xsn, whose click redirects with px=1.
        if (Request.QueryString["px"] != null)
        {
            if (px == 0)
            {
                xsn.Visible = true;
                xsn1.Visible = false;
                Repeater1.DataSource = SSF_MemberManager.GetMemberCountPrice(page, "count(o.Id)", bt, et);
                Repeater1.DataBind();
            }
            else
            {
                xsn.Visible = false;
                xsn1.Visible = true;
                Repeater1.DataSource = SSF_MemberManager.GetMemberCountPrice(page, "count(o.Id) desc", bt, et);
                Repeater1.DataBind();
            }

        }
        else if (Request.QueryString["pxp"] != null)
        {
            // pxp=0 shows LinkButton2, which asks for pxp=1 (descending total); any other value
            // shows LinkButton1, which asks for pxp=0.
            if (pxp == 0)
            {
                LinkButton1.Visible = false;
                LinkButton2.Visible = true;
                Repeater1.DataSource = SSF_MemberManager.GetMemberCountPrice(page, "sum(o.Price)", bt, et);
                Repeater1.DataBind();
            }
            else
            {
                LinkButton1.Visible = true;
                LinkButton2.Visible = false;
                Repeater1.DataSource = SSF_MemberManager.GetMemberCountPrice(page, "sum(o.Price) desc", bt, et);
                Repeater1.DataBind();
            }
        }
        else if (Request.QueryString["pxps"] != null)
        {
            // pxps=0 shows LinkButton4, which asks for pxps=1; any other value shows LinkButton3,
            // which asks for pxps=0.
            if (pxps == 0)
            {
                LinkButton3.Visible = false;
                LinkButton4.Visible = true;
                Repeater1.DataSource = SSF_MemberManager.GetMemberCountPrice(page, "PayCount", bt, et);
                Repeater1.DataBind();
            }
            else
            {
                LinkButton3.Visible = true;
                LinkButton4.Visible = false;
                Repeater1.DataSource = SSF_MemberManager.GetMemberCountPrice(page, "PayCount desc", bt, et);
                Repeater1.DataBind();
            }
        }
        else
        {
            // With no sort key the list is ordered by PayCount descending, and xsn1 is shown so
            // that the first click sorts by order count ascending.
            xsn.Visible = false;
            xsn1.Visible = true;
            Repeater1.DataSource = SSF_MemberManager.GetMemberCountPrice(page, "PayCount desc", bt, et);
            Repeater1.DataBind();
        }
    }
    #endregion

    /// <summary>
    /// 获取会员的订单总数
    /// </summary>
    /// <param name="userid"></param>
    /// <returns></returns>
    public int GetOrderCount(string userid)
    {
        // Uses the same validated bt and et as the list, so the count covers the same range; an
        // empty string is passed when a bound is missing or not a date.
        string bt = GetDateQuery("bt");
        string et = GetDateQuery("et");
        return MemberReportFormManager.GetOrderCount(userid, bt, et);
    }

    /// <summary>
    /// Returns the query text itself only when DateTime.TryParse accepts it, otherwise an empty
    /// string; e.g. bt=abc gives an empty string. The text is passed on as given, not as a
    /// reformatted date.
    /// </summary>
    private string GetDateQuery(string key)
    {
        string value = Request.QueryString[key];
        DateTime date;
        if (value != null && DateTime.TryParse(value, out date))
        {
            return value;
        }
        return "";
    }

    /// <summary>
    /// 获取会员的订单消费总额
    /// </summary>
    /// <param name="userid"></param>
    /// <returns></returns>
    public decimal GetMoney(string userid)
    {
        string bt = GetDateQuery("bt");
        string et = GetDateQuery("et");
        return MemberReportFormManager.GetMoney(userid,bt,et);
    }

    /// <summary>
    /// 获取会员的总人数
    /// </summary>
    /// <returns></returns>
    public int GetAllMemberCount()
    {
        // Loads the full member list just to take its count.
        return SSF_MemberManager.GetAllSSF_Members().Count;
    }
    //根据积分获取等级名称
    public string GetDJByJF(string userid, int ists)
    {
        // ists selects where the level comes from: 0 looks it up from the member's points JF, and
        // any other value uses the level id stored in DJ. Either path returns 无等级 when no level is
        // found.
        SSF_Member m = SSF_MemberManager.GetSSF_MemberByUserId(userid);
        if (ists == 0)
        {
            SSF_MemberDJ dj = SSF_MemberDJManager.GetDJByJF(m.JF);
            if (dj != null)
            {
                return dj.DJName;
            }
            else
            {
                return "无等级";
            }
        }
        else
        {
            SSF_MemberDJ tempdj = SSF_MemberDJManager.GetSSF_MemberDJById(m.DJ);
            if (tempdj != null)
            {
                return tempdj.DJName;
            }
            else
            {
                return "无等级";
            }
        }
    }

    #region 开始搜索
    protected void btnReport_Click(object sender, EventArgs e)
    {
        // Starts a new search. The redirect carries only the date range, so page and sort flags go
        // back to their defaults.
        Response.Redirect("MemberReportForm.aspx?i=2&bt=" + SearchTimeP.Text + "&et=" + SearchTimeN.Text);
    }

    #endregion

    #region 消费订单总数

    /// <summary>
    /// 增序消费订单总数
    /// </summary>
    protected void xsn1_Click(object sender, EventArgs e)
    {
        // Keeps the current page and requests ascending order by order count (px=0); the redirect
        // carries no date range and no other sort flag.
        int page = 0;
        if (Request.QueryString["page"] != null)
        {
            page = Convert.ToInt32(Request.QueryString["page"]);
        }
        Response.Redirect("MemberReportForm.aspx?i=2&page=" + page + "&px=" + 0);
    }

    /// <summary>
    /// 减序消费订单总数
    /// </summary>
    protected void xsn_Click1(object sender, EventArgs e)
    {
        // Same as xsn1_Click but with px=1, descending order by order count.
        int page = 0;
        if (Request.QueryString["page"] != null)
        {
            page = Convert.ToInt32(Request.QueryString["page"]);
        }
        Response.Redirect("MemberReportForm.aspx?i=2&page=" + page + "&px=" + 1);
    }
    #endregion

    #region 消费总额
    /// <summary>
    /// pxp=0 requests ascending order by order total, keeping only the page.
    /// </summary>
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        int page = 0;
        if (Request.QueryString["page"] != null)
        {
            page = Convert.ToInt32(Request.QueryString["page"]);
        }
        Response.Redirect("MemberReportForm.aspx?i=2&page=" + page + "&pxp=" + 0);
    }

    /// <summary>
    /// pxp=1 requests descending order by order total.
    /// </summary>
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        int page = 0;
        if (Request.QueryString["page"] != null)
        {
            page = Convert.ToInt32(Request.QueryString["page"]);
        }
        Response.Redirect("MemberReportForm.aspx?i=2&page=" + page + "&pxp=" + 1);
    }
    #endregion

    #region 累计积分
    /// <summary>
    /// pxps=0 requests ascending order by PayCount, keeping only the page.
    /// </summary>
    protected void LinkButton3_Click(object sender, EventArgs e)
    {
        int page = 0;
        if (Request.QueryString["page"] != null)
        {
            page = Convert.ToInt32(Request.QueryString["page"]);
        }
        Response.Redirect("MemberReportForm.aspx?i=2&page=" + page + "&pxps=" + 0);
    }
    /// <summary>
    /// pxps=1 requests descending order by PayCount.
    /// </summary>
    protected void LinkButton4_Click(object sender, EventArgs e)
    {
        int page = 0;
        if (Request.QueryString["page"] != null)
        {
            page = Convert.ToInt32(Request.QueryString["page"]);
        }
        Response.Redirect("MemberReportForm.aspx?i=2&page=" + page + "&pxps=" + 1);
    }
    #endregion

    #region 分页
    /// <summary>
    /// Only the footer item does work: it fills the pager controls from the paged member list for
    /// the current date range.
    /// </summary>
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        string bt = GetDateQuery("bt");
        string et = GetDateQuery("et");
        int px = 0;
        // Convert.ToInt32 turns a missing page value (null) into 0, so no null check is needed
        // here.
        int page = Convert.ToInt32(Request.QueryString["page"]);
       
        if (Request.QueryString["px"] != null)
        {
            px = Convert.ToInt32(Request.QueryString["px"]);
        } 
        if (e.Item.ItemType == ListItemType.Footer)
        {
            DropDownList ddlList = (DropDownList)e.Item.FindControl("ddlp");
            HyperLink hlf = (HyperLink)e.Item.FindControl("hlfir");
            HyperLink hlp = (HyperLink)e.Item.FindControl("hlp");
            HyperLink hln = (HyperLink)e.Item.FindControl("hln");
            HyperLink hll = (HyperLink)e.Item.FindControl("hlla");
            SSF_MemberManager.GetMemberCountPrice(page, "", bt,et).CurrentPageIndex = ddlList.SelectedIndex;
            // Page count and current index are read from fresh calls to GetMemberCountPrice with
            // an empty order expression; lblp shows the index plus one, so index 0 is displayed as
            // 1.
            int iPageCount = Convert.ToInt32(SSF_MemberManager.GetMemberCountPrice(page, "", bt,et).PageCount);
            int iPageIndex = Convert.ToInt32(SSF_MemberManager.GetMemberCountPrice(page, "", bt,et).CurrentPageIndex);
            Label lblpc = (Label)e.Item.FindControl("lblpc");
            lblpc.Text = iPageCount.ToString();
            Label lblc = (Label)e.Item.FindControl("lblp");

            string strTem = Convert.ToString(SSF_MemberManager.GetMemberCountPrice(page,"",bt,et).CurrentPageIndex + 1);
            if (strTem == "" || strTem == null)
            {
                lblc.Text = "0";
            }
            else
            {
                lblc.Text = strTem;

            }

            // The dropdown gets one entry per page, with text from 1 to iPageCount, only on a
            // first load; an entry maps to its page index by subtracting one.
            if (!IsPostBack)
            {
                for (int i = 0; i < iPageCount; i++)
                {
                    ddlList.Items.Add(Convert.ToString(i + 1));
                }
            }
            // On the first page, First and Previous are disabled; otherwise Previous points to
            // index minus one. The last page likewise disables Next and Last. E.g. with 5 pages at
            // index 2, Previous goes to page=1, Next to page=3 and Last to page=4.
            if (iPageIndex <= 0)
            {
                hlf.Enabled = false;
                hlp.Enabled = false;
                hll.Enabled = true;
                hln.Enabled = true;
            }
            else
            {
                hlp.NavigateUrl = "MemberReportForm.aspx?i=2&page=" + (iPageIndex - 1) + "&px=" + px + "";
            }
            if (iPageIndex >= iPageCount - 1)
            {
                hlf.Enabled = true;
                hll.Enabled = false;
                hln.Enabled = false;
                hlp.Enabled = true;
            }
            else
            {
                hln.NavigateUrl = "MemberReportForm.aspx?i=2&page=" + (iPageIndex + 1) + "&px=" + px + "";
            }
            // First gets a URL only when the page count is not 1. These links carry px, but not
            // pxp, pxps or the dates.
            if (iPageCount != 1)
            {
                hlf.NavigateUrl = "MemberReportForm.aspx?i=2&page=" + 0 + "";
            }
            hll.NavigateUrl = "MemberReportForm.aspx?i=2&page=" + (iPageCount - 1) + "&px=" + px + "";
            ddlList.SelectedIndex = Convert.ToInt32(SSF_MemberManager.GetMemberCountPrice(page, "", bt,et).CurrentPageIndex);
        }
    }
    /// <summary>
    /// Turns the 1-based dropdown text into a 0-based page while keeping px: selecting 3 redirects
    /// to page=2.
    /// </summary>
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        int px = 0;
        if (Request.QueryString["px"] != null)
        {
            px = Convert.ToInt32(Request.QueryString["px"]);
        } 
        string ie = Convert.ToString(Convert.ToInt32(((DropDownList)sender).SelectedValue) - 1);
        Response.Redirect("MemberReportForm.aspx?i=2&page=" + ie + "&px=" + px + "");
    }
    #endregion
}
