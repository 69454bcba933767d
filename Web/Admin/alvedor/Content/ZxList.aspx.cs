/*
 * Consultation admin list: Page_Load has ListPage.Draw fill Rows, passing -1 to both the
 * paged-list query and the page-count query so the two stay consistent.
 */
using System;
using System.Web.UI;
using DALTELIX.BLL;
using DALTELIX.PageClass;

/// <summary>商品咨询列表</summary>
public class Admin_alvedor_Content_ZxList : Page
{
    protected string Rows;

    protected void Page_Load(object sender, EventArgs e)
    {
        Rows = ListPage.Draw(this, "评论与咨询", "ZxList", "TConsultation", p => SSF_ConsultationManager.GetAllSSF_ConsultationList(p, -1), () => SSF_ConsultationManager.GetPageCount(-1));
    }
}
