/*
 * Reads and writes the SSF_NewsType table (Id, TypeName, OrderId) through DBHelper with
 * parameterized SQL. Insert chains the identity from SELECT @@IDENTITY into GetSSF_NewsTypeById
 * and returns the reloaded row. The readers share one mapping pattern that skips NULL columns,
 * leaving those properties as a new SSF_NewsType holds them. Exceptions are written to the console
 * and rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_NewsTypeService
    {
        public static SSF_NewsType AddSSF_NewsType(SSF_NewsType sSF_NewsType)
        {
            string safeSql = @"INSERT SSF_NewsType (TypeName,OrderId)VALUES (@TypeName,@OrderId)";
            // Appending the identity query makes the INSERT and SELECT @@IDENTITY run in one
            // batch; the returned id then drives the reload below.
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] parameters   ={
             
                new SqlParameter("@TypeName", sSF_NewsType.TypeName),
                new SqlParameter("@OrderId", sSF_NewsType.OrderId)};
                int res = DBHelper.GetScalar(safeSql, parameters);
                // The reload yields the stored row, not the passed object, so the caller sees the
                // Id the database assigned.
                return GetSSF_NewsTypeById(res);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Discards the value returned by DeleteSSF_NewsTypeById; call that method directly when
        /// the result matters.
        /// </summary>
        public static void DeleteSSF_NewsType(SSF_NewsType sSF_NewsType)
        {
            DeleteSSF_NewsTypeById(sSF_NewsType.Id);
        }

        /// <summary>
        /// Returns the value DBHelper.ExecuteCommand gives for the DELETE.
        /// </summary>
        public static int DeleteSSF_NewsTypeById(int id)
        {
            string safeSql = @"DELETE SSF_NewsType WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters   ={new SqlParameter("@Id", id)};
                return DBHelper.ExecuteCommand(safeSql, parameters);
               
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Updates TypeName and OrderId of the row with the same Id. The command result is not
        /// returned, so an Id that matches nothing goes unreported.
        /// </summary>
        public static  void ModifySSF_NewsType(SSF_NewsType sSF_NewsType)
        {
            string safeSql = @"UPDATE SSF_NewsType SET TypeName = @TypeName, OrderId = @OrderId WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters   ={
                new SqlParameter("@Id", sSF_NewsType.Id),
                new SqlParameter("@TypeName", sSF_NewsType.TypeName),
                new SqlParameter("@OrderId", sSF_NewsType.OrderId)};
                DBHelper.ExecuteCommand(safeSql, parameters);
                
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        public static IList<SSF_NewsType> GetAllSSF_NewsTypes()
        {
            // Sorted by OrderId ascending; rows with equal OrderId have no fixed order among
            // themselves.
            string safeSql = @"SELECT * FROM SSF_NewsType order by OrderId";
            return GetSSF_NewsTypesBySql(safeSql);
        }

        /// <summary>
        /// Returns null when no row matches. Otherwise it returns the object filled from the last
        /// row read, with any NULL column left as a new SSF_NewsType holds it.
        /// </summary>
        public static SSF_NewsType GetSSF_NewsTypeById(int id)
        {
            string safeSql = @"SELECT * FROM SSF_NewsType WHERE Id = @Id";
            try
            {
                var ds = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", id));
                if (ds.Rows.Count > 0)
                {
                    var sSF_NewsType = new SSF_NewsType();
                    foreach (DataRow row in ds.Rows)
                    {
                        if (row["Id"] != DBNull.Value) sSF_NewsType.Id = (Int32)(row["Id"]);
                        if (row["TypeName"] != DBNull.Value) sSF_NewsType.TypeName = (String)(row["TypeName"]);
                        if (row["OrderId"] != DBNull.Value) sSF_NewsType.OrderId = (Int32)(row["OrderId"]);
                    }
                    return sSF_NewsType;
                }
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Public, so callers can pass any SELECT that yields Id, TypeName and OrderId columns. A
        /// missing column makes the row indexer throw, and an empty result gives an empty list.
        /// </summary>
        public static IList<SSF_NewsType> GetSSF_NewsTypesBySql(string safeSql)
        {
            var list = new List<SSF_NewsType>();

            try
            {
                var ds = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in ds.Rows)
                {
                    var sSF_NewsType = new SSF_NewsType();
                    if (row["Id"] != DBNull.Value) sSF_NewsType.Id = (Int32)(row["Id"]);
                    if (row["TypeName"] != DBNull.Value) sSF_NewsType.TypeName = (String)(row["TypeName"]);
                    if (row["OrderId"] != DBNull.Value) sSF_NewsType.OrderId = (Int32)(row["OrderId"]);
                    list.Add(sSF_NewsType);
                }

                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Parameterized counterpart of the overload above: values supplied by a caller travel as
        /// SqlParameters instead of being placed in the SQL text.
        /// </summary>
        public static IList<SSF_NewsType> GetSSF_NewsTypesBySql(string sql, params SqlParameter[] values)
        {
            var list = new List<SSF_NewsType>();
            try
            {
                var ds = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in ds.Rows)
                {
                    var sSF_NewsType = new SSF_NewsType();
                    if (row["Id"] != DBNull.Value) sSF_NewsType.Id = (Int32)(row["Id"]);
                    if (row["TypeName"] != DBNull.Value) sSF_NewsType.TypeName = (String)(row["TypeName"]);
                    if (row["OrderId"] != DBNull.Value) sSF_NewsType.OrderId = (Int32)(row["OrderId"]);
                    list.Add(sSF_NewsType);
                }

                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }
    }

}
