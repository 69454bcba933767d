/*
 * Computes a running row number for stock warning statistics as page times 30 plus xl, the same
 * rule as the sales report page.
 */
using System;
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 库存预警统计
    /// </summary>
    public class StockReportFormPublic : System.Web.UI.Page
    {
        public int Getpage(int xl)
        {
            string bt = "";
            if (Request.QueryString["bt"] != null)
            {
                bt = Request.QueryString["bt"].ToString();
            }
            string et = "";
            if (Request.QueryString["et"] != null)
            {
                et = Request.QueryString["et"].ToString();
            }

            // Without a page value the index is returned unchanged, so the first page counts from
            // xl itself; page 3 and xl 0 give 90.
            if (Request.QueryString["page"] != null)    //每页30条数据
            {
                return (Convert.ToInt32(Request.QueryString["page"]) * 30) + xl;
            }
            else
            {
                return xl;
            }
        }
    }
}
