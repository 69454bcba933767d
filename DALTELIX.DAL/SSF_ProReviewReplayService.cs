/*
 * Reads and writes rows of the SSF_ProReviewReplay table through DBHelper, mapping each row to an
 * SSF_ProReviewReplay model and each model back to SQL parameters. Inserts, updates and deletes
 * send one statement each, and inserts then re-read the new row by its generated Id. All read
 * paths funnel through the same column-by-column mapping, which skips DBNull columns and leaves
 * those model properties at their defaults. Every method that catches an error writes its message
 * to the console and rethrows it, so callers still see the failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using DALTELIX.Models;
using System.Collections.Generic;

namespace DALTELIX.DAL
{
    public static class SSF_ProReviewReplayService
    {
        /// <summary>
        /// Inserts the reply and returns it as stored, re-read from the table, so the result
        /// carries the generated Id. The input object itself is not updated with the Id.
        /// </summary>
        public static SSF_ProReviewReplay AddSSF_ProReviewReplay(SSF_ProReviewReplay sSF_ProReviewReplay)
        {
            string sql = "INSERT SSF_ProReviewReplay (UserId, ReviewId, Content, ReplayDate, Verify, ReplayIp)VALUES (@UserId, @ReviewId, @Content, @ReplayDate, @Verify, @ReplayIp)";
            // Appending SELECT @@IDENTITY to the same batch makes GetScalar return the identity
            // value produced by this INSERT. That value becomes the key for the re-read below.
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] parameters = {
                    new SqlParameter("@UserId",sSF_ProReviewReplay.UserId),
                    new SqlParameter("@ReviewId",sSF_ProReviewReplay.ReviewId),
                    new SqlParameter("@Content",sSF_ProReviewReplay.Content),
                    new SqlParameter("@ReplayDate",sSF_ProReviewReplay.ReplayDate),
                    new SqlParameter("@Verify",sSF_ProReviewReplay.Verify),
                    new SqlParameter("@ReplayIp",sSF_ProReviewReplay.ReplayIp)};
                // The identity comes back as an int and is widened to long for
                // GetSSF_ProReviewReplayById. If the insert succeeds but the re-read finds no row,
                // the method returns null instead of throwing.
                int Id = DBHelper.GetScalar(sql, parameters);
                return GetSSF_ProReviewReplayById(Id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Only the Id of the passed object is used. The other properties play no part in choosing
        /// the row to delete.
        /// </summary>
        public static void DeleteSSF_ProReviewReplay(SSF_ProReviewReplay sSF_ProReviewReplay)
        {
            DeleteSSF_ProReviewReplayById(sSF_ProReviewReplay.Id);
        }

        public static void DeleteSSF_ProReviewReplayById(long id)
        {
            // Deleting an Id that does not exist affects no rows and raises no error here.
            string sql = "DELETE SSF_ProReviewReplay WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = { new SqlParameter("@Id", id) };
                DBHelper.ExecuteCommand(sql,parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static void ModifySSF_ProReviewReplay(SSF_ProReviewReplay sSF_ProReviewReplay)
        {
            // Overwrites every column of the row matching Id with the object's current values, so
            // any property the caller left at its default is written as that default.
            string sql = "UPDATE SSF_ProReviewReplay SET UserId = @UserId, ReviewId = @ReviewId, Content = @Content, ReplayDate = @ReplayDate, Verify = @Verify, ReplayIp = @ReplayIp WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = {
                new SqlParameter("@Id",sSF_ProReviewReplay.Id),
				    new SqlParameter("@UserId",sSF_ProReviewReplay.UserId),
				    new SqlParameter("@ReviewId",sSF_ProReviewReplay.ReviewId),
				    new SqlParameter("@Content",sSF_ProReviewReplay.Content),
				    new SqlParameter("@ReplayDate",sSF_ProReviewReplay.ReplayDate),
				    new SqlParameter("@Verify",sSF_ProReviewReplay.Verify),
				    new SqlParameter("@ReplayIp",sSF_ProReviewReplay.ReplayIp)};
                DBHelper.ExecuteCommand(sql,parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static IList<SSF_ProReviewReplay> GetAllSSF_ProReviewReplays()
        {
            string sql = "SELECT * FROM SSF_ProReviewReplay";
            return GetSSF_ProReviewReplaysBySql(sql);
        }

        public static IList<SSF_ProReviewReplay> GetAllSSF_ProReviewReplaysNew()
        {
            // Returns only replies whose Verify column is 0. Rows with any other value, or a NULL
            // Verify, are excluded.
            string sql = "SELECT * FROM SSF_ProReviewReplay where Verify=0";
            return GetSSF_ProReviewReplaysBySql(sql);
        }

        /// <summary>
        /// Returns null when no row has this Id, so callers must check for null before using the
        /// result.
        /// </summary>
        public static SSF_ProReviewReplay GetSSF_ProReviewReplayById(long id)
        {
            string sql = "SELECT * FROM SSF_ProReviewReplay WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = { 
                        new SqlParameter("@Id",id)
                    };
                DataTable dt = DBHelper.GetDataSet(sql,parameters);
                if (dt.Rows.Count > 0)
                {
                    SSF_ProReviewReplay sSF_ProReviewReplay = new SSF_ProReviewReplay();
                    // The WHERE on Id normally yields at most one row. If more came back, each row
                    // would overwrite the same object, and the last row's non-null columns would
                    // win.
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["Id"] != DBNull.Value)
                            sSF_ProReviewReplay.Id = (long)row["Id"];
                        if (row["UserId"] != DBNull.Value)
                            sSF_ProReviewReplay.UserId = (string)row["UserId"];
                        if (row["ReviewId"] != DBNull.Value)
                            sSF_ProReviewReplay.ReviewId = (int)row["ReviewId"];
                        if (row["Content"] != DBNull.Value)
                            sSF_ProReviewReplay.Content = (string)row["Content"];
                        if (row["ReplayDate"] != DBNull.Value)
                            sSF_ProReviewReplay.ReplayDate = (DateTime)row["ReplayDate"];
                        if (row["Verify"] != DBNull.Value)
                            sSF_ProReviewReplay.Verify = (int)row["Verify"];
                        if (row["ReplayIp"] != DBNull.Value)
                            sSF_ProReviewReplay.ReplayIp = (string)row["ReplayIp"];
                    }
                    return sSF_ProReviewReplay;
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
        /// Runs the given SQL text as is, with no parameters, and maps every returned row to a new
        /// model in result order. No rows gives an empty list, not null. The query must return all
        /// seven mapped columns, or the row indexer throws.
        /// </summary>
        public static IList<SSF_ProReviewReplay> GetSSF_ProReviewReplaysBySql(string safeSql)
        {
            List<SSF_ProReviewReplay> sSF_ProReviewReplays = new List<SSF_ProReviewReplay>();
            try
            {
                DataTable reader = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in reader.Rows)
                {
                    SSF_ProReviewReplay sSF_ProReviewReplay = new SSF_ProReviewReplay();
                    if (row["Id"] != DBNull.Value) sSF_ProReviewReplay.Id = (long)row["Id"];
                    if (row["UserId"] != DBNull.Value) sSF_ProReviewReplay.UserId = (string)row["UserId"];
                    if (row["ReviewId"] != DBNull.Value) sSF_ProReviewReplay.ReviewId = (int)row["ReviewId"];
                    if (row["Content"] != DBNull.Value) sSF_ProReviewReplay.Content = (string)row["Content"];
                    if (row["ReplayDate"] != DBNull.Value) sSF_ProReviewReplay.ReplayDate = (DateTime)row["ReplayDate"];
                    if (row["Verify"] != DBNull.Value) sSF_ProReviewReplay.Verify = (int)row["Verify"];
                    if (row["ReplayIp"] != DBNull.Value) sSF_ProReviewReplay.ReplayIp = (string)row["ReplayIp"];
                    sSF_ProReviewReplays.Add(sSF_ProReviewReplay);
                }
                return sSF_ProReviewReplays;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// Same mapping as the overload above, but the values travel as SqlParameters, so the SQL
        /// text can refer to them by name.
        /// </summary>
        public static IList<SSF_ProReviewReplay> GetSSF_ProReviewReplaysBySql(string sql,params SqlParameter[] values)
        {
            List<SSF_ProReviewReplay> sSF_ProReviewReplays = new List<SSF_ProReviewReplay>();
            try
            {
                DataTable reader = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in reader.Rows)
                {
                    SSF_ProReviewReplay sSF_ProReviewReplay = new SSF_ProReviewReplay();
                    if (row["Id"] != DBNull.Value) sSF_ProReviewReplay.Id = (long)row["Id"];
                    if (row["UserId"] != DBNull.Value) sSF_ProReviewReplay.UserId = (string)row["UserId"];
                    if (row["ReviewId"] != DBNull.Value) sSF_ProReviewReplay.ReviewId = (int)row["ReviewId"];
                    if (row["Content"] != DBNull.Value) sSF_ProReviewReplay.Content = (string)row["Content"];
                    if (row["ReplayDate"] != DBNull.Value) sSF_ProReviewReplay.ReplayDate = (DateTime)row["ReplayDate"];
                    if (row["Verify"] != DBNull.Value) sSF_ProReviewReplay.Verify = (int)row["Verify"];
                    if (row["ReplayIp"] != DBNull.Value) sSF_ProReviewReplay.ReplayIp = (string)row["ReplayIp"];
                    sSF_ProReviewReplays.Add(sSF_ProReviewReplay);
                }
                return sSF_ProReviewReplays;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static IList<SSF_ProReviewReplay> GetSSF_ProReviewReplayByReviewId(int reviewId)
        {
            // The int is formatted straight into the SQL text. For example, reviewId 42 gives
            // "where ReviewId=42". Results are ordered by ReplayDate ascending, oldest reply
            // first.
            string sql = string.Format("select * from SSF_ProReviewReplay where ReviewId={0} order by ReplayDate", reviewId);
            return GetSSF_ProReviewReplaysBySql(sql);
        }
    }
}
