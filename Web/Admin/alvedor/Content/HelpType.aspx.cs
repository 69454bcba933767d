/*
 * On first load, the page sends a request that has no referring URL back to the admin default
 * page. Otherwise it either emits a client resize script or, when a pageIndex request value is
 * present, binds all help types to the repeater.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using System.Data.SqlClient;

public partial class Aadmin_Content_Content_HelpType : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            if (Request["pageIndex"] == null)
            {
                // The admin message is passed to the script only while hidOtherContrl is empty;
                // the control is then set to "p".
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("信息管理") : "") + "','HelpType');</script>");
                hidOtherContrl.Value = "p";
            }
            else
                GetHelpType();
        }
    }

    protected void GetHelpType()
    {
        // Binds every help type record to rptHelpType.
        rptHelpType.DataSource = SSF_HelpTypeManager.GetAllSSF_HelpTypes();
        rptHelpType.DataBind();
    }
}
