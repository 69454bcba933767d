/*
 * Bulletin admin list: Page_Load has ListPage.Draw build the row string in Rows, passing a list
 * query and a page-count query that are both filtered by 0.
 */
using System;
using System.Web.UI;
using DALTELIX.BLL;
using DALTELIX.PageClass;

/// <summary>公告列表（ShowXz 为 0 的公告）</summary>
public class Admin_alvedor_Content_GgList : Page
{
    protected string Rows;

    protected void Page_Load(object sender, EventArgs e)
    {
        Rows = ListPage.Draw(this, "信息管理", "GgList", "TBulletin", p => SSF_BulletinManager.GetAllSSF_BulletinList(p, 0), () => SSF_BulletinManager.GetPageCount(0));
    }
}
