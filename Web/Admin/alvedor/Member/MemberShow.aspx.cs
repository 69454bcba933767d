/*
 * Shows one member's profile read-only in an admin page, loaded on the first request from the
 * numeric id in the query string. It fills labels from the site config, the member record, a level
 * looked up by points, the login log and an order count. The member id is kept in a hidden field
 * so the edit button can open the edit page for the same member.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using DALTELIX.BLL;

public partial class Admin_alvedor_Member_MemberShow : DALTELIX.PageClass.MemberPublic
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // Requests with no Referer header go back to the default page, and Response.Redirect
            // ends the response there.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            if (Request.QueryString["id"] != null)
            {
                // A non-numeric id makes Convert.ToInt32 throw a FormatException.
                int Id = Convert.ToInt32(Request.QueryString["id"]);
                this.Init(Id);
            }
        }
    }

    public void Init(int id)
    {
        // Config record 1 supplies the domain that the referral link is built on.
        SSF_Config sc = SSF_ConfigManager.GetSSF_ConfigById(1);
        SSF_Member m = SSF_MemberManager.GetSSF_MemberById(id);

        HiddenId.Value = m.Id.ToString();
        lblTG.Text = HttpUtility.HtmlEncode("http://" + sc.Domain + "/Default.aspx?ReUserId=" + m.UserId);
        UserId.Text = HttpUtility.HtmlEncode(m.UserId);

        // The level comes from the member's points. When no level matches, the activation flag "1"
        // shows the new-member text and any other value shows the email-not-activated text.
        SSF_MemberDJ dj = SSF_MemberDJManager.GetDJByJF(m.JF);
        if (dj != null)
        {
            lblDJ.Text = dj.DJName;
        }
        else
        {
            if (m.IsActivation == "1")
            {
                lblDJ.Text = "新注册会员";
            }
            else
            {
                lblDJ.Text = "邮箱未激活";
            }
        }
        lblJF.Text = m.JF.ToString();
        lblYE.Text = m.MyCount.ToString();

        Email.Text = HttpUtility.HtmlEncode(m.Email);
        TrueName.Text = HttpUtility.HtmlEncode(m.TrueName);
        // Sex codes: 0 means undisclosed, 1 means male, and any other value means female.
        if (m.Sex == 0)
        {
            Sex.Text = "保密";
        }
        else if (m.Sex == 1)
        {
            Sex.Text = "男";
        }
        else
        {
            Sex.Text = "女";
        }
        BirthDate.Text = m.BirthDate.ToString();
        IDCard.Text = HttpUtility.HtmlEncode(m.IDCard);
        Phone.Text = HttpUtility.HtmlEncode(m.Phone);
        Mobile.Text = HttpUtility.HtmlEncode(m.Mobile);
        Code.Text = HttpUtility.HtmlEncode(m.Code);
        Address.Text = HttpUtility.HtmlEncode(m.Address);

        // The last-login time and IP both come from the same login-log lookup. "无" is shown when
        // it returns null.
        if (SSF_LoginLogManager.GetPreLogByUserId(m.UserId, 1) != null)
        {
            lblDate.Text = SSF_LoginLogManager.GetPreLogByUserId(m.UserId, 1).LoginTime.ToString();
        }
        else
        {
            lblDate.Text = "无";
        }

        if (SSF_LoginLogManager.GetPreLogByUserId(m.UserId, 1) != null)
        {
            lblIP.Text = HttpUtility.HtmlEncode(SSF_LoginLogManager.GetPreLogByUserId(m.UserId, 1).LiginIp);
        }
        else
        {
            lblIP.Text = "无";
        }

        OrderCount.Text = GetOrderCount(m.UserId).ToString(); ;
    }

    /// <summary>
    /// Returns true only when a level with this id exists and its IsTS equals 1.
    /// </summary>
    protected bool ISM(int mdj)
    {
        SSF_MemberDJ model = SSF_MemberDJManager.GetSSF_MemberDJById(mdj);
        if (model != null && model.IsTS == 1)
        {
            return true;
        }
        return false;
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Init set this id in the hidden field, so it survives the postback without the query
        // string.
        string Id = HiddenId.Value;
        Response.Redirect("MemberEdit.aspx?id=" + Id);
    }
}
