/*
 * Lists administrators through ListPage.Bind, loading them directly from the data-access
 * SSF_AdminService.
 */
using System;
using System.Web.UI.WebControls;
using DALTELIX.DAL;
using DALTELIX.PageClass;

/// <summary>管理员列表</summary>
public class Admin_alvedor_System_AdminList : AdminListPublic
{
    protected Repeater rptList;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The loader ignores its argument and returns every admin.
        ListPage.Bind(this, "管理员管理", "AdminList", rptList, p => SSF_AdminService.GetAllSSF_Admins());
    }
}
