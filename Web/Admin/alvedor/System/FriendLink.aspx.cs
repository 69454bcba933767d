/*
 * Lists all friend links in a repeater and lets an administrator pick how friend links are shown,
 * a choice kept in settings record 1, which both the first load and the dropdown handler use.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.PageClass;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_System_FriendLink : FriendLinkPublic
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected DropDownList DropDownList1;
    protected Repeater reptFriendLink;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first request with no referring page is sent back to the admin default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            // Without pageIndex, the first load only emits a call to reSizeThisDiv, sets the
            // hidden field, and skips data binding.
            if (Request["pageIndex"] == null)
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("系统管理") : "") + "','FriendLink');</script>");
                hidOtherContrl.Value = "p";

                return;
            }

            GetFriendLink();
            SSF_Set SF = SSF_SetManager.GetSSF_SetById(1);
            DropDownList1.SelectedValue = SF.FriendLinkShowType.ToString();
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        SSF_Set SF = SSF_SetManager.GetSSF_SetById(1);
        // int.Parse throws if the selected value is not an integer.
        SF.FriendLinkShowType = int.Parse(DropDownList1.SelectedValue);
        SSF_SetManager.ModifySSF_Set(SF);
    }

    protected void GetFriendLink()
    {
        reptFriendLink.DataSource = SSF_FriendLinkManager.GetAllSSF_FriendLinks();
        reptFriendLink.DataBind();
    }
}
