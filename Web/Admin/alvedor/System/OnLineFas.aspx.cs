/*
 * This page lets an administrator choose email recipients and send each of them the same message.
 * On the first request it requires a referrer, lists the member levels in Repeater1, and fills
 * cblSearchList with every member who has an email address, all checked. Level buttons pass a
 * condition that re-queries the list and is kept in ViewState. Custom addresses can be appended,
 * and all boxes can be unchecked. Sending mails each checked address in turn, stops at the first
 * failure, and then reloads the page with i=3.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using DALTELIX.BLL;
using DALTELIX.Models;


public class Admin_alvedor_System_OnLineFas : System.Web.UI.Page
{
    #region #控件
    protected HtmlHead Head1;
    protected Button btnALLMember;
    protected Repeater Repeater1;
    protected Label l;
    protected TextBox txtAddNumber;
    protected Button Button2;
    protected Button Button1;
    protected CheckBoxList cblSearchList;
    protected TextBox txtMailTitle;
    protected HtmlTextArea faContent;
    protected Button btnSend;
    protected HtmlForm form1;
    #endregion

    #region #属性
    /// <summary>
    /// Exposes the request's profile cast to DefaultProfile.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)(this.Context.Profile);
        }
    }
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding happens only on the first request, so on postbacks the checklist keeps its items
        // and checked state between clicks.
        if (!IsPostBack)
        {
            //这个页面只能跳转过来 先检测
            if (Request.UrlReferrer == null)
            {
                // Response.Redirect(string) ends the response, so GetLoad runs only when a
                // referrer is present.
                Response.Redirect("../default.aspx");
            }   
            GetLoad();
        }
    }

    #region #功能函数
    /// <summary>
    /// 绑定
    /// </summary>
    private void GetLoad()
    {
        //检测条件是否存在，否则会报错
        ViewState["sqlCondition"] = "";
        //获取会员等级
        getMemberLevel();
        //显示会员的邮件
        getHaveMemberLevel("");

       

    }

    /// <summary>
    /// 绑定会员等级
    /// </summary>
    protected void getMemberLevel()
    {
        // The repeater is emptied before rebinding, and an empty level list is bound as null so
        // that no rows render.
        Repeater1.DataSource = null;
        Repeater1.DataBind();
        Repeater1.DataSource = SSF_MemberDJManager.GetAllSSF_MemberDJsList().Count == 0 ? null : SSF_MemberDJManager.GetAllSSF_MemberDJsList();
        Repeater1.DataBind();
    }

    /// <summary>
    /// 绑定所有有电子邮件的会员
    /// </summary>
    protected void getHaveMemberLevel(string Condition)
    {
        // Clearing first makes each query replace the list, which also drops any custom addresses
        // added earlier.
        cblSearchList.Items.Clear();
        //获取所有满足条件 有邮件的会员
        IList<SSF_Member> list = SSF_MemberManager.GetAllSSF_MembersHaveEmail(Condition);
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ListItem it = new ListItem();
                it.Text = list[i].UserId.ToString()  + ":" + list[i].Email.ToString() + ";";
                it.Value = list[i].Email;
                // Pre-checked, so every member found is mailed unless someone unchecks them.
                it.Selected = true;
                cblSearchList.Items.Add(it);
            }
        }
    }
    #endregion

    #region #事件
    /// <summary>
    /// 查所有会员
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnALLMember_Click(object sender, EventArgs e)
    {
        getHaveMemberLevel("");
    }

    /// <summary>
    /// 根据条件查询
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSearchMember_Click(object sender, EventArgs e)
    {
        Button StrBtn = sender as Button;
        // The clicked button's CommandArgument is used as the condition and passed unchanged to
        // the query.
        ViewState["sqlCondition"] = StrBtn.CommandArgument.ToString();

        getHaveMemberLevel(ViewState["sqlCondition"].ToString());
    }

    protected void btnAddList_Click(object sender, EventArgs e)
    {
        ListItem it = new ListItem();
        it.Text = "自定号码:" + txtAddNumber.Text.ToString() + ";";
        it.Value = txtAddNumber.Text.ToString();
        it.Selected = true;
        cblSearchList.Items.Add(it);
        txtAddNumber.Text = "";
    }

    /// <summary>
    /// 取消会员序列
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Button1_Click(object sender, EventArgs e)
    {
        for (int i = 0; i < cblSearchList.Items.Count; i++)
        {
            // Only unchecks the items and keeps them in the list.
            cblSearchList.Items[i].Selected = false;
        }
    }

    /// <summary>
    /// 给选中的号码发信
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSend_Click(object sender, EventArgs e)
    {
        // Starts false, so if nothing is checked no mail is sent and the SMTP alert appears.
        bool MailResult = false;
        for (int i = 0; i < cblSearchList.Items.Count; i++)
        {
            if (cblSearchList.Items[i].Selected==true)
            {
                // A new Email per recipient; every recipient gets the same title and body.
                Email BtMail = new Email();
                MailResult=BtMail.Send(cblSearchList.Items[i].Value, txtMailTitle.Text, faContent.Value);
                if (!MailResult)
                {
                    // Later addresses are not tried after a failure, while earlier ones have
                    // already been sent.
                    break;
                }
            }
        }
        // This reflects only the last attempted send.
        if (MailResult)
        {
            Response.Write("<script>alert('发送完毕！');location.href='OnLineFas.aspx?i=3';</script>");
        }
        else
        {
            Response.Write("<script>alert('您设置的邮箱不支持smtp协议！');location.href='OnLineFas.aspx?i=3';</script>");
        }
        


    }
    #endregion
   
   
    
}
