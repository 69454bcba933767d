/*
 * Lists return-address records in a repeater and lets an admin flip each record's show flag. A
 * first request with no referrer goes back to the default page, and one without a pageIndex
 * parameter only registers a resizing script and binds no data. Any other first request binds
 * every record, and each toggle click saves the flipped flag and rebinds the whole list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Order_ReAddressSet : DALTELIX.PageClass.PayTypePublic, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater Repeater1;
    protected HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }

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
                // The admin message is passed only while hidOtherContrl is empty, and setting it
                // to "p" right after records that this branch has run.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("订单管理") : "") + "','ReAddressSet');</script>");
                hidOtherContrl.Value = "p";
                return;
            }
            GetReAddressSet();
        }
    }
    protected void GetReAddressSet()
    {
        Repeater1.DataSource = SSF_ReAddressSetManager.GetAllSSF_ReAddressSets();
        Repeater1.DataBind();
    }

    protected void lbIsUse_Click(object sender, EventArgs e)
    {
        // Both hidden fields are looked up in the repeater row that holds the clicked button, so
        // the id and flag belong to that row.
        int idshow = int.Parse(((HiddenField)((RepeaterItem)((ImageButton)sender).NamingContainer).FindControl("hfShow")).Value);
        int rid = int.Parse(((HiddenField)((RepeaterItem)((ImageButton)sender).NamingContainer).FindControl("hfId")).Value);
        SSF_ReAddressSet model = SSF_ReAddressSetManager.GetSSF_ReAddressSetById(rid);
        // Only a flag of 1 becomes 0, and any other value, such as 0 or 2, becomes 1.
        if (idshow == 1)
        {
            model.IsShow = 0;
        }
        else
        {
            model.IsShow = 1;
        }
        SSF_ReAddressSetManager.ModifySSF_ReAddressSet(model);
        GetReAddressSet();
    }
    /// <summary>
    /// Returns an empty string for "1", "2" or "3" and "SCswitch" for anything else, null included.
    /// </summary>
    public static string EnableShow(string num)
    {
        if (num == "1")
        {
            return "";
        }
        else if (num == "2")
        {
            return "";
        }
        else if (num == "3")
        {
            return "";
        }
        else
        {
            return "SCswitch";
        }
    }
}
