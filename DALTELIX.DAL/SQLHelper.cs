/*
 * Runs a query text and returns the filled DataSet, using the same connection string as DBHelper.
 */
using System.Data;
using System.Data.SqlClient;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SQL数据库操作类（返回DataSet），连接串与DBHelper相同
    /// </summary>
    public static class SQLHelper
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        public static readonly string CONN_STRING = DBHelper.connectionString;

        /// <summary>
        /// 执行查询，返回DataSet
        /// </summary>
        public static DataSet ExecuteDataset(string safeSql)
        {
            DataSet ds = new DataSet();
            using (SqlConnection connection = new SqlConnection(CONN_STRING))
            {
                // Fill opens the closed connection itself and closes it again; the using block
                // disposes it even if Fill throws.
                new SqlDataAdapter(new SqlCommand(safeSql, connection)).Fill(ds);
            }
            return ds;
        }
    }
}
