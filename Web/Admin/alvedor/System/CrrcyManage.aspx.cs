/*
 * Lists currency entries through ListPage.Bind, with rptList as target and a loader for all
 * entries.
 */
using System;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.PageClass;

/// <summary>货币列表</summary>
public class Admin_alvedor_System_CrrcyManage : CrrcyManagePublic
{
    protected Repeater rptList;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, including postbacks.
        ListPage.Bind(this, "系统管理", "CrrcyManage", rptList, p => SSF_CrrcyManageManager.GetAllSSF_CrrcyManages());
    }
}
