/*
 * Admin page for editing one registration-field setting record, chosen by the Id query-string
 * value. On first load it requires a referrer. GetMessages then fills the form from the record and
 * disables controls for certain ids; for id 16 it also shows the registration agreement stored in
 * settings record 1. imgUpdate_Click reads the same Id, copies the form back onto the record and
 * saves it, and for id 16 it saves the agreement text too. The result goes into hfMessage as an
 * image path and an optional next page, separated by a comma.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;


using DALTELIX.BLL;
using DALTELIX.Models;


public class Admin_alvedor_Member_RegSetEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox txtTitle;
    protected CheckBox cboShow;
    protected CheckBox cboBT;
    protected TextBox TextBox1;
    protected TextBox TextBox2;
    protected TextBox TextBox3;
    protected TextBox TextBox4;
    protected Panel Panel1;
    protected TextBox TextBox5;
    protected HtmlTextArea RegAgreement;
    protected Panel plRegAgreement;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, because Page_Load runs before the click handler and
        // reloading on postback would overwrite the posted edits.
        if (!this.Page.IsPostBack)
        {
            //检测来路
            if (Request.UrlReferrer == null)
            {
                // Requests without a Referer header go to the admin default page, and return stops
                // any loading.
                Response.Redirect("../default.aspx");
                return;
            }

            GetMessages();
        }
    }
  
    /// <summary>
    /// 获取信息
    /// </summary>
    protected void GetMessages()
    {
        if (Request.QueryString["Id"] != null && Request.QueryString["Id"].ToString() != "")
        {

            // A non-numeric Id throws here, and nothing in this method catches it.
            int id = Convert.ToInt32(Request.QueryString["Id"].ToString());
            // Ids 1 to 4 lock the show and required checkboxes, and id 15 also locks TextBox2 to
            // TextBox5.
            if (id==1)
            {
                cboShow.Enabled = false;
                cboBT.Enabled = false;
            }
            else if (id == 2)
            {
                cboShow.Enabled = false;
                cboBT.Enabled = false;
            }
            else if (id == 3)
            {
                cboShow.Enabled = false;
                cboBT.Enabled = false;
            }
            else if (id == 4)
            {
                cboShow.Enabled = false;
                cboBT.Enabled = false;
            }
            else if (id == 15)
            {
                cboShow.Enabled = false;
                cboBT.Enabled = false;
                TextBox2.Enabled = false;
                TextBox3.Enabled = false;
                TextBox4.Enabled = false;
                TextBox5.Enabled = false;
            }
            else if (id == 16)
            {
                // Id 16 swaps Panel1 for the agreement panel, and the agreement text comes from
                // settings record 1, not from the RegSet record.
                plRegAgreement.Visible = true;
                Panel1.Visible = false;

                SSF_Set model = SSF_SetManager.GetSSF_SetById(1);
                RegAgreement.Value = model.RegAgreement;
            }


            SSF_RegSet model1 = SSF_RegSetManager.GetSSF_RegSetById(id);
            txtTitle.Text = model1.RegName;
            // IsShow counts any nonzero value as checked, but IsBT is checked only for exactly 1,
            // so a stored 2 shows Show checked and BT unchecked.
            if (model1.IsShow == 0)
            {
                cboShow.Checked = false;
            }
            else
            {
                cboShow.Checked = true;
            }
            if (model1.IsBT == 1)
            {
                cboBT.Checked = true;
            }
            else
            {
                cboBT.Checked = false;
            }
            TextBox1.Text = model1.Rules;
            TextBox2.Text = model1.NoNull;
            TextBox3.Text = model1.IsExist;
            TextBox4.Text = model1.Format;
            TextBox5.Text = model1.Through;
        }
    }


    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["Id"].ToString());
        // The record is fetched again so that fields not on the form keep their stored values.
        SSF_RegSet model = SSF_RegSetManager.GetSSF_RegSetById(id);
        model.RegName = txtTitle.Text.Trim();
        if (cboShow.Checked)
        {
            model.IsShow = 1;
        }
        else
        {
            model.IsShow = 0;
        }
        if (cboBT.Checked)
        {
            model.IsBT = 1;
        }
        else
        {
            model.IsBT = 0;
        }
        model.Rules = TextBox1.Text;
        model.NoNull = TextBox2.Text;
        model.IsExist = TextBox3.Text;
        model.Format = TextBox4.Text;
        model.Through = TextBox5.Text;

        try
        {
            SSF_RegSetManager.ModifySSF_RegSet(model);

            // The agreement is saved only after the RegSet update succeeds.
            if (id == 16)
            {
                SSF_Set model1 = SSF_SetManager.GetSSF_SetById(1);
                model1.RegAgreement = RegAgreement.Value;
                SSF_SetManager.ModifySSF_Set(model1);
            }

            hfMessage.Value = "images/success.gif,RegSet.aspx";
        }
        catch
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

}
