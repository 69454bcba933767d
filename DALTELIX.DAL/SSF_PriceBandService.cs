/*
 * Reads the price bands stored for one class from SSF_PriceBand, sorted ascending by PriceBand. A
 * private helper runs the parameterised SQL through DBHelper and maps each row to an SSF_PriceBand
 * model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 数据库访问类:SSF_PriceBand
    /// </summary>
    public static class SSF_PriceBandService
    {
        /// <summary>
        /// 根据分类获取价格区间列表,按价格从小到大
        /// </summary>
        public static IList<SSF_PriceBand> GetAllSSF_PriceBandByClass(int classId)
        {
            string sql = "SELECT * FROM SSF_PriceBand WHERE ClassId = @ClassId ORDER BY PriceBand";
            return GetSSF_PriceBandsBySql(sql, new SqlParameter("@ClassId", classId));
        }

        /// <summary>
        /// Turns every returned row into a model. A NULL column leaves that property at its
        /// default, and any exception is written to the console and then thrown again to the
        /// caller.
        /// </summary>
        private static IList<SSF_PriceBand> GetSSF_PriceBandsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_PriceBand> list = new List<SSF_PriceBand>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_PriceBand model = new SSF_PriceBand();
                    // Each cast is an unboxing, so these columns must come back as SQL int or an
                    // InvalidCastException is raised.
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];
                    if (row["ClassId"] != DBNull.Value) model.ClassId = (int)row["ClassId"];
                    if (row["PriceBand"] != DBNull.Value) model.PriceBand = (int)row["PriceBand"];
                    list.Add(model);
                }
                return list;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }
    }
}
