/*
 * Lists short message types for admins in a repeater. A first visit with no referrer is sent to
 * the admin home page. A visit without pageIndex only emits the resize script, and the repeater is
 * bound only when pageIndex is present.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;

public partial class Admin_alvedor_System_ShortMessage : System.Web.UI.Page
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

            if (this.Request["pageIndex"] == null)
            {
                // The admin message text is passed only while the hidden field is empty; the field
                // is then set to "p".
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value==""? BLLAjaxLogic.GetAdminMessage("短信邮件"):"")+ "','ShortMessage');</script>");
                hidOtherContrl.Value = "p";
                return;
            }

            GetUnit();            

        }
    }
    protected void GetUnit()
    {
        this.Repeater1.DataSource = SSF_ShortMessageManager.getShortMessageType();
        this.Repeater1.DataBind();
    }
    public string GetIsShow(string id)
    {
        // A zero count gives the wrong icon and any other count the right one; a non-numeric id
        // throws.
        if (SSF_StarStateManager.GetExistSSF_StarStatesById(Convert.ToInt32(id)) == 0)
        {
            return "../Images/wrong.gif";
        }
        return "../Images/right.gif";
    }
}
