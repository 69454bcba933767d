/*
 * Gathers what a product comparison needs for one product. A first query reads its image, name,
 * mall price and brand name. Only if that product exists, a second query reads its detail
 * parameter values joined to their definitions, and these become an SSF_ProCompareLast list
 * attached to the SSF_ProCompareBefore model. Errors are printed to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 商品比较数据访问类:商品的图片、名称、商城价、品牌及其详细参数(SSF_ProDetailParaValue + SSF_DetailPara)
    /// </summary>
    public static class SSF_ProCompareBeforeService
    {
        /// <summary>
        /// 根据商品Id获取比较用的商品信息,没有该商品时返回null
        /// </summary>
        public static SSF_ProCompareBefore getCompareById(int id)
        {
            // The LEFT JOIN keeps a product whose BrandId matches no brand; BrandName then comes
            // back NULL and the model's BrandName stays unset.
            string sql = "SELECT p.Id, p.SmallPic, p.ProName, p.MainPrice, b.BrandName FROM SSF_Product p LEFT JOIN SSF_Brand b ON b.Id = p.BrandId WHERE p.Id = @Id";
            // The INNER JOIN drops any value whose ProDetailParaId has no SSF_DetailPara row.
            // Sorting by OrderId and then Id gives a fixed display order, with Id breaking ties.
            string paraSql = "SELECT v.Id, v.ProDetailParaId, v.ProDetailParaValue, d.ProDetailParaName, d.TypeId FROM SSF_ProDetailParaValue v INNER JOIN SSF_DetailPara d ON d.Id = v.ProDetailParaId WHERE v.ProId = @ProId ORDER BY d.OrderId, d.Id";
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));
                // Returning here skips the parameter query entirely.
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                DataRow row = dt.Rows[0];
                SSF_ProCompareBefore model = new SSF_ProCompareBefore();
                if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];
                if (row["SmallPic"] != DBNull.Value) model.SmallPic = (string)row["SmallPic"];
                if (row["ProName"] != DBNull.Value) model.ProName = (string)row["ProName"];
                // The price is kept as text with two decimals, so 12.5 becomes "12.50"; the cast
                // needs the column to arrive as SQL decimal or money.
                if (row["MainPrice"] != DBNull.Value) model.MainPrice = ((decimal)row["MainPrice"]).ToString("0.00");
                if (row["BrandName"] != DBNull.Value) model.BrandName = (string)row["BrandName"];

                List<SSF_ProCompareLast> paras = new List<SSF_ProCompareLast>();
                DataTable paraDt = DBHelper.GetDataSet(paraSql, new SqlParameter("@ProId", id));
                foreach (DataRow dr in paraDt.Rows)
                {
                    SSF_ProCompareLast para = new SSF_ProCompareLast();
                    if (dr["Id"] != DBNull.Value) para.Id = (int)dr["Id"];
                    if (dr["ProDetailParaId"] != DBNull.Value) para.ProDetailParaId = (int)dr["ProDetailParaId"];
                    if (dr["ProDetailParaValue"] != DBNull.Value) para.ProDetailParaValue = (string)dr["ProDetailParaValue"];
                    if (dr["ProDetailParaName"] != DBNull.Value) para.ProDetailParaName = (string)dr["ProDetailParaName"];
                    if (dr["TypeId"] != DBNull.Value) para.TypeId = (int)dr["TypeId"];
                    paras.Add(para);
                }
                // An existing product with no parameter values gets an empty list, not null.
                model.ProCompareLast = paras;
                return model;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }
    }
}
