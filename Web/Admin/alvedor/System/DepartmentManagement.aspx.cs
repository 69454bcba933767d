/*
 * On a first, non-postback request, sends visitors with no referrer to ../default.aspx, then
 * either registers a resize script or, when pageIndex is present, binds the repeater to all
 * departments.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
public partial class Admin_alvedor_System_DepartmentManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            //判断是否有上页Url
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                // The admin message is fetched only while hidOtherContrl is empty; otherwise
                // reSizeThisDiv gets an empty string.
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("部门管理") : "") + "','DepartmentManagement');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                GetAdmin();
            }
        }
    }
    protected void GetAdmin()
    {
        // The whole department list is bound at once, without paging.
        this.Repeater1.DataSource = DepartmentManagementManager.GetAllSSF_DepartmentManagement();
        this.Repeater1.DataBind();
    }
}
