/*
 * Edits an existing coupon chosen by the Id query value, then issues coupon codes when it is
 * saved. On the first request, Page_Load fills the member-level check list and then the form from
 * the stored coupon; once codes exist, the distribution mode is fixed to theirs. imgUpdate_Click
 * re-reads the coupon, copies the form onto it and saves it. Mode 2 then tops up unassigned codes;
 * other modes create one code per member from getMemList, and CreatCouponByMem pairs those
 * just-created codes with members. hfMessage carries the outcome back to the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_Promotion_CouponEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request fills the form, so a postback keeps the values the user edited
        // for the save handler to read.
        if (!Page.IsPostBack)
        {
            // A request with no referrer, such as a typed address, is sent to the default page
            // before anything is loaded.
            if (Request.UrlReferrer == null)
            {
                this.Page.Response.Redirect("../default.aspx");
                return;
            }

            GetDj();
            GetCoupon();  
        }
    }

    protected void GetCoupon()
    {
        // Without an Id the form stays empty; a non-numeric Id makes Convert.ToInt32 throw.
        if (Request["Id"] != null && Request.QueryString["Id"] != "")
        {
            int couponid = Convert.ToInt32(Request.QueryString["Id"]);
            SSF_Coupon coupon = SSF_CouponManager.GetSSF_CouponById(couponid);
            CouponName.Text = coupon.CouponName;
            SearchTimeP.Text = coupon.BegDate.ToString();
            SearchTimeN.Text = coupon.EndDate.ToString();
            LowestMoney.Text = coupon.LowestMoney.ToString();            
            CouponCount.Text = coupon.CouponCount.ToString();
            CouPic.ImageUrl = coupon.CouPic.ToString();
            hidBGPic.Value = coupon.CouPic.ToString();
            // ReplaceMoney holds an amount for mode 1 and a discount value for mode 2, shown in
            // different boxes; any other mode checks neither button.
            if (coupon.CouMode == 1)
            {
                rbtnM.Checked = true;
                ReplaceMoney.Text = coupon.ReplaceMoney.ToString();
            }
            if (coupon.CouMode == 2)
            {
                rbtnZ.Checked = true;
                zk.Text = coupon.ReplaceMoney.ToString(); 
            }
            if (coupon.CouType == 1)
            {
                rbtnY.Checked = true;
            }
            else
            {
                rbtnN.Checked = true;
            }
            List<SSF_CouponList> clist = SSF_CouponListManager.GetCouponListByCouId(couponid) as List<SSF_CouponList>;
            // If codes already exist, the mode comes from the first code and the list is disabled
            // so later saves keep issuing codes the same way.
            if (clist.Count > 0)
            {
                IsOut.SelectedValue = clist[0].OutMode.ToString();
                IsOut.Enabled = false;
            }
        }
    }

    protected void GetDj()
    {
        // The item value is the level Id, which getMemList passes to GetMemberListByDj.
        cbxDj.DataSource = SSF_MemberDJManager.GetAllSSF_MemberDJs();
        cbxDj.DataTextField = "DjName";
        cbxDj.DataValueField = "Id";
        cbxDj.DataBind();
    }


    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        // The stored coupon is loaded and only the edited fields are overwritten, so the other
        // stored fields keep their values.
        int couponid=Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Coupon coupon = SSF_CouponManager.GetSSF_CouponById(couponid);
        // The Convert calls throw on empty or badly formed text, since nothing here checks the
        // input first.
        coupon.BegDate = Convert.ToDateTime(SearchTimeP.Text.Trim());
        coupon.EndDate = Convert.ToDateTime(SearchTimeN.Text.Trim());
        coupon.CouponName = CouponName.Text.Trim();
        coupon.CouPic = hidBGPic.Value;
        coupon.LowestMoney= Convert.ToDecimal(LowestMoney.Text.Trim()); 
        coupon.CouponCount=Convert.ToInt32(CouponCount.Text.Trim());
        // Anything but rbtnM saves as mode 2 and reads the discount box.
        if (rbtnM.Checked)
        {
            coupon.CouMode = 1;
            coupon.ReplaceMoney = Convert.ToDecimal(ReplaceMoney.Text.Trim());
        }
        else
        {
            coupon.CouMode = 2;
            coupon.ReplaceMoney =Convert.ToDecimal(zk.Text.Trim());
        }
        // Codes are created only when the update reports at least one changed row.
        int n = SSF_CouponManager.ModifySSF_Coupon(coupon);
        if (n > 0)
        {

            // For example, a count of 100 with 60 stored codes adds 40; a count at or below the
            // stored total adds none.
            if (IsOut.SelectedValue == "2")
            {
                // Only the codes still missing up to the count are added, so saving again issues no new batch.
                CreatCouponByCount(coupon.CouponCount - SSF_CouponListManager.GetCouponListByCouId(couponid).Count, couponid);
            }
            else
            {
                // Each save in modes 1, 3 and 4 adds one new code per member; a null or empty list
                // adds nothing but still shows success.
                List<SSF_Member> memList = getMemList();
                if (memList!=null&&memList.Count>0 )
                {
                    CreatCouponByCount(memList.Count, couponid);
                    CreatCouponByMem(memList, couponid);
                }
            }
            // The value holds an image path and a page to go to, separated by a comma; on failure
            // the page part is empty.
            hfMessage.Value = "images/success.gif,CouponList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    protected void CreatCouponByCount(int count,int couid)
    {

        for (int i = 0; i < count; i++)
        {

            DALTELIX.Models.SSF_CouponList couponlist = new DALTELIX.Models.SSF_CouponList();
            couponlist.CouponId = couid;
            couponlist.IsUse = 0;
            couponlist.IsOut = 1;
            // The stored mode is what GetCoupon later reads to lock the mode list.
            couponlist.OutMode = Convert.ToInt32(IsOut.SelectedValue);
            // The loop index is appended to the RandCode result, so code 12 of a batch ends in
            // "12".
            couponlist.Account = SSF_CouponListManager.RandCode(8) + i;
            // A password is set only when rbtnN is checked.
            if (rbtnN.Checked)
            {
                couponlist.Password = SSF_CouponListManager.RandCode(6) + i;
            }
            SSF_CouponListManager.AddSSF_CouponList(couponlist);

        }


    }

    protected List<SSF_Member> getMemList()
    {
        List<SSF_Member> memList = null;
        // Mode 1 gathers the members of every checked level; mode 3 takes all members; other modes
        // without a list return null.
        if (IsOut.SelectedValue=="1")
        {
            memList = new List<SSF_Member>();
            foreach (ListItem li in cbxDj.Items)
            {
                if (li.Selected)
                {
                    List<SSF_Member> mlist = SSF_MemberManager.GetMemberListByDj(li.Value) as List<SSF_Member>;
                    for (int i = 0; i < mlist.Count; i++)
                    {
                        memList.Add(mlist[i]);
                    }
                }
            }
        }
        if (IsOut.SelectedValue == "3")
        {
            memList = SSF_MemberManager.GetAllSSF_Members() as List<SSF_Member>;
        }
        if (IsOut.SelectedValue == "4" && tbxMemList.Text.Trim() != "")
        {
            // Entries are split on commas only and each entry is trimmed before the lookup.
            string[] parsonList = tbxMemList.Text.Trim().Split(',');
            memList = new List<SSF_Member>();
            foreach (string item in parsonList)
            {
                SSF_Member mem = SSF_MemberManager.GetSSF_MemberByUserId(item.Trim());
                // A single unknown user id, or a member with Id 0, discards the whole list, so
                // nobody gets a code.
                if (mem != null && mem.Id != 0)
                {
                    memList.Add(mem);
                }
                else
                {
                    memList = null;
                    break;
                }
            }
        }
        return memList;

    }

    protected void CreatCouponByMem(List<SSF_Member> memberList,int couid)
    {
        List<SSF_CouponList> couponList = SSF_CouponListManager.GetCouponListByCouId(couid) as List<SSF_CouponList>;
        if (memberList != null && memberList.Count > 0 && couponList!=null && couponList.Count>0)
        {
            // With 50 codes and 10 members, the offset is 40, so members 0 to 9 get codes 40 to
            // 49.
            int offset = couponList.Count - memberList.Count;
            for (int i = 0; i < memberList.Count; i++)
            {
                SSF_MemberChange memchange = new SSF_MemberChange();
                // Pairs member i with the i-th of the newest codes, skipping codes from earlier
                // saves; if fewer codes than members come back, indexing out of range throws.
                memchange.ChangeId = couponList[offset + i].Id;
                memchange.MemberId = memberList[i].UserId;
                memchange.ChangeType = 4;
                // One change record is written for each pairing of a member with a code.
                memchange.ChangeDate = DateTime.Now;
                SSF_MemberChangeManager.AddSSF_MemberChange(memchange);
                couponList[offset + i].OutDJ = memberList[i].UserId;//添加到分发列表中的会员订阅字段中
                SSF_CouponListManager.ModifySSF_CouponList(couponList[offset + i]);
            }
        }
    }
}
