/*
 * Maps rows of the SSF_ModelList table to SSF_ModelList objects and back, with static methods for
 * insert, update, delete by Id or by Begl, and lookups by Id, by Begl, by Mname plus Begl, or all
 * rows. Every statement is parameterized and run through DBHelper. Reads go through GetDataSet and
 * then one of two private helpers that copy Id, Show, Mname, Mtext and Begl from each row. Insert
 * and lookup by Id are chained: the new identity comes back from the insert batch and is then read
 * back as a full object. Each database call writes the exception message to the console and
 * rethrows it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_ModelListService
    {
        public static SSF_ModelList AddSSF_ModelList(SSF_ModelList sSF_ModelList)
        {
            string safeSql = @"INSERT SSF_ModelList (Show, Mname, Mtext, Begl)VALUES (@Show, @Mname, @Mtext, @Begl) ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] parameters   ={
                new SqlParameter("@Show", sSF_ModelList.Show),
                new SqlParameter("@Mname", sSF_ModelList.Mname), 
                new SqlParameter("@Mtext", sSF_ModelList.Mtext), 
                new SqlParameter("@Begl", sSF_ModelList.Begl)};
                var res = DBHelper.GetScalar(safeSql, parameters);

                return GetSSF_ModelListById(res);

            }
            catch (Exception e)
            {
                // Only the message is written; the bare throw rethrows the same exception with its
                // original stack trace, so callers still see the failure.
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Uses only the Id of the passed object; a null argument throws before any SQL runs.
        /// </summary>
        public static  void DeleteSSF_ModelList(SSF_ModelList sSF_ModelList)
        {
            DeleteSSF_ModelListById(sSF_ModelList.Id);
        }

        public static void DeleteSSF_ModelListById(int id)
        {
            string safeSql = @"DELETE SSF_ModelList WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters   ={new SqlParameter("@Id", id)};
                 DBHelper.ExecuteCommand(safeSql, parameters);
                
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Deletes every module of one template type (Begl).
        /// </summary>
        public static void DeleteSSF_ModelListByBegl(int begl)
        {
            // Removes all rows sharing the Begl value; if none match, nothing is deleted and no
            // error is raised.
            string safeSql = @"DELETE SSF_ModelList WHERE Begl = @Begl";
            try
            {
                SqlParameter[] parameters = { new SqlParameter("@Begl", begl) };
                DBHelper.ExecuteCommand(safeSql, parameters);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Overwrites all four data columns of the row whose Id matches and returns whatever
        /// DBHelper.ExecuteCommand reports for the UPDATE. An Id with no row changes nothing.
        /// </summary>
        public static int ModifySSF_ModelList(SSF_ModelList sSF_ModelList)
        {
            string safeSql = @"UPDATE SSF_ModelList SET Show = @Show, Mname = @Mname, Mtext = @Mtext, Begl = @Begl WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters   ={new SqlParameter("@Id", sSF_ModelList.Id), new SqlParameter("@Show", sSF_ModelList.Show), new SqlParameter("@Mname", sSF_ModelList.Mname), new SqlParameter("@Mtext", sSF_ModelList.Mtext), new SqlParameter("@Begl", sSF_ModelList.Begl)};
                return DBHelper.ExecuteCommand(safeSql, parameters);
                
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        public static IList<SSF_ModelList> GetAllSSF_ModelLists()
        {
            string safeSql = @"SELECT * FROM SSF_ModelList";
            // The query has no ORDER BY, so rows come back in no guaranteed order.
            return GetSSF_ModelListsBySql(safeSql);
        }

        public static IList<SSF_ModelList> GetSSF_ModelListByBegl(int begl)
        {
            string sql = "select * from SSF_ModelList where Begl=@Begl";
            return GetSSF_ModelListsBySql(sql, new SqlParameter("@Begl", begl));
        }

        /// <summary>
        /// Returns null when no row has the Id. If several rows matched, each loop pass overwrites
        /// the same object, so the last row wins. A NULL in any mapped column makes its cast throw,
        /// which is logged and rethrown.
        /// </summary>
        public static SSF_ModelList GetSSF_ModelListById(int id)
        {
            string safeSql = @"SELECT * FROM SSF_ModelList WHERE Id = @Id";
            try
            {
                DataTable ds = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", id));
                if (ds.Rows.Count > 0)
                {
                    var sSF_ModelList = new SSF_ModelList();
                    foreach (DataRow row in ds.Rows)
                    {
                        sSF_ModelList.Id = (Int32)(row["Id"]);
                        sSF_ModelList.Show = (Int32)(row["Show"]);
                        sSF_ModelList.Mname = (String)(row["Mname"]);
                        sSF_ModelList.Mtext = (String)(row["Mtext"]);
                        sSF_ModelList.Begl = (Int32)(row["Begl"]);
                    }
                    return sSF_ModelList;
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
        /// Maps every row of an unparameterized query to a new object. An empty result gives an
        /// empty list, never null. Being private, it is called only by GetAllSSF_ModelLists.
        /// </summary>
        static IList<SSF_ModelList> GetSSF_ModelListsBySql(string safeSql)
        {
            var list = new List<SSF_ModelList>();

            try
            {
                DataTable ds = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in ds.Rows)
                {
                    var sSF_ModelList = new SSF_ModelList();
                    sSF_ModelList.Id = (Int32)(row["Id"]);
                    sSF_ModelList.Show = (Int32)(row["Show"]);
                    sSF_ModelList.Mname = (String)(row["Mname"]);
                    sSF_ModelList.Mtext = (String)(row["Mtext"]);
                    sSF_ModelList.Begl = (Int32)(row["Begl"]);

                    list.Add(sSF_ModelList);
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
        /// Same mapping as the overload above, for queries with parameters. The casts require Id,
        /// Show and Begl to hold Int32 values and Mname and Mtext to hold strings.
        /// </summary>
        static IList<SSF_ModelList> GetSSF_ModelListsBySql(string sql, params SqlParameter[] values)
        {
            var list = new List<SSF_ModelList>();
            try
            {
                DataTable ds = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in ds.Rows)
                {
                    var sSF_ModelList = new SSF_ModelList();
                    sSF_ModelList.Id = (Int32)(row["Id"]);
                    sSF_ModelList.Show = (Int32)(row["Show"]);
                    sSF_ModelList.Mname = (String)(row["Mname"]);
                    sSF_ModelList.Mtext = (String)(row["Mtext"]);
                    sSF_ModelList.Begl = (Int32)(row["Begl"]);

                    list.Add(sSF_ModelList);
                }

                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        public static IList<SSF_ModelList> GetModelByMNameAddBegl(string mname, int begl)
        {
            string sql = "select * from SSF_ModelList where Mname=@Mname and begl=@Begl";
            // A null mname is sent as DBNull. Under SQL Server's default ANSI_NULLS setting, Mname
            // = NULL matches no row, so the result is then an empty list.
            return GetSSF_ModelListsBySql(sql, new SqlParameter("@Mname", (object)mname ?? DBNull.Value), new SqlParameter("@Begl", begl));
        }

    }
}
