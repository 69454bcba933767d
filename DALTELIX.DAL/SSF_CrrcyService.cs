/*
 * Reads and writes the SSF_Crrcy table as SSF_Crrcy objects, using static methods that build
 * parameterized SQL and pass it to DBHelper. Adding a record runs an INSERT and SELECT @@IDENTITY
 * in one batch, then reloads the new row through GetSSF_CrrcyById, so the caller gets the stored
 * values back. The reading methods share the same column-by-column mapping from DataRow to object.
 * Each database call writes an exception's message to the console and then rethrows it, so callers
 * still see the failure.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DALTELIX.Models;
namespace DALTELIX.DAL
{
    public static class SSF_CrrcyService
    {
        /// <summary>
        /// 货币设置的添加
        /// </summary>
        /// <param name="sSF_Crrcy"></param>
        /// <returns></returns>
        public static SSF_Crrcy AddSSF_Crrcy(SSF_Crrcy sSF_Crrcy)
        {
            // Id is not in the column list, so its value comes from the database, not from the
            // passed object.
            string safeSql = @"INSERT SSF_Crrcy
								(CrrcyName,
								 CrrcyNum)
						VALUES (@CrrcyName, @CrrcyNum)";
            // Appending the SELECT makes the batch return the identity value generated in this
            // session. For example, if the insert produces Id 8, GetScalar yields 8 and row 8 is
            // re-read.
            safeSql += " ; SELECT @@IDENTITY";

            // Any failure, including one during the reload, has its message printed to the console
            // and is then rethrown unchanged to the caller.
            try
            {
                SqlParameter[] values = new SqlParameter[]{
                    new SqlParameter("@CrrcyName", sSF_Crrcy.CrrcyName),
                    new SqlParameter("@CrrcyNum", sSF_Crrcy.CrrcyNum)
                };
                int ssF_CrrcyId = DBHelper.GetScalar(safeSql, values);
                // The caller receives a fresh object read from the table, not the argument it
                // passed in.
                return GetSSF_CrrcyById(ssF_CrrcyId);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }
        /// <summary>
        /// 货币设置的删除
        /// </summary>
        /// <param name="sSF_Crrcy"></param>
        public static void DeleteSSF_Crrcy(SSF_Crrcy sSF_Crrcy)
        {
            // Only the Id of the passed object is used; its other properties play no part in the
            // delete.
            DeleteSSF_CrrcyById(sSF_Crrcy.Id);
        }

        /// <summary>
        /// 货币设置的删除
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_CrrcyById(int id)
        {
            // Rows are matched by Id alone. An Id that matches nothing deletes no rows, and this
            // statement raises nothing for it.
            string safeSql = @"DELETE SSF_Crrcy WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
						new SqlParameter("@Id", id)
			            };
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 修改货币设置相关信息
        /// </summary>
        /// <param name="sSF_Crrcy"></param>
        public static void ModifySSF_Crrcy(SSF_Crrcy sSF_Crrcy)
        {
            // Both non-key columns are overwritten from the object, so the object should carry
            // every current value, not only the changed one.
            string safeSql = @"UPDATE SSF_Crrcy SET
								    CrrcyName = @CrrcyName,
								    CrrcyNum = @CrrcyNum WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
						    new SqlParameter("@Id", sSF_Crrcy.Id),
						    new SqlParameter("@CrrcyName", sSF_Crrcy.CrrcyName),
						    new SqlParameter("@CrrcyNum", sSF_Crrcy.CrrcyNum)
			            };
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 读取所有货币设置相关信息
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Crrcy> GetAllSSF_Crrcies()
        {
            // There is no ORDER BY, so the list comes back in whatever order the server returns
            // the rows.
            string safeSql = "SELECT * FROM SSF_Crrcy";
            return GetSSF_CrrciesBySql(safeSql);
        }

        /// <summary>
        /// 根据ID读取货币设置相关信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_Crrcy GetSSF_CrrcyById(int id)
        {
            // If no row matches, the loop never runs and a new, unfilled SSF_Crrcy is returned
            // instead of null. Callers therefore cannot detect a missing Id with a null check.
            string safeSql = "SELECT * FROM SSF_Crrcy WHERE Id = @Id";
            try
            {
                System.Data.DataTable dt =
            DBHelper.GetDataSet(safeSql, new SqlParameter[] { new SqlParameter("@Id", id) });
                SSF_Crrcy sSF_Crrcy = new SSF_Crrcy();
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    // A NULL column reads as DBNull.Value, and its ToString() is "", so this test
                    // skips NULLs. It also skips empty strings, which leaves those properties at
                    // their defaults.
                    if (row["Id"] != null && row["Id"].ToString() != "")
                        sSF_Crrcy.Id = (int)(row["Id"]);
                    if (row["CrrcyName"] != null && row["CrrcyName"].ToString() != "")
                        sSF_Crrcy.CrrcyName = (string)(row["CrrcyName"]);
                    if (row["CrrcyNum"] != null && row["CrrcyNum"].ToString() != "")
                        sSF_Crrcy.CrrcyNum = (string)(row["CrrcyNum"]);
                }
                return sSF_Crrcy;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 根据SQL读取货币设置相关信息
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        public static IList<SSF_Crrcy> GetSSF_CrrciesBySql(string safeSql)
        {
            List<SSF_Crrcy> SSF_Crrcies = new List<SSF_Crrcy>();
            try
            {
                // The text is run as given, with no parameters. It must return Id, CrrcyName and
                // CrrcyNum columns, because indexing a missing column throws.
                System.Data.DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    // Each row gets its own new object. An empty result gives an empty list, not
                    // null.
                    SSF_Crrcy sSF_Crrcy = new SSF_Crrcy();
                    if (row["Id"] != null && row["Id"].ToString() != "")
                        sSF_Crrcy.Id = (int)(row["Id"]);
                    if (row["CrrcyName"] != null && row["CrrcyName"].ToString() != "")
                        sSF_Crrcy.CrrcyName = (string)(row["CrrcyName"]);
                    if (row["CrrcyNum"] != null && row["CrrcyNum"].ToString() != "")
                        sSF_Crrcy.CrrcyNum = (string)(row["CrrcyNum"]);
                    SSF_Crrcies.Add(sSF_Crrcy);
                }
                return SSF_Crrcies;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 根据SQL读取货币设置相关信息
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IList<SSF_Crrcy> GetSSF_CrrciesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Crrcy> SSF_Crrcies = new List<SSF_Crrcy>();
            try
            {
                // Uses the same mapping as the one-argument overload, but passes the caller's
                // parameters through so the SQL can use placeholders such as @Id.
                System.Data.DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    SSF_Crrcy sSF_Crrcy = new SSF_Crrcy();
                    if (row["Id"] != null && row["Id"].ToString() != "")
                        sSF_Crrcy.Id = (int)(row["Id"]);
                    if (row["CrrcyName"] != null && row["CrrcyName"].ToString() != "")
                        sSF_Crrcy.CrrcyName = (string)(row["CrrcyName"]);
                    if (row["CrrcyNum"] != null && row["CrrcyNum"].ToString() != "")
                        sSF_Crrcy.CrrcyNum = (string)(row["CrrcyNum"]);
                    SSF_Crrcies.Add(sSF_Crrcy);
                }
                return SSF_Crrcies;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }
    }
}
