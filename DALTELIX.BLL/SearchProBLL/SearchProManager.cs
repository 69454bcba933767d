/*
 * Runs product searches on the business side. The name lookup goes straight to the data layer. The
 * keyword search first expands the chosen product class into the class list string that the data
 * layer filters on. No state is kept.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace DALTELIX.BLL.SearchProBLL
{
    #region SearchProManager

    /// <summary>
    /// SearchProManager
    /// </summary>
    public static class SearchProManager
    {
        /// <summary>
        /// 通过产品名，查询产品信息
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Product> GetProductByProName(string proname)
        {
            return DAL.SearchProDAL.SearchProService.GetProductByProName(proname);
        }

        /// <summary>
        /// 通过关键字，查询产品信息
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Product> GetProductSearch(string keyword, string pronumber, string pricep, string pricen, string proclass, string oftime, string ofprice, string ofsell, string ofsee)
        {
            string proId = "0"; string proIds = "";
            // proclass is parsed with Convert.ToInt32, so non-numeric text throws FormatException
            // and null becomes 0. The class id and starting value "0" go to
            // SSF_ProductManager.GetClassList, and its result replaces the raw class in the
            // data-layer call.
            proIds = SSF_ProductManager.GetClassList(Convert.ToInt32(proclass), proId);
            // All other filters and sort choices are passed on as unparsed strings.
            return DAL.SearchProDAL.SearchProService.GetProductSearch(keyword, pronumber, pricep, pricen, proIds, oftime, ofprice, ofsell, ofsee);
        }
    }
    #endregion
}
