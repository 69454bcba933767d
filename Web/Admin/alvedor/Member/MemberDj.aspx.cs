/*
 * Member-level admin list: Page_Load binds rptList through ListPage.Bind, and the fetch calls
 * GetAllSSF_MemberDJs whatever page number it is given.
 */
using System;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.PageClass;

/// <summary>会员等级列表</summary>
public class Admin_alvedor_Member_MemberDj : MemberDjsPublic
{
    protected Repeater rptList;

    protected void Page_Load(object sender, EventArgs e)
    {
        ListPage.Bind(this, "会员等级管理", "MemberDj", rptList, p => SSF_MemberDJManager.GetAllSSF_MemberDJs());
    }
}
