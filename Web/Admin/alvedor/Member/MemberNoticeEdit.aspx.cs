/*
 * Loads a bulletin record by the Id query value into a title box and text area on first load, and
 * on image-button click reloads that record, replaces its title and content, sets ToTop to 0 and
 * saves it. The save outcome goes into a hidden field as an image path plus, on success, a
 * follow-up page name.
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

public class Admin_alvedor_Member_MemberNoticeEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox txtTitle;
    protected HtmlTextArea content1;
    protected ImageButton imgUpdate;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Only a first GET request is checked; one with no referrer is sent to the default
            // page.
            if ((Request.UrlReferrer == null))
            {
                Response.Redirect("../default.aspx");
                return;
            }
            GetGg();
        }
    }
    protected void GetGg()
    {
        // A missing Id converts to 0, and a non-numeric Id throws FormatException.
        int aId = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Bulletin Entity = SSF_BulletinManager.GetSSF_BulletinById(aId);
        txtTitle.Text = Entity.Title;
        content1.Value = Entity.Cont;
    }
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int aId = Convert.ToInt32(Request.QueryString["Id"]);

        // Reloading the stored record keeps the fields the form doesn't edit.
        SSF_Bulletin Entity = SSF_BulletinManager.GetSSF_BulletinById(aId);
        Entity.Title = txtTitle.Text.Trim();
        Entity.Cont = content1.Value;
        Entity.ToTop = 0;

        int Result = SSF_BulletinManager.ModifySSF_Bulletin(Entity);
        // Any result above zero counts as success.
        if (Result > 0)
        {
            hfMessage.Value = "images/success.gif,MemberNotice.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
