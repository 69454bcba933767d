/*
 * Admin page that edits one post type record chosen by the Id query-string value. On first load it
 * fills the freight-template drop-down and the logistics-company check-box list, then loads the
 * record and selects the matching items; filling must come first because GetInit only selects
 * items that already exist. The image-button handler reloads the same record, copies the control
 * values onto it, and saves it, reporting the outcome through a hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using SSF_Model;

public partial class Admin_alvedor_Order_PostTypeEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            // Response.Redirect(string) ends the response by default, so the loaders below don't
            // run without a referrer.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            Getyf();
            GetLogic();
            GetInit();
        }
    }
    void GetInit()
    {
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_PostType model = DALTELIX.BLL.SSF_PostTypeManager.GetSSF_PostTypeById(id);
        PostName.Text = model.TypeName;
        OrderId.Text = model.OrderId.ToString();
        Scope.Text  = model.Scope;
        int yfid = model.IsUnify;
        SSF_Model.SSF_PostTemplate ptmodel = DALTELIX.BLL.SSF_PostTemplateManager.GetSSF_PostTemplateById(yfid);
        // An IsUnify of 0 leaves the placeholder selected; if the Id is missing from the list,
        // FindByValue returns null and the catch falls back to the placeholder.
        if (ptmodel != null && yfid != 0)
        {
            try
            {
                drpyf.Items.FindByValue(yfid.ToString()).Selected = true;
            }
            catch (Exception)
            {
                drpyf.SelectedValue = "0";
            }
        }



        if (model.Show == 1)
        {
            IsUse.SelectedValue = "1";
        }
        else
        {
            IsUse.SelectedValue = "0";
        }
        string Logic = model.IsDefault;
        // Stored companies are matched by display name, not by Id.
        if (Logic != "" && Logic != null)
        {
            string[] Loga = Logic.Split(',');
            foreach (string mstr in Loga)
            {
                for (int i = 0; i < cboLogic.Items.Count; i++)
                {
                    if (cboLogic.Items[i].Text == mstr)
                    {
                        cboLogic.Items[i].Selected = true;
                    }
                }
            }
        }
    }
    void Getyf()
    {
        drpyf.DataSource = DALTELIX.BLL.SSF_PostTemplateManager.GetAllSSF_PostTemplates();
        drpyf.DataTextField = "Name";
        drpyf.DataValueField = "Id";
        drpyf.DataBind();
        // The placeholder is inserted after DataBind so binding doesn't remove it; its value "0"
        // is what the save handler stores when no template is chosen.
        drpyf.Items.Insert(0, "请选择运费模板");
        drpyf.Items[0].Value = "0";
    }
    void GetLogic()
    {
        cboLogic.DataSource = DALTELIX.BLL.SSF_LogisticsCompanyManager.GetAllSSF_LogisticsCompanies();
        cboLogic.DataValueField = "Id";
        cboLogic.DataTextField = "Name";
        cboLogic.DataBind();
    }
    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        DALTELIX.Models.SSF_PostType model = DALTELIX.BLL.SSF_PostTypeManager.GetSSF_PostTypeById(id);
        // Non-numeric input throws here, before the try block below.
        model.OrderId = Convert.ToInt32(OrderId.Text.ToString());
        if (IsUse.SelectedValue == "1")
        {
            model.Show = 1;
        }
        else
        {
            model.Show = 0;
        }
        model.Scope = Scope.Text;
        model.TypeName = PostName.Text;
        model.IsUnify = Convert.ToInt32(drpyf.SelectedValue.ToString());
        string Logic = "";
        for (int i = 0; i < cboLogic.Items.Count; i++)
        {
            if (cboLogic.Items[i].Selected)
            {
                // Each name gets a trailing comma: checking A and B gives "A,B,", and on reload
                // Split yields an empty last entry that matches no item.
                Logic = Logic + cboLogic.Items[i].Text + ",";
            }
        }
        model.IsDefault = Logic;
        try
        {
            DALTELIX.BLL.SSF_PostTypeManager.ModifySSF_PostType(model);
            // The value is an image path and a target page separated by a comma; on failure the
            // target part is empty.
            hfMessage.Value = "images/success.gif,PostList.aspx";
        }
        catch (Exception)
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
