/*
 * Admin page that lists members, filtered by user id, a time range, email and grade, and split
 * into pages. Each handler reads the filter boxes, then calls getFooter to rebuild the page
 * dropdown and enable or disable the first/previous/next/last links, and then InitList to bind the
 * repeater. getFooter must run first because the previous and next handlers rely on it rewriting
 * lblp. Filters survive navigation as a comma-separated string in HidPSPC, which Page_Load splits
 * back when the page is requested with pageIndex and pageCondition.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DALTELIX.PageClass;
using DALTELIX.BLL;
using LANNETRA_MemberManager = DALTELIX.BLL.SSF_MemberManager;
using LANNETRA_MemberDJManager = DALTELIX.BLL.SSF_MemberDJManager;

public partial class Admin_alvedor_Member_MemberList : MemberPublic
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A request with no referrer is sent back to the admin default page instead of being
            // rendered.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                if (Request["pageIndex"] != null)
                {
                    int pageIndex = Convert.ToInt32(Request["pageIndex"]);
                    GetMemberDj();
                    if (Request["pageCondition"] != null && Request["pageCondition"] != "" && Request["pageCondition"] != "undefined")
                    {
                        string pReferrer = Server.UrlDecode(Request["pageCondition"].ToString()).ToString();
                        // The string is built by ImageButton1_Click, with the literal "pageIndex"
                        // in slot 1. For example, "u1,pageIndex,,,,-1" splits into six entries,
                        // and slot 1 is skipped.
                        string[] cArray = pReferrer.Split(',');
                        getFooter(cArray[0], pageIndex, cArray[2], cArray[3], cArray[4], cArray[5]);
                        InitList(cArray[0], pageIndex, cArray[2], cArray[3], cArray[4], cArray[5]);
                        UserId.Text = cArray[0];
                        SearchTimeP.Text = cArray[2];
                        SearchTimeN.Text = cArray[3];
                        this.MemEmail.Text = cArray[4];
                        this.MemberDj.SelectedValue = cArray[5];             
                        // This runs after getFooter has refilled ddlp, so the page number is
                        // present in the dropdown.
                        ddlp.SelectedValue = pageIndex.ToString();
                    }
                    else
                    {
                        getFooter("", pageIndex, "", "", "", "");
                        InitList("", pageIndex, "", "", "", "");                   
                    }
                }
                else
                {
                    // The admin message is passed to reSizeThisDiv only while the hidden field is
                    // still empty. Setting it to "p" afterwards means later renders pass an empty
                    // message.
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (this.hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("会员管理") : "" )+ "','MemberList');</script>");
                    hidOtherContrl.Value = "p";
                }
            }
        }
    }
    protected void GetMemberDj()
    {
        this.MemberDj.DataSource = LANNETRA_MemberDJManager.GetMemberDJList();
        this.MemberDj.DataTextField = "DjName";
        this.MemberDj.DataValueField = "Id";
        this.MemberDj.DataBind();
        // "-1" stands for every grade and is placed above the bound grades.
        this.MemberDj.Items.Insert(0, new ListItem("所有等级", "-1"));
    }
    protected void InitList(string userId, int page, string bt, string et, string email, string grade)
    {
        // The count shows the total of all members, not the number that match the filters.
        string tot = LANNETRA_MemberManager.GetAllLANNETRA_Members().Count.ToString();
        count.Text = tot;
        rptMemberList.DataSource = LANNETRA_MemberManager.GetMembersBy(userId, page, bt, et, email, grade);
        rptMemberList.DataBind();
    }
    public void getFooter(string userid, int page, string bt, string et, string email, string grade)
    {
        int pageCount = LANNETRA_MemberManager.GetPageCount(userid, bt, et, email, grade);
        if (pageCount == 0)
        {
            // Zero pages is raised to one, so ddlp always has at least one item and the last-item
            // lookup below has something to read.
            pageCount = 1;
        }
        lblpc.Text = pageCount.ToString();
        ddlp.Items.Clear();
        for (int i = 0; i < pageCount; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        // A requested page past the end is clamped to the last page. For example, with 3 pages and
        // page 5, "3" is selected, and lblp then shows the clamped value.
        ddlp.SelectedValue = page > Convert.ToInt32(ddlp.Items[ddlp.Items.Count - 1].Value) ? ddlp.Items[ddlp.Items.Count - 1].Value : page.ToString();
        lblp.Text = ddlp.SelectedValue;

        // This compares the unclamped page, so next and last are disabled only when page equals
        // pageCount exactly.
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
    protected void hlfir_Click(object sender, EventArgs e)
    {
        // lblp holds the page currently shown, so a click while already on page 1 does nothing.
        if (!lblp.Text.Equals("1"))
        {
            string userid = UserId.Text.Trim();
            string bt = this.SearchTimeP.Text.Trim();
            string et = this.SearchTimeN.Text.Trim();
            string email = this.MemEmail.Text.Trim();
            string grade = this.MemberDj.SelectedValue.Trim();
            getFooter(userid, 1, bt, et, email, grade);
            InitList(userid, 1, bt, et, email, grade);
        }

    }

    protected void hlla_Click(object sender, EventArgs e)
    {
        // The move goes ahead only when the selected page is below the item count, meaning not on
        // the last page. An empty selection becomes 9999999, which fails the test.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            string userid = UserId.Text.Trim();
            string bt = this.SearchTimeP.Text.Trim();
            string et = this.SearchTimeN.Text.Trim();
            string email = this.MemEmail.Text.Trim();
            string grade = this.MemberDj.SelectedValue.Trim(); 
            // The number of items in ddlp equals the page count, so it serves as the last page
            // number.
            getFooter(userid, ddlp.Items.Count, bt, et, email, grade);
            InitList(userid, ddlp.Items.Count, bt, et, email, grade);
        }
    }

    protected void hlp_Click(object sender, EventArgs e)
    {

        if (!lblp.Text.Equals("1"))
        {
            string userid = UserId.Text.Trim();
            string bt = this.SearchTimeP.Text.Trim();
            string et = this.SearchTimeN.Text.Trim();
            string email = this.MemEmail.Text.Trim();
            string grade = this.MemberDj.SelectedValue.Trim();  
            getFooter(userid, Convert.ToInt32(lblp.Text) - 1, bt, et, email, grade);
            // By this point getFooter has already set lblp to the new page. For example, lblp "4"
            // leads to getFooter(3), which sets lblp to "3", and InitList then loads page 3.
            InitList(userid, Convert.ToInt32(lblp.Text), bt, et, email, grade);
        }
    }

    protected void hln_Click(object sender, EventArgs e)
    {
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            string userid = UserId.Text.Trim();
            string bt = this.SearchTimeP.Text.Trim();
            string et = this.SearchTimeN.Text.Trim();
            string email = this.MemEmail.Text.Trim();
            string grade = this.MemberDj.SelectedValue.Trim();    
            getFooter(userid, Convert.ToInt32(lblp.Text) + 1, bt, et, email, grade);
            // This works the same way as the previous link: lblp "2" leads to getFooter(3), then
            // lblp becomes "3" and InitList loads page 3.
            InitList(userid, Convert.ToInt32(lblp.Text), bt, et, email, grade);
        }
    }

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // lblp is set here as well, although getFooter also writes it from the same selection.
        lblp.Text = ddlp.SelectedValue;
        string userid = UserId.Text.Trim();
        string bt = this.SearchTimeP.Text.Trim();
        string et = this.SearchTimeN.Text.Trim();
        string email = this.MemEmail.Text.Trim();
        string grade = this.MemberDj.SelectedValue.Trim();
        getFooter(userid, Convert.ToInt32(ddlp.SelectedValue), bt, et, email, grade);
        InitList(userid, Convert.ToInt32(ddlp.SelectedValue), bt, et, email, grade);
    }

    protected void ImageButton1_Click(object sender, EventArgs e)
    {
        string userid = UserId.Text.Trim();
        string bt = this.SearchTimeP.Text.Trim();
        string et = this.SearchTimeN.Text.Trim();
        string email = this.MemEmail.Text.Trim();
        string grade = this.MemberDj.SelectedValue.Trim();
        // The filters are saved in the same six-slot layout that Page_Load splits when it restores
        // them.
        HidPSPC.Value = userid + ",pageIndex," + bt + "," + et + "," + email + "," + grade;
        getFooter(userid, 1, bt, et, email, grade);
        InitList(userid, 1, bt, et, email, grade);
    }
    protected void btnTbEl_Click(object sender, EventArgs e)
    {
        string userid = UserId.Text.Trim();
        string bt = this.SearchTimeP.Text.Trim();
        string et = this.SearchTimeN.Text.Trim();
        string email = this.MemEmail.Text.Trim();
        string grade = this.MemberDj.SelectedValue.Trim();  
        // Page number 10000000 is passed instead of a page the user picked, and the rows go into a
        // separate repeater used for the export.
        rptOutMember.DataSource = LANNETRA_MemberManager.GetMembersBy(userid, 10000000, bt, et, email, grade);
        rptOutMember.DataBind();
        MeListOurput(rptOutMember);
        // Once MeListOurput has used the repeater, it is rebound with no source so that it carries
        // no rows afterward.
        rptOutMember.DataSource = null;
        rptOutMember.DataBind();
    }
}
