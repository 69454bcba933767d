/*
 * Admin page that deducts an amount from a member's stored balance (MyCount). On first load it
 * looks the member up by the Id query string and shows the user id and current balance. On click
 * it reloads the member by the UserId box, subtracts the entered amount, saves the member and logs
 * the deduction, then reports the result through hfMessage.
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

public partial class Admin_alvedor_Member_MemberCountDel : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox UserId;
    protected TextBox Discount;
    protected TextBox ZJJE;
    protected ImageButton ljsc1;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)//判断为False时执行
        {
            // Requests with no referring page are sent back to the default page, and the return
            // skips the lookup.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            //取得参数
            string Id =Request.QueryString["Id"].ToString();
            SSF_Member SSF_Member_Single = SSF_MemberManager.GetSSF_MemberByUserId(Id);
             UserId.Text=SSF_Member_Single.UserId;
             Discount.Text=SSF_Member_Single.MyCount.ToString();
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string UserId_1 = UserId.Text;
        SSF_Member SSF_Member_Single = SSF_MemberManager.GetSSF_MemberByUserId(UserId_1);
        // Non-numeric or empty input makes Convert.ToDecimal throw here, before any check runs.
        decimal amount = Convert.ToDecimal(ZJJE.Text);
        // A balance of 50 allows 50, leaving 0, but rejects 60; negative amounts are also
        // rejected.
        if (amount >= 0 && SSF_Member_Single.MyCount >= amount)
        {
            
            SSF_Member_Single.MyCount = SSF_Member_Single.MyCount - amount;
           
            bool flag=SSF_MemberManager.ModifySSF_Member(SSF_Member_Single);
            if (flag == true)
            {
                //增加一条记录到预存款日志
                SSF_FinancingManager.AddFinancing(UserId_1, amount, 1, "管理员后台扣除预存款金额");
                // The value is an image path, a comma, then a page name, which is left empty on
                // failure.
                hfMessage.Value = "images/success.gif,MemberYPay.aspx";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
                //修改失败
            }
        }
        else
        {
            //修改失败,预存款小于输入金额，无法完成操作
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
