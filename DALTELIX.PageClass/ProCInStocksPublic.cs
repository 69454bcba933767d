/*
 * Page base class for stock-in pages; it shows a product's stock, looked up by product number.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;
using LANNETRA_ProductManager = DALTELIX.BLL.SSF_ProductManager;
using LANNETRA_Product = DALTELIX.Models.SSF_Product;

namespace DALTELIX.PageClass
{
    public class ProCInStocksPublic:System.Web.UI.Page
    {
        #region 获得库存
        /// <summary>
        /// 获得库存
        /// </summary>
        /// <param name="ProNumber">商品货号</param>
        /// <returns></returns>
        public string GetProStocks(string ProNumber)
        {
            // The new instance is replaced at once by the lookup result.
            LANNETRA_Product model = new LANNETRA_Product();
            model = LANNETRA_ProductManager.GetLANNETRA_ProductByNumber(ProNumber);
            // An unknown product number shows "0", which looks the same as a real stock of zero.
            if (model != null)
            {
                return model.Stocks.ToString();
            }
            else
            {
                return "0";
            }
        }
        #endregion
    }
}
