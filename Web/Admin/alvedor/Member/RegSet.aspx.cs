/*
 * Admin page code-behind that, on its first non-postback load, sends visitors without a referrer
 * back to the default page and then either registers a client resize script or, when a pageIndex
 * parameter is present, binds every SSF_RegSet record to Repeater1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;

public partial class Admin_alvedor_System_RegSet : DALTELIX.PageClass.RegSetPublic
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer ==null) this.Response.Redirect("../default.aspx");
            if (Request["pageIndex"] == null)
            {
                // The admin message is passed to reSizeThisDiv only while hidOtherContrl is empty;
                // otherwise an empty string is passed.
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("页面设置") : "") + "','RegSet');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                // Records are bound only on requests carrying pageIndex, not on the initial
                // script-registering load.
                GetReg();            
            }
        }
    }
    /// <summary>
    /// 绑定SSF_RegSet信息
    /// </summary>
    protected void GetReg()
    {
        this.Repeater1.DataSource = DALTELIX.BLL.SSF_RegSetManager.GetAllSSF_RegSets();
        this.Repeater1.DataBind();
    }
}
