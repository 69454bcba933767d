/*
 * Keeps the SSF_OrderComTemplete table, whose rows hold a CompernyName, an IsUse state, a KFile
 * string and a CreateDate. An insert runs an INSERT plus SELECT @@IDENTITY and returns the
 * reloaded row. Delete by Id, the full update, and ModifyStateChange all return
 * DBHelper.ExecuteCommand's int result to the caller. ModifyStateChange changes only IsUse for one
 * Id and leaves the rest of the row alone. Readers map rows using a combined null and empty-text
 * check, and every database failure is printed to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DALTELIX.Models;
namespace DALTELIX.DAL
{
    public static class SSF_OrderComTempleteService
    {
        /// <summary>
        /// 绑定至OrderAdminCompany
        /// </summary>
        /// <param name="sSF_OrderComTemplete"></param>
        /// <returns></returns>
        public static SSF_OrderComTemplete AddSSF_OrderComTemplete(SSF_OrderComTemplete sSF_OrderComTemplete)
        {
            // Id is not inserted because the database generates it. CreateDate is taken from the
            // object, not set by this statement.
            string safeSql = @"INSERT SSF_OrderComTemplete
								(CompernyName,
								 IsUse,
								 KFile,
								 CreateDate)
						VALUES (@CompernyName, @IsUse, @KFile, @CreateDate)";
            // The appended SELECT makes the batch's scalar result the identity value generated for
            // this insert.
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                    new SqlParameter("@CompernyName", sSF_OrderComTemplete.CompernyName),
                    new SqlParameter("@IsUse", sSF_OrderComTemplete.IsUse),
                    new SqlParameter("@KFile", sSF_OrderComTemplete.KFile),
                    new SqlParameter("@CreateDate", sSF_OrderComTemplete.CreateDate),
                };
                // GetScalar's int result is used as the new Id for the reload.
                int ssF_OrderComTempleteId = DBHelper.GetScalar(safeSql, values);
                // The caller gets the row as stored, or an unfilled object if the re-read finds
                // nothing.
                return GetSSF_OrderComTempleteById(ssF_OrderComTempleteId);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 更改状态更改使用模版
        /// </summary>
        /// <param name="id"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public static int ModifyStateChange(int id, int state)
        {
            // Only the IsUse column of the one row with this Id changes. Other rows keep their
            // IsUse values, and nothing here limits which numbers state may hold.
            string safeSql = @"UPDATE SSF_OrderComTemplete SET IsUse=@IsUse WHERE Id=@Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
                  new SqlParameter("@Id", id),
                  new SqlParameter("@IsUse", state),
            };
                // Returns ExecuteCommand's int to the caller. For example, a caller could check
                // that it is 1 for one updated row.
                return DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }


        /// <summary>
        /// 绑定至OrderAdminCompany
        /// </summary>
        /// <param name="sSF_OrderComTemplete"></param>
        public static void DeleteSSF_OrderComTemplete(SSF_OrderComTemplete sSF_OrderComTemplete)
        {
            // Only the Id of the passed object is used, and the int result of the delete is
            // dropped here.
            DeleteSSF_OrderComTempleteById(sSF_OrderComTemplete.Id);
        }

        /// <summary>
        /// 绑定至OrderAdminCompany
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int DeleteSSF_OrderComTempleteById(int id)
        {
            // Matches by Id only. An unknown Id removes nothing and raises nothing from this
            // statement.
            string safeSql = @"DELETE SSF_OrderComTemplete WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
						new SqlParameter("@Id", id)
			            };
                return DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 绑定至OrderAdminCompany
        /// </summary>
        /// <param name="sSF_OrderComTemplete"></param>
        public static int ModifySSF_OrderComTemplete(SSF_OrderComTemplete sSF_OrderComTemplete)
        {
            // All four non-key columns are overwritten, including CreateDate, so the object must
            // carry the original date unless it is meant to change.
            string safeSql = @"UPDATE SSF_OrderComTemplete SET
								    CompernyName = @CompernyName,
								    IsUse = @IsUse,
								    KFile = @KFile,
								    CreateDate = @CreateDate WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
						    new SqlParameter("@Id", sSF_OrderComTemplete.Id),
						    new SqlParameter("@CompernyName", sSF_OrderComTemplete.CompernyName),
						    new SqlParameter("@IsUse", sSF_OrderComTemplete.IsUse),
						    new SqlParameter("@KFile", sSF_OrderComTemplete.KFile),
						    new SqlParameter("@CreateDate", sSF_OrderComTemplete.CreateDate)
			            };
                // Returns whatever int DBHelper.ExecuteCommand reports for the update.
                return DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 绑定至OrderAdminCompany
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderComTemplete> GetAllSSF_OrderComTempletes()
        {
            // There is no ORDER BY, so the list order is whatever the server returns.
            string safeSql = "SELECT * FROM SSF_OrderComTemplete";
            return GetSSF_OrderComTempletesBySql(safeSql);
        }

        /// <summary>
        /// 绑定至OrderAdminCompany
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_OrderComTemplete GetSSF_OrderComTempleteById(int id)
        {
            string safeSql = "SELECT * FROM SSF_OrderComTemplete WHERE Id = @Id";
            try
            {
                System.Data.DataTable dt =
            DBHelper.GetDataSet(safeSql, new SqlParameter[] { new SqlParameter("@Id", id) });
                // With no matching row, this new, unfilled object is returned instead of null.
                SSF_OrderComTemplete sSF_OrderComTemplete = new SSF_OrderComTemplete();
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    if (row["Id"] != null && row["Id"].ToString() != "")
                        sSF_OrderComTemplete.Id = (int)(row["Id"]);
                    if (row["CompernyName"] != null && row["CompernyName"].ToString() != "")
                        sSF_OrderComTemplete.CompernyName = (string)(row["CompernyName"]);
                    // NULL columns read as DBNull, whose ToString() is "", so they are skipped
                    // along with empty text. IsUse must come back as int for the unboxing cast.
                    if (row["IsUse"] != null && row["IsUse"].ToString() != "")
                        sSF_OrderComTemplete.IsUse = (int)(row["IsUse"]);
                    if (row["KFile"] != null && row["KFile"].ToString() != "")
                        sSF_OrderComTemplete.KFile = (string)(row["KFile"]);
                    // CreateDate is unboxed as DateTime, so the column must have a date-time type.
                    // A NULL date leaves the property at its default.
                    if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                        sSF_OrderComTemplete.CreateDate = (DateTime)(row["CreateDate"]);
                }
                return sSF_OrderComTemplete;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 绑定至OrderAdminCompany
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        public static IList<SSF_OrderComTemplete> GetSSF_OrderComTempletesBySql(string safeSql)
        {
            List<SSF_OrderComTemplete> SSF_OrderComTempletes = new List<SSF_OrderComTemplete>();
            try
            {
                // The SQL runs without parameters. It must return all five mapped columns, because
                // indexing a missing column throws.
                System.Data.DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    SSF_OrderComTemplete sSF_OrderComTemplete = new SSF_OrderComTemplete();
                    if (row["Id"] != null && row["Id"].ToString() != "")
                        sSF_OrderComTemplete.Id = (int)(row["Id"]);
                    if (row["CompernyName"] != null && row["CompernyName"].ToString() != "")
                        sSF_OrderComTemplete.CompernyName = (string)(row["CompernyName"]);
                    if (row["IsUse"] != null && row["IsUse"].ToString() != "")
                        sSF_OrderComTemplete.IsUse = (int)(row["IsUse"]);
                    if (row["KFile"] != null && row["KFile"].ToString() != "")
                        sSF_OrderComTemplete.KFile = (string)(row["KFile"]);
                    if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                        sSF_OrderComTemplete.CreateDate = (DateTime)(row["CreateDate"]);
                    // Every row becomes its own object, and an empty result gives an empty list.
                    SSF_OrderComTempletes.Add(sSF_OrderComTemplete);
                }
                return SSF_OrderComTempletes;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 绑定至OrderAdminCompany
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IList<SSF_OrderComTemplete> GetSSF_OrderComTempletesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_OrderComTemplete> SSF_OrderComTempletes = new List<SSF_OrderComTemplete>();
            try
            {
                // Same mapping as the one-argument overload, but the caller's parameters are
                // passed to DBHelper so the SQL can use placeholders.
                System.Data.DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    SSF_OrderComTemplete sSF_OrderComTemplete = new SSF_OrderComTemplete();
                    if (row["Id"] != null && row["Id"].ToString() != "")
                        sSF_OrderComTemplete.Id = (int)(row["Id"]);
                    if (row["CompernyName"] != null && row["CompernyName"].ToString() != "")
                        sSF_OrderComTemplete.CompernyName = (string)(row["CompernyName"]);
                    if (row["IsUse"] != null && row["IsUse"].ToString() != "")
                        sSF_OrderComTemplete.IsUse = (int)(row["IsUse"]);
                    if (row["KFile"] != null && row["KFile"].ToString() != "")
                        sSF_OrderComTemplete.KFile = (string)(row["KFile"]);
                    if (row["CreateDate"] != null && row["CreateDate"].ToString() != "")
                        sSF_OrderComTemplete.CreateDate = (DateTime)(row["CreateDate"]);
                    SSF_OrderComTempletes.Add(sSF_OrderComTemplete);
                }
                return SSF_OrderComTempletes;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }

        }
    }
}
