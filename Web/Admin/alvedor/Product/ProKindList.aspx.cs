/*
 * Lists product kinds in the admin area. A first request with no referrer goes back to the admin
 * default page, one without pageIndex only registers a resize script, and one with pageIndex binds
 * every kind to the repeater. Postbacks do nothing here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_Product_ProKindList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                if (Request["pageIndex"] == null)
                {
                    // The admin message is passed only while hidOtherContrl is empty; otherwise
                    // reSizeThisDiv gets an empty first argument.
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("商品管理 ") : "") + "','ProKindList');</script>");
                    hidOtherContrl.Value = "p";
                }
                else
                {
                    GetUnit();
                }
            }
        }
    }

    /// <summary>
    /// Binds all kinds at once, with no paging or filtering here.
    /// </summary>
    protected void GetUnit()
    {
        rptKindList.DataSource = SSF_ProKindManager.GetAllSSF_ProKinds();
        rptKindList.DataBind();
    }
}
