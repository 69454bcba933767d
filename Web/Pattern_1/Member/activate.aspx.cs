using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Pattern_1_Member_activate
    : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
		DALTELIX.Models.SSF_Config s = new DALTELIX.Models.SSF_Config();
    // Row 1 of the configuration holds a site-wide switch. When IsClose is 1, every visitor is
    // sent to the closed page, and Response.Redirect ends the response there, so no activation
    // runs.
    s = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
    if (s.IsClose == 1)
    {
        Response.Redirect("/Close.aspx");
    }


        // A missing or empty ActivationId becomes the marker "x", so only a real value reaches
        // activation. A query of ActivationId=x is skipped the same way.
        string UserGuid = string.IsNullOrEmpty(Request.QueryString["ActivationId"]) ? "x" : Request.QueryString["ActivationId"];

        if (UserGuid != "x")
        {
            // The query value is decoded before ActivateUser sees it, and its true or false result
            // picks the success or failure text.
            string info = DALTELIX.BLL.SSF_SetManager.ActivateUser(DALTELIX.BLL.Encryption_Url.Decode(UserGuid)) ? "验证成功" : "验证失败";

            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('" + info + "！')</script>");

            Response.Redirect("/Default.aspx");
        }
    }
}
