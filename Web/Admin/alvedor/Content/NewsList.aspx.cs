/*
 * News admin list: Page_Load passes ListPage.Draw the news manager's paged-list and page-count
 * methods and keeps the returned string in Rows.
 */
using System;
using System.Web.UI;
using DALTELIX.BLL;
using DALTELIX.PageClass;

/// <summary>新闻列表</summary>
public class Admin_alvedor_Content_NewsList : Page
{
    protected string Rows;

    protected void Page_Load(object sender, EventArgs e)
    {
        Rows = ListPage.Draw(this, "新闻管理", "NewsList", "TNews", SSF_NewManager.GetAllSSF_NewsListByPage, SSF_NewManager.GetPageCount);
    }
}
