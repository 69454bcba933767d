/*
 * Code-behind for an admin page that lists members in pages filtered by a user id and a begin/end
 * time range. Every path loads the rows through InitList and then rebuilds the pager through
 * getFooter with the same filters and page number. Between postbacks the filters live in the
 * UserId, SearchTimeP and SearchTimeN text boxes, and the current page lives in the lblp label and
 * the ddlp drop-down. A first GET can also carry pageIndex and a comma-separated pageCondition in
 * the query string to restore a page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DALTELIX.BLL;

public partial class Admin_alvedor_Member_MemberYPay : DALTELIX.PageClass.MemberYPayPublic
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {

            // A request with no referrer is sent back to the default page before anything is
            // bound.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            if (Request["pageIndex"] == null)//开始页面
            {
                // The admin message is passed to reSizeThisDiv only while hidOtherContrl is still
                // empty; it is set to "p" right after, so the message is shown once.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('"+((hidOtherContrl.Value)==""?BLLAjaxLogic.GetAdminMessage("会员管理"):"")+"','MemberYPay');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                //取得当前页码
                int currentPage = Convert.ToInt32(Request["pageIndex"]);
                //取得搜索条件
                if (Request["pageCondition"] != null && Request["pageCondition"] != "")
                {
                    string pageCondition = Server.UrlDecode(Request["pageCondition"].ToString()).ToString();
                    // pageCondition must hold at least three comma-separated parts (user id, begin
                    // time, end time), or the indexing below throws.
                    string[] ary = pageCondition.Split(',');
                    InitList(ary[0], currentPage, ary[1], ary[2]);
                    getFooter(ary[0], currentPage, ary[1], ary[2]);
                    // The filters are written back into the text boxes so later paging postbacks
                    // reuse them.
                    UserId.Text = ary[0]; SearchTimeP.Text = ary[1]; SearchTimeN.Text = ary[2];
                    ddlp.SelectedValue = currentPage.ToString();
                
                }
                else
                {
                    InitList("", currentPage, "", "");
                    getFooter("", currentPage, "", "");
                }
            }
        }
    }
    /// <summary>
    /// 分页列表数据
    /// </summary>
    protected void InitList(string userId, int page, string bt, string et)
    {
        // The last two arguments are passed as empty strings here and in GetPageCount, so the row
        // query and the page count use the same filters.
        rptMemberList.DataSource = SSF_MemberManager.GetMembersBy (userId, page, bt ,et,"","");
        rptMemberList.DataBind();
    }
    /// <summary>
    /// 分页页脚
    /// </summary>
    public void getFooter(string userid, int page, string bt, string et)
    {
       
        int pageCount = SSF_MemberManager.GetPageCount(userid, bt, et, "","");
         // A count of zero becomes one, so the drop-down always has an item and an empty result
         // shows as page 1 of 1.
         if (pageCount == 0) { pageCount = 1; }

        lblp.Text = page.ToString();
        lblpc.Text = pageCount.ToString();


            #region
            ddlp.Items.Clear();
            // The drop-down items are the page numbers 1 to pageCount; for example, 3 pages gives
            // "1", "2", "3".
            for (int i = 0; i < pageCount; i++)
            {
                ddlp.Items.Add(Convert.ToString(i + 1));
            }
            ddlp.SelectedValue = page.ToString();
            //控制分页样式中单击无效链接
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
            #endregion
   }
   #region 分页翻页
    protected void hlfir_Click(object sender, EventArgs e)
    {
           
            if (lblp.Text.Equals ("1")==false )
            {

                string userid = UserId.Text.Trim();
                string bt = SearchTimeP.Text.Trim();
                string et = SearchTimeN.Text.Trim();
                InitList(userid, 1, bt, et);
                this.getFooter(userid, 1, bt, et);
            }
     
    }
    
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999, which fails the bound check below, so nothing
        // happens.
        int i = ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        // The selected page must be below the item count, so clicking Last while on the last page
        // (e.g. 5 of 5) does nothing.
        if (i < ddlp.Items.Count)
        {
            if (lblpc.Text.Equals("0")==false )
            {
                string userid = UserId.Text.Trim();
                string bt = SearchTimeP.Text.Trim();
                string et = SearchTimeN.Text.Trim();
                InitList(userid, ddlp.Items.Count, bt, et);
                this.getFooter(userid, ddlp.Items.Count, bt, et);
            }
        }
    }
   
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (lblp.Text.Equals("1") == false)
            {

                string userid = UserId.Text.Trim();
                string bt = SearchTimeP.Text.Trim();
                string et = SearchTimeN.Text.Trim();
                // The previous page is worked out from the label, which getFooter keeps equal to
                // the current page.
                InitList(userid, Convert.ToInt32(lblp.Text) - 1, bt, et);
                this.getFooter(userid, Convert.ToInt32(lblp.Text) - 1, bt, et);
               
            }
       
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        int i = ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        if (i < ddlp.Items.Count)
        {
            if (lblpc.Text.Equals("0")==false )
            {
                string userid = UserId.Text.Trim();
                string bt = SearchTimeP.Text.Trim();
                string et = SearchTimeN.Text.Trim();
                // The guard above checks the drop-down, but the next page is taken from the label;
                // getFooter sets both to the same page.
                InitList(userid, Convert.ToInt32(lblp.Text) + 1, bt, et);
                this.getFooter(userid, Convert.ToInt32(lblp.Text) + 1, bt, et);
            }
        }
    }
    #endregion
    #region 下拉跳转

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // lblp is updated before binding, though getFooter sets it again from the same value.
        lblp.Text = ddlp.SelectedValue;
        string userid = UserId.Text.Trim();
        string bt = SearchTimeP.Text.Trim();
        string et = SearchTimeN.Text.Trim();
        InitList(userid, Convert.ToInt32(ddlp.SelectedValue), bt, et);
        this.getFooter(userid, Convert.ToInt32(ddlp.SelectedValue), bt, et);


    }
    #endregion
    protected void ImageButton1_Click(object sender, EventArgs e)
    {
        string userid = UserId.Text.Trim();
        string bt =SearchTimeP.Text.Trim();
        string et = SearchTimeN.Text.Trim();
        // A new search always restarts at page 1.
        InitList(userid, 1, bt, et);
        this.getFooter(userid, 1, bt, et);

        // HidPSPC holds the user id, the literal text "pageIndex", the begin time and the end
        // time, joined by commas.
        HidPSPC.Value = userid + ",pageIndex," + bt + "," + et;
    }
}
