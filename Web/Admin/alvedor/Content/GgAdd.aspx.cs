/*
 * Creates a bulletin from an admin form: a first load without a referrer redirects to the default
 * page, and the image button builds an SSF_Bulletin, saves it through SSF_BulletinManager, and
 * reports the outcome in hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;
public partial class Admin_alvedor_Content_GgAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
               
        }
    }
    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        SSF_Bulletin ssf = new  SSF_Bulletin();
        ssf.Title = txtTitle.Text.Trim();
        HttpCookie cook = Request.Cookies["Admin"];
        // ManageId stays unset when the Admin cookie is missing.
        if (cook != null)
            ssf.ManageId = cook.Values["AdminId"];
        if (ToTop.Checked)
            ssf.ToTop = 1;
        else
            ssf.ToTop = 0;
        ssf.Cont = content1.Value;
        ssf.UserDjList = "";
        ssf.AddDate = DateTime.Now;
        ssf.ShowXz = 0;
        ssf.Color = ys.Text;
       
        SSF_Bulletin result = SSF_BulletinManager.AddSSF_Bulletin(ssf);
        // Success needs a returned record with a nonzero Id; hfMessage holds "image,nextPage",
        // with an empty page on failure.
        if (result != null && result.Id != 0)
            hfMessage.Value = "images/success.gif,GgList.aspx";
        else
            hfMessage.Value = "images/fail.gif,";
    }    
}
