// 新增货币管理
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.Models;
using DALTELIX.BLL;

public partial class Admin_alvedor_System_CrrcyManageAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, so a postback does not rebind the list and the user's
        // currency choice is kept.
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                //不是由查询页面操作进入新增,跳转到首页
                Response.Redirect("../default.aspx");
                return;
            }
            // The dropdown is filled only when the page was reached from another page.
            GetCrrcyName();
        }
    }
    protected void ibAdd_Click(object sender, ImageClickEventArgs e)
    {
        SSF_CrrcyManage crry = new SSF_CrrcyManage();
        // Leaving the "--请选择--" entry selected gives 0 here.
        crry.CrrcyId = Convert.ToInt32(ddlCrrcy.SelectedValue);
        crry.CrrcyName = CrrcyName.Text.Trim();
        crry.CrrcySign = CrrcySign.Text.Trim();
        crry.IsDefault = 0;
        // The rate text must parse as a decimal, for example "6.5" becomes 6.5.
        crry.ExchangeRate = Convert.ToDecimal(txtHL.Text.Trim());
        // Any non-null return from the add call counts as success.
        if (SSF_CrrcyManageManager.AddSSF_CrrcyManage(crry) != null)
        {
            // The hidden field holds "image,page to go to"; a failure leaves the page part empty.
            hfMessage.Value = "images/success.gif,CrrcyManage.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
    protected void GetCrrcyName()
    {
        ddlCrrcy.DataSource = SSF_CrrcyManager.GetAllSSF_Crrcies();
        ddlCrrcy.DataValueField = "Id";
        ddlCrrcy.DataTextField = "CrrcyName";
        ddlCrrcy.DataBind();
        // Inserted after DataBind because binding would clear an item added earlier.
        ddlCrrcy.Items.Insert(0, new System.Web.UI.WebControls.ListItem("--请选择--", "0"));
    }
}
