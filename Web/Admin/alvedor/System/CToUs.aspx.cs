/*
 * Admin page that lists contact entries and switches one setting stored in settings record 1. A
 * first request with a referrer either only emits a sizing script or, when pageIndex is present,
 * binds the list and radio buttons through GetCType; changing the radio selection saves it and
 * rebinds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using DALTELIX.BLL;

public partial class Admin_alvedor_System_CToUs : DALTELIX.PageClass.ConUsPublic
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Requests without a referrer, such as a typed URL, are redirected to the admin
            // default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {

                // The admin message is passed only while hidOtherContrl is still empty; setting it
                // to "p" afterwards marks it as used.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("模板管理") : "") + "','CToUs');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                GetCType();
            }

        }
    }


    protected void GetCType()
    {
        this.rptNewsType.DataSource = DALTELIX.BLL.SSF_ConUManager.GetAllSSF_ConUs();
        this.rptNewsType.DataBind();
        SSF_Set _model = SSF_SetManager.GetSSF_SetById(1);
        // The radio selection mirrors IsUseQQ, shown as its integer text.
        rblState.SelectedValue = _model.IsUseQQ.ToString();
    }

    protected void rblState_SelectedIndexChanged(object sender, EventArgs e)
    {
        SSF_Set _model = SSF_SetManager.GetSSF_SetById(1);
        // The selected value must parse as an integer; after saving, GetCType reloads both
        // controls from storage.
        _model.IsUseQQ = Convert.ToInt32(rblState.SelectedValue);
        SSF_SetManager.ModifySSF_Set(_model);
        GetCType();
    }
}
