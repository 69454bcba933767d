/*
 * Reads and writes rows of the SSF_StarState table, whose columns are Id and StarOrder, through
 * DBHelper. AddSSF_StarState inserts a row, gets the new key from the same batch, then re-reads
 * the row with GetSSF_StarStateById. Each read maps rows onto SSF_StarState models and skips a
 * column that is DBNull or converts to an empty string. The class keeps no state of its own. Most
 * methods write an exception's message to the console and throw it on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_StarStateService
    {
        #region 新增SSF_StarState 返回带ID的SSF_StarState
        /// <summary>
        /// 新增SSF_StarState 返回带ID的SSF_StarState
        /// </summary>
        public static SSF_StarState AddSSF_StarState(SSF_StarState sSF_StarState)
        {
            // The INSERT and SELECT @@IDENTITY are sent as one batch, so the single GetScalar call
            // returns the key generated for this row.
            string insertSql = "INSERT SSF_StarState (StarOrder)"
								+ "VALUES (@StarOrder)";
            insertSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] paramArray ={
                    new SqlParameter("@StarOrder", sSF_StarState.StarOrder) };
                int id = DBHelper.GetScalar(insertSql, paramArray);

                // Returns the row as read back from the table, not the object passed in, so the
                // caller gets the Id the database assigned.
                return GetSSF_StarStateById(id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }
        #endregion

        #region 根据SSF_StarState删除该SSF_StarState数据记录
        /// <summary>
        /// 根据SSF_StarState删除该SSF_StarState数据记录
        /// </summary>
        public static void DeleteSSF_StarState(SSF_StarState sSF_StarState)
        {
            // Only the Id of the passed model is used; its StarOrder plays no part in choosing the
            // row.
            DeleteSSF_StarStateById(sSF_StarState.Id);
        }
        /// <summary>
        /// 根据SSF_StarStateID删除SSF_StarState数据记录
        /// </summary>
        public static void DeleteSSF_StarStateById(int id)
        {
            // This deletes the single row whose Id matches. The int is concatenated directly into
            // the SQL text.
            string deleteSql = "DELETE SSF_StarState WHERE Id = " + id;
            DBHelper.ExecuteCommand(deleteSql);
        }
        #endregion

        #region 修改SSF_StarState
        /// <summary>
        /// 修改SSF_StarState
        /// </summary>
        public static void ModifySSF_StarState(SSF_StarState sSF_StarState)
        {
            // Parameters are bound by name, so their order in the array below does not have to
            // follow the SQL text.
            string updateSql = "UPDATE SSF_StarState SET StarOrder = @StarOrder WHERE id = @id";
            try
            {
                SqlParameter[] paramArray ={
                    new SqlParameter("@id", sSF_StarState.Id),
                    new SqlParameter("@StarOrder", sSF_StarState.StarOrder) };
                DBHelper.ExecuteCommand(updateSql, paramArray);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }
        #endregion

        #region 查询SSF_StarState
        /// <summary>
        /// 查询SSF_StarState
        /// </summary>		
        public static IList<SSF_StarState> GetAllSSF_StarStates()
        {
            // No WHERE clause, so every row is returned, mapped by the one-argument
            // GetSSF_StarStatesBySql.
            string safeSql = "SELECT * FROM SSF_StarState";
            return GetSSF_StarStatesBySql(safeSql);
        }
        /// <summary>
        /// 根据Id查询SSF_StarState
        /// </summary>		
        public static SSF_StarState GetSSF_StarStateById(int id)
        {
            string sql = "SELECT * FROM SSF_StarState WHERE Id = @Id";
            try
            {
                DataTable result = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));
                // A new model is made before the loop, so an Id with no matching row yields a
                // model with default values (Id 0) rather than null.
                SSF_StarState model = new SSF_StarState();
                foreach (DataRow dr in result.Rows)
                {
                    // The (int) unboxing requires the column to come back as a SQL int; any other
                    // stored type makes the cast throw, and the catch below rethrows it.
                    if (dr["id"] != DBNull.Value && dr["id"].ToString() != "") model.Id = (int)dr["id"];
                    if (dr["StarOrder"] != DBNull.Value && dr["StarOrder"].ToString() != "") model.StarOrder = (int)dr["StarOrder"];
                }
                return model;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL语句查询SSF_StarState
        /// </summary> 
        /// <returns>SSF_StarState list</returns>
        public static IList<SSF_StarState> GetSSF_StarStatesBySql(string safeSql)
        {
            // The list starts empty, so a query with no rows returns an empty list, never null.
            List<SSF_StarState> models = new List<SSF_StarState>();
            try
            {
                // The text is run exactly as given, with no parameters, so the caller must build
                // it complete.
                DataTable result = DBHelper.GetDataSet(safeSql);
                SSF_StarState model;
                foreach (DataRow dr in result.Rows)
                {
                    // A fresh model per row, so each list entry is separate.
                    model = new SSF_StarState();
                    if (dr["id"] != DBNull.Value && dr["id"].ToString() != "") model.Id = (int)dr["id"];
                    if (dr["StarOrder"] != DBNull.Value && dr["StarOrder"].ToString() != "") model.StarOrder = (int)dr["StarOrder"];
                    models.Add(model);
                }
                return models;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL语句查询SSF_StarState
        /// </summary>
        public static IList<SSF_StarState> GetSSF_StarStatesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_StarState> models = new List<SSF_StarState>();
            try
            {
                // The parameters are handed to DBHelper along with the text, so placeholders in
                // the SQL are filled from them.
                DataTable result = DBHelper.GetDataSet(sql, values);
                SSF_StarState model;
                foreach (DataRow dr in result.Rows)
                {
                    model = new SSF_StarState();
                    if (dr["id"] != DBNull.Value && dr["id"].ToString() != "") model.Id = (int)dr["id"];
                    if (dr["StarOrder"] != DBNull.Value && dr["StarOrder"].ToString() != "") model.StarOrder = (int)dr["StarOrder"];
                    models.Add(model);
                }
                return models;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }
        /// <summary>
        /// 获取星级信息
        /// </summary>
        public static int GetExistSSF_StarStates(int StarOrder)
        {
            // Counts rows with the given StarOrder, so 0 means no row holds that value and 2 means
            // two rows do.
            return DBHelper.GetScalar("SELECT COUNT(*) FROM SSF_StarState WHERE StarOrder=" + StarOrder + "");
        }
        #endregion
    }
}
