using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Alipay.Class;


public partial class PayOnline_Alipay_Default : System.Web.UI.Page 
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first GET of the page, so a postback does not write the form and
        // redirect a second time.
        if(!IsPostBack)
        {
            //商户订单号
            string strOut_trade_no = "";
            //支付宝用户ID或支付宝账号
            string strUser_id = "";

            Service aliService = new Service();
            // Both arguments are passed as empty strings; the returned HTML is written to the
            // response unchanged.
            String sHtmlText = aliService.Alipay_auth_authorize(strOut_trade_no, strUser_id);

            Response.Write(sHtmlText);
            Response.Write("<script>");
            // The script submits a form named alipaysubmit, so the HTML returned above must
            // contain a form with that name.
            Response.Write("document.forms['alipaysubmit'].submit();");
            Response.Write("</script>");
        }
    }

    protected void BtnAlipay_Click(object sender, EventArgs e)
    {
        
        
    }
}
