/*
 * Shows one withdrawal request, chosen by the Id query value, and lets an admin approve or reject
 * it. On first load GetMemWithdraw fills the labels from the request and the member's balance. The
 * image button's handler reloads the same request, applies the chosen radio button and remark, and
 * saves it. It adds a financing record only when the request newly becomes approved.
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

public class Admin_alvedor_Member_WthdrawShow : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label UserId;
    protected Label Balance;
    protected Label Money;
    protected Label PayType;
    protected Label AccountNum;
    protected Label Payee;
    protected Label BankName;
    protected Panel Panel1;
    protected TextBox Requirement;
    protected TextBox Remark;
    protected Label Verify;
    protected RadioButton RadioButton1;
    protected RadioButton RadioButton2;
    protected Label AddDate;
    protected ImageButton ImageButton3;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A request with no referrer, such as a directly typed address, is sent back to the
        // default page.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
        else if (!Page.IsPostBack)
        {
            // Loading only on the first request keeps postbacks from overwriting the remark the
            // admin typed before the click handler reads it.
            GetMemWithdraw();
        }
    }


    protected void GetMemWithdraw()
    {
        if (Request.QueryString["Id"] != null && Request.QueryString["Id"].ToString() != "")
        {
            int Id = Convert.ToInt32(Request.QueryString["Id"].ToString());
            SSF_Wthdraw _Wthdraw = SSF_WthdrawManager.GetSSF_WthdrawById(Id);            
            UserId.Text = _Wthdraw.UserId;
            // The member's balance is looked up only when the request names a user, so an empty
            // UserId leaves Balance blank.
            if (_Wthdraw.UserId != "")
            {
                SSF_Member _Member = SSF_MemberManager.GetSSF_MemberByUserId(_Wthdraw.UserId);
                Balance.Text = _Member.MyCount.ToString();
            }
            Money.Text = _Wthdraw.Money.ToString();
            AccountNum.Text = _Wthdraw.AccountNum;
            // PayType 1 also shows the bank panel with payee and bank name, and 2 and 3 only set
            // the label text. Any other value leaves the PayType label unchanged.
            if (_Wthdraw.PayType == 1)
            {
                PayType.Text = "银行收款";
                Panel1.Visible = true;
                Payee.Text = _Wthdraw.Payee;
                BankName.Text = _Wthdraw.BankName;
            }
            if (_Wthdraw.PayType == 2)
            {
                PayType.Text = "支付宝收款";
            }
            if (_Wthdraw.PayType == 3)
            {
                PayType.Text = "财付通收款";
            }
            Verify.Text=GetVerify(_Wthdraw.IsVerify.ToString());
            Requirement.Text = _Wthdraw.Requirement;
            Remark.Text = _Wthdraw.Remark;
            AddDate.Text = _Wthdraw.AddDate.ToString();
        }
    }
    /// <summary>
    /// Maps "1" to approved text and "2" to rejected text. Anything else, including "0", gets the
    /// unprocessed text.
    /// </summary>
    public string GetVerify(string verify)
    {
        if (verify == "1")
        {
            return "通过审核";
        }
        else if (verify == "2")
        {
            return "未通过审核";
        }
        else
        {
            return "未处理";
        }
    }
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["Id"] != null && Request.QueryString["Id"].ToString() != "")
        {
            int Id = Convert.ToInt32(Request.QueryString["Id"].ToString());
            SSF_Wthdraw _Wthdraw = SSF_WthdrawManager.GetSSF_WthdrawById(Id);
            // Captured before the radio buttons change IsVerify, so re-saving an already approved
            // request does not add a second financing record.
            bool wasVerified = _Wthdraw.IsVerify == 1;
            // If neither button is checked, the stored status is kept.
            if (RadioButton1.Checked)
            {
                _Wthdraw.IsVerify = 1;
            }
            if (RadioButton2.Checked)
            {
                _Wthdraw.IsVerify = 2;
            }
            _Wthdraw.Remark = Remark.Text;
            try
            {
                SSF_WthdrawManager.ModifySSF_Wthdraw(_Wthdraw);
                // For example, status 0 to 1 adds one record, while 1 to 1 or 1 to 2 adds none.
                if (_Wthdraw.IsVerify == 1 && !wasVerified)
                {
                    //消费记录
                    SSF_FinancingManager.AddFinancing(_Wthdraw.UserId, _Wthdraw.Money, 1, "客户提现");
                }
                // Holds a result image path and this user's list page URL, joined by a comma.
                hfMessage.Value = "images/success.gif,WthdrawList.aspx?UserId=" + UserId.Text;
            }
            catch (Exception)
            {
                // The save may already have succeeded if only the financing call threw.
                hfMessage.Value = "images/fail.gif,WthdrawList.aspx?UserId=" + UserId.Text;
            }
        }
    }
}
