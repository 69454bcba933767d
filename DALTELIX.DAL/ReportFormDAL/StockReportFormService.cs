/*
 * Sums stock over all products in one query.
 */
using System;
using System.Data;
using DALTELIX.DAL;

namespace DALTELIX.DAL.ReportFormDAL
{
    /// <summary>
    /// 库存报表 数据层
    /// </summary>
    public static class StockReportFormService
    {
        /// <summary>
        /// 全部商品的库存合计
        /// </summary>
        public static long GetProductStocks()
        {
            // isnull makes an empty table give 0 instead of DBNull, which Convert.ToInt64 would
            // reject.
            DataTable dt = DBHelper.GetDataSet("select isnull(sum(Stocks), 0) from SSF_Product");
            return Convert.ToInt64(dt.Rows[0][0]);
        }
    }
}
