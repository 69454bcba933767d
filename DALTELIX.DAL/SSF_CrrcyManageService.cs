/*
 * Reads and writes rows of the SSF_CrrcyManage table, with columns CrrcyName, CrrcyId, CrrcySign,
 * ExchangeRate and IsDefault, turning each row into an SSF_CrrcyManage object. The methods take a
 * model or a key, build a SQL statement and hand it to DBHelper. The add method inserts a row and
 * then reads it back by its new Id, and the delete-by-object method reads only the Id. All the
 * query methods copy columns into a fresh object the same way. Every try block writes the
 * exception message to the console and rethrows it, so failures still reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
	/// <summary>
	/// The class holds no fields and no state between calls, so each method stands alone and
	/// depends only on its arguments and on DBHelper.
	/// </summary>
	public static class SSF_CrrcyManageService
	{
		# region Utility Methods
		/// <summary>
		/// 添加SSF_CrrcyManage对象到数据库
		/// </summary>
		/// <param name="sSF_CrrcyManage">待添加的SSF_CrrcyManage对象</param>
		/// <returns>返回添加的SSF_CrrcyManage对象</returns>
		public static SSF_CrrcyManage AddSSF_CrrcyManage(SSF_CrrcyManage sSF_CrrcyManage)
		{
			// Id is not in the column list because the read-back below depends on the database
			// generating it as an identity value.
			string sql = "INSERT SSF_CrrcyManage (CrrcyName, CrrcyId, CrrcySign, ExchangeRate, IsDefault)"
			             +"VALUES (@CrrcyName, @CrrcyId, @CrrcySign, @ExchangeRate, @IsDefault)";

			//获取sql中存储新对象的ID
           sql =  sql+" ; SELECT @@IDENTITY";

			try
			{
				SqlParameter[] para =
				{	
                    new SqlParameter("@CrrcyName", sSF_CrrcyManage.CrrcyName),
                    new SqlParameter("@CrrcyId", sSF_CrrcyManage.CrrcyId),
                    new SqlParameter("@CrrcySign", sSF_CrrcyManage.CrrcySign),
                    new SqlParameter("@ExchangeRate", sSF_CrrcyManage.ExchangeRate),
                    new SqlParameter("@IsDefault", sSF_CrrcyManage.IsDefault)
				};

				// The object returned is a fresh read of the stored row, not the instance passed
				// in, so it shows exactly what the database kept.
				int newId = DBHelper.GetScalar(sql, para);

				//返回一个新的对象
				return GetSSF_CrrcyManageById(newId);
			}
			catch(Exception ex)
			{
				// The message is only logged before the exception is rethrown; nothing is
				// swallowed, and callers must handle the same exception.
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 从数据库删除指定的SSF_CrrcyManage对象
		/// </summary>
		/// <param name="sSF_CrrcyManage">待删除的SSF_CrrcyManage对象</param>
		public static void DeleteSSF_CrrcyManage(SSF_CrrcyManage sSF_CrrcyManage)
		{
			// Only the Id of the argument is used. A null argument throws before any SQL is sent.
			DeleteSSF_CrrcyManageById(sSF_CrrcyManage.Id);
		}

		/// <summary>
		/// 从数据库删除指定主键Id的SSF_CrrcyManage对象
		/// </summary>
		/// <param name="id">待删除的SSF_CrrcyManage对象的主键ID</param>
		public static void DeleteSSF_CrrcyManageById(int id)
		{
			string sql = "DELETE SSF_CrrcyManage WHERE Id = @Id";
			try
			{
				SqlParameter[] para ={new SqlParameter("@Id", id)};

				// Nothing is returned, so the caller cannot tell from this method whether any row
				// matched the Id.
				DBHelper.ExecuteCommand(sql, para);
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 修改SSF_CrrcyManage对象
		/// </summary>
		/// <param name="sSF_CrrcyManage">待修改的SSF_CrrcyManage对象</param>
		public static void ModifySSF_CrrcyManage(SSF_CrrcyManage sSF_CrrcyManage)
		{
			// Every non-key column is overwritten from the object, so the object must carry
			// complete current values. Only Id chooses which row changes.
			string sql = "UPDATE SSF_CrrcyManage SET CrrcyName = @CrrcyName, CrrcyId = @CrrcyId, CrrcySign = @CrrcySign, ExchangeRate = @ExchangeRate, IsDefault=@IsDefault WHERE Id = @Id";
			try
			{
				SqlParameter[] para =
				{
					new SqlParameter("@Id", sSF_CrrcyManage.Id),
				    new SqlParameter("@CrrcyName", sSF_CrrcyManage.CrrcyName),
					new SqlParameter("@CrrcyId", sSF_CrrcyManage.CrrcyId),
					new SqlParameter("@CrrcySign", sSF_CrrcyManage.CrrcySign),
					new SqlParameter("@ExchangeRate", sSF_CrrcyManage.ExchangeRate),
                    new SqlParameter("@IsDefault", sSF_CrrcyManage.IsDefault)
				};

				DBHelper.ExecuteCommand(sql, para);
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 获取所有的SSF_CrrcyManage对象
		/// </summary>
		/// <returns>IList(SSF_CrrcyManage)</returns>
		public static IList<SSF_CrrcyManage> GetAllSSF_CrrcyManages()
		{
			// There is no WHERE or ORDER BY, so every row comes back in whatever order the server
			// produces.
			string sql= "SELECT * FROM SSF_CrrcyManage";
			
			return GetSSF_CrrcyManagesBySql(sql);
		}

		/// <summary>
		/// 从数据库里查询指定Id的SSF_CrrcyManage对象
		/// </summary>
		/// <param name="id">SSF_CrrcyManage对象的ID</param>
		/// <returns>返回查询到SSF_CrrcyManage对象</returns>
		public static SSF_CrrcyManage GetSSF_CrrcyManageById(int id)
		{
			string sql = "SELECT * FROM SSF_CrrcyManage WHERE Id = @Id";
			try
			{
				SqlParameter[] para ={new SqlParameter("@Id", id)};

				// If no row matches, the loop never runs and a default-constructed object is
				// returned, not null. Its Id stays at the type's default.
				DataTable dt = DBHelper.GetDataSet(sql, para);
				SSF_CrrcyManage model = new SSF_CrrcyManage();
				
				foreach (DataRow dtRow in dt.Rows)
				{
					
                    // A column is copied only when it is neither DBNull nor an empty string. The
                    // casts unbox the value, so the column types must be exactly int, string and
                    // decimal, or an InvalidCastException is rethrown. For example, a NULL
                    // ExchangeRate leaves model.ExchangeRate at its default.
                    if (dtRow["Id"] != DBNull.Value && dtRow["Id"].ToString() != "") model.Id = (int)dtRow["Id"];
                    if (dtRow["CrrcyName"] != DBNull.Value && dtRow["CrrcyName"].ToString() != "") model.CrrcyName = (string)dtRow["CrrcyName"];
                    if (dtRow["CrrcyId"] != DBNull.Value && dtRow["CrrcyId"].ToString() != "") model.CrrcyId = (int)dtRow["CrrcyId"];
                    if (dtRow["CrrcySign"] != DBNull.Value && dtRow["CrrcySign"].ToString() != "") model.CrrcySign = (string)dtRow["CrrcySign"];
                    if (dtRow["ExchangeRate"] != DBNull.Value && dtRow["ExchangeRate"].ToString() != "") model.ExchangeRate = (decimal)dtRow["ExchangeRate"];
                    if (dtRow["IsDefault"] != DBNull.Value && dtRow["IsDefault"].ToString() != "") model.IsDefault = (int)dtRow["IsDefault"];
				}

				return model;

			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 根据指定的sql查询条件，返回相应的SSF_CrrcyManage集合
		/// </summary>
		/// <param name="safeSql">安全的sql查询条件</param>
		/// <returns>IList(SSF_CrrcyManage)</returns>
		public static IList<SSF_CrrcyManage> GetSSF_CrrcyManagesBySql(string safeSql)
		{
			List<SSF_CrrcyManage> SSF_CrrcyManageList = new List<SSF_CrrcyManage>();
			try
			{
                // The text is run exactly as given, with no parameters, so callers must build the
                // whole statement themselves.
                DataTable dt = DBHelper.GetDataSet(safeSql);

				foreach (DataRow dtRow in dt.Rows)
				{
					//实例化一个新的SSF_CrrcyManage对象
					SSF_CrrcyManage model = new SSF_CrrcyManage();

                    if (dtRow["Id"] != DBNull.Value && dtRow["Id"].ToString() != "") model.Id = (int)dtRow["Id"];
                    if (dtRow["CrrcyName"] != DBNull.Value && dtRow["CrrcyName"].ToString() != "") model.CrrcyName = (string)dtRow["CrrcyName"];
                    if (dtRow["CrrcyId"] != DBNull.Value && dtRow["CrrcyId"].ToString() != "") model.CrrcyId = (int)dtRow["CrrcyId"];
                    if (dtRow["CrrcySign"] != DBNull.Value && dtRow["CrrcySign"].ToString() != "") model.CrrcySign = (string)dtRow["CrrcySign"];
                    if (dtRow["ExchangeRate"] != DBNull.Value && dtRow["ExchangeRate"].ToString() != "") model.ExchangeRate = (decimal)dtRow["ExchangeRate"];
                    if (dtRow["IsDefault"] != DBNull.Value && dtRow["IsDefault"].ToString() != "") model.IsDefault = (int)dtRow["IsDefault"];
	
					SSF_CrrcyManageList.Add(model);
				}
				// A query that matches nothing returns an empty list, not null.
				return SSF_CrrcyManageList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 根据指定带参数的sql查询条件，返回相应的SSF_CrrcyManage集合
		/// </summary>
		/// <param name="sql">带参数的sql查询条件</param>
		/// <param name="values">sql参数</param>
		/// <returns>IList(SSF_CrrcyManage)</returns>
		public static IList<SSF_CrrcyManage> GetSSF_CrrcyManagesBySql(string sql,params SqlParameter[] values)
		{
			List<SSF_CrrcyManage> SSF_CrrcyManageList = new List<SSF_CrrcyManage>();
			try
			{
                // This overload binds values by parameter name. Passing no values sends an empty
                // array.
                DataTable dt = DBHelper.GetDataSet(sql,values);

				foreach (DataRow dtRow in dt.Rows)
				{
                    //实例化一个新的SSF_CrrcyManage对象
					SSF_CrrcyManage model = new SSF_CrrcyManage();

                    if (dtRow["Id"] != DBNull.Value && dtRow["Id"].ToString() != "") model.Id = (int)dtRow["Id"];
                    if (dtRow["CrrcyName"] != DBNull.Value && dtRow["CrrcyName"].ToString() != "") model.CrrcyName = (string)dtRow["CrrcyName"];
                    if (dtRow["CrrcyId"] != DBNull.Value && dtRow["CrrcyId"].ToString() != "") model.CrrcyId = (int)dtRow["CrrcyId"];
                    if (dtRow["CrrcySign"] != DBNull.Value && dtRow["CrrcySign"].ToString() != "") model.CrrcySign = (string)dtRow["CrrcySign"];
                    if (dtRow["ExchangeRate"] != DBNull.Value && dtRow["ExchangeRate"].ToString() != "") model.ExchangeRate = (decimal)dtRow["ExchangeRate"];
                    if (dtRow["IsDefault"] != DBNull.Value && dtRow["IsDefault"].ToString() != "") model.IsDefault = (int)dtRow["IsDefault"];
	
					SSF_CrrcyManageList.Add(model);
				}
				return SSF_CrrcyManageList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}

		}

        /// <summary>
        /// Returns true as soon as a row with this CrrcyId has a usable Id; otherwise false.
        /// Selecting only Id is enough for this existence check.
        /// </summary>
        public static bool GetSSF_CrrcyManagesByCrrcyId(int crrcyId)
        {
            string sql = "SELECT Id FROM SSF_CrrcyManage WHERE CrrcyId = @CrrcyId";
            try
            {
                SqlParameter[] para ={ new SqlParameter("@CrrcyId", crrcyId) };

                DataTable dt = DBHelper.GetDataSet(sql, para);
                foreach (DataRow dtRow in dt.Rows)
                {
                    // Id is compared as text, so an Id of 0 counts as absent. For example, rows
                    // with Id 0 and 5 give true at 5, and no rows at all give false.
                    if (dtRow["Id"] != DBNull.Value && dtRow["Id"].ToString() != "" && dtRow["Id"].ToString() != "0")
                    {
                        return true;
                    }                    
                }
                return false;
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
