/*
 * Shows the stored SMS account code, key and remaining message count, and saves edits to them.
 * GetLoad fills the form from SSF_ShortMessageManager and ShortInterFace on first load and on
 * refresh; the image button writes both text boxes back.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;




public partial class Admin_alvedor_System_OnLineFa : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Requests without a referrer go back to the default page; Redirect ends the response,
            // so GetLoad is skipped.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            GetLoad();   
        }

    }
    private void GetLoad()
        {
            // Needs exactly two non-empty entries, code then key; otherwise the panel hides and
            // the fields clear.
            if (SSF_ShortMessageManager.getIdCodePenCode().Count == 2 && SSF_ShortMessageManager.getIdCodePenCode()[0] != "" && SSF_ShortMessageManager.getIdCodePenCode()[1] != "")
            {
                divOnly.Visible = true;
                List<string> get_string = SSF_ShortMessageManager.getIdCodePenCode();
                SSF_ShortMessageParameter ssfmp = new SSF_ShortMessageParameter();
                txtCode.Text = get_string[0];
                txtKey.Attributes["value"] = get_string[1];
                ssfmp.UName = get_string[0];
                ssfmp.UPass = get_string[1];
                // A count of "15" shows "15条"; zero or negative shows "0条".
                lblToolCount.Text = Convert.ToInt32(ShortInterFace.getOnly(ssfmp)) > 0 ? ShortInterFace.getOnly(ssfmp) + "条" : "0条";
            }
            else
            {
                divOnly.Visible = false;
                txtCode.Text = "";
                txtKey.Text = "";
                lblToolCount.Text = "";
            }
        }



    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        List<string> get_string = new List<string>();
        get_string.Add(txtCode.Text);
        get_string.Add(txtKey.Text);
        // Only a result of 1 means saved.
        int x = SSF_ShortMessageManager.ModifyCodeValue(get_string);
        if (x == 1)
        {
            // Success pairs an image with the page to reload, comma-separated; failure leaves the
            // page part empty.
            hfMessage.Value = "images/success.gif,OnLineFa.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    protected void lbtnToolUpdate_Click(object sender, EventArgs e)
    {
        GetLoad();
    }
}
