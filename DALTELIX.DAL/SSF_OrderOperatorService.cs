/*
 * Stores and loads operator records linked to orders in the SSF_OrderOperator table, using static
 * helpers over DBHelper. Writes send each field as a SqlParameter. The insert reads back the new
 * identity and queries the row again, so the caller gets the row as the table stores it. All reads
 * use one column-to-property mapping, repeated in the single-row lookup and in both list
 * overloads; it skips DBNull and empty-text values and leaves those properties at their defaults.
 * Every method writes an exception's message to the console and rethrows it, so callers still see
 * the failure.
 */
using DALTELIX.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic; 

namespace DALTELIX.DAL
{
    public static class SSF_OrderOperatorService
    {
	         /// <summary> 
        /// 增加SSF_OrderOperator数据
        /// </summary> 
        public static SSF_OrderOperator AddSSF_OrderOperator(SSF_OrderOperator sSF_OrderOperator) 
        {
            // Id is left out of the column list and taken from the identity query below, so any Id
            // already set on the argument is not written.
            string safeSql = "INSERT SSF_OrderOperator (OperatorName, OperatorCount, OperatorTime, OrderId)VALUES (@OperatorName, @OperatorCount, @OperatorTime, @OrderId)";
            // Appending SELECT @@IDENTITY in the same batch makes the scalar result the last
            // identity value generated in the session, rather than a count of affected rows.
            safeSql += " ; SELECT @@IDENTITY"; 
            try
            {
                SqlParameter[] parameters = {
						        new SqlParameter("@OperatorName", sSF_OrderOperator.OperatorName),
						        new SqlParameter("@OperatorCount", sSF_OrderOperator.OperatorCount),
						        new SqlParameter("@OperatorTime", sSF_OrderOperator.OperatorTime),
						        new SqlParameter("@OrderId", sSF_OrderOperator.OrderId)};
                int result;
                result = DBHelper.GetScalar(safeSql, parameters);
                // The object returned is read again from the table rather than being the argument,
                // so the caller receives the stored row including its new Id.
                return GetSSF_OrderOperatorById(result);
            }
            catch (Exception ex)
            {
                // The message goes only to standard output; the exception is still rethrown, so
                // the caller sees the failure.
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
        /// <summary>
        /// Only the Id of the passed object is used; its other fields are not compared with the
        /// stored row before the delete.
        /// </summary>
        public static void DeleteSSF_OrderOperator(SSF_OrderOperator sSF_OrderOperator)
        {
            DeleteSSF_OrderOperatorById(sSF_OrderOperator.Id);
        }

        /// <summary>
        /// 删除SSF_OrderOperator对象
        /// </summary>
        ///<param name="id">要删除的SSF_OrderOperator对象的Id</param> 
        public static void DeleteSSF_OrderOperatorById(int id)
        {
            // A DELETE that matches no row affects nothing rather than failing, so deleting an
            // unknown Id is silent.
            string safeSql = "DELETE SSF_OrderOperator WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = {
						        new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(safeSql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

		 /// <summary> 
        /// 修改SSF_OrderOperator数据
        /// </summary> 
        public static void ModifySSF_OrderOperator(SSF_OrderOperator sSF_OrderOperator) 
        {
            // Every column is overwritten from the argument, so fields left unset on the object
            // overwrite the stored values; Id only selects the row and is never changed.
            string safeSql = "UPDATE SSF_OrderOperator SET OperatorName = @OperatorName, OperatorCount = @OperatorCount, OperatorTime = @OperatorTime, OrderId = @OrderId WHERE Id = @Id";
            try
            {
                // SqlClient binds parameters by name, so their order here need not follow the SQL
                // text.
                SqlParameter[] parameters = {
						        new SqlParameter("@Id", sSF_OrderOperator.Id),
						        new SqlParameter("@OperatorName", sSF_OrderOperator.OperatorName),
						        new SqlParameter("@OperatorCount", sSF_OrderOperator.OperatorCount),
						        new SqlParameter("@OperatorTime", sSF_OrderOperator.OperatorTime),
						        new SqlParameter("@OrderId", sSF_OrderOperator.OrderId)};
                DBHelper.ExecuteCommand(safeSql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
		/// <summary>
        /// 得到所有的SSF_OrderOperator列表
        /// </summary>
        /// <returns>SSF_OrderOperator列表</returns>
        public static IList<SSF_OrderOperator> GetAllSSF_OrderOperators(string od) 
        {
		    // Despite the method name, the result is filtered to one order: od is compared with
		    // OrderId, which the mapping reads as a string.
		    string safeSql = "SELECT * FROM SSF_OrderOperator where OrderId=@OrderId";
            // A null od is replaced by an empty string so the parameter always carries a value;
            // the query then returns only rows whose OrderId equals that value.
            return GetSSF_OrderOperatorsBySql(safeSql, new SqlParameter("@OrderId", od ?? ""));
        }
		/// <summary>
        /// 根据Id值得到SSF_OrderOperator
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>SSF_OrderOperator</returns>
        public static SSF_OrderOperator GetSSF_OrderOperatorById(int id) 
        {
		    string safeSql = "SELECT * FROM SSF_OrderOperator WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = {
						        new SqlParameter("@Id",id)};
                DataTable dataTable = DBHelper.GetDataSet(safeSql, parameters);
                SSF_OrderOperator entity = new SSF_OrderOperator();
                // Each returned row overwrites the same entity, so with several rows the last
                // one's values win; with none the loop body never runs.
                foreach (DataRow tableRow in dataTable.Rows)
                {
						// The ToString test also skips values whose text form is empty, leaving
						// the property at whatever default the model gives it.
						if (tableRow["Id"] != DBNull.Value && tableRow["Id"].ToString() != "")
						{
							// The direct casts require the columns to hold exactly int, string and
							// DateTime; any other stored type raises InvalidCastException, which
							// the catch logs and rethrows.
							entity.Id = (int)tableRow["Id"];
						}
						if (tableRow["OperatorName"] != DBNull.Value && tableRow["OperatorName"].ToString() != "")
						{
							entity.OperatorName = (string)tableRow["OperatorName"];
						}
						if (tableRow["OperatorCount"] != DBNull.Value && tableRow["OperatorCount"].ToString() != "")
						{
							entity.OperatorCount = (string)tableRow["OperatorCount"];
						}
						if (tableRow["OperatorTime"] != DBNull.Value && tableRow["OperatorTime"].ToString() != "")
						{
							entity.OperatorTime = (DateTime)tableRow["OperatorTime"];
						}
						if (tableRow["OrderId"] != DBNull.Value && tableRow["OrderId"].ToString() != "")
						{
							entity.OrderId = (string)tableRow["OrderId"];
						}
                }

                // When no row has this Id, the new unfilled entity is returned instead of null, so
                // callers must inspect its fields to detect a missing row.
                return entity;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }


		/// <summary>
        /// 根据sql语句得到SSF_OrderOperator的列表
        /// </summary>
        /// <param name="safeSql">sql语句</param>
        /// <returns>SSF_OrderOperator列表</returns>
         public static IList<SSF_OrderOperator> GetSSF_OrderOperatorsBySql(string safeSql)
         {
             // The caller supplies the whole SQL text with no parameters; it must return Id,
             // OperatorName, OperatorCount, OperatorTime and OrderId, because each is read by name
             // and a missing column makes the DataRow indexer throw.
             List<SSF_OrderOperator> list = new List<SSF_OrderOperator>();
             try
             {
                DataTable dataTable = DBHelper.GetDataSet(safeSql);
                foreach (DataRow tableRow in dataTable.Rows)
                {
 					// A new entity per row keeps list items independent; an empty result set
 					// yields an empty list, not null.
 					SSF_OrderOperator entity = new SSF_OrderOperator();
					
						if (tableRow["Id"] != DBNull.Value && tableRow["Id"].ToString() != "")
						{
							entity.Id = (int)tableRow["Id"];
						}
						if (tableRow["OperatorName"] != DBNull.Value && tableRow["OperatorName"].ToString() != "")
						{
							entity.OperatorName = (string)tableRow["OperatorName"];
						}
						if (tableRow["OperatorCount"] != DBNull.Value && tableRow["OperatorCount"].ToString() != "")
						{
							entity.OperatorCount = (string)tableRow["OperatorCount"];
						}
						if (tableRow["OperatorTime"] != DBNull.Value && tableRow["OperatorTime"].ToString() != "")
						{
							entity.OperatorTime = (DateTime)tableRow["OperatorTime"];
						}
						if (tableRow["OrderId"] != DBNull.Value && tableRow["OrderId"].ToString() != "")
						{
							entity.OrderId = (string)tableRow["OrderId"];
						}
                    list.Add(entity);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

		
		/// <summary>
        /// 根据sql语句得到SSF_OrderOperator的列表
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>SSF_OrderOperator列表</returns>
        public static IList<SSF_OrderOperator> GetSSF_OrderOperatorsBySql(string sql,params SqlParameter[] values) 
        {
            // Same mapping as the overload above, but the SQL runs with the given parameters;
            // GetAllSSF_OrderOperators reaches the table through this overload.
            List<SSF_OrderOperator> list = new List<SSF_OrderOperator>();
            try
            {
                DataTable dataTable = DBHelper.GetDataSet(sql, values);
                foreach (DataRow tableRow in dataTable.Rows)
                {
 					SSF_OrderOperator entity = new SSF_OrderOperator();
					
						if (tableRow["Id"] != DBNull.Value && tableRow["Id"].ToString() != "")
						{
							entity.Id = (int)tableRow["Id"];
						}
						if (tableRow["OperatorName"] != DBNull.Value && tableRow["OperatorName"].ToString() != "")
						{
							entity.OperatorName = (string)tableRow["OperatorName"];
						}
						if (tableRow["OperatorCount"] != DBNull.Value && tableRow["OperatorCount"].ToString() != "")
						{
							entity.OperatorCount = (string)tableRow["OperatorCount"];
						}
						if (tableRow["OperatorTime"] != DBNull.Value && tableRow["OperatorTime"].ToString() != "")
						{
							entity.OperatorTime = (DateTime)tableRow["OperatorTime"];
						}
						if (tableRow["OrderId"] != DBNull.Value && tableRow["OrderId"].ToString() != "")
						{
							entity.OrderId = (string)tableRow["OrderId"];
						}
                    list.Add(entity);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
