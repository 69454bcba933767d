/*
 * Builds the gift list via ListPage.Draw from SSF_GiftManager's paged fetch and page-count
 * methods.
 */
using System;
using System.Web.UI;
using DALTELIX.BLL;
using DALTELIX.PageClass;

/// <summary>礼品列表</summary>
public class Admin_alvedor_Promotion_GiftList : Page
{
    protected string Rows;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Recomputed on every request, as Page_Load has no postback check.
        Rows = ListPage.Draw(this, "礼品卡券", "GiftList", "TGift", SSF_GiftManager.GetAllSSF_GiftsByPage, SSF_GiftManager.GetPageCount);
    }
}
