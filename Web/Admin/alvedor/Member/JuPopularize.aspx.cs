/*
 * Shows an admin list of records from SSF_TCPopularizeManager in a repeater, filtered by four text
 * boxes and split into pages. Every search, clear and navigation handler reads the trimmed filter
 * boxes and calls InitList and then getFooter with the same page number and filters. getFooter
 * rebuilds the page drop-down and turns the first, previous, next and last buttons on or off. The
 * current page lives in lblp and the page count in lblpc, so the handlers depend on those labels
 * keeping their text between postbacks. On a first request, the query string can restore an
 * earlier page and its filters.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.PageClass;

public partial class Admin_alvedor_Member_JuPopularize : JuPopularizePublic
{
    /// <summary>
    /// 页面加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request restores state from the query string; postbacks are handled by
        // the event methods below.
        if (!IsPostBack)
        {
            // A request with no referring page is sent to the admin default page, and return stops
            // any further work here.
            if (Request.UrlReferrer == null) { Response.Redirect("../default.aspx"); return; }
            //判断是从哪一页过来的
            if (Request["pageIndex"] != null)
            {
                // Convert.ToInt32 throws on a non-numeric pageIndex, and a missing value never
                // reaches this line.
                int indexPageNum = Convert.ToInt32(Request["pageIndex"]);

                //判断是否不是从详细页回来
                if (Request["pageCondition"] != null && Request["pageCondition"] != "")
                {
                    // pageCondition must decode to at least four comma-separated parts, in the
                    // order userId, ReuserId, begin time, end time. For example "u1,,a,b" splits
                    // into "u1", "", "a", "b". Fewer parts throw IndexOutOfRangeException. A comma
                    // inside a value shifts every later field.
                    String[] repageCondition;
                    //条件是一个字符串不能传过来，所以以，分开。
                    String repageConditionStr = Server.UrlDecode(Request["pageCondition"].ToString()).ToString();
                    //用，分开
                    repageCondition = repageConditionStr.Split(',');
                    InitList(indexPageNum, repageCondition[0], repageCondition[1], repageCondition[2], repageCondition[3]);
                    // getFooter runs after InitList with the same arguments, so the pager matches
                    // the rows just bound.
                    getFooter(indexPageNum, repageCondition[0], repageCondition[1], repageCondition[2], repageCondition[3]);
                    //把上次的条件填上
                    UserId.Text = repageCondition[0];
                    ReuserId.Text = repageCondition[1];
                    SearchTimeP.Text = repageCondition[2];
                    SearchTimeN.Text = repageCondition[3];
                    ddlp.SelectedValue = indexPageNum.ToString();

                }
                else
                {
                    //直接跳转
                    InitList(indexPageNum, "", "", "", "");
                    getFooter(indexPageNum, "", "", "", "");
                }
            }

            else
            {
                //设置自适应弹出层的大小
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("会员记录") : "") + "','JuPopularize');</script>");
                // The script gets the GetAdminMessage text only while hidOtherContrl is empty, and
                // an empty string otherwise. Setting "p" afterwards makes the field non-empty from
                // here on.
                hidOtherContrl.Value = "p";
            }

        }

    }
    /// <summary>
    /// 全选
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void DownCheckAll(object sender, EventArgs e)
    {
        CheckBox ckAll;
        foreach (RepeaterItem item in rptTcList.Items)
        {
            // The cast assumes every repeater item holds a CheckOne checkbox. If one is missing,
            // setting Checked fails with a null reference.
            ckAll = (CheckBox)item.FindControl("CheckOne");
            ckAll.Checked = true;
        }


    }
    /// <summary>
    /// 反向选择
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void DownCheckFan(object sender, EventArgs e)
    {
        CheckBox ckAll;
        foreach (RepeaterItem item in rptTcList.Items)
        {
            ckAll = (CheckBox)item.FindControl("CheckOne");
            // Each box is flipped on its own, so checked rows become unchecked and the rest become
            // checked.
            if (ckAll.Checked == true)
            { ckAll.Checked = false; }
            else { ckAll.Checked = true; }

        }


    }
    /// <summary>
    /// 全不选
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void DownCheckNone(object sender, EventArgs e)
    {
        CheckBox ckAll;
        foreach (RepeaterItem item in rptTcList.Items)
        {
            ckAll = (CheckBox)item.FindControl("CheckOne");
            ckAll.Checked = false;
        }


    }

    //加载
    protected void InitList(int page, string userId, string ReuserId, string bt, string et)
    {
        // Only the requested page is fetched. The manager applies the page number and the filters,
        // and empty strings are passed when there is no filter.
        rptTcList.DataSource = SSF_TCPopularizeManager.GetSSF_TCPopularizesBy(page, userId, ReuserId, bt, et);
        rptTcList.DataBind();

    }


    /// <summary>
    /// 设置分页栏
    /// </summary>
    /// <param name="page"></param>
    public void getFooter(int page, string userId, string ReuserId, string bt, string et)
    {

        // The page count uses the same filters as InitList. A count of 0 is raised to 1, so the
        // drop-down always has at least one item and the label never shows 0.
        int pageCount = SSF_TCPopularizeManager.GetPageCount(userId, ReuserId, bt, et);
        if (pageCount == 0)
        {
            pageCount = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = pageCount.ToString();
        ddlp.Items.Clear();
        // The items are "1" to pageCount. For example, a pageCount of 3 gives "1", "2", "3".
        for (int i = 0; i < pageCount; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        // page must match one of those items, or setting SelectedValue throws
        // ArgumentOutOfRangeException.
        ddlp.SelectedValue = page.ToString();
        // With a single page, both checks disable their buttons, so all four navigation buttons
        // are off.
        if (pageCount == page)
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
    /// 首页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void hlfir_Click(object sender, EventArgs e)
    {
        // The current page is read back from lblp, which getFooter set on the last load.
        if (!lblp.Text.Equals("1"))
        {
            string userId = UserId.Text.Trim();
            string reuserId = ReuserId.Text.Trim();
            string bt = SearchTimeP.Text.Trim();
            string et = SearchTimeN.Text.Trim();
            InitList(1, userId, reuserId, bt, et);
            getFooter(1, userId, reuserId, bt, et);

        }
    }
    /// <summary>
    /// 最后一页
    /// </summary>
    /// <param name="sender"></param> 
    /// <param name="e"></param>
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection becomes 9999999, which fails the test, so nothing happens. For
        // example, with 2 selected of 5 items, 2 < 5 holds and page 5 is loaded.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            string userId = UserId.Text.Trim();
            string reuserId = ReuserId.Text.Trim();
            string bt = SearchTimeP.Text.Trim();
            string et = SearchTimeN.Text.Trim();
            InitList(ddlp.Items.Count, userId, reuserId, bt, et);
            getFooter(ddlp.Items.Count, userId, reuserId, bt, et);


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
            string userId = UserId.Text.Trim();
            string reuserId = ReuserId.Text.Trim();
            string bt = SearchTimeP.Text.Trim();
            string et = SearchTimeN.Text.Trim();
            // lblp is still the old page here, so the page before it is loaded. The "1" check
            // keeps the result at 1 or more.
            InitList(Convert.ToInt32(lblp.Text) - 1, userId, reuserId, bt, et);
            getFooter(Convert.ToInt32(lblp.Text) - 1, userId, reuserId, bt, et);

        }
    }
    /// <summary>
    /// 下一页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void hln_Click(object sender, EventArgs e)
    {
        // The guard uses the drop-down selection, but the target page comes from lblp. getFooter
        // always sets both to the same page.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            string userId = UserId.Text.Trim();
            string reuserId = ReuserId.Text.Trim();
            string bt = SearchTimeP.Text.Trim();
            string et = SearchTimeN.Text.Trim();
            InitList(Convert.ToInt32(lblp.Text) + 1, userId, reuserId, bt, et);
            getFooter(Convert.ToInt32(lblp.Text) + 1, userId, reuserId, bt, et);
        }
    }
    /// <summary>
    /// 选择页数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        string userId = UserId.Text.Trim();
        string reuserId = ReuserId.Text.Trim();
        string bt = SearchTimeP.Text.Trim();
        string et = SearchTimeN.Text.Trim();
        // lblp is updated before loading, and getFooter then writes the same value again.
        lblp.Text = ddlp.SelectedValue;
        InitList(Convert.ToInt32(ddlp.SelectedValue), userId, reuserId, bt, et);
        getFooter(Convert.ToInt32(ddlp.SelectedValue), userId, reuserId, bt, et);
    }
    /// <summary>
    /// 清除查询条件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        //置空检索记录
        UserId.Text = "";
        // All four filters are emptied, and the unfiltered list is reloaded from page 1.
        SearchTimeN.Text = "";
        SearchTimeP.Text = "";
        ReuserId.Text = "";
        InitList(1, "", "", "", "");
        getFooter(1, "", "", "", "");
    }
    /// <summary>
    /// 查询
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton1_Click(object sender, EventArgs e)
    {
        //定义查询关键字
        string userId = UserId.Text.Trim();
        string reuserId = ReuserId.Text.Trim();
        string bt = SearchTimeP.Text.Trim();
        string et = SearchTimeN.Text.Trim();

        //也传给采集信息来获知不是从详细页面返回的
        HidPSPC.Value = "pageIndex," + userId + "," + reuserId + "," + bt + "," + et;

        //查询用户
        InitList(1, userId, reuserId, bt, et);
        // A new search always restarts at page 1, because the filtered page count may be smaller
        // than the current page.
        getFooter(1, userId, reuserId, bt, et);
    }

}
