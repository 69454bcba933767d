/*
 * Maps the SSF_Area table to SSF_Area objects for insert, update, delete and lookups by id, code,
 * city or all rows, with every call going through DBHelper and values passed as SqlParameters. An
 * insert runs together with SELECT @@IDENTITY in one batch, so the new row can be read back by its
 * id and returned as the database holds it. The single-row lookups return null when nothing
 * matches. The list lookups share two row-mapping helpers that return an empty list when no rows
 * come back. Each try block writes the exception message to the console and throws the exception
 * again, so callers still see every failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_AreaService
    {
        /// <summary>
        /// Returns the area as read back from the table, not the object passed in, so the returned
        /// Id comes from the database; if that read finds no row, the result is null.
        /// </summary>
        public static SSF_Area AddSSF_Area(SSF_Area sSF_Area)
        {
            const string sql = @"INSERT SSF_Area (Code, Name, CityId)VALUES (@Code, @Name, @CityId)";
            // Both statements run as one batch, so the scalar that comes back is the identity
            // value created by this insert, and GetScalar's int result is used as the new Id.
            string sqlSelect = sql + " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] values = new SqlParameter[]
				{
					new SqlParameter("@Code", sSF_Area.Code),
					new SqlParameter("@Name", sSF_Area.Name),
					new SqlParameter("@CityId", sSF_Area.CityId),
				};
                int id = DBHelper.GetScalar(sqlSelect, values);

                return GetSSF_AreaById(id);
            }
            catch (Exception err1)
            {
                // The message is only logged here; the exception is thrown on to the caller, so a
                // failed insert never returns a value.
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// Only the Id of the passed object is used, so its other fields may hold anything.
        /// </summary>
        public static void DeleteSSF_Area(SSF_Area sSF_Area)
        {
            DeleteSSF_AreaById(sSF_Area.Id);
        }

        public static void DeleteSSF_AreaById(int id)
        {
            // Rows are matched by Id alone; an Id with no row deletes nothing, and the value
            // ExecuteCommand returns is not read.
            const string sql = "DELETE SSF_Area WHERE Id = @Id";
            try
            {

                SqlParameter[] values = new SqlParameter[]{
                    new SqlParameter("@Id",id)
                };

                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        public static void ModifySSF_Area(SSF_Area sSF_Area)
        {
            // All three editable columns are overwritten from the object, so a caller changing one
            // field should pass an object loaded with the current values of the others; an unknown
            // Id updates nothing.
            const string sql = "UPDATE SSF_Area SET Code = @Code, Name = @Name, CityId = @CityId WHERE Id = @Id";
            try
            {

                SqlParameter[] values = new SqlParameter[]
				{
                    new SqlParameter("@Id",sSF_Area.Id),
					new SqlParameter("@Code", sSF_Area.Code),
					new SqlParameter("@Name", sSF_Area.Name),
					new SqlParameter("@CityId", sSF_Area.CityId),
				};

                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        public static IList<SSF_Area> GetAllSSF_Areas()
        {
            const string sql = "SELECT * FROM SSF_Area";
            return GetSSF_AreasBySql(sql);
        }

        /// <summary>
        /// CityId is compared as text. A null cid is sent as an empty string instead of null, so it
        /// matches only rows whose CityId is empty.
        /// </summary>
        public static IList<SSF_Area> GetAreasByCity(string cid)
        {
            const string sql = "SELECT * FROM SSF_Area where CityId=@CityId";
            return GetSSF_AreasBySql(sql, new SqlParameter("@CityId", (object)cid ?? string.Empty));
        }

        /// <summary>
        /// Returns null when no row has this Id. The loop copies each row onto the same object, so
        /// if several rows came back, the values of the last one would remain.
        /// </summary>
        public static SSF_Area GetSSF_AreaById(int id)
        {
            const string sql = "SELECT * FROM SSF_Area WHERE Id = @Id";

            try
            {
                DataTable data = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));
                if (data.Rows.Count > 0)
                {
                    SSF_Area u = new SSF_Area();

                    foreach (DataRow row in data.Rows)
                    {
                        // A column is copied only when it is neither DBNull nor empty text, so
                        // those columns keep the default values of a new SSF_Area.
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                            u.Id = (int)row["Id"];
                        if (row["Code"] != DBNull.Value && row["Code"].ToString() != "")
                            u.Code = (string)row["Code"];
                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
                            u.Name = (string)row["Name"];
                        if (row["CityId"] != DBNull.Value && row["CityId"].ToString() != "")
                            u.CityId = (string)row["CityId"];
                    }
                    return u;
                }
                return null;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// Works like GetSSF_AreaById but matches on Code; if several areas share a code, the
        /// fields of the last row returned stay in the result, and no ORDER BY fixes which row that
        /// is.
        /// </summary>
        public static SSF_Area GetSSF_AreaByCode(string code)
        {
            const string sql = "SELECT * FROM SSF_Area WHERE Code = @Code";

            try
            {
                DataTable data = DBHelper.GetDataSet(sql, new SqlParameter("@Code", code));

                if (data.Rows.Count > 0)
                {
                    SSF_Area u = new SSF_Area();

                    foreach (DataRow row in data.Rows)
                    {
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                            u.Id = (int)row["Id"];
                        if (row["Code"] != DBNull.Value && row["Code"].ToString() != "")
                            u.Code = (string)row["Code"];
                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
                            u.Name = (string)row["Name"];
                        if (row["CityId"] != DBNull.Value && row["CityId"].ToString() != "")
                            u.CityId = (string)row["CityId"];
                    }
                    return u;
                }
                return null;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// Runs SQL with no parameters and maps each row to a new SSF_Area. Unlike the single-row
        /// lookups it skips only DBNull, so an empty Code or Name is kept as an empty string here.
        /// </summary>
        private static IList<SSF_Area> GetSSF_AreasBySql(string safeSql)
        {
            List<SSF_Area> list = new List<SSF_Area>();
            try
            {
                DataTable data = DBHelper.GetDataSet(safeSql);
                SSF_Area u;
                foreach (DataRow row in data.Rows)
                {
                    u = new SSF_Area();
                    if (row["Id"] != DBNull.Value)
                        u.Id = (int)row["Id"];
                    if (row["Code"] != DBNull.Value)
                        u.Code = (string)row["Code"];
                    if (row["Name"] != DBNull.Value)
                        u.Name = (string)row["Name"];
                    if (row["CityId"] != DBNull.Value)
                        u.CityId = (string)row["CityId"];
                    list.Add(u);
                }
                return list;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        private static IList<SSF_Area> GetSSF_AreasBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Area> list = new List<SSF_Area>();
            try
            {
                DataTable data = DBHelper.GetDataSet(sql, values);
                SSF_Area u;
                foreach (DataRow row in data.Rows)
                {
                    u = new SSF_Area();
                    if (row["Id"] != DBNull.Value)
                        u.Id = (int)row["Id"];
                    if (row["Code"] != DBNull.Value)
                        u.Code = (string)row["Code"];
                    if (row["Name"] != DBNull.Value)
                        u.Name = (string)row["Name"];
                    if (row["CityId"] != DBNull.Value)
                        u.CityId = (string)row["CityId"];
                    list.Add(u);
                }
                return list;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

    }
}
