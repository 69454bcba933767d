/*
 * Lets an admin pick phone numbers and send one text message to each. On first load, member levels
 * are bound to Repeater1, and cblSearchList is filled with every member that has a phone, all
 * checked. Search buttons refill that list, and extra numbers can be added by hand. btnSend_Click
 * sends to each checked number and logs the results.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

public partial class Admin_alvedor_System_ShortMessageALLOnLine : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A first request with no referrer is sent back to ../default.aspx.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            ViewState["sqlCondition"] = "";
            getMemberLevel();
            getHaveMemberLevel("");

        }
    }

    protected void getMemberLevel()
    {
        Repeater1.DataSource = null;
        Repeater1.DataBind();
        // An empty result is bound as null, so the repeater shows no items.
        Repeater1.DataSource = DALTELIX.BLL.SSF_MemberDJManager.GetAllSSF_MemberDJsList().Count == 0 ? null : DALTELIX.BLL.SSF_MemberDJManager.GetAllSSF_MemberDJsList();
        Repeater1.DataBind();

    }

    protected void getHaveMemberLevel(string Condition)
    {
        cblSearchList.Items.Clear();
        IList<DALTELIX.Models.SSF_Member> list = DALTELIX.BLL.SSF_MemberManager.GetAllSSF_MembersHavePhone(Condition);
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ListItem it = new ListItem();
                // The text reads UserId:Mobile; and the value is the bare mobile number, which is
                // what btnSend_Click sends to.
                it.Text = list[i].UserId.ToString() + ":" + list[i].Mobile.ToString() + ";";
                it.Value = list[i].Mobile;
                it.Selected = true;
                cblSearchList.Items.Add(it);
            }
        }

    }

    protected void btnALLMember_Click(object sender, EventArgs e)
    {
        getHaveMemberLevel("");
    }
    protected void btnSearchMember_Click(object sender, EventArgs e)
    {
        Button btn = sender as Button;
        // The clicked button's CommandArgument picks the filter, so one handler can serve several
        // buttons.
        ViewState["sqlCondition"] = btn.CommandArgument.ToString();
        getHaveMemberLevel(ViewState["sqlCondition"].ToString());
    }
    protected void btnAddList_Click(object sender, EventArgs e)
    {
        ListItem it = new ListItem();
        // The typed number is added as a checked custom-number item, but getHaveMemberLevel clears
        // it when the list is rebuilt.
        it.Text = "自定号码:" + txtAddNumber.Text.ToString() + ";";
        it.Value = txtAddNumber.Text.ToString();
        it.Selected = true;
        cblSearchList.Items.Add(it);
        txtAddNumber.Text = "";
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < cblSearchList.Items.Count; i++)
        {

            // Every entry is unchecked, so nothing is sent until items are checked again.
            cblSearchList.Items[i].Selected = false;
        }
    }

    protected void btnSend_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < cblSearchList.Items.Count; i++)
        {
            //获取选中项集
            if (cblSearchList.Items[i].Selected == true)
            {
                DALTELIX.Models.SSF_ShortMessageParameter model = new DALTELIX.Models.SSF_ShortMessageParameter();
                model.Phone = cblSearchList.Items[i].Value;
                model.MessageContent = UpdatePro.Value;
                // The first entry is used as the user name and the second as the password.
                List<string> list = DALTELIX.BLL.SSF_ShortMessageManager.getIdCodePenCode();
                model.UName = list[0].ToString();
                model.UPass = list[1].ToString();
                model.SendTime = System.DateTime.Now.ToString();
                string result = ShortInterFace.getSend(model);
                DALTELIX.Models.SSF_ShortMessageThink mode = new DALTELIX.Models.SSF_ShortMessageThink();
                // A -4 result shows an alert asking the admin to recharge and stops the loop, so
                // later checked numbers are neither sent nor logged.
                if (result == "-4")
                {
                    Response.Write("<script>alert('对不起！请充值后再进行发送！');location.href='ShortMessageALLOnLine.aspx?i=4'</script>");
                    break;
                }
                // Each other result is logged, with stateValue turning the result code into a
                // state and the phone number stored as MemberUid.
                mode.SetState = ShortInterFace.stateValue(result);
                mode.MemberUid = model. Phone;
                mode.ShortContent = ShortInterFace.contentIm;
                mode.StarTime = System.DateTime.Now;
                DALTELIX.BLL.SSF_ShortMessageThinkManager.AddSSF_ShortMessageThink(mode);
            }
        }
        // This runs once the loop ends, including after a -4 break.
        Response.Write("<script>alert('发送完毕！');location.href='ShortMessageALLOnLine.aspx?i=4'</script>");
    }
}
