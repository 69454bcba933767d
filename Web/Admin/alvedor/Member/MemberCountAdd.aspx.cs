/*
 * Admin page for adding money to a member's prepaid balance. On first load it reads the member
 * from the query-string Id and shows the user id and current balance. The click handler reloads
 * that member by the shown user id, adds the entered amount and saves. It logs a financing entry
 * only when the save succeeds, then writes the outcome to a hidden field.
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

public partial class Admin_alvedor_Member_MemberCountAdd : System.Web.UI.Page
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
        if (!IsPostBack)
        {
            //获取上级页面传来的值
            if (Request.UrlReferrer == null)
            {
                // Requests with no referring page are sent back to the admin default page.
                Response.Redirect("../default.aspx");
                return;
            }

            string Id = Request.QueryString["Id"].ToString();

            //corresponding to SSF_Member in member table
            SSF_Member CodeTypeData = SSF_MemberManager.GetSSF_MemberByUserId(Id);

            UserId.Text = CodeTypeData.UserId;
            Discount.Text = CodeTypeData.MyCount.ToString();
        }
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string id = UserId.Text;

        //corresponding to SSF_Member in member table
        SSF_Member CodeTypeData = SSF_MemberManager.GetSSF_MemberByUserId(id);

        // The entered amount is added to the stored balance, e.g. 100 plus 25.5 gives 125.5.
        CodeTypeData.MyCount = CodeTypeData.MyCount + Convert.ToDecimal(ZJJE.Text);

        bool b1 = SSF_MemberManager.ModifySSF_Member(CodeTypeData);

        if (b1)
        {
            SSF_FinancingManager.AddFinancing(id, Convert.ToDecimal(ZJJE.Text), 2, "管理员后台追加预存款金额");

            // The hidden value is an image path and a follow-up page joined by a comma; on failure
            // the page part is left empty.
            hfMessage.Value = "images/success.gif,MemberYPay.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
