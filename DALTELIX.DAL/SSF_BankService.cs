/*
 * Reads and writes rows of the SSF_Bank table through DBHelper, mapping the columns Id, BankName,
 * BankCardId, IsOn, OrderId and Payee to and from an SSF_Bank entity. An insert runs the INSERT
 * and a SELECT @@IDENTITY as one batch, then reloads the new row by that id, so the caller gets
 * the values as stored. Delete and update are keyed on Id, and the list reads pass SQL text to a
 * private mapper that builds one entity per DataRow. Every database step catches an exception,
 * writes its message to the console and rethrows it, so the caller still sees the failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using DALTELIX.Models;
using System.Collections.Generic;
namespace DALTELIX.DAL
{
	/// <summary>
	/// SSF_BankService对象操作类
	/// 
	/// </summary>
	public static class SSF_BankService
	{
        /// <summary>
        /// 添加SSF_Bank对象
        /// 
        /// </summary>
        /// <param name="sSF_Bank">对象实体</param>
        /// <returns>新增对象的.Id 属性值为该SSF_Bank在数据库中的惟一标识</returns>
        public static SSF_Bank AddSSF_Bank(SSF_Bank sSF_Bank)
        {
            //sql，新增一个SSF_Bank对象实体
            string sql = "INSERT SSF_Bank (BankName, BankCardId, IsOn, OrderId, Payee)";
            // No space separates the column list from VALUES; the closing parenthesis ends the
            // column list, so the batch still parses.
            sql += "VALUES (@BankName, @BankCardId, @IsOn, @OrderId, @Payee)";

            // The identity is read in the same batch as the insert, and GetScalar's int result is
            // passed to GetSSF_BankById to reload the row.
            sql += " ; SELECT @@IDENTITY";//sql server中返回自动生成id的语句

            try
            {
				//设置参数
                SqlParameter[] parameters = new SqlParameter[]{
				  new SqlParameter("@BankName", sSF_Bank.BankName),
				  new SqlParameter("@BankCardId", sSF_Bank.BankCardId),
				  new SqlParameter("@IsOn", sSF_Bank.IsOn),
				  new SqlParameter("@OrderId", sSF_Bank.OrderId),
				  new SqlParameter("@Payee", sSF_Bank.Payee)
				};
                //执行sql，返回新增的id
                int id = DBHelper.GetScalar(sql, parameters);
                //根据建立的id 从数据库里读取该对象，返回一个对象实体
                return GetSSF_BankById(id);
            }
            catch (Exception ex)
            {
                // The message goes only to the console; the exception is then rethrown, so no
                // entity is returned and the caller must handle the failure.
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
		/// <summary>
		/// 删除一个对象
		/// </summary>
		/// <param name="sSF_Bank">要删除的对象</param>
		public static void DeleteSSF_Bank(SSF_Bank sSF_Bank)
		{
			// Only the entity's Id is used and its other fields are ignored; a null entity throws
			// before any SQL runs.
			DeleteSSF_BankById(sSF_Bank.Id);
		}
		/// <summary>
		/// 根据ID 物理删除一个SSF_Bank对象
		/// </summary>
		/// <param name="id">对象ID</param>
		public static bool DeleteSSF_BankById(int id)
		{
			
			//删除sql语句，根据传入的id删除指定的SSF_Bank
			string sql = "DELETE SSF_Bank WHERE Id = @Id";

			try
			{
				//设置参数
				SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@Id",id)};				
				//执行删除
				DBHelper.ExecuteCommand(sql, parameters);
                // true is returned as soon as ExecuteCommand completes without throwing, whether
                // or not a row with that Id existed. A failure shows up as an exception, not as
                // false.
                return true;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}
        /// <summary>
        /// 修改一个SSF_Bank对象
        /// </summary>
        /// <param name="sSF_Bank">要更改的对象实体</param>
        public static bool ModifySSF_Bank(SSF_Bank sSF_Bank)
        {
            //update语句
            string sql = "UPDATE SSF_Bank SET BankName = @BankName, BankCardId = @BankCardId, IsOn = @IsOn, OrderId = @OrderId, Payee = @Payee WHERE Id = @Id";
            try
            {
                // Every column is overwritten, so the entity must carry all current values, not
                // just the changed ones. An Id that matches no row changes nothing and the method
                // still returns true.
                SqlParameter[] parameters = new SqlParameter[]{
				  new SqlParameter("@Id", sSF_Bank.Id),
				  new SqlParameter("@BankName", sSF_Bank.BankName),
				  new SqlParameter("@BankCardId", sSF_Bank.BankCardId),
				  new SqlParameter("@IsOn", sSF_Bank.IsOn),
				  new SqlParameter("@OrderId", sSF_Bank.OrderId),
				  new SqlParameter("@Payee", sSF_Bank.Payee)
				};
                //执行修改
                DBHelper.ExecuteCommand(sql, parameters);
                return true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
		/// <summary>
		/// 取出SSF_Bank表中的所有数据列表
		/// </summary>
		/// <returns>泛型列表</returns>
		public static IList<SSF_Bank> GetAllSSF_Banks()
		{
			//构造sql语句，用来选择所有
			string sql = "SELECT * FROM SSF_Bank";

			// Returns rows whatever their IsOn value; GetShowAllSSF_Banks is the variant that
			// keeps only enabled rows.
			return GetSSF_BanksBySql(sql);
		}

        /// <summary>
        /// Keeps only rows with IsOn equal to 1, so a row with IsOn 0 or any other value is left
        /// out.
        /// </summary>
        public static IList<SSF_Bank> GetShowAllSSF_Banks()
        {
            //构造sql语句，用来选择所有启用的
            string sql = "SELECT * FROM SSF_Bank where IsOn=1";

            return GetSSF_BanksBySql(sql);
        }
		/// <summary>
		/// 根据ID 取得一个SSF_Bank对象实体
		/// </summary>
		/// <param name="id">对象ID</param>
		/// <returns>SSF_Bank对象</returns>
		public static SSF_Bank GetSSF_BankById(int id)
		{
			//根据id 选择，取出一个数据表
			string sql = "SELECT * FROM SSF_Bank WHERE Id = @Id";

			try
			{
				// No matching row gives null, so AddSSF_Bank also returns null if its reload finds
				// nothing.
				DataTable dt = DBHelper.GetDataSet(sql,new SqlParameter("@Id",id));
				//构造一个SSF_Bank对象实体
				if (dt.Rows.Count > 0)
				{
					SSF_Bank sSF_Bank = new SSF_Bank();	
 
					// If several rows came back, each one overwrites the fields set by the one
					// before it, so the last row's values win.
					foreach (DataRow row in dt.Rows)
					{
						// A column is copied only when it is neither DBNull nor empty text;
						// otherwise the entity keeps its default. The casts assume int columns for
						// Id, IsOn and OrderId and string columns for the others, and a different
						// column type throws InvalidCastException.
						if (row["Id"] != System.DBNull.Value && row["Id"].ToString() != "") sSF_Bank.Id = (int)row["Id"];
						if (row["BankName"] != System.DBNull.Value && row["BankName"].ToString() != "") sSF_Bank.BankName = (string)row["BankName"];
						if (row["BankCardId"] != System.DBNull.Value && row["BankCardId"].ToString() != "") sSF_Bank.BankCardId = (string)row["BankCardId"];
						if (row["IsOn"] != System.DBNull.Value && row["IsOn"].ToString() != "") sSF_Bank.IsOn = (int)row["IsOn"];
						if (row["OrderId"] != System.DBNull.Value && row["OrderId"].ToString() != "") sSF_Bank.OrderId = (int)row["OrderId"];
						if (row["Payee"] != System.DBNull.Value && row["Payee"].ToString() != "") sSF_Bank.Payee = (string)row["Payee"];
					}
					return sSF_Bank;
				}
				else
				{
					return null;
				}
				
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}
		/// <summary>
		/// 按照给定的sql语句取得一个泛型数列表
		/// </summary>
		/// <param name="safeSql">安全的sql语句</param>
		/// <returns>泛型数列表</returns>
		private static IList<SSF_Bank> GetSSF_BanksBySql(string safeSql)
		{
            List<SSF_Bank> list = new List<SSF_Bank>();
			try
			{
				// The text runs without parameters, so it must be finished SQL; both callers pass
				// fixed strings.
				DataTable dt = DBHelper.GetDataSet(safeSql);
				
				foreach (DataRow row in dt.Rows)
				{
					SSF_Bank sSF_Bank = new SSF_Bank();
                    
					// Unlike GetSSF_BankById, only DBNull is skipped for these five columns, so an
					// empty BankName is copied as an empty string here, while Payee also skips
					// empty text.
					if (row["Id"] != System.DBNull.Value) sSF_Bank.Id = (int)row["Id"];
					if (row["BankName"] != System.DBNull.Value) sSF_Bank.BankName = (string)row["BankName"];
					if (row["BankCardId"] != System.DBNull.Value) sSF_Bank.BankCardId = (string)row["BankCardId"];
					if (row["IsOn"] != System.DBNull.Value) sSF_Bank.IsOn = (int)row["IsOn"];
					if (row["OrderId"] != System.DBNull.Value) sSF_Bank.OrderId = (int)row["OrderId"];
					if (row["Payee"] != System.DBNull.Value && row["Payee"].ToString() != "") sSF_Bank.Payee = (string)row["Payee"];
					
					// Each row gets its own entity; an empty table gives an empty list, not null.
					list.Add(sSF_Bank);
				}
				return list;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}
			/// <summary>
		/// 按照给定的sql语句取得一个泛型数列表
		/// </summary>
		/// <param name="sql">sql语句</param>
		/// <param name="values">参数</param>
		/// <returns>泛型数列表</returns>
		private static IList<SSF_Bank> GetSSF_BanksBySql(string sql, params SqlParameter[] values)
		{
            List<SSF_Bank> list = new List<SSF_Bank>();
			try
			{
				// Same mapping as the overload above, except that the SQL is sent to DBHelper
				// together with the parameters.
				DataTable dt = DBHelper.GetDataSet(sql, values);
				
				foreach (DataRow row in dt.Rows)
				{
					SSF_Bank sSF_Bank = new SSF_Bank();
                    
					if (row["Id"] != System.DBNull.Value) sSF_Bank.Id = (int)row["Id"];
					if (row["BankName"] != System.DBNull.Value) sSF_Bank.BankName = (string)row["BankName"];
					if (row["BankCardId"] != System.DBNull.Value) sSF_Bank.BankCardId = (string)row["BankCardId"];
					if (row["IsOn"] != System.DBNull.Value) sSF_Bank.IsOn = (int)row["IsOn"];
					if (row["OrderId"] != System.DBNull.Value) sSF_Bank.OrderId = (int)row["OrderId"];
					if (row["Payee"] != System.DBNull.Value && row["Payee"].ToString() != "") sSF_Bank.Payee = (string)row["Payee"];
					
					list.Add(sSF_Bank);
				}
				return list;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}
	}
}
