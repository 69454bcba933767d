/*
 * On first load, reads the Id request value, fetches the buy records for it and binds them to the
 * repeater. GetProName maps a product id string to its product name.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;

public class HTMLModel_Fresh_SellRecord : System.Web.UI.Page
{
    protected Repeater Repeater1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request["Id"] != null && Request["Id"].ToString() != "")
            {
                // The "as" cast gives null if the manager returns another collection type, and
                // binding null renders no items.
                List<SSF_BuyRecord> BuyLists = SSF_BuyRecordManager.GetAllSSF_BuyRecords(Convert.ToInt32(Request["Id"].ToString()),"") as List<SSF_BuyRecord>;
                Repeater1.DataSource = BuyLists;
                Repeater1.DataBind();
            }
        }
    }
    public string GetProName(string proid)
    {
        // An empty id or "0" skips the lookup. Like a missing product, it yields a non-breaking
        // space.
        if (proid != "" && proid != "0")
        {
            SSF_Product Mod=SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));
            if (Mod != null)
            {
                return Mod.ProName;
            }
        }
        return "&nbsp;";
    }
}
