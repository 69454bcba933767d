/*
 * Loads the configuration record with id 1 and writes its CloseContent text directly into the page
 * response.
 */
using DALTELIX.Models;
using DALTELIX.BLL;
using System;

using System.Web;
using System.Web.Security;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


public partial class Close : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        DALTELIX.Models.SSF_Config config = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        // Response.Write does not HTML-encode, so markup stored in CloseContent renders as HTML.
        Response.Write(config.CloseContent);

    }
}
