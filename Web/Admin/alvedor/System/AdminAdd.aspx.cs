/*
 * Lets a user add an administrator account. Page_Load sends requests that have no referrer back to
 * the default page and stops requests that UrlManager.IsGetUrl flags, with an alert; on first load
 * it fills the department list. The button handler checks that the AdminId is free, stores the MD5
 * hash of the password, sets the level and the permission string from either all menus or the
 * chosen department, saves the account, and reports the result through hfMessage.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using LANNETRA_Admin = DALTELIX.Models.SSF_Admin;
using LANNETRA_Menu = DALTELIX.Models.SSF_Menu;
using LANNETRA_AdminManager = DALTELIX.BLL.SSF_AdminManager;
using LANNETRA_MenuManager = DALTELIX.BLL.SSF_MenuManager;
using System.Collections.Generic;

public partial class Admin_alvedor_System_AdminAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
        if (UrlManager.IsGetUrl())
        {
            Response.Write("<script language=javascript>alert('你没有权限管理此项！');location='javascript:history. go(-1)'</script>");
            // Ends the response here so the rest of the page does not run after the alert script.
            Response.End();
        }
        // Binding only on the first load keeps the user's department choice across the button
        // postback.
        if (!Page.IsPostBack)
        {
            DepartmentManagements.DataSource = DepartmentManagementManager.GetAllLANNETRA_DepartmentManagement().ToList();
            DepartmentManagements.DataValueField = "id";
            DepartmentManagements.DataTextField = "DepartmentName";
            DepartmentManagements.DataBind();
        }

    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {


        //是否有相同用户名
        if (LANNETRA_AdminManager.GetLANNETRA_AdminByAdminId(AdminId.Text.Trim()) == null)
        {
            LANNETRA_Admin sa = new LANNETRA_Admin();
            sa.AdminId = AdminId.Text.Trim();
            // The trimmed password is hashed, so leading or trailing spaces never become part of
            // it.
            sa.Password = FormsAuthentication.HashPasswordForStoringInConfigFile(Password.Text.Trim(), "md5");
            sa.TrueName = TrueName.Text.Trim();
            sa.AddDate = DateTime.Now;
            IList<LANNETRA_Menu> menusList = LANNETRA_MenuManager.GetAllLANNETRA_Menus();
            if (JiBie.SelectedValue == "1")//如果为administrator
            {
                sa.JiBie = 0;//默认为最大级别
                sa.Limits = GetList(menusList);//默认所有权限
            }
            else if (JiBie.SelectedValue == "0")
            {
                DepartmentManagement department = DepartmentManagementManager.GetLANNETRA_DepartmentManagementId(Convert.ToInt32(DepartmentManagements.SelectedValue));
                // For a non-administrator, JiBie holds the selected department id and Limits is
                // copied from that department; any other selected value leaves both unset.
                sa.JiBie = Convert.ToInt32(DepartmentManagements.SelectedValue);//当前用户为选择的管理权限id
                sa.Limits = department.Limits;
            }
            LANNETRA_Admin sAdmin = LANNETRA_AdminManager.AddLANNETRA_Admin(sa);
            if (sAdmin != null)
            {
                // hfMessage is "image,target page"; on failure the target after the comma is
                // empty.
                hfMessage.Value = "images/success.gif,AdminList.aspx";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    // 传入所有的菜单列表，返回菜单级别权限字符串
    public string GetList(IList<LANNETRA_Menu> List)
    {
        string listValue = "";
        if (List.Count > 0)
        {
            foreach (var item in List)
            {
                if (item.Id != -1 && item.Id != 1)
                {
                    listValue += "," + item.Id;
                }
                else
                {
                    listValue += item.Id;
                }

            }
        }
        return listValue;
    }

}
