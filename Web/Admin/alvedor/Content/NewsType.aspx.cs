/*
 * On first (non-postback) requests, sends visitors without a referrer back to the admin default
 * page, emits a client resize script when pageIndex is absent, and otherwise fills the news-type
 * repeater.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;

public partial class Admin_alvedor_Content_NewsType : System.Web.UI.Page
{
    new protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    new protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Requests with no Referer header, such as a typed URL, are redirected before any data
            // is loaded.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                // The admin message is passed only while hidOtherContrl is empty; otherwise the
                // script gets an empty first argument.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("信息管理") : "") + "','NewsType');</script>");
                hidOtherContrl.Value = "p";
                // Returning here skips binding, so the repeater is filled only when pageIndex is
                // present.
                return;
            }

            GetNewsType();
        }
    }

    protected void GetNewsType()
    {
        // Binds every news type from the manager; no paging is applied here.
        rptNewsType.DataSource = SSF_NewsTypeManager.GetAllSSF_NewsTypes();
        rptNewsType.DataBind();
    }
}
