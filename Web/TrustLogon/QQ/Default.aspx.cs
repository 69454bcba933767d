/*
 * On a page's first request, copies the string from SSF_ConfigManager.GetSSF_ConfigDM into a
 * hidden field rendered in the HTML form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;

public class TrustLogon_QQ_Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HiddenField HiddenField1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip the lookup; the field keeps its posted value.
        if (!IsPostBack)
        {
            HiddenField1.Value = SSF_ConfigManager.GetSSF_ConfigDM();
        }
    }
}
