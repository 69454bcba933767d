/*
 * Maps rows of the SSF_DetailPara table to SSF_DetailPara objects and back, using static methods
 * that build SQL text with SqlParameter values and hand it to DBHelper. An insert reads its new
 * row back through GetSSF_DetailParaById, and deleting by object passes through to deleting by Id.
 * The list queries end in the two GetSSF_DetailParasBySql overloads, which copy each row's four
 * columns into a new object. Every call except GetMaxId is wrapped so that the exception message
 * is written to the console and the exception is thrown again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_DetailParaService
    {
        public static SSF_DetailPara AddSSF_DetailPara(SSF_DetailPara sSF_DetailPara)
        {
            string safeSql = "INSERT SSF_DetailPara (TypeId, ProDetailParaName,OrderId)"
            + "VALUES (@TypeId, @ProDetailParaName,@OrderId)";
            // Appending SELECT @@IDENTITY to the batch makes its scalar result the identity value
            // generated for the inserted row, which is then taken as addId.
            safeSql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] values = {
					new SqlParameter("@TypeId", sSF_DetailPara.TypeId),
					new SqlParameter("@ProDetailParaName", sSF_DetailPara.ProDetailParaName),
                 new SqlParameter("@OrderId", sSF_DetailPara.OrderId),
				};
                int addId = DBHelper.GetScalar(safeSql, values);
                // A second query re-reads the row, so the returned object carries the Id the
                // database assigned; the argument object itself is left without that Id.
                return GetSSF_DetailParaById(addId);
            }
            catch (Exception ex)
            {
                // The message is only logged here; the caller still receives the exception from
                // the rethrow.
                System.Console.WriteLine(ex.Message);
                throw (ex);
            }
        }

        /// <summary>
        /// Only the Id of the passed object is used; its other fields play no part in the delete.
        /// </summary>
        public static void DeleteSSF_DetailPara(SSF_DetailPara sSF_DetailPara)
        {
            DeleteSSF_DetailParaById(sSF_DetailPara.Id);
        }

        public static int DeleteSSF_DetailParaById(int id)
        {
            string safeSql = "DELETE SSF_DetailPara WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
                    new SqlParameter("@Id", id)};
                // Returns whatever ExecuteCommand yields; nothing in this method checks whether a
                // row was actually removed.
                return DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw (ex);
            }
        }

        public static void ModifySSF_DetailPara(SSF_DetailPara sSF_DetailPara)
        {
            // All three data columns are overwritten. A caller changing one field must therefore
            // pass an object with the others already filled, for example one loaded by
            // GetSSF_DetailParaById.
            string safeSql = "UPDATE SSF_DetailPara SET TypeId = @TypeId, ProDetailParaName = @ProDetailParaName, OrderId = @OrderId WHERE Id = @Id";
            try
            {
                SqlParameter[] values = { 
                    new SqlParameter("@Id", sSF_DetailPara.Id),
					new SqlParameter("@TypeId", sSF_DetailPara.TypeId),
					new SqlParameter("@ProDetailParaName", sSF_DetailPara.ProDetailParaName),
                    new SqlParameter("@OrderId",sSF_DetailPara.OrderId)};
                // The command's result is not returned, so callers cannot tell from this method
                // whether any row matched the Id.
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw (ex);
            }
        }

        public static IList<SSF_DetailPara> GetAllSSF_DetailParas()
        {
            string safeSql = "SELECT * FROM SSF_DetailPara";
            return GetSSF_DetailParasBySql(safeSql);
        }

        public static SSF_DetailPara GetSSF_DetailParaById(int id)
        {
            string safeSql = "SELECT * FROM SSF_DetailPara WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
                    new SqlParameter("@Id", id)};
                DataTable dtSSF_DetailPara = DBHelper.GetDataSet(safeSql, values);
                // The object is created before the loop. When no row matches, the caller gets an
                // instance with default field values rather than null. If several rows came back,
                // each later row would overwrite the earlier values.
                SSF_DetailPara reSSF_DetailPara = new SSF_DetailPara();
                foreach (DataRow dr in dtSSF_DetailPara.Rows)
                {
                    // A column is copied only when it is neither DBNull nor an empty string;
                    // otherwise the field keeps its default. The casts expect Id, TypeId and
                    // OrderId to arrive as int.
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") reSSF_DetailPara.Id = (int)dr["Id"];
                    if (dr["TypeId"] != DBNull.Value && dr["TypeId"].ToString() != "") reSSF_DetailPara.TypeId = (int)dr["TypeId"];
                    if (dr["ProDetailParaName"] != DBNull.Value && dr["ProDetailParaName"].ToString() != "") reSSF_DetailPara.ProDetailParaName = (string)dr["ProDetailParaName"];
                     if (dr["OrderId"] != DBNull.Value && dr["OrderId"].ToString() != "") reSSF_DetailPara.OrderId = (int)dr["OrderId"];
                }
                return reSSF_DetailPara;
            }

            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw (ex);
            }
        }

        //获取最大的ID
        public static int GetMaxId()
        {
            string safeSql = "SELECT Max(Id) FROM SSF_DetailPara ";
            // This method has no try/catch, so a failure reaches the caller without the console
            // message the other methods write.
            int scalar = DBHelper.GetScalar(safeSql);
            return scalar;
        }


        /// <summary>
        /// Runs the given SQL text unchanged and with no parameters. The result set must contain
        /// columns named Id, TypeId, ProDetailParaName and OrderId, since each row is read by those
        /// names.
        /// </summary>
        public static IList<SSF_DetailPara> GetSSF_DetailParasBySql(string safeSql)
        {
            IList<SSF_DetailPara> listSSF_DetailPara = new List<SSF_DetailPara>();
            try
            {
                DataTable dtSSF_DetailPara = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dtSSF_DetailPara.Rows)
                {
                    // A fresh object is made per row, so the list holds one instance for each row
                    // in DataTable order. An empty result gives an empty list, not null.
                    SSF_DetailPara reSSF_DetailPara = new SSF_DetailPara();
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") reSSF_DetailPara.Id = (int)dr["Id"];
                    if (dr["TypeId"] != DBNull.Value && dr["TypeId"].ToString() != "") reSSF_DetailPara.TypeId = (int)dr["TypeId"];
                    if (dr["ProDetailParaName"] != DBNull.Value && dr["ProDetailParaName"].ToString() != "") reSSF_DetailPara.ProDetailParaName = (string)dr["ProDetailParaName"];
                    if (dr["OrderId"] != DBNull.Value && dr["OrderId"].ToString() != "") reSSF_DetailPara.OrderId = (int)dr["OrderId"];
                    listSSF_DetailPara.Add(reSSF_DetailPara);
                }
                return listSSF_DetailPara;
            }

            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw (ex);
            }
        }

        /// <summary>
        /// Applies the same row mapping as the overload above, but binds the supplied
        /// SqlParameters; GetSSF_DetailParasByType goes through this one.
        /// </summary>
        public static IList<SSF_DetailPara> GetSSF_DetailParasBySql(string sql, params SqlParameter[] values)
        {
            IList<SSF_DetailPara> listSSF_DetailPara = new List<SSF_DetailPara>();
            try
            {
                DataTable dtSSF_DetailPara = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dtSSF_DetailPara.Rows)
                {
                    SSF_DetailPara reSSF_DetailPara = new SSF_DetailPara();
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") reSSF_DetailPara.Id = (int)dr["Id"];
                    if (dr["TypeId"] != DBNull.Value && dr["TypeId"].ToString() != "") reSSF_DetailPara.TypeId = (int)dr["TypeId"];
                    if (dr["ProDetailParaName"] != DBNull.Value && dr["ProDetailParaName"].ToString() != "") reSSF_DetailPara.ProDetailParaName = (string)dr["ProDetailParaName"];
                     if (dr["OrderId"] != DBNull.Value && dr["OrderId"].ToString() != "") reSSF_DetailPara.OrderId = (int)dr["OrderId"];

                    listSSF_DetailPara.Add(reSSF_DetailPara);
                }
                return listSSF_DetailPara;

            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw (ex);
            }
        }

        public static IList<SSF_DetailPara> GetSSF_DetailParasByType(int typeid)
        {
            // Lists the four columns explicitly, matching exactly what the row mapping in
            // GetSSF_DetailParasBySql reads.
            string safeSql = "SELECT Id,TypeId,ProDetailParaName,OrderId FROM SSF_DetailPara WHERE TypeId = @TypeId";
            string sql = safeSql;
            SqlParameter[] values = {
                    new SqlParameter("@TypeId", typeid)};
            return GetSSF_DetailParasBySql(sql, values);
        }

    }
}
