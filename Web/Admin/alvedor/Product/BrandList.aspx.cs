/*
 * On a first request, callers without a referring URL are sent back to the default page. Requests
 * without a pageIndex value get a client script that calls reSizeThisDiv on the brand list area.
 * Requests with pageIndex bind the brand list to the repeater. Postbacks do nothing here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;

public class Admin_alvedor_Product_BrandList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.HiddenField HidPSPC;
    protected System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected System.Web.UI.WebControls.Repeater rptBrandList;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    

    protected System.Web.Profile.DefaultProfile Profile
    {
      get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
      get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                // A direct visit with no referrer ends here, before any script or data binding.
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                // The admin message argument is filled only while hidOtherContrl is empty. Setting
                // the field to "p" makes later renders that keep this value pass an empty string.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("分类品牌") : "") + "','BrandList');</script>");
                hidOtherContrl.Value = "p";
                return;
            }
            this.GetBrand();
        }
    }

    /// <summary>
    /// This is reached only for first requests that carry pageIndex. Here,
    /// SSF_BrandManager.GetAllSSF_Brands supplies the repeater's rows.
    /// </summary>
    protected void GetBrand()
    {
        rptBrandList.DataSource = SSF_BrandManager.GetAllSSF_Brands();
        rptBrandList.DataBind();
    }
}
