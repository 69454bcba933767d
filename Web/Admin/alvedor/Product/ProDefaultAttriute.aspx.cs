/*
 * Admin page that, on its first request, sends visitors who arrive without a referring URL back to
 * the default page, then binds a repeater to the attributes fetched for one fixed type code.
 * EnableShow gives an empty string for the values 1, 8 and 9 and "SCswitch" for any other.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.PageClass;


public class Admin_alvedor_Product_ProDefaultAttriute : DALTELIX.PageClass.PayTypePublic, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.HiddenField HidPSPC;
    protected System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected System.Web.UI.WebControls.Repeater Repeater1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return (this.Context.ApplicationInstance); }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip this block, so they don't fetch the attribute list again.
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                // This Redirect overload ends the response, so GetUnit is not reached for a
                // request with no referrer.
                Response.Redirect("../default.aspx");
            }
            GetUnit();
        }
    }
    /// <summary>
    /// Matching is exact string equality, so null, "01" or " 1" all return "SCswitch".
    /// </summary>
    public static string EnableShow(string num)
    {
        if (num == "1")
        {
            return "";
        }
        else if (num == "8")
        {
            return "";
        }
        else if (num == "9")
        {
            return "";
        }
        else
        {
            return "SCswitch";
        }
    }

    protected void GetUnit()
    {
        Repeater1.DataSource = SSF_AttributeManager.GetGetSSF_AttributesByType(11111010);
        Repeater1.DataBind();
    }

}
