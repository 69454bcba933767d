/*
 * Maps rows of the SSF_ProTag table (Id, TName, ProId) to SSF_ProTag objects through static calls
 * into DBHelper, covering insert, delete, update and several reads. Writes and lookups by Id bind
 * their values as SqlParameter objects, while the list helpers run whatever SQL text they are
 * given. Add inserts a row and then rereads it through GetSSF_ProTagById. Both full-table reads
 * funnel into GetSSF_ProTagsBySql, which turns each DataRow into one object. Each method that
 * catches an exception prints its message to the console and rethrows it, so callers still see the
 * failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_ProTagService
    {
        #region Add
        public static SSF_ProTag AddSSF_ProTag(SSF_ProTag sSF_ProTag)
        {
            // The SELECT @@IDENTITY appended to the insert makes the batch return the identity
            // value generated for the new row, which GetScalar hands back.
            string safeSql = "INSERT SSF_ProTag (TName,ProId)VALUES (@TName,@ProId)";
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = {  
				        	new SqlParameter("@TName", sSF_ProTag.TName),
				        	new SqlParameter("@ProId", sSF_ProTag.ProId)
			        };

                Int32 id = (Int32)DBHelper.GetScalar(safeSql, values);

                // The new Id is used to read the row back, so the returned object shows what the
                // database stored rather than the caller's instance.
                return GetSSF_ProTagById(id);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
        #endregion

        #region Delete
        public static void DeleteSSF_ProTag(SSF_ProTag sSF_ProTag)
        {
            // Only the Id of the passed object is used; a null argument fails here with a
            // NullReferenceException before any SQL runs.
            DeleteSSF_ProTagById(sSF_ProTag.Id);
        }

        public static void DeleteSSF_ProTagById(Int32 id)
        {
            // An Id with no matching row deletes nothing, and ExecuteCommand's result is not
            // checked, so no error is raised.
            string safeSql = "DELETE SSF_ProTag WHERE Id = @Id";

            try
            {
                SqlParameter[] values = 
			        	{
				        	new SqlParameter("@Id", id)
			        
			        };
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region Modify
        public static void ModifySSF_ProTag(SSF_ProTag sSF_ProTag)
        {
            // Both columns are overwritten from the object's current values; the row is chosen by
            // Id, and an unknown Id updates nothing.
            string safeSql = "UPDATE SSF_ProTag SET TName = @TName, ProId = @ProId WHERE Id = @Id";

            try
            {
                SqlParameter[] values = {  
				        	new SqlParameter("@Id", sSF_ProTag.Id),
				        	new SqlParameter("@TName", sSF_ProTag.TName),
				        	new SqlParameter("@ProId", sSF_ProTag.ProId)
			        };
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
        #endregion

        #region Get
        public static IList<SSF_ProTag> GetAllSSF_ProTags()
        {
            string safeSql = "SELECT * FROM SSF_ProTag";

            return GetSSF_ProTagsBySql(safeSql);
        }


        public static IList<SSF_ProTag> GetAllSSF_ProTagss()
        {
            // Unlike GetAllSSF_ProTags, only rows whose Id is greater than 4 are returned; for Ids
            // 3, 5 and 9, the result holds the tags with Ids 5 and 9.
            string safeSql = "SELECT * FROM SSF_ProTag where Id > 4";

            return GetSSF_ProTagsBySql(safeSql);
        }


        /// <summary>
        /// A fresh SSF_ProTag is returned even when no row matches, so an unknown id gives an
        /// object with its fields as constructed rather than null.
        /// </summary>
        public static SSF_ProTag GetSSF_ProTagById(int id)
        {
            string safeSql = "SELECT * FROM SSF_ProTag WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
											new SqlParameter("@Id", id)
                                        };
                DataTable dt = DBHelper.GetDataSet(safeSql, values);
                SSF_ProTag sSF_ProTag = new SSF_ProTag();

                // If several rows came back, each would overwrite the same object and the last
                // row's values would win.
                foreach (DataRow row in dt.Rows)
                {
                    // DBNull columns are skipped and leave the property as constructed; the casts
                    // expect Id to be an int column and TName and ProId to be string columns.
                    if (row["Id"] != DBNull.Value)
                    {
                        sSF_ProTag.Id = (int)row["Id"];
                    }

                    if (row["TName"] != DBNull.Value)
                    {
                        sSF_ProTag.TName = (string)row["TName"];
                    }

                    if (row["ProId"] != DBNull.Value)
                    {
                        sSF_ProTag.ProId = (string)row["ProId"];
                    }
                }

                return sSF_ProTag;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }


        }

        /// <summary>
        /// The SQL text runs exactly as passed, with no parameters; the result holds one new object
        /// per row, and an empty list when no rows come back.
        /// </summary>
        public static IList<SSF_ProTag> GetSSF_ProTagsBySql(string safeSql)
        {
            List<SSF_ProTag> sSF_ProTags = new List<SSF_ProTag>();

            try
            {

                DataTable dt = DBHelper.GetDataSet(safeSql);


                foreach (DataRow row in dt.Rows)
                {
                    SSF_ProTag sSF_ProTag = new SSF_ProTag();

                    if (row["Id"] != DBNull.Value)
                    {
                        sSF_ProTag.Id = (int)row["Id"];
                    }

                    if (row["TName"] != DBNull.Value)
                    {
                        sSF_ProTag.TName = (string)row["TName"];
                    }

                    if (row["ProId"] != DBNull.Value)
                    {
                        sSF_ProTag.ProId = (string)row["ProId"];
                    }



                    sSF_ProTags.Add(sSF_ProTag);
                }

                return sSF_ProTags;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }


        }

        /// <summary>
        /// This uses the same row mapping as the single-argument overload, but binds values whose
        /// names must match the placeholders in sql.
        /// </summary>
        public static IList<SSF_ProTag> GetSSF_ProTagsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_ProTag> sSF_ProTags = new List<SSF_ProTag>();

            try
            {

                DataTable dt = DBHelper.GetDataSet(sql, values);


                foreach (DataRow row in dt.Rows)
                {
                    SSF_ProTag sSF_ProTag = new SSF_ProTag();

                    if (row["Id"] != DBNull.Value)
                    {
                        sSF_ProTag.Id = (int)row["Id"];
                    }

                    if (row["TName"] != DBNull.Value)
                    {
                        sSF_ProTag.TName = (string)row["TName"];
                    }

                    if (row["ProId"] != DBNull.Value)
                    {
                        sSF_ProTag.ProId = (string)row["ProId"];
                    }



                    sSF_ProTags.Add(sSF_ProTag);
                }

                return sSF_ProTags;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }


        }

        #endregion
    }
}
