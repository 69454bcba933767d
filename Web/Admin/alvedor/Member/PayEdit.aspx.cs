/*
 * Shows one online payment record for viewing. On first load it sends requests with no referrer
 * back to the admin default page, reads the numeric id from the query string, loads that record
 * and its payment type, and writes the user, amount, type name, status and date into page
 * controls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_alvedor_Member_PayEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            //判断ID参数
            if (Request.QueryString["id"] != null)
            {
                int owerId = Convert.ToInt32(Request.QueryString["id"]);

                GetMem(owerId);
            }

        }
    }

    /// <summary>
    /// 根据ID获取支付记录
    /// </summary>
    private void GetMem(int id) 
    {
        DALTELIX.Models.SSF_PayOnline pay = DALTELIX.BLL.SSF_PayOnlineManager.GetSSF_PayOnlineById(id);

        if (pay != null) 
        {
            memberId.Text = pay.UserId;
            // The this prefix picks the page control, because a local variable named pay hides it
            // here.
            this.pay.Text = pay.PayPrice.ToString();
            int paytype = pay.PayType;
            DALTELIX.Models.SSF_PayType payType = DALTELIX.BLL.SSF_PayTypeManager.GetSSF_PayTypeById(paytype);
            this.paytype.Text = payType.PayTypeName;
            // Only a PayOk of 0 counts as unpaid; any other value shows the payment as successful.
            if (pay.PayOk == 0)
            {
                sates.Text = "未支付成功";
            }
            else
            {
                sates.Text = "支付成功";
            }
            time.Text = pay.AddDate.ToString();
           
        }
    }
}
