/*
 * Stores and looks up rows of the SSF_SearchKey table, each holding a search key text, an OrderId
 * and a SearchCount. Inserts, updates and deletes send parameterized commands through DBHelper,
 * and an insert reads its new row back through GetSSF_SearchKeyById. Single-row lookups map the
 * row in place and return null when nothing matches. List lookups go through the two private
 * GetSSF_SearchKeysBySql overloads, and their callers' SQL orders rows by OrderId ascending. No
 * state is kept between calls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Collections.Generic;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_SearchKeyService
    {

        #region Method

        /// <summary>
        /// Inserts the key's text, OrderId and SearchCount, then returns the row fetched by the Id
        /// that DBHelper.GetScalar yields for the batch. The argument's own Id is not used. Errors
        /// are printed to the console and rethrown.
        /// </summary>
        public static SSF_SearchKey AddSSF_SearchKey(SSF_SearchKey sSF_SearchKey)
        {
            string insertString = "INSERT SSF_SearchKey (SearchKey,OrderId,SearchCount)"
                + "VALUES (@SearchKey,@OrderId,@SearchCount)";
            insertString += " ; SELECT @@IDENTITY"; //获得刚添加的Id
            try
            {
                SqlParameter[] parameters ={					
					new SqlParameter("@SearchKey", sSF_SearchKey.SearchKey),
					new SqlParameter("@OrderId", sSF_SearchKey.OrderId),
					new SqlParameter("@SearchCount", sSF_SearchKey.SearchCount)};
                int result = DBHelper.GetScalar(insertString, parameters);
                return GetSSF_SearchKeyById(result);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }




        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static void DeleteSSF_SearchKey(SSF_SearchKey sSF_SearchKey)
        {
            // The value returned by the Id overload is discarded here.
            DeleteSSF_SearchKeyById(sSF_SearchKey.Id);
        }
        /// <summary>
        /// Passes back the value DBHelper.ExecuteCommand returns for the DELETE, unlike the void
        /// entity overload above.
        /// </summary>
        public static int DeleteSSF_SearchKeyById(int id)
        {
            string query = "DELETE SSF_SearchKey WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters ={new SqlParameter("@Id", id)};
                return DBHelper.ExecuteCommand(query, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }



        /// <summary>
        /// Rewrites SearchKey, OrderId and SearchCount together for the row with the given Id. A
        /// caller raising SearchCount must therefore also pass the current key text and OrderId, or
        /// those columns are overwritten.
        /// </summary>
        public static void ModifySSF_SearchKey(SSF_SearchKey sSF_SearchKey)
        {
            string updateString = "UPDATE SSF_SearchKey SET SearchKey = @SearchKey, OrderId = @OrderId, SearchCount = @SearchCount WHERE Id = @Id";

            try
            {
                SqlParameter[] parameters ={
					new SqlParameter("@Id", sSF_SearchKey.Id),
					new SqlParameter("@SearchKey", sSF_SearchKey.SearchKey),
					new SqlParameter("@OrderId", sSF_SearchKey.OrderId),
					new SqlParameter("@SearchCount", sSF_SearchKey.SearchCount)};
                DBHelper.ExecuteCommand(updateString, parameters);

                return;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static IList<SSF_SearchKey> GetAllSSF_SearchKeys()
        {
            // Returns all keys, lowest OrderId first.
            string sql = "SELECT * FROM SSF_SearchKey order by OrderId asc";
            return GetSSF_SearchKeysBySql(sql);
        }
        /// <summary>
        /// Returns the first top keys by OrderId. Because top goes through Convert.ToInt32, "5"
        /// returns up to five rows, null becomes 0 and returns none, and non-numeric text throws
        /// FormatException before any query runs.
        /// </summary>
        public static IList<SSF_SearchKey> GetAllSSF_SearchKeyTools(string top)
        {
            string sql = "SELECT top (@Top) * FROM SSF_SearchKey order by OrderId asc";
            SqlParameter[] parameters = { new SqlParameter("@Top", Convert.ToInt32(top)) };
            return GetSSF_SearchKeysBySql(sql, parameters);
        }

        //根据Id获取一条记录
        public static SSF_SearchKey GetSSF_SearchKeyById(int id)
        {
            // Returns null when no row has this Id; if several rows matched, the last one's values
            // would be kept. Integer columns are cast with (int), so any other column type throws
            // InvalidCastException.
            string sql = "SELECT * FROM SSF_SearchKey WHERE Id = @Id";
            try
            {
                string safeSql = sql;
                SqlParameter[] values ={
					new SqlParameter("@Id", id)};
                DataTable dr = DBHelper.GetDataSet(safeSql, values);
                if (dr.Rows.Count > 0)
                {
                    SSF_SearchKey sSF_SearchKey = new SSF_SearchKey();
                    foreach (DataRow rdr in dr.Rows)
                    {
                        if (rdr["Id"] != DBNull.Value) sSF_SearchKey.Id = (int)rdr["Id"];
                        if (rdr["SearchKey"] != DBNull.Value) sSF_SearchKey.SearchKey = (string)rdr["SearchKey"];
                        if (rdr["OrderId"] != DBNull.Value) sSF_SearchKey.OrderId = (int)rdr["OrderId"];
                        if (rdr["SearchCount"] != DBNull.Value) sSF_SearchKey.SearchCount = (int)rdr["SearchCount"];
                    }
                    return sSF_SearchKey;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Maps each row of a parameterless query to a new SSF_SearchKey, leaving DBNull columns at
        /// the model's defaults. An empty result yields an empty list.
        /// </summary>
        private static IList<SSF_SearchKey> GetSSF_SearchKeysBySql(string safeSql)
        {
            List<SSF_SearchKey> sSF_SearchKeyList = new List<SSF_SearchKey>();
            try
            {
                DataTable dr = DBHelper.GetDataSet(safeSql);
                SSF_SearchKey sSF_SearchKey;
                foreach (DataRow rdr in dr.Rows)
                {
                    sSF_SearchKey = new SSF_SearchKey();
                    if (rdr["Id"] != DBNull.Value) sSF_SearchKey.Id = (int)rdr["Id"];
                    if (rdr["SearchKey"] != DBNull.Value) sSF_SearchKey.SearchKey = (string)rdr["SearchKey"];
                    if (rdr["OrderId"] != DBNull.Value) sSF_SearchKey.OrderId = (int)rdr["OrderId"];
                    if (rdr["SearchCount"] != DBNull.Value) sSF_SearchKey.SearchCount = (int)rdr["SearchCount"];
                    sSF_SearchKeyList.Add(sSF_SearchKey);
                }
                return sSF_SearchKeyList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Applies the same mapping to parameterized SQL; GetAllSSF_SearchKeyTools uses it to pass
        /// its TOP value.
        /// </summary>
        private static IList<SSF_SearchKey> GetSSF_SearchKeysBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_SearchKey> sSF_SearchKeyList = new List<SSF_SearchKey>();
            try
            {
                DataTable dr = DBHelper.GetDataSet(sql, values);
                SSF_SearchKey sSF_SearchKey;
                foreach (DataRow rdr in dr.Rows)
                {
                    sSF_SearchKey = new SSF_SearchKey();
                    if (rdr["Id"] != DBNull.Value) sSF_SearchKey.Id = (int)rdr["Id"];
                    if (rdr["SearchKey"] != DBNull.Value) sSF_SearchKey.SearchKey = (string)rdr["SearchKey"];
                    if (rdr["OrderId"] != DBNull.Value) sSF_SearchKey.OrderId = (int)rdr["OrderId"];
                    if (rdr["SearchCount"] != DBNull.Value) sSF_SearchKey.SearchCount = (int)rdr["SearchCount"];
                    sSF_SearchKeyList.Add(sSF_SearchKey);
                }
                return sSF_SearchKeyList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        public static SSF_SearchKey GetSSF_SearchKeysBySearchKey(string search)
        {
            // Looks up one key by exact text, sending a null search as an empty string. It returns
            // null when nothing matches, and if duplicate keys exist, the values of the last row
            // read win.
            string sql = @"SELECT * FROM SSF_SearchKey where SearchKey=@SearchKey";
            try
            {
                SqlParameter[] values = { new SqlParameter("@SearchKey", search ?? "") };
                DataTable dr = DBHelper.GetDataSet(sql, values);
                if (dr.Rows.Count > 0)
                {
                    SSF_SearchKey sSF_SearchKey = new SSF_SearchKey();
                    foreach (DataRow rdr in dr.Rows)
                    {
                        if (rdr["Id"] != DBNull.Value) sSF_SearchKey.Id = (int)rdr["Id"];
                        if (rdr["SearchKey"] != DBNull.Value) sSF_SearchKey.SearchKey = (string)rdr["SearchKey"];
                        if (rdr["OrderId"] != DBNull.Value) sSF_SearchKey.OrderId = (int)rdr["OrderId"];
                        if (rdr["SearchCount"] != DBNull.Value) sSF_SearchKey.SearchCount = (int)rdr["SearchCount"];
                    }
                    return sSF_SearchKey;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static int GetSSF_SearchKeysMaxOrder()
        {
            // Returns the highest OrderId by taking the first row in descending order; for
            // example, OrderIds 2, 5 and 9 give 9.
            string sql = @"select top 1 OrderId from SSF_SearchKey order by OrderId desc ";
            return DBHelper.GetScalar(sql);
        }
        #endregion
    }
}
