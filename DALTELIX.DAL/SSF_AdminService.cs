/*
 * Reads and writes SSF_Admin table rows through DBHelper, copying each row's columns into an
 * SSF_Admin model and back. Writes pass every field as an SqlParameter. Reads either look up one
 * row by Id or AdminId, or run a whole query through a private GetSSF_AdminsBySql that builds one
 * model per row. AddSSF_Admin relies on GetSSF_AdminById to return the stored record after the
 * insert, and DeleteSSF_Admin hands off to DeleteSSF_AdminById. Every method with a try block
 * writes the exception's message to the console and then throws it on to the caller, so no failure
 * is swallowed here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALTELIX.Models;
using System.Data;
using System.Data.SqlClient;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 对象SSF_Admin服务类
    /// </summary>
    public static class SSF_AdminService
    {
        /// <summary>
        /// 新增SSF_Admin对象
        /// </summary>
        /// <param name="sSF_Admin">SSF_Admin对象</param>
        public static SSF_Admin AddSSF_Admin(SSF_Admin sSF_Admin)
        {            
            // The two fragments join as ")VALUES (", which SQL Server parses; Id is not in the
            // column list, so the new row's Id comes from the database.
            StringBuilder sb = new StringBuilder("INSERT SSF_Admin (AdminId, Password, TrueName, JiBie, Limits, AddDate)");
            sb.Append("VALUES (@AdminId, @Password, @TrueName, @JiBie, @Limits, @AddDate)");
			// Putting SELECT @@IDENTITY in the same batch makes the scalar result the identity
			// value of this insert, which becomes the new record's Id.
			sb.Append(" ; SELECT @@IDENTITY");
            
            try
            {
                // Each parameter name must match a placeholder in the VALUES clause, or the
                // command fails when it runs.
                SqlParameter[] values = {
                                        new SqlParameter("@AdminId", sSF_Admin.AdminId),
                                            new SqlParameter("@Password", sSF_Admin.Password),
                                            new SqlParameter("@TrueName", sSF_Admin.TrueName),
                                            new SqlParameter("@JiBie", sSF_Admin.JiBie),
                                            new SqlParameter("@Limits", sSF_Admin.Limits),
                                            new SqlParameter("@AddDate", sSF_Admin.AddDate)
                                       };
				
                // GetScalar's int result is taken as the new row's Id.
                int id = DBHelper.GetScalar(sb.ToString(),values);
				// Re-reading by that Id returns the row as stored, so the caller gets the
				// generated Id rather than the object it passed in; if no row is found, the result
				// is null.
				return GetSSF_AdminById(id);

            }
            catch(Exception ex)
            {
                // The message goes to the console and the exception still reaches the caller.
                Console.WriteLine(ex.Message);
                throw ex;
            }     
        }

        /// <summary>
        /// 删除SSF_Admin对象
        /// </summary>
        /// <param name="sSF_Admin">SSF_Admin对象</param>
        public static void DeleteSSF_Admin(SSF_Admin sSF_Admin)
        {
            // Only the Id of the passed object is used, and a null argument throws
            // NullReferenceException before any SQL runs.
            DeleteSSF_AdminById(sSF_Admin.Id);
        }

        /// <summary>
        /// 根据Id删除SSF_Admin对象
        /// </summary>
        /// <param name="id">SSF_Admin对象的Id</param>
        public static void DeleteSSF_AdminById(int id)
        {
            string sql = "DELETE SSF_Admin WHERE Id = @Id";        
            
            try
            {
                SqlParameter[] value = {
                                        new SqlParameter("@Id",id)
                                       };
			
				// In SQL, deleting an Id that does not exist affects no rows rather than raising
				// an error.
				DBHelper.ExecuteCommand(sql,value);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }  
        }

        /// <summary>
        /// 修改SSF_Admin对象
        /// </summary>
        /// <param name="sSF_Admin">SSF_Admin对象</param>
        public static int ModifySSF_Admin(SSF_Admin sSF_Admin)
        {
            // Every column except Id is overwritten, including Password and AddDate. Fields the
            // caller left unset are sent as they stand rather than kept from the stored row, so a
            // model loaded first with GetSSF_AdminById is the expected input.
            string sql = "UPDATE SSF_Admin SET AdminId = @AdminId, Password = @Password, TrueName = @TrueName, JiBie = @JiBie, Limits = @Limits, AddDate = @AddDate WHERE Id = @Id";
            
            try
            {
                SqlParameter[] values = {
                                        new SqlParameter("@Id", sSF_Admin.Id),
                                            new SqlParameter("@AdminId", sSF_Admin.AdminId),
                                            new SqlParameter("@Password", sSF_Admin.Password),
                                            new SqlParameter("@TrueName", sSF_Admin.TrueName),
                                            new SqlParameter("@JiBie", sSF_Admin.JiBie),
                                            new SqlParameter("@Limits", sSF_Admin.Limits),
                                            new SqlParameter("@AddDate", sSF_Admin.AddDate)
                                       };
				
                // The result of DBHelper.ExecuteCommand is passed back unchanged.
                return DBHelper.ExecuteCommand(sql,values);               
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 获取SSF_Admin对象
        /// </summary>
        public static IList<SSF_Admin> GetAllSSF_Admins()
        {
            // Sorts by AddDate descending, so the most recently added admins come first.
            string safeSql = "SELECT * FROM SSF_Admin order by AddDate desc";
            return GetSSF_AdminsBySql(safeSql);
        }
        /// <summary>
        /// 根据级别获取SSF_Admin对象集合
        /// </summary>
        public static IList<SSF_Admin> GetAdminListByJiebie(int jb)
        {
            // jb is an int, so the formatted text holds only digits and an optional minus sign.
            // For example, jb = 2 gives "select * from SSF_Admin where JiBie=2". With no ORDER BY,
            // row order is whatever the database returns.
            string safeSql = string.Format("select * from SSF_Admin where JiBie={0}",jb);
            return GetSSF_AdminsBySql(safeSql);
        }
        /// <summary>
        /// 根据Id获取SSF_Admin对象
        /// </summary>
        /// <param name="id">SSF_Admin对象Id</param>
        public static SSF_Admin GetSSF_AdminById(int id)
        {
            string safeSql = "SELECT * FROM SSF_Admin WHERE Id = @Id";
            
            try
            {
                DataTable table = DBHelper.GetDataSet(safeSql,new SqlParameter("@Id",id));
                
                // Zero matching rows gives null, not an empty model, so callers must check for
                // null.
                if (table.Rows.Count > 0)
                {
                    SSF_Admin model = new SSF_Admin();
                    // Every matching row is copied into the same model. If several rows matched,
                    // later rows overwrite earlier ones column by column, and a column that is
                    // null or empty in a later row keeps the earlier value.
                    foreach (DataRow dataRow in table.Rows)
                    {
                        // A column that is DBNull or whose text is empty is skipped, leaving the
                        // property at its default. The casts expect int, string and DateTime
                        // column types and throw InvalidCastException on any other type.
                        if(dataRow["Id"] != DBNull.Value && dataRow["Id"].ToString() != "")
							model.Id= (int)dataRow["Id"];
						if(dataRow["AdminId"] != DBNull.Value && dataRow["AdminId"].ToString() != "")
							model.AdminId= (string)dataRow["AdminId"];
						if(dataRow["Password"] != DBNull.Value && dataRow["Password"].ToString() != "")
							model.Password= (string)dataRow["Password"];
						if(dataRow["TrueName"] != DBNull.Value && dataRow["TrueName"].ToString() != "")
							model.TrueName= (string)dataRow["TrueName"];
						if(dataRow["JiBie"] != DBNull.Value && dataRow["JiBie"].ToString() != "")
							model.JiBie= (int)dataRow["JiBie"];
						if(dataRow["Limits"] != DBNull.Value && dataRow["Limits"].ToString() != "")
							model.Limits= (string)dataRow["Limits"];
						if(dataRow["AddDate"] != DBNull.Value && dataRow["AddDate"].ToString() != "")
							model.AddDate= (DateTime)dataRow["AddDate"];
					}
                    return model;
                }
                else
                {
                    return null;
                }  
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
		 /// <summary>
        /// 根据AdminId获取SSF_Admin对象
        /// </summary>
        /// <param name="adminid">SSF_Admin对象AdminId</param>
        public static SSF_Admin GetSSF_AdminByAdminId(string adminid)
        {
            // Uses the same mapping as GetSSF_AdminById but matches on AdminId. If several rows
            // share one AdminId, the returned model is merged from all of them in row order.
            string safeSql = "SELECT * FROM SSF_Admin WHERE AdminId = @adminid";
            
            try
            {
                DataTable table = DBHelper.GetDataSet(safeSql,new SqlParameter("@adminid",adminid));
                
                if (table.Rows.Count > 0)
                {
                    SSF_Admin model = new SSF_Admin();
                    foreach (DataRow dataRow in table.Rows)
                    {
                        if(dataRow["Id"] != DBNull.Value && dataRow["Id"].ToString() != "")
							model.Id= (int)dataRow["Id"];
						if(dataRow["AdminId"] != DBNull.Value && dataRow["AdminId"].ToString() != "")
							model.AdminId= (string)dataRow["AdminId"];
						if(dataRow["Password"] != DBNull.Value && dataRow["Password"].ToString() != "")
							model.Password= (string)dataRow["Password"];
						if(dataRow["TrueName"] != DBNull.Value && dataRow["TrueName"].ToString() != "")
							model.TrueName= (string)dataRow["TrueName"];
						if(dataRow["JiBie"] != DBNull.Value && dataRow["JiBie"].ToString() != "")
							model.JiBie= (int)dataRow["JiBie"];
						if(dataRow["Limits"] != DBNull.Value && dataRow["Limits"].ToString() != "")
							model.Limits= (string)dataRow["Limits"];
						if(dataRow["AddDate"] != DBNull.Value && dataRow["AddDate"].ToString() != "")
							model.AddDate= (DateTime)dataRow["AddDate"];
					}
                    return model;
                }
                else
                {
                    return null;
                }  
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 根据sql获取SSF_Admin对象集合
        /// </summary>
        /// <param name="safeSql">查询语句,该参数可能由用户输入,使用时需要进行sql注入检查</param>
        private static IList<SSF_Admin> GetSSF_AdminsBySql(string safeSql)
        {
            // The list starts empty, so a query with no rows returns an empty list, never null.
            List<SSF_Admin> sSF_Admins = new List<SSF_Admin>();
            
            try
            {
                // The text runs with no parameters, so every value it filters on is already
                // written into the string, as in GetAdminListByJiebie.
                DataTable table = DBHelper.GetDataSet(safeSql);
                
                foreach (DataRow dataRow in table.Rows)
                {
					SSF_Admin model = new SSF_Admin();
                    // Despite the indentation, these ifs are separate statements, not nested under
                    // the Id check. Unlike the single-row lookups, only DBNull is skipped here, so
                    // an empty string is copied as-is.
                    if(dataRow["Id"] != DBNull.Value)
						model.Id= (int)dataRow["Id"];
						if(dataRow["AdminId"] != DBNull.Value)
							model.AdminId= (string)dataRow["AdminId"];
						if(dataRow["Password"] != DBNull.Value)
							model.Password= (string)dataRow["Password"];
						if(dataRow["TrueName"] != DBNull.Value)
							model.TrueName= (string)dataRow["TrueName"];
						if(dataRow["JiBie"] != DBNull.Value)
							model.JiBie= (int)dataRow["JiBie"];
						if(dataRow["Limits"] != DBNull.Value)
							model.Limits= (string)dataRow["Limits"];
						if(dataRow["AddDate"] != DBNull.Value)
							model.AddDate= (DateTime)dataRow["AddDate"];
                    // One new model is added per row, so the list keeps the query's ORDER BY. For
                    // example, GetAllSSF_Admins returns the newest AddDate first.
                    sSF_Admins.Add(model);                    
                }
                
                return sSF_Admins;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据sql获取SSF_Admin对象集合
        /// </summary>
        private static IList<SSF_Admin> GetSSF_AdminsBySql(string sql, params SqlParameter[] values)
        {
            // Maps rows the same way as the parameterless overload, but the values travel as
            // SqlParameters, so the query text can hold placeholders such as @Id.
            List<SSF_Admin> sSF_Admins = new List<SSF_Admin>();
            
            try
            {
                // The params array is handed to DBHelper as given; an empty array runs the text as
                // a plain query.
                DataTable table = DBHelper.GetDataSet(sql,values);               
                foreach (DataRow dataRow in table.Rows)
                {
					SSF_Admin model = new SSF_Admin();
                    if(dataRow["Id"] != DBNull.Value)
						model.Id= (int)dataRow["Id"];
						if(dataRow["AdminId"] != DBNull.Value)
							model.AdminId= (string)dataRow["AdminId"];
						if(dataRow["Password"] != DBNull.Value)
							model.Password= (string)dataRow["Password"];
						if(dataRow["TrueName"] != DBNull.Value)
							model.TrueName= (string)dataRow["TrueName"];
						if(dataRow["JiBie"] != DBNull.Value)
							model.JiBie= (int)dataRow["JiBie"];
						if(dataRow["Limits"] != DBNull.Value)
							model.Limits= (string)dataRow["Limits"];
						if(dataRow["AddDate"] != DBNull.Value)
							model.AddDate= (DateTime)dataRow["AddDate"];
                    sSF_Admins.Add(model);                    
                }
                
                return sSF_Admins;
            }
            catch (Exception ex)
            {
                // The message goes to the console and the exception still reaches the caller.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
