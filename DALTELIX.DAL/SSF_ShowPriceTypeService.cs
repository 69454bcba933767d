/*
 * Stores price-display settings in the SSF_ShowPriceType table: six Int32 columns named for
 * showing market, main and members prices in lists and in detail views. All SQL is parameterized
 * and run through DBHelper. Insert reads back the identity with SELECT @@IDENTITY and reloads the
 * row through GetSSF_ShowPriceTypeById. The readers map each column only when it is neither DBNull
 * nor empty text, so missing values keep the starting values of a new SSF_ShowPriceType. Unlike
 * the other by-Id lookups shown, this one never returns null. Every database call writes the
 * exception message to the console and rethrows it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_ShowPriceTypeService
    {
        public static SSF_ShowPriceType AddSSF_ShowPriceType(SSF_ShowPriceType sSF_ShowPriceType)
        {
            // The six columns appear in the same order in the column list and in VALUES. Id is not
            // inserted; the value read by SELECT @@IDENTITY becomes the key for the reload.
            string safeSql = @"INSERT SSF_ShowPriceType (IsShowMarketPriceOfList, IsShowMainPriceOfList, IsShowMembersPriceOfList, IsShowMarketPriceOfDetail, IsShowMainPriceOfDetail, IsShowMembersPriceOfDetail)VALUES (@IsShowMarketPriceOfList, @IsShowMainPriceOfList, @IsShowMembersPriceOfList, @IsShowMarketPriceOfDetail, @IsShowMainPriceOfDetail, @IsShowMembersPriceOfDetail)";
            // Appending the identity query keeps it in the same batch as the INSERT, so it reports
            // the identity from that insert.
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] parameters   ={
                new SqlParameter("@IsShowMarketPriceOfList", sSF_ShowPriceType.IsShowMarketPriceOfList),
                new SqlParameter("@IsShowMainPriceOfList", sSF_ShowPriceType.IsShowMainPriceOfList),
                new SqlParameter("@IsShowMembersPriceOfList", sSF_ShowPriceType.IsShowMembersPriceOfList),
                new SqlParameter("@IsShowMarketPriceOfDetail", sSF_ShowPriceType.IsShowMarketPriceOfDetail),
                new SqlParameter("@IsShowMainPriceOfDetail", sSF_ShowPriceType.IsShowMainPriceOfDetail),
                new SqlParameter("@IsShowMembersPriceOfDetail", sSF_ShowPriceType.IsShowMembersPriceOfDetail)};
                // GetScalar's result is taken as an int and passed straight to the reload.
                int res = DBHelper.GetScalar(safeSql, parameters);
                // GetSSF_ShowPriceTypeById never returns null, so an id that finds no row would
                // produce an object with unset fields rather than null.
                return GetSSF_ShowPriceTypeById(res);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Deletes by the Id of the passed object only; its flag values play no part. A null
        /// argument throws before any SQL runs.
        /// </summary>
        public static void DeleteSSF_ShowPriceType(SSF_ShowPriceType sSF_ShowPriceType)
        {
            DeleteSSF_ShowPriceTypeById(sSF_ShowPriceType.Id);
        }

        public static void DeleteSSF_ShowPriceTypeById(int id)
        {
            // Removes the rows whose Id equals the argument. No match is not an error, and the
            // command result is discarded.
            string safeSql = @"DELETE SSF_ShowPriceType WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters   ={
                
                new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(safeSql, parameters);
                
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        public static void ModifySSF_ShowPriceType(SSF_ShowPriceType sSF_ShowPriceType)
        {
            // Rewrites all six columns at once, so every property on the passed object is written.
            // A caller changing one flag must carry the current values of the other five, or they
            // are overwritten with whatever the object holds.
            string safeSql = @"UPDATE SSF_ShowPriceType SET IsShowMarketPriceOfList = @IsShowMarketPriceOfList, IsShowMainPriceOfList = @IsShowMainPriceOfList, IsShowMembersPriceOfList = @IsShowMembersPriceOfList, IsShowMarketPriceOfDetail = @IsShowMarketPriceOfDetail, IsShowMainPriceOfDetail = @IsShowMainPriceOfDetail, IsShowMembersPriceOfDetail = @IsShowMembersPriceOfDetail WHERE Id = @Id";
            try
            {
                // The Id parameter is listed first, but SqlClient binds named parameters by name,
                // so the order in the array does not matter.
                SqlParameter[] parameters   ={
                new SqlParameter("@Id", sSF_ShowPriceType.Id), 
                new SqlParameter("@IsShowMarketPriceOfList", sSF_ShowPriceType.IsShowMarketPriceOfList), 
                new SqlParameter("@IsShowMainPriceOfList", sSF_ShowPriceType.IsShowMainPriceOfList), 
                new SqlParameter("@IsShowMembersPriceOfList", sSF_ShowPriceType.IsShowMembersPriceOfList), 
                new SqlParameter("@IsShowMarketPriceOfDetail", sSF_ShowPriceType.IsShowMarketPriceOfDetail), 
                new SqlParameter("@IsShowMainPriceOfDetail", sSF_ShowPriceType.IsShowMainPriceOfDetail), 
                new SqlParameter("@IsShowMembersPriceOfDetail", sSF_ShowPriceType.IsShowMembersPriceOfDetail)};
                DBHelper.ExecuteCommand(safeSql, parameters);
                
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Only the message reaches the console; the bare throw rethrows the same exception
                // with its original stack trace.
                throw;
            }
        }

        public static IList<SSF_ShowPriceType> GetAllSSF_ShowPriceTypes()
        {
            // No ORDER BY, so the order of the returned settings rows is not guaranteed.
            string safeSql = @"SELECT * FROM SSF_ShowPriceType";
            return GetSSF_ShowPriceTypesBySql(safeSql);
        }

        /// <summary>
        /// Always returns an object. With no matching row, the result is a fresh SSF_ShowPriceType
        /// whose Id was never set, so a miss shows only through unset fields, not through null.
        /// </summary>
        public static SSF_ShowPriceType GetSSF_ShowPriceTypeById(int id)
        {
            string safeSql = @"SELECT * FROM SSF_ShowPriceType WHERE Id = @Id";
            try
            {
                DataTable ds = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", id));
                // Created before the loop so there is something to return even when the query
                // finds nothing. With several rows, each pass overwrites it and the last row wins.
                var sSF_ShowPriceType = new SSF_ShowPriceType();
                foreach (DataRow row in ds.Rows)
                {
                    // Each column is copied only if it is not DBNull and its text form is not
                    // empty; a skipped column keeps its starting value. The cast still requires a
                    // non-null value to be an Int32, or it throws and the exception is logged and
                    // rethrown.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_ShowPriceType.Id = (Int32)(row["Id"]);
                    if (row["IsShowMarketPriceOfList"] != DBNull.Value && row["IsShowMarketPriceOfList"].ToString() != "") sSF_ShowPriceType.IsShowMarketPriceOfList = (Int32)(row["IsShowMarketPriceOfList"]);
                    if (row["IsShowMainPriceOfList"] != DBNull.Value && row["IsShowMainPriceOfList"].ToString() != "") sSF_ShowPriceType.IsShowMainPriceOfList = (Int32)(row["IsShowMainPriceOfList"]);
                    if (row["IsShowMembersPriceOfList"] != DBNull.Value && row["IsShowMembersPriceOfList"].ToString() != "") sSF_ShowPriceType.IsShowMembersPriceOfList = (Int32)(row["IsShowMembersPriceOfList"]);
                    if (row["IsShowMarketPriceOfDetail"] != DBNull.Value && row["IsShowMarketPriceOfDetail"].ToString() != "") sSF_ShowPriceType.IsShowMarketPriceOfDetail = (Int32)(row["IsShowMarketPriceOfDetail"]);
                    if (row["IsShowMainPriceOfDetail"] != DBNull.Value && row["IsShowMainPriceOfDetail"].ToString() != "") sSF_ShowPriceType.IsShowMainPriceOfDetail = (Int32)(row["IsShowMainPriceOfDetail"]);
                    if (row["IsShowMembersPriceOfDetail"] != DBNull.Value && row["IsShowMembersPriceOfDetail"].ToString() != "") sSF_ShowPriceType.IsShowMembersPriceOfDetail = (Int32)(row["IsShowMembersPriceOfDetail"]);
                }
                return sSF_ShowPriceType;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Rethrowing keeps the failure visible; the console line is the only local record
                // of it.
                throw;
            }
        }

        /// <summary>
        /// Maps each row of an unparameterized query into a new object, using the same per-column
        /// guards as the by-Id read. An empty result gives an empty list, never null.
        /// </summary>
        public static IList<SSF_ShowPriceType> GetSSF_ShowPriceTypesBySql(string safeSql)
        {
            var list = new List<SSF_ShowPriceType>();

            try
            {
                DataTable ds = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in ds.Rows)
                {
                    var sSF_ShowPriceType = new SSF_ShowPriceType();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_ShowPriceType.Id = (Int32)(row["Id"]);
                    if (row["IsShowMarketPriceOfList"] != DBNull.Value && row["IsShowMarketPriceOfList"].ToString() != "") sSF_ShowPriceType.IsShowMarketPriceOfList = (Int32)(row["IsShowMarketPriceOfList"]);
                    if (row["IsShowMainPriceOfList"] != DBNull.Value && row["IsShowMainPriceOfList"].ToString() != "") sSF_ShowPriceType.IsShowMainPriceOfList = (Int32)(row["IsShowMainPriceOfList"]);
                    if (row["IsShowMembersPriceOfList"] != DBNull.Value && row["IsShowMembersPriceOfList"].ToString() != "") sSF_ShowPriceType.IsShowMembersPriceOfList = (Int32)(row["IsShowMembersPriceOfList"]);
                    if (row["IsShowMarketPriceOfDetail"] != DBNull.Value && row["IsShowMarketPriceOfDetail"].ToString() != "") sSF_ShowPriceType.IsShowMarketPriceOfDetail = (Int32)(row["IsShowMarketPriceOfDetail"]);
                    if (row["IsShowMainPriceOfDetail"] != DBNull.Value && row["IsShowMainPriceOfDetail"].ToString() != "") sSF_ShowPriceType.IsShowMainPriceOfDetail = (Int32)(row["IsShowMainPriceOfDetail"]);
                    if (row["IsShowMembersPriceOfDetail"] != DBNull.Value && row["IsShowMembersPriceOfDetail"].ToString() != "") sSF_ShowPriceType.IsShowMembersPriceOfDetail = (Int32)(row["IsShowMembersPriceOfDetail"]);
                    // Each row gets its own object, so entries in the list never share state.
                    list.Add(sSF_ShowPriceType);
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
        /// Parameterized overload with identical mapping; values supplied by a caller travel as
        /// SqlParameters instead of being placed in the SQL text.
        /// </summary>
        public static IList<SSF_ShowPriceType> GetSSF_ShowPriceTypesBySql(string sql, params SqlParameter[] values)
        {
            var list = new List<SSF_ShowPriceType>();
            try
            {
                DataTable ds = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in ds.Rows)
                {
                    var sSF_ShowPriceType = new SSF_ShowPriceType();
                    // Same guards as the other readers. For example, a row with NULL in
                    // IsShowMainPriceOfDetail yields an object whose IsShowMainPriceOfDetail keeps
                    // its starting value, indistinguishable from a row that stored that value.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_ShowPriceType.Id = (Int32)(row["Id"]);
                    if (row["IsShowMarketPriceOfList"] != DBNull.Value && row["IsShowMarketPriceOfList"].ToString() != "") sSF_ShowPriceType.IsShowMarketPriceOfList = (Int32)(row["IsShowMarketPriceOfList"]);
                    if (row["IsShowMainPriceOfList"] != DBNull.Value && row["IsShowMainPriceOfList"].ToString() != "") sSF_ShowPriceType.IsShowMainPriceOfList = (Int32)(row["IsShowMainPriceOfList"]);
                    if (row["IsShowMembersPriceOfList"] != DBNull.Value && row["IsShowMembersPriceOfList"].ToString() != "") sSF_ShowPriceType.IsShowMembersPriceOfList = (Int32)(row["IsShowMembersPriceOfList"]);
                    if (row["IsShowMarketPriceOfDetail"] != DBNull.Value && row["IsShowMarketPriceOfDetail"].ToString() != "") sSF_ShowPriceType.IsShowMarketPriceOfDetail = (Int32)(row["IsShowMarketPriceOfDetail"]);
                    if (row["IsShowMainPriceOfDetail"] != DBNull.Value && row["IsShowMainPriceOfDetail"].ToString() != "") sSF_ShowPriceType.IsShowMainPriceOfDetail = (Int32)(row["IsShowMainPriceOfDetail"]);
                    if (row["IsShowMembersPriceOfDetail"] != DBNull.Value && row["IsShowMembersPriceOfDetail"].ToString() != "") sSF_ShowPriceType.IsShowMembersPriceOfDetail = (Int32)(row["IsShowMembersPriceOfDetail"]);
                    // The object is added even if every column was skipped, so the list length
                    // always equals the row count.
                    list.Add(sSF_ShowPriceType);
                }

                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Rethrowing after logging means callers, not this layer, decide how a failed read
                // is handled.
                throw;
            }
        }
    }
}
