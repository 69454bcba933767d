/*
 * On a first, non-postback load, sends requests with no referrer to the default page. Without a
 * pageIndex value it registers a reSizeThisDiv client script and stops, otherwise it binds every
 * bank to the repeater.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;

public partial class Admin_alvedor_Order_BankList : System.Web.UI.Page
{
    /// <summary>
    /// 页面加载
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {

            if (Request.UrlReferrer == null) //非正常打开
            {
                Response.Redirect("../default.aspx");
                return;
            }
            ///注册客户端提示层
            if (Request["pageIndex"] == null)
            {
                // The admin message is fetched only while hidOtherContrl is empty.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert",
                "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("支付配送") : "") + "','BankList');</script>");
                hidOtherContrl.Value = "p";
                // Returning here means the bank list is not bound in this request.
                return;
            }
            InitList();
        }
    }

    /// <summary>
    /// 初始化银行列表
    /// </summary>
    public  void InitList()
    {

        // No filtering or paging is applied here.
        rptPostList.DataSource =SSF_BankManager.GetAllSSF_Banks();
        rptPostList.DataBind();
    }
}
