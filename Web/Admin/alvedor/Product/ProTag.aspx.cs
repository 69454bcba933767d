/*
 * Lists every product tag in a repeater on the first load of the page. A request with no referrer
 * is redirected to the default page. A request without pageIndex only registers a reSizeThisDiv
 * script and marks hidOtherContrl, so binding happens on the later pageIndex request. During
 * binding, each row hides its delete panel when its tag id is 4 or lower.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DALTELIX.BLL;

public partial class Admin_alvedor_Product_ProTag : System.Web.UI.Page
{
    #region 绑定

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if ((Request.UrlReferrer == null))
            {
                Response.Redirect("../default.aspx");
                return;
            }

            if ((Request["pageIndex"] == null))
            {
                // The admin message is fetched only while hidOtherContrl is empty; otherwise an
                // empty string is passed.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + ((hidOtherContrl.Value == "") ? BLLAjaxLogic.GetAdminMessage("商品管理") : "") + "','ProTag');</script>");
                hidOtherContrl.Value = "p";
                return;
            }
            //绑定
            GetNewsType();
        }
    }

    //绑定
    protected void GetNewsType()
    {
        rptNewsType.DataSource = SSF_ProTagManager.GetAllSSF_ProTags();
        rptNewsType.DataBind();
    }

    //不能删除内置标签属性
    protected void rptNewsType_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator rows lack pldel and hid, so only data rows are handled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Panel pldel = (Panel)e.Item.FindControl("pldel");
            HiddenField hid = (HiddenField)e.Item.FindControl("hid");
            // hid must hold an integer id, or the conversion throws; for example, id 3 hides the
            // delete panel and id 5 shows it.
            int pId = Convert.ToInt32(hid.Value);
            if (pId <= 4)
            {
                pldel.Visible = false;
            }
            else
            {
                pldel.Visible = true;
            }
        }
    }

    #endregion
}
