/*
 * Loads the single site configuration record (id 1) into the form on a first visit, and writes the
 * edited fields back to it when the image button is clicked. Page_Load sends first visits without
 * a referring page to the admin default page, and imgAdd_Click reports the save result through a
 * hidden field holding an image path and a trailing comma.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DALTELIX.Models;
using DALTELIX.BLL;

public partial class Aadmin_System_Content_SysMessage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // This check runs only on the first request, so a visit with no referrer is redirected
            // before any configuration is read.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            GetConfig();
        }
    }

    protected void GetConfig()
    {
        SSF_Config info = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        AllTitle.Text = info.AllTitle;
        Domain.Text = info.Domain;
        hidBGPic.Value = info.LOGO;
        Trait.Text = info.Trait;
        Keyword.Text = info.Keyword;
        Describe.Text = info.Describe;
        MainPhone.Text = info.MainPhone;
        MainEmail.Text = info.MainEmail;
        content1.Value = info.BqBa;
        Flowmeter.Text = info.Flowmeter;
    }

    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        // Re-reading record 1 keeps any properties the form does not set at their stored values
        // when saved.
        DALTELIX.Models.SSF_Config info = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        info.AllTitle = AllTitle.Text;
        info.Domain = Domain.Text;
        info.LOGO = hidBGPic.Value;
        info.Trait = Trait.Text;
        info.Keyword = Keyword.Text;
        info.Describe = Describe.Text;
        info.MainPhone = MainPhone.Text;
        info.MainEmail = MainEmail.Text;
        info.BqBa = content1.Value;
        // Only this field is trimmed; the others are stored exactly as typed.
        info.Flowmeter = Flowmeter.Text.Trim();

        int result = DALTELIX.BLL.SSF_ConfigManager.ModifySSF_Config(info);

        // Only a positive result shows the success image; zero or a negative value shows the
        // failure image.
        if (result > 0)
        {
            hfMessage.Value = "images/success.gif,";

        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
