/*
 * Reads and writes the SSF_Province table (Id, Code, Name) as SSF_Province objects through
 * DBHelper. Inserts return the stored row by rereading it with GetSSF_ProvinceById. The full-table
 * read funnels into GetSSF_ProvincesBySql, which shares its row-to-object mapping with the
 * parameterized overload. The two single-row lookups differ on a miss: the lookup by Id returns
 * null, while the lookup by Code returns an object with nothing filled in. Each method that
 * catches an exception prints its message to the console and rethrows it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_ProvinceService
    {
        #region Add
        public static SSF_Province AddSSF_Province(SSF_Province sSF_Province)
        {
            // Only Code and Name are inserted; Id is left for the database to generate and is read
            // back by the appended SELECT @@IDENTITY.
            string safeSql = "INSERT SSF_Province (Code, Name)VALUES (@Code,@Name)";
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = {  
				        	new SqlParameter("@Code", sSF_Province.Code),
				        	new SqlParameter("@Name", sSF_Province.Name)
			        };

                Int32 id = (Int32)DBHelper.GetScalar(safeSql, values);

                // Rereading by the new Id returns the row as stored, including its generated Id.
                return GetSSF_ProvinceById(id);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
        #endregion

        #region Delete
        public static void DeleteSSF_Province(SSF_Province sSF_Province)
        {
            // Only the Id of the passed object is used; a null argument throws here before any SQL
            // runs.
            DeleteSSF_ProvinceById(sSF_Province.Id);
        }

        public static void DeleteSSF_ProvinceById(Int32 id)
        {
            // An Id with no row deletes nothing, and no error is raised.
            string safeSql = "DELETE SSF_Province WHERE Id = @Id";

            try
            {
                SqlParameter[] values = 
			        	{
				        	new SqlParameter("@id", id)
			        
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
        public static void ModifySSF_Province(SSF_Province sSF_Province)
        {
            // Code and Name are both replaced from the object; its Id picks the row, and an
            // unknown Id changes nothing.
            string safeSql = "UPDATE SSF_Province SET Code = @Code ,Name = @Name WHERE Id = @Id";

            try
            {
                SqlParameter[] values = {  
				        	new SqlParameter("@Id", sSF_Province.Id),
				        	new SqlParameter("@Code", sSF_Province.Code),
				        	new SqlParameter("@Name", sSF_Province.Name)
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
        public static IList<SSF_Province> GetAllSSF_Provinces()
        {
            string safeSql = "SELECT * FROM SSF_Province";

            return GetSSF_ProvincesBySql(safeSql);
        }


        /// <summary>
        /// Unlike GetSSF_ProvinceByCode, this lookup returns null when no row has the id, so
        /// callers must check for null before using the result.
        /// </summary>
        public static SSF_Province GetSSF_ProvinceById(int id)
        {
            string safeSql = "SELECT * FROM SSF_Province WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
											new SqlParameter("@Id", id)
                                        };
                DataTable dt = DBHelper.GetDataSet(safeSql, values);
                if (dt.Rows.Count > 0)
                {
                    SSF_Province sSF_Province = new SSF_Province();

                    foreach (DataRow row in dt.Rows)
                    {
                        // Besides DBNull, values whose text is empty are skipped too, so an empty
                        // Code or Name leaves the property as constructed instead of setting it to
                        // an empty string.
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        {
                            sSF_Province.Id = (int)row["Id"];
                        }

                        if (row["Code"] != DBNull.Value && row["Code"].ToString() != "")
                        {
                            sSF_Province.Code = (string)row["Code"];
                        }

                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
                        {
                            sSF_Province.Name = (string)row["Name"];
                        }
                    }

                    return sSF_Province;
                }

                // Reached only when the query returned no rows.
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }


        }

        /// <summary>
        /// An object is returned in every case: with no match its fields stay as constructed, and
        /// if several rows share the code, the last row read overwrites the earlier ones.
        /// </summary>
        public static SSF_Province GetSSF_ProvinceByCode(string code)
        {
            string safeSql = "SELECT * FROM SSF_Province WHERE Code = @code";
            try
            {
                SqlParameter[] values = {
											new SqlParameter("@code", code)
                                        };
                DataTable dt = DBHelper.GetDataSet(safeSql, values);
                SSF_Province sSF_Province = new SSF_Province();

                foreach (DataRow row in dt.Rows)
                {
                    // Only DBNull is skipped here, so an empty Code or Name is copied as an empty
                    // string, unlike in GetSSF_ProvinceById.
                    if (row["Id"] != DBNull.Value)
                    {
                        sSF_Province.Id = (int)row["Id"];
                    }

                    if (row["Code"] != DBNull.Value)
                    {
                        sSF_Province.Code = (string)row["Code"];
                    }

                    if (row["Name"] != DBNull.Value)
                    {
                        sSF_Province.Name = (string)row["Name"];
                    }
                }

                return sSF_Province;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// The SQL text is executed unchanged with no parameters; each row becomes its own
        /// SSF_Province, with DBNull columns left unset, and an empty result gives an empty list
        /// rather than null.
        /// </summary>
        public static IList<SSF_Province> GetSSF_ProvincesBySql(string safeSql)
        {
            List<SSF_Province> sSF_Provinces = new List<SSF_Province>();

            try
            {

                DataTable dt = DBHelper.GetDataSet(safeSql);


                foreach (DataRow row in dt.Rows)
                {
                    SSF_Province sSF_Province = new SSF_Province();

                    if (row["Id"] != DBNull.Value)
                    {
                        sSF_Province.Id = (int)row["Id"];
                    }

                    if (row["Code"] != DBNull.Value)
                    {
                        sSF_Province.Code = (string)row["Code"];
                    }

                    if (row["Name"] != DBNull.Value)
                    {
                        sSF_Province.Name = (string)row["Name"];
                    }



                    sSF_Provinces.Add(sSF_Province);
                }

                return sSF_Provinces;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }


        }

        /// <summary>
        /// This overload maps rows in the same way as the single-argument one, but passes values
        /// bound to placeholders in sql.
        /// </summary>
        public static IList<SSF_Province> GetSSF_ProvincesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Province> sSF_Provinces = new List<SSF_Province>();

            try
            {

                DataTable dt = DBHelper.GetDataSet(sql, values);


                foreach (DataRow row in dt.Rows)
                {
                    SSF_Province sSF_Province = new SSF_Province();

                    if (row["Id"] != DBNull.Value)
                    {
                        sSF_Province.Id = (int)row["Id"];
                    }

                    if (row["Code"] != DBNull.Value)
                    {
                        sSF_Province.Code = (string)row["Code"];
                    }

                    if (row["Name"] != DBNull.Value)
                    {
                        sSF_Province.Name = (string)row["Name"];
                    }



                    sSF_Provinces.Add(sSF_Province);
                }

                return sSF_Provinces;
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
