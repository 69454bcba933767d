/*
 * Builds the promotion activity list via ListPage.Draw, passing method groups for paged rows and
 * page count.
 */
using System;
using System.Web.UI;
using DALTELIX.BLL;
using DALTELIX.PageClass;

/// <summary>促销活动列表</summary>
public class Admin_alvedor_Promotion_CxActivity : Page
{
    /// <summary>
    /// Set from ListPage.Draw's result on every load, postbacks included.
    /// </summary>
    protected string Rows;

    protected void Page_Load(object sender, EventArgs e)
    {
        Rows = ListPage.Draw(this, "促销活动", "CxActivity", "TActivity", SSF_ActivityManager.GetAllSSF_ActivitiesByPage, SSF_ActivityManager.GetPageCount);
    }
}
