/*
 * Builds product searches on SSF_Product as SQL text and passes the text to
 * SSF_ProductService.GetSSF_ProductsBySql, which runs it and maps the rows. Free text goes into
 * LIKE patterns with single quotes doubled by EscapeText. Prices are parsed and rewritten as
 * invariant-culture decimals. The class filter is used only when IsIdList confirms it is a list of
 * integers.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using DALTELIX.Models;

namespace DALTELIX.DAL.SearchProDAL
{
    public static class SearchProService
    {

        /// <summary>
        /// 通过产品name查询产品
        /// </summary>
        public static IList<SSF_Product> GetProductByProName(string proname)
        {
            // A null name makes the pattern '%%', which matches every non-null ProName.
            string safeSql = "select * from SSF_Product where ProName like '%" + EscapeText(proname) + "%'";
            return SSF_ProductService.GetSSF_ProductsBySql(safeSql);
        }

        /// <summary>
        /// 查取SSF_Product
        /// </summary>
        public static IList<SSF_Product> GetProductSearch(string keyword, string pronumber, string pricep, string pricen, string proclass, string oftime, string ofprice, string ofsell, string ofsee)
        {
            string safeSql = "select * from SSF_Product where 1=1";
            decimal minPrice;
            decimal maxPrice;
            // Each filter is added only when its value is non-empty, so all-empty input returns
            // every product.
            if (keyword != "")
            {
                safeSql += " and ProName like '%" + EscapeText(keyword) + "%'";
            }
            if (pronumber != "")
            {
                safeSql += " and Number like '%" + EscapeText(pronumber) + "%'";
            }
            // Prices that fail to parse in the invariant culture are dropped, not rejected; the
            // bounds are exclusive, so "10" keeps only MartPrice above 10.
            if (pricep != "" && decimal.TryParse(pricep, NumberStyles.Number, CultureInfo.InvariantCulture, out minPrice))
            {
                safeSql += " and MartPrice > " + minPrice.ToString(CultureInfo.InvariantCulture);
            }
            if (pricen != "" && decimal.TryParse(pricen, NumberStyles.Number, CultureInfo.InvariantCulture, out maxPrice))
            {
                safeSql += " and MartPrice < " + maxPrice.ToString(CultureInfo.InvariantCulture);
            }
            // "0" means no class filter; the list is inserted as given only after IsIdList has
            // checked every part.
            if (proclass != "0" && IsIdList(proclass))
            {
                safeSql += " and ClassId in (" + proclass + ")";
            }
            // Only one ordering applies, chosen in this order: oftime, then ofprice, ofsell and
            // ofsee; with none set, results come newest first.
            if (oftime == "1")
            {
                safeSql += " Order by AddDate desc";
            }
            else if (oftime == "2")
            {
                safeSql += " Order by AddDate asc";
            }
            else if (ofprice == "1")
            {
                safeSql += " Order by MartPrice desc, AddDate desc";
            }
            else if (ofprice == "2")
            {
                safeSql += " Order by MartPrice asc, AddDate desc";
            }
            else if (ofsell == "1")
            {
                safeSql += " Order by SellNum desc, AddDate desc";
            }
            else if (ofsee == "1")
            {
                safeSql += " Order by SeeNum desc, AddDate desc";
            }
            else
            {
                safeSql += " Order by AddDate desc";
            }
            return SSF_ProductService.GetSSF_ProductsBySql(safeSql);
        }

        private static string EscapeText(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        private static bool IsIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return false;
            }
            // Every comma-separated part must parse as an int after trimming, so "3, 5,7" passes
            // while "3,,5" or "3;5" fail.
            foreach (string part in ids.Split(','))
            {
                int id;
                if (!int.TryParse(part.Trim(), out id))
                {
                    return false;
                }
            }
            return true;
        }

    }
}
