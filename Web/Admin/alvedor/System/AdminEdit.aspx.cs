/*
 * Lets an admin account be edited, with the record chosen by the Id query-string value. On the
 * first non-postback request, the page fills the form from the stored admin and from the
 * department list. On save, ImageButton1_Click reloads the same record, applies the form values
 * and permissions, writes the record back and leaves a status string in hfMessage. Permissions
 * come either from every menu, via GetList, or from the chosen department's Limits.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.BLL;

public class Admin_alvedor_System_AdminEdit : System.Web.UI.Page, IRequiresSessionState
{
    protected HtmlHead Head1;
    protected TextBox AdminId;
    protected TextBox TrueName;
    protected TextBox Password;
    protected TextBox Pwd;
    protected RadioButtonList JiBie;
    protected DropDownList DepartmentManagements;
    protected Panel disName;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling the form only on the first request keeps postbacks from overwriting what the
        // user typed.
        if (!this.Page.IsPostBack)
        {
            // A request with no referrer is sent back to the default page instead of loading the
            // form.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                GetAdmin();
            }
        }
    }
    protected void GetAdmin()
    {
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Admin admin = SSF_AdminManager.GetSSF_AdminById(id);
        AdminId.Text = admin.AdminId;
        TrueName.Text = admin.TrueName;
        // Both password boxes start empty, so saving with them left blank keeps the stored hash.
        Password.Attributes["value"] = string.Empty;
        Pwd.Attributes["value"] = string.Empty;
        IList<DepartmentManagement> list = DepartmentManagementManager.GetAllSSF_DepartmentManagement();
        DepartmentManagements.DataSource = list;
        DepartmentManagements.DataValueField = "id";
        DepartmentManagements.DataTextField = "DepartmentName";
        DepartmentManagements.DataBind();
        // A nonzero JiBie holds a department Id and selects option "0". A zero JiBie selects
        // option "1", which has no department.
        if (admin.JiBie != 0)
        {
            JiBie.SelectedValue = "0";
            var DepartmentManagementmodel = DepartmentManagementManager.GetSSF_DepartmentManagementId(admin.JiBie);
            string id1 = DepartmentManagementmodel.Id.ToString();
            // An empty list means there is no department to select, so the user is alerted and
            // sent to DepartmentManagementAdd.aspx.
            if (list.Count != 0)
            {
                DepartmentManagements.SelectedValue = id1;
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('请先添加部门！');location.href='DepartmentManagementAdd.aspx?i=7';</script>", false);
            }
        }
        else
        {
            JiBie.SelectedValue = "1";
        }
    }
    protected string GetAdminLimits()
    {
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Admin admin = SSF_AdminManager.GetSSF_AdminById(id);
        return admin.Limits;
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Admin admin = SSF_AdminManager.GetSSF_AdminById(id);
        string aid = admin.AdminId;
        string pws = admin.Password;
        admin.AdminId = AdminId.Text.Trim();
        // The trimmed entry is compared with the stored value, which is the hash. Only a non-empty
        // entry that differs from it is MD5-hashed and replaces it.
        if (Password.Text.Trim() != string.Empty && Password.Text.Trim() != admin.Password)
        {
            admin.Password = FormsAuthentication.HashPasswordForStoringInConfigFile(Password.Text.Trim(), "md5");
        }
        admin.TrueName = TrueName.Text.Trim();
        // AddDate is reset to the current time on every save.
        admin.AddDate = DateTime.Now;
        IList<SSF_Menu> list = SSF_MenuManager.GetAllSSF_Menus();
        int JiBieNumber = Convert.ToInt32(JiBie.SelectedValue);
        var DepartmentManagementmodels = DepartmentManagementManager.GetSSF_DepartmentManagementId(JiBieNumber);
        // Option "1" clears JiBie and grants every menu. Option "0" stores the selected
        // department's Id and copies that department's Limits.
        if (JiBie.SelectedValue == "1")
        {
            admin.JiBie = 0;
            admin.Limits = GetList(list);
        }
        else if (JiBie.SelectedValue == "0")
        {
            DepartmentManagement DepartmentManagementmodel = DepartmentManagementManager.GetSSF_DepartmentManagementId(Convert.ToInt32(DepartmentManagements.SelectedValue));
            admin.JiBie = DepartmentManagementmodel.Id;
            admin.Limits = DepartmentManagementmodel.Limits;
        }
        int result = SSF_AdminManager.ModifySSF_Admin(admin);
        if (result > 0)
        {
            // If neither the login name nor the password changed, the message targets
            // AdminList.aspx; otherwise it carries "LN". Each message is an image path, a comma,
            // then a target, and the target is empty on failure.
            if (aid == AdminId.Text.Trim() && pws == admin.Password)
            {
                hfMessage.Value = "images/success.gif,AdminList.aspx";
            }
            else
            {
                hfMessage.Value = "images/success.gif,LN";
            }
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    /// <summary>
    /// Builds a comma-separated string of menu Ids. Ids -1 and 1 are appended without a leading
    /// comma, so menus 1, 4 and 7 give "1,4,7".
    /// </summary>
    public string GetList(IList<SSF_Menu> List)
    {
        string list = "";
        if (List.Count >= 0)
        {
            foreach (var menu in List)
            {
                if (menu.Id != -1 && menu.Id != 1)
                {
                    list += "," + menu.Id;
                }
                else
                {
                    list += menu.Id;
                }
            }
        }
        return list;
    }
}
