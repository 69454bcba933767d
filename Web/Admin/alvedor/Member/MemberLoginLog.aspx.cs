/*
 * Shows a paged list of member login log entries filtered by user id and a start and end time. The
 * page's footer labels and dropdown hold the paging state between postbacks: getFooter writes the
 * current page into lblp, the page count into lblpc, and one dropdown item per page. The
 * first/previous/next/last buttons, the dropdown and the search button read the filter back from
 * the text boxes. Each of them calls GetMemberLoginLog and then getFooter with the same arguments.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using DALTELIX.BLL;
using DALTELIX.Models;
using LANNETRA_LoginLogManager = DALTELIX.BLL.SSF_LoginLogManager;

public class Admin_alvedor_Member_MemberLoginLog : System.Web.UI.Page
{
    protected HtmlHead Head1;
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

    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request is handled here; postbacks reach the click and selection handlers
        // instead.
        if (!IsPostBack)
        {
            // A request with no referrer is sent to the parent default page. The one-argument
            // Response.Redirect ends the response, so the code below does not run for it.
            if ( Request.UrlReferrer == null )
            {
                Response.Redirect("../default.aspx");
            }
            int page;
            if (Request["pageIndex"] == null)
            {
                // The emptiness of hidOtherContrl decides whether the admin message text is passed
                // to the client script. The field is set to "p" right after this.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (this.hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("会员记录") : "") + "','MemberLoginLog');</script>");
                this.hidOtherContrl.Value = "p";
            }
            else
            {
                page = Convert.ToInt32( Request["pageIndex"] );

                if (Request["pageCondition"] != null && Request["pageCondition"] != "")
                {
                    // The decoded condition uses the same comma layout that ImageButton1_Click
                    // stores in HidPSPC. Only fields 0, 3 and 4 are read. For example,
                    // "u1,pageIndex,1,A,B" gives user u1, start A and end B.
                    string pageCondition = Server.UrlDecode(Request["pageCondition"].ToString()).ToString(); 
                    string[] strPageCondition = pageCondition.Split(',');
                    GetMemberLoginLog(strPageCondition[0], page, 0, strPageCondition[3], strPageCondition[4]);
                    getFooter(strPageCondition[0], page, 0, strPageCondition[3], strPageCondition[4]);

                    UserId.Text = strPageCondition[0];
                    SearchTimeP.Text = strPageCondition[3];
                    SearchTimeN.Text = strPageCondition[4];
                    // getFooter has just filled the dropdown, so the page number is one of its
                    // items as long as it lies within the page count.
                    ddlp.SelectedValue = page.ToString();
                }
                else
                {
                    // With no condition, the unfiltered list is loaded at the requested page.
                    GetMemberLoginLog("", page, 1, "", "");
                    getFooter("", page, 1, "", "");
                }
            }

        }
    }

    protected void GetMemberLoginLog(string userid, int page, int type, string bt, string et)
    {
        // The type argument is not passed on here; the manager always receives 1 in that position.
        this.rptLoginLog.DataSource = LANNETRA_LoginLogManager.GetLogByTime(userid, page, 1, bt, et);
        rptLoginLog.DataBind();
    }

    protected void hlfir_Click(object sender, EventArgs e)//首页
    {
        if (!lblp.Text.Equals("1"))
        {
            string userid = this.UserId.Text.Trim();
            string searprice1 = this.SearchTimeP.Text.Trim();
            string searprice2 = this.SearchTimeN.Text.Trim();

            GetMemberLoginLog(userid, 1, 1, searprice1, searprice2);
            getFooter(userid, 1, 1, searprice1, searprice2);
        }
    }

    protected void hlla_Click(object sender, EventArgs e)//尾页

    {
        // An empty selection counts as 9999999, which makes the test fail and does nothing.
        // Otherwise the handler moves on only while the selected page is below the page count.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
        {
            if (!lblpc.Text.Equals("0"))
            {
                string userid = this.UserId.Text.Trim();
                string searprice1 = this.SearchTimeP.Text.Trim();
                string searprice2 = this.SearchTimeN.Text.Trim();

                // The dropdown holds one item per page, so its item count is the number of the
                // last page.
                GetMemberLoginLog(userid, ddlp.Items.Count, 1, searprice1, searprice2);
                getFooter(userid, ddlp.Items.Count, 1, searprice1, searprice2);
            }
        }
    }

    protected void hlp_Click(object sender, EventArgs e)//上一页
    {
        if (!lblp.Text.Equals("1"))
        {
            string userid = this.UserId.Text.Trim();
            string searprice1 = this.SearchTimeP.Text.Trim();
            string searprice2 = this.SearchTimeN.Text.Trim();

            // lblp holds the current page as last written by getFooter. On page 4, for example,
            // this loads page 3.
            GetMemberLoginLog(userid, Convert.ToInt32(lblp.Text) - 1, 1, searprice1, searprice2);
            getFooter(userid, Convert.ToInt32(lblp.Text) - 1, 1, searprice1, searprice2);
        }
    }

    protected void hln_Click(object sender, EventArgs e)//下一页
    {
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
        {
            if (!lblpc.Text.Equals("0"))
            {
                string userid = this.UserId.Text.Trim();
                string searprice1 = this.SearchTimeP.Text.Trim();
                string searprice2 = this.SearchTimeN.Text.Trim();

                GetMemberLoginLog(userid, Convert.ToInt32(lblp.Text) + 1, 1, searprice1, searprice2);
                getFooter(userid, Convert.ToInt32(lblp.Text) + 1, 1, searprice1, searprice2);
            }
        }
    }

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // lblp is updated before loading so the label already shows the chosen page; getFooter
        // writes the same value again.
        lblp.Text = ddlp.SelectedValue;
        string userid = this.UserId.Text.Trim();
        string searprice1 = this.SearchTimeP.Text.Trim();
        string searprice2 = this.SearchTimeN.Text.Trim();

        GetMemberLoginLog(userid, Convert.ToInt32(ddlp.SelectedValue), 1, searprice1, searprice2);
        getFooter(userid, Convert.ToInt32(ddlp.SelectedValue), 1, searprice1, searprice2);
    }

    public void getFooter(string userid, int page, int type, string bt, string et)
    {
        // A count of zero becomes 1, so the dropdown always has at least page 1 and the
        // SelectedValue assignment below finds its item.
        int pagecount = LANNETRA_LoginLogManager.GetPageCount(userid, type, bt, et);
        if (pagecount == 0) pagecount = 1;

        lblp.Text = page.ToString();
        lblpc.Text = pagecount.ToString();
        // The items are rebuilt on each call so they follow the page count of the current filter.
        ddlp.Items.Clear();
        for (int i = 0; i < pagecount; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        ddlp.SelectedValue = page.ToString();
        // For example, with 3 pages on page 3, next and last are disabled and first and previous
        // stay enabled. With a single page, all four are disabled.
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


    protected void ImageButton1_Click(object sender, EventArgs e)//搜索
    {

        string userid = this.UserId.Text.Trim();
        string searprice1 = this.SearchTimeP.Text.Trim();
        string searprice2 = this.SearchTimeN.Text.Trim();

        // This stores the filter in the comma layout that Page_Load splits, with the start and end
        // times in fields 3 and 4.
        HidPSPC.Value = userid + ",pageIndex,1," + searprice1 + "," + searprice2;
        // A new search always restarts at page 1.
        GetMemberLoginLog(userid, 1, 1, searprice1, searprice2);
        getFooter(userid, 1, 1, searprice1, searprice2);
    }
    

}
