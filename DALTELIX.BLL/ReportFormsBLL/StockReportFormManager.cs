/*
 * Returns the stock total across all products from StockReportFormService as a long, with no
 * processing in between.
 */
using System;
using DALTELIX.DAL.ReportFormDAL;

namespace DALTELIX.BLL.ReportFormsBLL
{
    /// <summary>
    /// 库存报表
    /// </summary>
    public static class StockReportFormManager
    {
        /// <summary>
        /// 全部商品的库存合计
        /// </summary>
        public static long GetProductStocks()
        {
            return StockReportFormService.GetProductStocks();
        }
    }
}
