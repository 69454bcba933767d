/*
 * Turns a row index xl into a running row number for sales statistics by adding 30 per page from
 * the page query value, e.g. page 2 and xl 5 give 65.
 */
using System;
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 商品销售统计系统类
    /// </summary>
    public class SellReportFormPublic : System.Web.UI.Page
    {
        public int Getpage(int xl)
        {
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
