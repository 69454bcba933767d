/*
 * Wraps ADO.NET calls to a single SQL Server database whose connection string comes from the
 * "conn" application setting. Every method except the two GetReader overloads opens its own
 * SqlConnection, runs one command with no timeout limit, and closes the connection before
 * returning, so no connection state is kept between calls. Errors raised while a command runs are
 * mostly absorbed. The non-query and scalar methods then return 0 or an empty string, and the
 * text-only GetDataSet returns null, while the parameterized GetDataSet rethrows. The GetReader
 * overloads take the caller's connection instead, and the caller must close both the reader and
 * that connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;


namespace DALTELIX.DAL
{
    /// <summary>
    /// SQL数据库操作类
    /// </summary>
    public static class DBHelper
    {



        /// <summary>
        /// Read once in the static constructor; each self-contained method builds a new connection
        /// from it.
        /// </summary>
        internal readonly static string connectionString;
        /// <summary>
        /// Holds the "edition" application setting, read once alongside the connection string and
        /// exposed read-only.
        /// </summary>
        public readonly static string sqledition;

        /// <summary>
        /// Runs once before the class is first used; a missing setting key leaves the matching
        /// field null rather than failing here.
        /// </summary>
        static DBHelper()
        {
            connectionString = System.Configuration.ConfigurationSettings.AppSettings["conn"];
            sqledition = System.Configuration.ConfigurationSettings.AppSettings["edition"];
        }


        /// <summary>
        /// 执行语句-增删改不需要参数 - 返回受影响的行数
        /// </summary>
        /// <param name="safeSql">sql语句</param>
        /// <returns>受影响的行数</returns>
        public static int ExecuteCommand(string safeSql)
        {
            // Stays 0 unless ExecuteNonQuery succeeds, so a failed statement and a statement that
            // touched no rows both return 0.
            int result = 0;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        // Open sits outside the try, so a connection failure propagates to the
                        // caller instead of turning into 0.
                        connection.Open();
                    }
                    // A timeout of 0 lets the command run with no time limit.
                    command.CommandTimeout = 0;
                    try
                    {
                        result = command.ExecuteNonQuery();
                    }
                    catch
                    {
                        // The error itself is discarded; calling Close here and again in finally
                        // does no harm, because closing an already closed connection does nothing.
                        connection.Close();
                    }
                    finally
                    {
                        connection.Close();
                    }

                }
            }
            return result;

        }

        /// <summary>
        /// 执行语句-增删改  需要多组参数 - 返回受影响的行数
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="values">参数集合</param>
        /// <returns>受影响的行数</returns>
        public static int ExecuteCommand(string sql, params SqlParameter[] values)
        {
            int result = 0;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    command.CommandTimeout = 0;
                    // Each parameter name used in sql must match one of the supplied parameters,
                    // e.g. @Id in the text needs a SqlParameter named @Id.
                    command.Parameters.AddRange(values);
                    try
                    {
                        result = command.ExecuteNonQuery();
                    }
                    catch
                    {
                        connection.Close();
                    }
                    finally
                    {
                        connection.Close();
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// 根据sql语句-不需要参数  - 返回影响的第一行第一列数据
        /// </summary>
        /// <param name="safeSql">sql语句</param>
        /// <returns>影响的第一行第一列数据</returns>
        public static string GetScalar1(string safeSql)
        {
            // Default that is returned when the scalar is DBNull, so a NULL value reads as an
            // empty string.
            string result = "";
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    command.CommandTimeout = 0;
                    try
                    {
                        // ExecuteScalar runs once and its value is reused, so the query executes
                        // a single time.
                        object value = command.ExecuteScalar();
                        // When no row comes back, ExecuteScalar gives null rather than DBNull;
                        // null passes this test, value.ToString() throws, and the catch returns
                        // the same empty string.
                        if (Convert.DBNull != value)
                        {
                            result = value.ToString();
                        }
                    }
                    catch
                    {
                        connection.Close();
                        return ""; ;
                    }
                    finally
                    {
                        connection.Close();
                    }


                }
            }
            return result;
        }

        /// <summary>
        /// 根据sql语句-不需要参数  - 返回影响的第一行第一列数据
        /// </summary>
        /// <param name="safeSql">sql语句</param>
        /// <returns>影响的第一行第一列数据</returns>
        public static int GetScalar(string safeSql)
        {
            int result = 0;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand(safeSql, connection))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    command.CommandTimeout = 0;
                    try
                    {
                        object value = command.ExecuteScalar();
                        // Convert.DBNull is DBNull.Value, so a NULL first column leaves 0; null
                        // from an empty result also passes this test, and Convert.ToInt32 turns it
                        // into 0.
                        if (Convert.DBNull != value)
                        {
                            // The single execution's result is the one converted. A value that
                            // cannot be converted to int lands in the catch and gives 0.
                            result = Convert.ToInt32(value);
                        }
                    }
                    catch
                    {
                        connection.Close();
                    }
                    finally
                    {
                        connection.Close();
                    }


                }
            }
            return result;
        }

        /// <summary>
        /// 根据sql语句-多组参数  - 返回影响的第一行第一列数据
        /// </summary>
        /// <param name="values">参数集合</param>
        /// <returns>影响的第一行第一列数据</returns>
        public static int GetScalar(params SqlParameter[] values)
        {
            int result = 0;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand())
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    command.CommandTimeout = 0;
                    command.Connection = connection;
                    // The stored procedure Pro_InsertOrder always runs here; only the parameters
                    // vary, and the first column of its first result row is returned.
                    command.CommandText = "Pro_InsertOrder";
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddRange(values);


                    try
                    {
                        // Without a DBNull check, a NULL result makes Convert.ToInt32 throw and
                        // the catch yields 0; null from no rows converts to 0 directly.
                        result = Convert.ToInt32(command.ExecuteScalar());
                    }
                    catch
                    {
                        connection.Close();
                    }
                    finally
                    {
                        connection.Close();
                    }

                }
            }

            return result;
        }

          public static int GetScalar(string sql, params SqlParameter[] values)
        {
            int result = 0;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    command.CommandTimeout = 0;
            
                    command.Parameters.AddRange(values);


                    try
                    {
                        result = Convert.ToInt32(command.ExecuteScalar());
                    }
                    catch
                    {
                        connection.Close();
                    }
                    finally
                    {
                        connection.Close();
                    }

                }
            }

            return result;
        }


        /// <summary>
        /// 根据sql语句  - 返回 DataTable
        /// </summary>
        /// <param name="safeSql">sql语句</param>
        /// <returns>DataTable数据集</returns>
        public static DataTable GetDataSet(string safeSql)
        {
            DataSet myDataSet = null;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 0;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                DataSet ds = new DataSet();
                try
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    cmd.Connection = connection;
                    cmd.CommandText = safeSql;
                    cmd.CommandType = CommandType.Text;
                    SqlDataAdapter myCommand = new SqlDataAdapter();
                    myCommand.SelectCommand = cmd;
                    // Fill loads every result set the batch returns; only the first one becomes
                    // the result.
                    myCommand.Fill(ds);
                    myDataSet = ds;
                    // Returning inside try still runs finally, so the connection closes before the
                    // caller gets the table; a statement with no result set leaves Tables empty,
                    // Tables[0] throws, and the catch leads to null.
                    return myDataSet.Tables[0];

                }
                catch
                {
                    connection.Close();
                }
                finally
                {
                    connection.Close();
                    
                }
            }
            // Reached only after a failure, so callers get null, not an empty table.
            return null;
        }

        /// <summary>
        /// 根据sql语句和参数  - 返回 DataTable
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="values">参数集合</param>
        /// <returns>DataTable数据集</returns>
        public static DataTable GetDataSet(string sql, params SqlParameter[] values)
        {
            DataSet myDataSet;
            SqlCommand cmd = new SqlCommand();
            cmd.CommandTimeout = 0 ;
            cmd.Parameters.AddRange(values);
            // This connection is not in a using block; the Close in finally releases it on both
            // success and failure.
            SqlConnection conn = new SqlConnection(connectionString);
            DataSet ds = new DataSet();
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                cmd.Connection = conn;
                cmd.CommandText = sql;
                // CommandType keeps its default, Text, so sql runs as a plain batch.
                SqlDataAdapter myCommand = new SqlDataAdapter(cmd);
                myCommand.Fill(ds);
                myDataSet = ds;
            }
            catch
            {
                // Unlike the text-only overload, errors here reach the caller.
                throw;
            }
            finally
            {
                conn.Close();
            }
            // Outside the try, so a batch with no result set throws here, after the connection is
            // already closed.
            return myDataSet.Tables[0];
        }


        /// <summary>
        /// 获取一个分页的阅读器
        /// </summary>
        /// <param name="safeSql">sql语句</param>
        /// <param name="con">连接数据库</param>
        /// <returns></returns>
        public static SqlDataReader GetReader(string safeSql, SqlConnection con)
        {
            // The caller owns con: it is opened here if needed but never closed, so the caller
            // must close both the reader and the connection after reading.
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }
            SqlCommand myCommand = new SqlCommand(safeSql, con);
           // Plain ExecuteReader, so closing the reader leaves con open.
           SqlDataReader myReader = myCommand.ExecuteReader();
            return myReader;
        }

         /// <summary>
        /// 获取一个分页的阅读器
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="con">连接数据库</param>
        /// <param name="values">参数集合</param>
        /// <returns></returns>
          public static SqlDataReader GetReader(string sql, SqlConnection con, params SqlParameter[] values)
        {
            // Unlike the other overload, this one never opens con, so the caller must pass an open
            // connection; otherwise ExecuteReader throws, and the catch closes con and returns
            // null.
            SqlDataReader reader = null;
            SqlConnection connection = con;
            {
                try
                {

                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddRange(values);
                    SqlDataReader myreader = command.ExecuteReader();
                    reader = myreader;
                }
                catch
                {
                    // Closes the caller's connection on failure, so a caller that reuses con must
                    // reopen it.
                    connection.Close();
                }

            }
            // null signals failure; on success the caller must close both the reader and con.
            return reader;

        }


    }
}
