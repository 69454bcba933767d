/*
 * Edits one navigation bar record chosen by the id query-string value. On first load the page
 * fills the title, order and URL boxes and the show checkbox from that record. It also disables
 * boxes according to the record's IsEdit level. On the update click it reloads the record, copies
 * back only the fields that level allows, saves it and reports the outcome through a hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Web.SessionState;
public class Admin_alvedor_System_NavigateBarEdit: System.Web.UI.Page,System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    protected global::System.Web.UI.WebControls.TextBox txtTitle;

    protected global::System.Web.UI.WebControls.TextBox orderId;

    protected global::System.Web.UI.WebControls.TextBox TextBox2;

    protected global::System.Web.UI.WebControls.CheckBox CheckBox1;

    protected global::System.Web.UI.WebControls.ImageButton imgupdate;

    protected global::System.Web.UI.WebControls.HiddenField hfMessage;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first request with no referring page, such as a typed URL, is sent to the admin
            // default page instead of showing the form.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            GetGg();
        }
    }
    protected void GetGg()
    {
        // A missing id gives 0 here, while a non-numeric id makes Convert.ToInt32 throw before any
        // lookup.
        int id = Convert.ToInt32(Request.QueryString["id"]);

        DALTELIX.Models.SSF_NavigateBar ssf = SSF_NavigateBarManager.GetSSF_NavigateBarById(id);
        txtTitle.Text = ssf.NavigateName;
        orderId.Text = ssf.OrderId.ToString();
        TextBox2.Text = ssf.NavigateUrl;

        // IsEdit 0 locks only the URL box and 2 locks both URL and title; any other value leaves
        // both editable.
        if (ssf.IsShow == 1)
        {
            CheckBox1.Checked = true;
        }
        if (ssf.IsEdit == 0)
        {
            TextBox2.Enabled = false;
        }
        if (ssf.IsEdit == 2)
        {
            TextBox2.Enabled = false;
            txtTitle.Enabled = false;
        }
    }
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_NavigateBar ssf = SSF_NavigateBarManager.GetSSF_NavigateBarById(id);
        // These checks mirror the locks in GetGg, so a value posted for a locked box is never
        // copied onto the record.
        if (ssf.IsEdit != 2)
        {
            ssf.NavigateName = txtTitle.Text;
        }
        ssf.OrderId = int.Parse(orderId.Text);
        if (ssf.IsEdit != 0 && ssf.IsEdit != 2)
        {
            ssf.NavigateUrl = TextBox2.Text;
        }
        if (CheckBox1.Checked)
        {
            ssf.IsShow = 1;
        }
        else
        {
            ssf.IsShow = 0;
        }
        try
        {
            DALTELIX.BLL.SSF_NavigateBarManager.ModifySSF_NavigateBar(ssf);
            // The hidden field holds an image path and a page to go to, separated by a comma; on
            // failure the page part is left empty.
            hfMessage.Value = "images/success.gif,NavigateBar.aspx";
        }
        catch (Exception)
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
