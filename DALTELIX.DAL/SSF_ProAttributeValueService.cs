/*
 * Reads and writes the SSF_ProAttributeValue table, which pairs a ProId with an AttributeValueId,
 * through static DBHelper calls. Inserts return the row reloaded by its new identity. Deletes work
 * either by row Id or by ProId. Reads map each DataRow into an entity and skip DBNull and empty
 * values. The mapping appears in four places and differs in one detail: two copies turn
 * AttributeValueId into text with ToString, while the other two cast it to string, which requires
 * a string column. Exceptions are printed to the console and rethrown.
 */
using DALTELIX.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic; 

namespace DALTELIX.DAL
{
        public static class SSF_ProAttributeValueService
    {
	         /// <summary> 
        /// 增加SSF_ProAttributeValue数据
        /// </summary> 
		 public static SSF_ProAttributeValue AddSSF_ProAttributeValue(SSF_ProAttributeValue sSF_ProAttributeValue) 
         {
            // Only ProId and AttributeValueId are written; Id is assigned by the table and comes
            // back as the scalar result of the appended SELECT @@IDENTITY.
            string safeSql = "INSERT SSF_ProAttributeValue (ProId, AttributeValueId)VALUES (@ProId, @AttributeValueId)";
            safeSql += " ; SELECT @@IDENTITY"; 
            try
            {
                SqlParameter[] parameters = {
						        new SqlParameter("@ProId", sSF_ProAttributeValue.ProId),
						        new SqlParameter("@AttributeValueId", sSF_ProAttributeValue.AttributeValueId)};
                int result;
                result = DBHelper.GetScalar(safeSql, parameters);
                // The new row is fetched back by that Id, so the caller gets the stored values
                // rather than its own object.
                return GetSSF_ProAttributeValueById(result);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
        /// <summary>
        /// Only the argument's Id matters; its ProId and AttributeValueId are not checked against
        /// the stored row.
        /// </summary>
        public static void DeleteSSF_ProAttributeValue(SSF_ProAttributeValue sSF_ProAttributeValue)
        {
            DeleteSSF_ProAttributeValueById(sSF_ProAttributeValue.Id);
        }

        /// <summary>
        /// 删除SSF_ProAttributeValue对象
        /// </summary>
        ///<param name="id">要删除的SSF_ProAttributeValue对象的Id</param> 
		public static void DeleteSSF_ProAttributeValueById(int id)
        {
            string safeSql = "DELETE SSF_ProAttributeValue WHERE Id = @Id";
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

 
		public static void DeleteSSF_ProAttributeValueByProId(int id)
        {
            string safeSql = "DELETE SSF_ProAttributeValue WHERE ProId = @Id";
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
        /// 修改SSF_ProAttributeValue数据
        /// </summary> 
		 public static void ModifySSF_ProAttributeValue(SSF_ProAttributeValue sSF_ProAttributeValue) 
         {
			// Both columns are overwritten from the argument and Id picks the row; an Id with no
			// row updates nothing.
			string safeSql = "UPDATE SSF_ProAttributeValue SET ProId = @ProId, AttributeValueId = @AttributeValueId WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = {
						        new SqlParameter("@Id", sSF_ProAttributeValue.Id),
						        new SqlParameter("@ProId", sSF_ProAttributeValue.ProId),
						        new SqlParameter("@AttributeValueId", sSF_ProAttributeValue.AttributeValueId)};
                DBHelper.ExecuteCommand(safeSql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
		/// <summary>
        /// 得到所有的SSF_ProAttributeValue列表
        /// </summary>
        /// <returns>SSF_ProAttributeValue列表</returns>
        public static IList<SSF_ProAttributeValue> GetAllSSF_ProAttributeValues() 
        {
		    // There is no filter, so the whole table is loaded into memory through the
		    // parameterless overload.
		    string safeSql = "SELECT * FROM SSF_ProAttributeValue";
            return GetSSF_ProAttributeValuesBySql(safeSql);
        }
		/// <summary>
        /// 根据Id值得到SSF_ProAttributeValue
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>SSF_ProAttributeValue</returns>
        public static SSF_ProAttributeValue GetSSF_ProAttributeValueById(int id) 
        {
		    string safeSql = "SELECT * FROM SSF_ProAttributeValue WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = {
						        new SqlParameter("@Id",id)};
                DataTable dataTable = DBHelper.GetDataSet(safeSql, parameters);
                SSF_ProAttributeValue entity = new SSF_ProAttributeValue();
                // Each returned row overwrites the same entity; because Id is matched, at most one
                // row is expected, and with none the unfilled entity is returned rather than null.
                foreach (DataRow tableRow in dataTable.Rows)
                {
						if (tableRow["Id"] != DBNull.Value && tableRow["Id"].ToString() != "")
						{
							entity.Id = (int)tableRow["Id"];
						}
						if (tableRow["ProId"] != DBNull.Value && tableRow["ProId"].ToString() != "")
						{
							entity.ProId = (int)tableRow["ProId"];
						}
						if (tableRow["AttributeValueId"] != DBNull.Value && tableRow["AttributeValueId"].ToString() != "")
						{
							// ToString accepts any column type, so this lookup works even if
							// AttributeValueId is stored as a number; the entity always holds the
							// value as text.
							entity.AttributeValueId = tableRow["AttributeValueId"].ToString();
						}
                }

                return entity;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }


		/// <summary>
        /// 根据sql语句得到SSF_ProAttributeValue的列表
        /// </summary>
        /// <param name="safeSql">sql语句</param>
        /// <returns>SSF_ProAttributeValue列表</returns>
         public static IList<SSF_ProAttributeValue> GetSSF_ProAttributeValuesBySql(string safeSql)
         {
             List<SSF_ProAttributeValue> list = new List<SSF_ProAttributeValue>();
             try
             {
                // The SQL runs as given with no parameters and must return Id, ProId and
                // AttributeValueId, because each is read by name; an empty result gives an empty
                // list.
                DataTable dataTable = DBHelper.GetDataSet(safeSql);
                foreach (DataRow tableRow in dataTable.Rows)
                {
 					SSF_ProAttributeValue entity = new SSF_ProAttributeValue();
					
						if (tableRow["Id"] != DBNull.Value && tableRow["Id"].ToString() != "")
						{
							entity.Id = (int)tableRow["Id"];
						}
						if (tableRow["ProId"] != DBNull.Value && tableRow["ProId"].ToString() != "")
						{
							entity.ProId = (int)tableRow["ProId"];
						}
						if (tableRow["AttributeValueId"] != DBNull.Value && tableRow["AttributeValueId"].ToString() != "")
						{
							// Same ToString conversion as the single-row lookup, so a numeric
							// AttributeValueId column is accepted here too.
							entity.AttributeValueId = tableRow["AttributeValueId"].ToString();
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
        /// 根据sql语句得到SSF_ProAttributeValue的列表
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>SSF_ProAttributeValue列表</returns>
        public static IList<SSF_ProAttributeValue> GetSSF_ProAttributeValuesBySql(string sql,params SqlParameter[] values) 
        {
            List<SSF_ProAttributeValue> list = new List<SSF_ProAttributeValue>();
            try
            {
                // Runs the SQL with the supplied parameters and maps rows like the overload above,
                // apart from the AttributeValueId conversion.
                DataTable dataTable = DBHelper.GetDataSet(sql, values);
                foreach (DataRow tableRow in dataTable.Rows)
                {
 					SSF_ProAttributeValue entity = new SSF_ProAttributeValue();
					
						if (tableRow["Id"] != DBNull.Value && tableRow["Id"].ToString() != "")
						{
							entity.Id = (int)tableRow["Id"];
						}
						if (tableRow["ProId"] != DBNull.Value && tableRow["ProId"].ToString() != "")
						{
							entity.ProId = (int)tableRow["ProId"];
						}
						if (tableRow["AttributeValueId"] != DBNull.Value && tableRow["AttributeValueId"].ToString() != "")
						{
							// Unlike the parameterless overload, this casts directly, so a
							// non-string AttributeValueId column raises InvalidCastException,
							// which the catch logs and rethrows.
							entity.AttributeValueId = (string)tableRow["AttributeValueId"];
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

        public static List<SSF_ProAttributeValue> GetAllSSF_ProAttributeValuesByProId(int Id) 
        {
            // Id is an int appended to the query text, which goes through the parameterless
            // overload; for example, Id 7 gives "select * from SSF_ProAttributeValue where
            // ProId=7".
            string safeSql = "select * from SSF_ProAttributeValue where ProId=" + Id;
            // That overload always creates and returns a List, so the as cast gives back the same
            // list rather than null.
            return GetSSF_ProAttributeValuesBySql(safeSql) as List<SSF_ProAttributeValue>;
        }


        /// <summary>
        /// Shares the name of the list lookup above but returns one entity for a ProId and
        /// AttributeValueId pair; the int id is compared with the AttributeValueId column, which
        /// the entity holds as a string.
        /// </summary>
        public static SSF_ProAttributeValue GetAllSSF_ProAttributeValuesByProId(int proId,int id)
        {
             string safeSql = "SELECT * FROM SSF_ProAttributeValue WHERE ProId = @ProId and AttributeValueId=@AttributeValueId";
            try
            {
                SqlParameter[] parameters = {
                                                new SqlParameter("@ProId",proId),
                                            new SqlParameter("@AttributeValueId",id)};
                                      
                DataTable dataTable = DBHelper.GetDataSet(safeSql, parameters);
                SSF_ProAttributeValue entity = new SSF_ProAttributeValue();
                // If the pair occurs more than once, the last row's values remain; if it does not
                // occur, the returned entity is unfilled rather than null.
                foreach (DataRow tableRow in dataTable.Rows)
                {
                    if (tableRow["Id"] != DBNull.Value && tableRow["Id"].ToString() != "")
                    {
                        entity.Id = (int)tableRow["Id"];
                    }
                    if (tableRow["ProId"] != DBNull.Value && tableRow["ProId"].ToString() != "")
                    {
                        entity.ProId = (int)tableRow["ProId"];
                    }
                    if (tableRow["AttributeValueId"] != DBNull.Value && tableRow["AttributeValueId"].ToString() != "")
                    {
                        // This is a direct string cast, as in the parameterized list overload, so
                        // this column must come back as a string.
                        entity.AttributeValueId = (string)tableRow["AttributeValueId"];
                    }
                }

                return entity;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
		
    }
}
