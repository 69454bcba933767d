/*
 * Shows the login log in a repeater, filtered by user id and a begin/end time range, with a footer
 * of first, previous, next and last links and a page dropdown. Every view change runs the same
 * pair of calls, always with type 0. GetAdminLoginLog binds one page of rows, then getFooter
 * rebuilds the footer controls from the page count. The current page lives in lblp's text and
 * ddlp's selection, which the click handlers read back on postback. The filter lives in the three
 * text boxes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_System_LoginLog : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    /// <summary>
    /// Holds the search condition as "userid,pageIndex,0,begin,end", the same comma layout that
    /// Page_Load splits from the pageCondition query value.
    /// </summary>
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected TextBox UserId;
    protected TextBox SearchTimeP;
    protected TextBox SearchTimeN;
    protected Button ImageButton1;
    protected Repeater rptLoginLog;
    protected Label lblp;
    protected Label lblpc;
    protected LinkButton hlfir;
    protected LinkButton hlp;
    protected LinkButton hln;
    protected LinkButton hlla;
    protected DropDownList ddlp;
    protected HtmlForm form1;

    /// <summary>
    /// 获取当前用户配置文件
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    /// <summary>
    /// 返回HTTP请求上下文中的HttpApplication类实例
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // 验证是否允许访问，访问是否为跳转，如果是直接链接地址访问，则跳转到默认页面
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                // Without a pageIndex value, only the client resize script is registered and no
                // rows are bound. hidOtherContrl is then set to "p", so the admin message is
                // fetched only while that field is empty.
                if (Request["pageIndex"] == null)
                {
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", ("<script type=text/javascript >reSizeThisDiv('" +
                        ((hidOtherContrl.Value == "") ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("部门管理") : "") + "','LoginLog');</script>"));
                    hidOtherContrl.Value = "p";
                }
                else
                {
                    int pageIndex = Convert.ToInt32(Request["pageIndex"]);
                    //包含查询条件后退查询
                    if (Request["pageCondition"] != null && Request["pageCondition"] != "")
                    {
                        string pageCondition = Server.UrlDecode(Request["pageCondition"].ToString()).ToString();
                        // The split is positional: for "admin,pageIndex,0,a,b", index 0 gives
                        // "admin", 3 gives "a" and 4 gives "b". Indexes 1 and 2 hold fixed markers
                        // and are skipped.
                        string[] arrCondition = pageCondition.Split(',');
                        GetAdminLoginLog(arrCondition[0], pageIndex, 0, arrCondition[3], arrCondition[4]);
                        getFooter(arrCondition[0], pageIndex, 0, arrCondition[3], arrCondition[4]);
                        UserId.Text = arrCondition[0];
                        SearchTimeP.Text = arrCondition[3];
                        SearchTimeN.Text = arrCondition[4];
                        ddlp.SelectedValue = pageIndex.ToString();
                    }
                    else
                    {//不包含查询条件后退，直接查询

                        GetAdminLoginLog("", pageIndex, 0, "", "");
                        getFooter("", pageIndex, 0, "", "");
                    }
                }
            }
        }
    }


    /// <summary>
    /// 显示登录日志
    /// </summary>
    /// <param name="userid"></param>
    protected void GetAdminLoginLog(String userid, int page, int type, string bt, string et)
    {
        this.rptLoginLog.DataSource = SSF_LoginLogManager.GetLogByTime(userid, page, type, bt, et);
        this.rptLoginLog.DataBind();
    }

    /// <summary>
    /// 显示当前页、总页数和跳转的页面下拉列表
    /// </summary>
    public void getFooter(string userid, int page, int type, string bt, string et)
    {
        int pageCount = SSF_LoginLogManager.GetPageCount(userid, type, bt, et);
        // With no matching rows the count is forced to 1, so the dropdown still holds "1" and the
        // labels read page 1 of 1.
        if (pageCount == 0)
        {
            pageCount = 1;
        }
        this.lblp.Text = page.ToString();
        this.lblpc.Text = pageCount.ToString();

        this.ddlp.Items.Clear();
        for (int j = 0; j < pageCount; j++)
        {
            this.ddlp.Items.Add(Convert.ToString(j + 1));
        }
        this.ddlp.SelectedValue = page.ToString();
        
        // Example: with 3 pages on page 3, next and last are disabled while first and previous
        // stay enabled. With a single page, all four links are disabled.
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

    /// <summary>
    /// 显示第一页
    /// </summary>
    protected void hlfir_Click(object sender, EventArgs e)
    {
        // Already on page 1, the click does nothing.
        if (!this.lblp.Text.Equals("1"))
        {
            string userid = UserId.Text.Trim();
            string bt = SearchTimeP.Text.Trim();
            string et = SearchTimeN.Text.Trim();
            GetAdminLoginLog(userid, 1, 0, bt, et);
            getFooter(userid, 1, 0, bt, et);
        }
    }



    /// <summary>
    /// 显示最后一页
    /// </summary>
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to a very large number, so the check fails. Otherwise the jump
        // happens only while the selected page is below the item count, which equals the page
        // count. For example, page 2 of 5 jumps to page 5.
        if (Convert.ToInt32(this.ddlp.SelectedValue == "" ? "9999999" : this.ddlp.SelectedValue) < this.ddlp.Items.Count && !this.lblpc.Text.Equals("0"))
        {
            string userid = UserId.Text.Trim();
            string bt = SearchTimeP.Text.Trim();
            string et = SearchTimeN.Text.Trim();
            GetAdminLoginLog(userid, ddlp.Items.Count, 0, bt, et);
            getFooter(userid, ddlp.Items.Count, 0, bt, et);
        }

    }

    /// <summary>
    /// 显示上一页
    /// </summary>
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!this.lblp.Text.Equals("1"))
        {
            string userid = UserId.Text.Trim();
            string bt = SearchTimeP.Text.Trim();
            string et = SearchTimeN.Text.Trim();
            // lblp still holds the old page here because only getFooter rewrites it, so both calls
            // compute the same page. Running getFooter first would make the second call go back
            // two pages.
            GetAdminLoginLog(userid, Convert.ToInt32(this.lblp.Text) - 1, 0, bt, et);
            getFooter(userid, Convert.ToInt32(this.lblp.Text) - 1, 0, bt, et);
        }
    }

    /// <summary>
    /// 显示下一页
    /// </summary>
    protected void hln_Click(object sender, EventArgs e)
    {
        // This uses the same guard as the last-page handler, so on the final page the selected
        // value equals the item count and the click does nothing.
        if (Convert.ToInt32(this.ddlp.SelectedValue == "" ? "9999999" : this.ddlp.SelectedValue) < this.ddlp.Items.Count && !this.lblpc.Text.Equals("0"))
        {
            string userid = UserId.Text.Trim();
            string bt = SearchTimeP.Text.Trim();
            string et = SearchTimeN.Text.Trim();
            GetAdminLoginLog(userid, Convert.ToInt32(this.lblp.Text) + 1, 0, bt, et);
            getFooter(userid, Convert.ToInt32(this.lblp.Text) + 1, 0, bt, et);
        }
    }

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The label is updated first so later previous and next clicks start from the chosen page.
        this.lblp.Text = this.ddlp.SelectedValue;
        string userid = UserId.Text.Trim();
        string bt = SearchTimeP.Text.Trim();
        string et = SearchTimeN.Text.Trim();
        GetAdminLoginLog(userid, Convert.ToInt32(this.ddlp.SelectedValue), 0, bt, et);
        getFooter(userid, Convert.ToInt32(this.ddlp.SelectedValue), 0, bt, et);
    }
    protected void ImageButton1_Click1(object sender, EventArgs e)
    {
        string userid = UserId.Text.Trim();
        string bt = SearchTimeP.Text.Trim();
        string et = SearchTimeN.Text.Trim();
        //存储查询条件
        HidPSPC.Value = userid + ",pageIndex,0," + bt + "," + et;
        GetAdminLoginLog(userid, 1, 0, bt, et);
        getFooter(userid, 1, 0, bt, et);
    }
}
