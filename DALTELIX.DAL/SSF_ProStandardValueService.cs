/*
 * Provides static data access for the SSF_ProStandardValue table, which holds rows keyed by ProId
 * and StandardValueId with stock, prices, weight and MPList. Every query goes through DBHelper,
 * and most methods follow the same pattern: build SQL, bind SqlParameters, run it, and copy
 * DataRow columns onto a new model. Insert runs the INSERT and then reloads the new row through
 * GetSSF_ProStandardValueById, so the caller gets back what the database actually stored. Several
 * lookups build their SQL text and hand it to the single-argument GetSSF_ProStandardValuesBySql
 * overload. GetSSF_ProStandardChooise instead reads aggregates with a data reader on a connection
 * it creates itself.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 产品规格详情
    /// </summary>
    public static class SSF_ProStandardValueService
    {
        #region SSF_ProStandardValue
        /// <summary>
        /// 添加对象信息
        /// </summary>
        /// <param name="sSF_ProStandardValue">对象实体类</param>
        public static SSF_ProStandardValue AddSSF_ProStandardValue(SSF_ProStandardValue sSF_ProStandardValue)
        {
            // The column list and VALUES list must stay in the same order, since each value lands
            // in the column at the same position.
            string safeSql = @"INSERT SSF_ProStandardValue (ProId, StandardValueId, Stock,SNember,BPrice,SPrice,OWeight,MPList)" +
                @"VALUES (@ProId, @StandardValueId, @Stock,@SNember,@BPrice,@SPrice,@OWeight,@MPList)";;            
            // Appending SELECT @@IDENTITY makes the batch's scalar result the identity value
            // generated in this session, which GetScalar returns as the new Id.
            safeSql += " ; SELECT @@IDENTITY";//返回自增主键这行代码很重要，一定要加上去。
            try
            {
                // Each property is bound as a parameter value, so strings such as SNember and
                // MPList are sent as data rather than spliced into the SQL text.
                SqlParameter[] sqlParameters = new SqlParameter[]{new SqlParameter("@ProId", sSF_ProStandardValue.ProId),
				new SqlParameter("@StandardValueId", sSF_ProStandardValue.StandardValueId),
				new SqlParameter("@Stock", sSF_ProStandardValue.Stock),
				new SqlParameter("@SNember", sSF_ProStandardValue.SNember),
				new SqlParameter("@BPrice", sSF_ProStandardValue.BPrice),
				new SqlParameter("@SPrice", sSF_ProStandardValue.SPrice),
				new SqlParameter("@OWeight", sSF_ProStandardValue.OWeight),
                new SqlParameter("@MPList",sSF_ProStandardValue.MPList)};
                // The id returned here is the only link between the inserted row and the reload on
                // the next line.
                int id = DBHelper.GetScalar(safeSql, sqlParameters);//获取添加记录返回的自增主建
                // Returns a fresh read of the row rather than the passed-in object, so any column
                // defaults applied by the database are included.
                return GetSSF_ProStandardValueById(id);            
            }
            catch (Exception ex)
            {
                // Every catch block in this class writes only the message to the console and then
                // rethrows, so callers still receive the failure.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// 删除对象信息
        /// </summary>
        /// <param name="sSF_ProStandardValue">对象实体类</param>
        public static void DeleteSSF_ProStandardValue(SSF_ProStandardValue sSF_ProStandardValue)
        {
            // Only the entity's Id is used; all other fields on the object are ignored.
            DeleteSSF_ProStandardValueById(sSF_ProStandardValue.Id);
        }
        
        /// <summary>
        /// 删除对象信息
        /// </summary>
        /// <param name="id">产品规格详情主键</param>
        public static void DeleteSSF_ProStandardValueById(int id)
        {
            // Deleting an Id that does not exist affects no rows and raises no error from this
            // method.
            string safeSql = @"DELETE SSF_ProStandardValue WHERE Id = @Id";

            try
            {
                SqlParameter[] sqlParameters = new SqlParameter[]{new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(safeSql, sqlParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// 修改对象信息
        /// </summary>
        /// <param name="sSF_ProStandardValue">对象实体类</param>
        public static void ModifySSF_ProStandardValue(SSF_ProStandardValue sSF_ProStandardValue)
        {
            // All eight data columns are overwritten, so any property left at its default on the
            // entity replaces the stored value.
            string safeSql = @"UPDATE SSF_ProStandardValue SET ProId = @ProId, StandardValueId = @StandardValueId, Stock = @Stock, SNember = @SNember, BPrice = @BPrice, SPrice = @SPrice, OWeight = @OWeight, MPList = @MPList" +
                @" WHERE Id = @Id";

            try
            {
                // Rows are matched on Id alone; if nothing matches, the update changes nothing.
                SqlParameter[] sqlParameters = new SqlParameter[]{new SqlParameter("@Id", sSF_ProStandardValue.Id),
				new SqlParameter("@ProId", sSF_ProStandardValue.ProId),
				new SqlParameter("@StandardValueId", sSF_ProStandardValue.StandardValueId),
				new SqlParameter("@Stock", sSF_ProStandardValue.Stock),
				new SqlParameter("@SNember", sSF_ProStandardValue.SNember),
				new SqlParameter("@BPrice", sSF_ProStandardValue.BPrice),
				new SqlParameter("@SPrice", sSF_ProStandardValue.SPrice),
				new SqlParameter("@OWeight", sSF_ProStandardValue.OWeight),
                new SqlParameter("@MPList", sSF_ProStandardValue.MPList)};
                // The affected-row count is not checked, so an update of a missing row passes
                // silently.
                DBHelper.ExecuteCommand(safeSql, sqlParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
         /// <summary>
        /// 获取所有对象列表
        /// </summary>        
        public static IList<SSF_ProStandardValue> GetAllSSF_ProStandardValues()
        {
            // No ORDER BY, so the list order is whatever the database returns.
            string safeSql = @"SELECT * FROM SSF_ProStandardValue";
            // With one string argument, C# prefers the non-params overload over the params one, so
            // this call runs the SQL without parameters.
            return GetSSF_ProStandardValuesBySql(safeSql);
        }

         /// <summary>
        /// 通过主键获取对象信息
        /// </summary>
        /// <param name="id">产品规格详情主键</param>
        /// <returns></returns>       
        public static SSF_ProStandardValue GetSSF_ProStandardValueById(int id)
        {
            string safeSql = @"SELECT * FROM SSF_ProStandardValue WHERE Id = @Id";

            try
            {
                // If no row matches, the loop below does not run and the method returns a
                // default-valued model rather than null.
                DataTable dataTable = DBHelper.GetDataSet(safeSql,new SqlParameter("@Id", id));                
                SSF_ProStandardValue model = new SSF_ProStandardValue();
                // If several rows matched, later rows overwrite the fields set by earlier ones.
                foreach (DataRow row in dataTable.Rows)
                {
                    // Each column is copied only when it is neither DBNull nor empty text. For
                    // example, an MPList stored as an empty string leaves model.MPList at its
                    // default.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") model.Id = (int)row["Id"];
                    // The direct casts require the column types to match exactly: int for ProId
                    // and Stock, string for the text columns, and decimal for the three money and
                    // weight columns.
                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "") model.ProId = (int)row["ProId"];
                    if (row["StandardValueId"] != DBNull.Value && row["StandardValueId"].ToString() != "") model.StandardValueId = (string)row["StandardValueId"];
                    if (row["Stock"] != DBNull.Value && row["Stock"].ToString() != "") model.Stock = (int)row["Stock"];
                    if (row["SNember"] != DBNull.Value && row["SNember"].ToString() != "") model.SNember = (string)row["SNember"];
                    if (row["BPrice"] != DBNull.Value && row["BPrice"].ToString() != "") model.BPrice = (decimal)row["BPrice"];
                    if (row["SPrice"] != DBNull.Value && row["SPrice"].ToString() != "") model.SPrice = (decimal)row["SPrice"];
                    if (row["OWeight"] != DBNull.Value && row["OWeight"].ToString() != "") model.OWeight = (decimal)row["OWeight"];
                    if (row["MPList"] != DBNull.Value && row["MPList"].ToString() != "") model.MPList = (string)row["MPList"];
                    
                }
                return model;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        
        /// <summary>
        /// 通过SQL语句获取对象列表
        /// </summary>
        /// <param name="safeSql">SQL语句</param>
        /// <returns>SSF_ProStandardValue泛型集合</returns>
        public static IList<SSF_ProStandardValue> GetSSF_ProStandardValuesBySql(string safeSql)
        {
            // An empty result returns an empty list, not null.
            List<SSF_ProStandardValue> listSSF_ProStandardValue = new List<SSF_ProStandardValue>();

            try
            {
                // The text is executed exactly as given, so any values must already be part of the
                // string.
                DataTable dataTable = DBHelper.GetDataSet(safeSql);
                SSF_ProStandardValue model;
                foreach (DataRow row in dataTable.Rows)
                {
                    // A new model is created for each row so that list entries do not share state.
                    model = new SSF_ProStandardValue();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") model.Id = (int)row["Id"];
                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "") model.ProId = (int)row["ProId"];
                    if (row["StandardValueId"] != DBNull.Value && row["StandardValueId"].ToString() != "") model.StandardValueId = (string)row["StandardValueId"];
                    if (row["Stock"] != DBNull.Value && row["Stock"].ToString() != "") model.Stock = (int)row["Stock"];
                    if (row["SNember"] != DBNull.Value && row["SNember"].ToString() != "") model.SNember = (string)row["SNember"];
                    if (row["BPrice"] != DBNull.Value && row["BPrice"].ToString() != "") model.BPrice = (decimal)row["BPrice"];
                    if (row["SPrice"] != DBNull.Value && row["SPrice"].ToString() != "") model.SPrice = (decimal)row["SPrice"];
                    if (row["OWeight"] != DBNull.Value && row["OWeight"].ToString() != "") model.OWeight = (decimal)row["OWeight"];
                    if (row["MPList"] != DBNull.Value && row["MPList"].ToString() != "") model.MPList = (string)row["MPList"];
                    listSSF_ProStandardValue.Add(model);
                }
                return listSSF_ProStandardValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
         /// <summary>
        /// 通过SQL语句获取对象列表(可包含它参数)
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>SSF_ProStandardValue泛型集合</returns>
        public static IList<SSF_ProStandardValue> GetSSF_ProStandardValuesBySql(string sql, params SqlParameter[] values)
        {
            // If a caller passes no parameters, values is an empty array and the query runs
            // without bindings.
            List<SSF_ProStandardValue> listSSF_ProStandardValue = new List<SSF_ProStandardValue>();

            try
            {
                // Parameter names inside sql must match the names of the SqlParameters supplied in
                // values.
                DataTable dataTable = DBHelper.GetDataSet(sql, values);
                SSF_ProStandardValue model;
                foreach (DataRow row in dataTable.Rows)
                {
                    // The field mapping is the same as in the other overload and in
                    // GetSSF_ProStandardValueById, so a schema change has to be repeated in all
                    // three places.
                    model = new SSF_ProStandardValue();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") model.Id = (int)row["Id"];
                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "") model.ProId = (int)row["ProId"];
                    if (row["StandardValueId"] != DBNull.Value && row["StandardValueId"].ToString() != "") model.StandardValueId = (string)row["StandardValueId"];
                    if (row["Stock"] != DBNull.Value && row["Stock"].ToString() != "") model.Stock = (int)row["Stock"];
                    if (row["SNember"] != DBNull.Value && row["SNember"].ToString() != "") model.SNember = (string)row["SNember"];
                    if (row["BPrice"] != DBNull.Value && row["BPrice"].ToString() != "") model.BPrice = (decimal)row["BPrice"];
                    if (row["SPrice"] != DBNull.Value && row["SPrice"].ToString() != "") model.SPrice = (decimal)row["SPrice"];
                    if (row["OWeight"] != DBNull.Value && row["OWeight"].ToString() != "") model.OWeight = (decimal)row["OWeight"];
                    if (row["MPList"] != DBNull.Value && row["MPList"].ToString() != "") model.MPList = (string)row["MPList"];
                    listSSF_ProStandardValue.Add(model);
                }
                return listSSF_ProStandardValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 獲取當前產品下的全部產品規格詳情信息
        /// </summary>
        /// <param name="proId"></param>
        /// <returns></returns>
        public static List<SSF_ProStandardValue> GetAllSSF_ProStandardValuesByProId(int proId)
        {
            // proId is an int, so it is appended as its decimal digits. For example, 15 produces
            // "...where ProId=15".
            string safeSql = @"select * from SSF_ProStandardValue where ProId=" + proId;

            // The callee always builds and returns a List, so this as-cast yields that list rather
            // than null.
            return GetSSF_ProStandardValuesBySql(safeSql) as List<SSF_ProStandardValue>;
        }

        /// <summary>
        /// 通過產品Id刪除產品規格明細
        /// </summary>
        /// <param name="ProId"></param>
        public static void DeleteSSF_ProStandardValueByProId(int ProId)
        {
            // Removes every specification row for the product in one statement, not just one row.
            string safeSql = @"DELETE SSF_ProStandardValue WHERE ProId = @ProId";

            try
            {
                SqlParameter[] sqlParameters = new SqlParameter[] { new SqlParameter("@ProId", ProId) };
                DBHelper.ExecuteCommand(safeSql, sqlParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 通過產品Id和規格ID獲取產品規格
        /// </summary>
        /// <param name="Proid"></param>
        /// <param name="StandarIds"></param>
        /// <returns></returns>
        public static SSF_ProStandardValue GetSSF_ProStandardValueByProIdAndStandarValue(int Proid, string StandarIds)
        {
            // Only BPrice is selected, so every other property on the returned model stays at its
            // default.
            string safeSql = @"SELECT BPrice FROM SSF_ProStandardValue WHERE ProId = @ProId and StandardValueId = @StandardValueId";
            try
            {
                // A null StandarIds is sent as an empty string, so the query matches rows whose
                // StandardValueId is empty rather than comparing against NULL.
                DataTable dataTable = DBHelper.GetDataSet(safeSql, new SqlParameter("@ProId", Proid), new SqlParameter("@StandardValueId", (object)StandarIds ?? string.Empty));
                SSF_ProStandardValue model = new SSF_ProStandardValue();
                // With no match, the returned BPrice is the default; with several matches, the
                // last row's price wins.
                foreach (DataRow row in dataTable.Rows)
                {
                    if (row["BPrice"] != DBNull.Value && row["BPrice"].ToString() != "") model.BPrice = (decimal)row["BPrice"];
                }
                return model;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 獲取所有價格規格
        /// </summary>
        /// <param name="ProId"></param>
        /// <returns></returns>
        public static SSF_Product GetSSF_ProStandardChooise(int ProId)
        {
            // Aggregates over all rows for the product. With no rows, both MIN values come back as
            // NULL and COUNT as 0.
            var sql = string.Format(@"SELECT min(BPrice),min(SPrice),count(*)  FROM SSF_ProStandardValue where ProId = {0}",ProId);
            SSF_Product fiProStandarChooise = new SSF_Product();
            // The connection is created here so that this method, and not the reader helper,
            // closes it once reading is done.
            SqlConnection Conn = new SqlConnection(DBHelper.connectionString);
            using (SqlDataReader reader = DBHelper.GetReader(sql, Conn))
            {
                // An aggregate query without GROUP BY returns one row, so a single Read is enough.
                if (reader.Read())
                {
                    if (reader[0] != DBNull.Value && reader[0].ToString() != "")
                    {
                        // MainPrice is set only when the lowest BPrice is positive. For example, a
                        // minimum of 0 leaves MainPrice at its default.
                        if (Convert.ToDouble(reader[0])>0)
                        {
                            fiProStandarChooise.MainPrice = (decimal)reader[0];
                        }
                    }
                    // The same positive-only rule applies to the lowest SPrice, which goes to
                    // MartPrice.
                    if (reader[1] != DBNull.Value && reader[1].ToString() != "")
                    {
                        if (Convert.ToDouble(reader[1])>0)
                        {
                            fiProStandarChooise.MartPrice = (decimal)reader[1];
                        }
                    }
                    // Column 2 is the row count. The check below reacts only when the product has
                    // at least one specification row.
                    if (reader[2] != DBNull.Value && reader[2].ToString() != "")
                    {
                        if (Convert.ToInt32(reader[2])>0)
                        {
                            ((SSF_GetProductPassStandarChooise)fiProStandarChooise).ComStandar = false;
                        }
                    }
                }
                // The using block disposes only the reader, so the explicit Conn.Close is what
                // releases the connection.
                reader.Close();
                Conn.Close();
            }

            // Returns a partially filled SSF_Product that carries only the price fields set above.
            return fiProStandarChooise;
        }

        /// <summary>
        /// 獲取當前產品下庫存大於0的全部產品規格詳情信息
        /// </summary>
        /// <param name="proId"></param>
        /// <returns></returns>
        public static List<SSF_ProStandardValue> GetAllSSF_ProStandardValuesByProId_NollStock(int proId)
        {
            // Stock>0 excludes rows with zero or negative stock. As in the other ProId lookup,
            // proId is appended as digits.
            string safeSql = @"select * from SSF_ProStandardValue where Stock>0 and ProId=" + proId;

            // Uses the same single-string overload and List cast as
            // GetAllSSF_ProStandardValuesByProId.
            return GetSSF_ProStandardValuesBySql(safeSql) as List<SSF_ProStandardValue>;
        }

        #endregion
    }
}
