/*
 * Member bulletin list: Page_Load binds rptList through ListPage.Bind with a list query and a
 * page-count query that are both filtered by 1, and keeps the returned pager string in Pager.
 */
using System;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.PageClass;

/// <summary>会员公告列表（ShowXz 为 1 的公告）</summary>
public class Admin_alvedor_Member_MemberNotice : GgPublic
{
    protected Repeater rptList;
    protected string Pager;

    protected void Page_Load(object sender, EventArgs e)
    {
        Pager = ListPage.Bind(this, "会员管理", "MemberNotice", rptList, p => SSF_BulletinManager.GetAllSSF_BulletinList(p, 1), () => SSF_BulletinManager.GetPageCount(1));
    }
}
