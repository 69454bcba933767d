/*
 * Supplies four product lists of at most five rows each, each filtered by a different flag column
 * equal to 1 together with OnRack=1. Every method only builds fixed query text and returns the
 * IList<SSF_Product> produced by SSF_ProductService.GetSSF_ProductsBySql unchanged.
 */
using System.Collections.Generic;
using DALTELIX.Models;

namespace DALTELIX.DAL.Pattern_MemberDAL
{
    public static class ProductService
    {
        public static IList<SSF_Product> GetHotXProduct()
        {
            // ORDER BY AddDate with no direction sorts ascending, so TOP 5 takes the five
            // earliest-added matching rows.
            string safeSql = "select Top 5 * from SSF_Product where ToHotX=1 and OnRack=1 order by AddDate";
            return DAL.SSF_ProductService.GetSSF_ProductsBySql(safeSql);
        }

        public static IList<SSF_Product> GetGoodProduct()
        {
            string safeSql = "select Top 5 * from SSF_Product where ToGood=1 and OnRack=1 order by AddDate";
            return DAL.SSF_ProductService.GetSSF_ProductsBySql(safeSql);
        }

        public static IList<SSF_Product> GetNewProduct()
        {
            string safeSql = "select Top 5 * from SSF_Product where ToNew=1 and OnRack=1 order by AddDate";
            return DAL.SSF_ProductService.GetSSF_ProductsBySql(safeSql);
        }

        public static IList<SSF_Product> GetHotPProduct()
        {
            string safeSql = "select Top 5 * from SSF_Product where ToHotP=1 and OnRack=1 order by AddDate";
            return DAL.SSF_ProductService.GetSSF_ProductsBySql(safeSql);
        }
    }
}
