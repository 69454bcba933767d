/*
 * Reads and writes rows of the SSF_Set table, plus one activation flag in SSF_Member, through the
 * static DBHelper, always passing values as SqlParameter objects bound by name. AddSSF_Set inserts
 * a row, takes the new identity from the same batch and reads the row back through GetSSF_SetById.
 * ModifySSF_Set rewrites every column of one row by Id. The three readers repeat one
 * DataRow-to-SSF_Set mapping, so a column added or retyped in the table has to be changed in the
 * insert, the update and all three mappings together. Each try block writes the exception message
 * to the console and throws the exception on to the caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using DALTELIX.Models;
using System.Data.SqlClient;
using System.Data;

namespace DALTELIX.DAL
{
    // <summary>
		/// 系统设置表 数据访问类。
		/// </summary>
		public static class SSF_SetService
		{
        /// <summary>
		/// 添加系统设置表对象
		/// </summary>
        public static SSF_Set AddSSF_Set(SSF_Set sSF_Set)
		{
		
			// The column list and the VALUES list must stay in the same order and have the same
			// count, 37 entries each. Id is left out because the database generates it, and the
			// batch reads it back below.
			string	safeSql = "INSERT SSF_Set "
					+ "(PStocks, "
					+ "PMinStocks, "
					+ "PProKg, "
					+ "PSellNum, "
					+ "PSeeNum, "
					+ "PToHotX, "
					+ "PToGood, "
					+ "PToNew, "
					+ "PToHotP, "
					+ "PJFType, "
					+ "PJFNum, "
					+ "SWidth, "
					+ "SHeight, "
					+ "BWidth, "
					+ "BHeight, "
					+ "TWidth, "
					+ "THeight, "
					+ "IsRegStocks, "
					+ "RegStocks, "
					+ "IsLogStocks, "
					+ "LogStocks, "
					+ "IsOrderStocks, "
					+ "Proportion, "
					+ "FriendLinkShowType, "
					+ "DefaultStock, "
					+ "IsUseQQ, "
					+ "QQModle, "
					+ "RegAgreement, "
					+ "IsUserBuy, "
					+ "InvoiceImpost, "
					+"IsUseEmail,"
                    + "IsTrustLogon,"
                    + "IsWightType,"
                    + "IsInvoice,"
					+ "IsTrueSN,"
					+ "IsTrueSl,"
					 + "Contrast"
                    + ")"

			
					+ "VALUES ("

					+ "@PStocks, "
					+ "@PMinStocks, "
					+ "@PProKg, "
					+ "@PSellNum, "
					+ "@PSeeNum, "
					+ "@PToHotX, "
					+ "@PToGood, "
					+ "@PToNew, "
					+ "@PToHotP, "
					+ "@PJFType, "
					+ "@PJFNum, "
					+ "@SWidth, "
					+ "@SHeight, "
					+ "@BWidth, "
					+ "@BHeight, "
					+ "@TWidth, "
					+ "@THeight, "
					+ "@IsRegStocks, "
					+ "@RegStocks, "
					+ "@IsLogStocks, "
					+ "@LogStocks, "
					+ "@IsOrderStocks, "
					+ "@Proportion, "
					+ "@FriendLinkShowType, "
					+ "@DefaultStock, "
					+ "@IsUseQQ, "
					+ "@QQModle, "
					+ "@RegAgreement, "
					+ "@IsUserBuy, "
					+ "@InvoiceImpost, "
					+"@IsUseEmail,"
                    +"@IsTrustLogon,"
                    + "@IsWightType, "
                    +"@IsInvoice,"
					+"@IsTrueSN,"
					+"@IsTrueSl,"
					 + "@Contrast"
					 + ")";

			// The second statement in the batch makes the scalar result the last identity value
			// created in this session, which is the new row's Id. Without it GetScalar would have
			// nothing to return.
			safeSql += " ; SELECT @@IDENTITY";
			// Nothing is handled here. A failure is written to the console and the same exception
			// object goes on to the caller.
			try
			{
                // Each name must match a placeholder in safeSql exactly, but the array order does
                // not matter because SQL Server binds by name. Each value's SQL type is taken from
                // the boxed property value, so the property types decide the parameter types.
                SqlParameter[] parameters ={
					new SqlParameter( "@PStocks", sSF_Set.PStocks),					
					new SqlParameter( "@PMinStocks", sSF_Set.PMinStocks),					
					new SqlParameter( "@PProKg", sSF_Set.PProKg),					
					new SqlParameter( "@PSellNum", sSF_Set.PSellNum),					
					new SqlParameter( "@PSeeNum", sSF_Set.PSeeNum),					
					new SqlParameter( "@PToHotX", sSF_Set.PToHotX),					
					new SqlParameter( "@PToGood", sSF_Set.PToGood),					
					new SqlParameter( "@PToNew", sSF_Set.PToNew),					
					new SqlParameter( "@PToHotP", sSF_Set.PToHotP),					
					new SqlParameter( "@PJFType", sSF_Set.PJFType),					
					new SqlParameter( "@PJFNum", sSF_Set.PJFNum),					
					new SqlParameter( "@SWidth", sSF_Set.SWidth),					
					new SqlParameter( "@SHeight", sSF_Set.SHeight),					
					new SqlParameter( "@BWidth", sSF_Set.BWidth),					
					new SqlParameter( "@BHeight", sSF_Set.BHeight),					
					new SqlParameter( "@TWidth", sSF_Set.TWidth),					
					new SqlParameter( "@THeight", sSF_Set.THeight),					
					new SqlParameter( "@IsRegStocks", sSF_Set.IsRegStocks),					
					new SqlParameter( "@RegStocks", sSF_Set.RegStocks),					
					new SqlParameter( "@IsLogStocks", sSF_Set.IsLogStocks),					
					new SqlParameter( "@LogStocks", sSF_Set.LogStocks),					
					new SqlParameter( "@IsOrderStocks", sSF_Set.IsOrderStocks),					
					new SqlParameter( "@Proportion", sSF_Set.Proportion),					
					new SqlParameter( "@FriendLinkShowType", sSF_Set.FriendLinkShowType),					
					new SqlParameter( "@DefaultStock", sSF_Set.DefaultStock),					
					new SqlParameter( "@IsUseQQ", sSF_Set.IsUseQQ),					
					new SqlParameter( "@QQModle", sSF_Set.QQModle),					
					new SqlParameter( "@RegAgreement", sSF_Set.RegAgreement),					
					new SqlParameter( "@IsUserBuy", sSF_Set.IsUserBuy),					
					new SqlParameter( "@InvoiceImpost", sSF_Set.InvoiceImpost),					
					new SqlParameter( "@IsUseEmail", sSF_Set.IsUseEmail),					
					new SqlParameter( "@IsTrustLogon", sSF_Set.IsTrustLogon),					
					new SqlParameter( "@IsWightType", sSF_Set.IsWightType),					
					new SqlParameter( "@IsInvoice", sSF_Set.IsInvoice),					
					new SqlParameter( "@IsTrueSN", sSF_Set.IsTrueSN),					
					new SqlParameter( "@IsTrueSl", sSF_Set.IsTrueSl),					
					new SqlParameter( "@Contrast", sSF_Set.Contrast)
			
				};
				
				// The scalar is the identity from the appended SELECT, delivered here as an int by
				// DBHelper.GetScalar.
				int id = DBHelper.GetScalar(safeSql, parameters);


                // Reading the row back means the result shows what the database stored, including
                // any column defaults. The object that was passed in is not given the new Id.
                // Example: if the insert creates Id 7, the result is GetSSF_SetById(7).
                return GetSSF_SetById(id);
			}
			catch (Exception Ex)
			{
				// The message is the only local handling, so callers still need their own catch.
				Console.WriteLine(Ex.Message);
				throw Ex;
			}
		}
		
		/// <summary>
		/// 删除系统设置表对象
		/// </summary>
		public static void DeleteSSF_Set(SSF_Set sSF_Set)
		{
			// Only Id is used, so a partly filled object with the right Id is enough. A null
			// argument fails here before any SQL runs.
			DeleteSSF_SetById(sSF_Set.Id);
		}
		
		/// <summary>
		///  根据主键Id删除表的匹配行
		/// </summary>
		public static void DeleteSSF_SetById(int id)
		{
			// Deletes every row whose Id matches. An Id with no row deletes nothing.
			string	safeSql = "DELETE SSF_Set WHERE Id = @Id";

			try
			{
				// The Id is sent as a parameter and never pasted into the SQL text.
				SqlParameter[] parameters ={
					new SqlParameter( "@Id", id)
				};

				// The value ExecuteCommand returns is discarded, so a caller cannot tell whether a
				// row was removed.
				DBHelper.ExecuteCommand(safeSql, parameters);
			}
			catch (Exception Ex)
			{
				Console.WriteLine(Ex.Message);
				throw Ex;
			}
		}
		/// <summary>
		/// 更新系统设置表对象
		/// </summary>
        public static void ModifySSF_Set(SSF_Set sSF_Set)
		{
			// Every column is overwritten, not just the changed ones. The caller should start from
			// a fully loaded object, for example one from GetSSF_SetById, or unset properties are
			// written over the stored values as their defaults.
			string	safeSql = "UPDATE SSF_Set SET " 
					+ "PStocks=@PStocks, "
					+ "PMinStocks=@PMinStocks, "
					+ "PProKg=@PProKg, "
					+ "PSellNum=@PSellNum, "
					+ "PSeeNum=@PSeeNum, "
					+ "PToHotX=@PToHotX, "
					+ "PToGood=@PToGood, "
					+ "PToNew=@PToNew, "
					+ "PToHotP=@PToHotP, "
					+ "PJFType=@PJFType, "
					+ "PJFNum=@PJFNum, "
					+ "SWidth=@SWidth, "
					+ "SHeight=@SHeight, "
					+ "BWidth=@BWidth, "
					+ "BHeight=@BHeight, "
					+ "TWidth=@TWidth, "
					+ "THeight=@THeight, "
					+ "IsRegStocks=@IsRegStocks, "
					+ "RegStocks=@RegStocks, "
					+ "IsLogStocks=@IsLogStocks, "
					+ "LogStocks=@LogStocks, "
					+ "IsOrderStocks=@IsOrderStocks, "
					+ "Proportion=@Proportion, "
					+ "FriendLinkShowType=@FriendLinkShowType, "
					+ "DefaultStock=@DefaultStock, "
					+ "IsUseQQ=@IsUseQQ, "
					+ "QQModle=@QQModle, "
					+ "RegAgreement=@RegAgreement, "
					+ "IsUserBuy=@IsUserBuy, "
					+ "InvoiceImpost=@InvoiceImpost, "
					+"IsUseEmail=@IsUseEmail,"
					+"IsTrustLogon=@IsTrustLogon,"
					+"IsWightType=@IsWightType,"
					+"IsInvoice=@IsInvoice,"
					+"IsTrueSN=@IsTrueSN,"
					+"IsTrueSl=@IsTrueSl,"
					+ "Contrast=@Contrast "
					+ "WHERE Id = @Id";

			try
			{
				// @Id is listed first only by choice; it is bound by name like the rest, and it
				// alone picks the row through the WHERE clause.
				SqlParameter[] parameters ={
					new SqlParameter( "@Id", sSF_Set.Id),
					new SqlParameter( "@PStocks", sSF_Set.PStocks),					
					new SqlParameter( "@PMinStocks", sSF_Set.PMinStocks),					
					new SqlParameter( "@PProKg", sSF_Set.PProKg),					
					new SqlParameter( "@PSellNum", sSF_Set.PSellNum),					
					new SqlParameter( "@PSeeNum", sSF_Set.PSeeNum),					
					new SqlParameter( "@PToHotX", sSF_Set.PToHotX),					
					new SqlParameter( "@PToGood", sSF_Set.PToGood),					
					new SqlParameter( "@PToNew", sSF_Set.PToNew),					
					new SqlParameter( "@PToHotP", sSF_Set.PToHotP),					
					new SqlParameter( "@PJFType", sSF_Set.PJFType),					
					new SqlParameter( "@PJFNum", sSF_Set.PJFNum),					
					new SqlParameter( "@SWidth", sSF_Set.SWidth),					
					new SqlParameter( "@SHeight", sSF_Set.SHeight),					
					new SqlParameter( "@BWidth", sSF_Set.BWidth),					
					new SqlParameter( "@BHeight", sSF_Set.BHeight),					
					new SqlParameter( "@TWidth", sSF_Set.TWidth),					
					new SqlParameter( "@THeight", sSF_Set.THeight),					
					new SqlParameter( "@IsRegStocks", sSF_Set.IsRegStocks),					
					new SqlParameter( "@RegStocks", sSF_Set.RegStocks),					
					new SqlParameter( "@IsLogStocks", sSF_Set.IsLogStocks),					
					new SqlParameter( "@LogStocks", sSF_Set.LogStocks),					
					new SqlParameter( "@IsOrderStocks", sSF_Set.IsOrderStocks),					
					new SqlParameter( "@Proportion", sSF_Set.Proportion),					
					new SqlParameter( "@FriendLinkShowType", sSF_Set.FriendLinkShowType),					
					new SqlParameter( "@DefaultStock", sSF_Set.DefaultStock),					
					new SqlParameter( "@IsUseQQ", sSF_Set.IsUseQQ),					
					new SqlParameter( "@QQModle", sSF_Set.QQModle),					
					new SqlParameter( "@RegAgreement", sSF_Set.RegAgreement),					
					new SqlParameter( "@IsUserBuy", sSF_Set.IsUserBuy),					
					new SqlParameter( "@InvoiceImpost", sSF_Set.InvoiceImpost),					
					new SqlParameter( "@IsUseEmail", sSF_Set.IsUseEmail),					
					new SqlParameter( "@IsTrustLogon", sSF_Set.IsTrustLogon),					
					new SqlParameter( "@IsWightType", sSF_Set.IsWightType),					
					new SqlParameter( "@IsInvoice", sSF_Set.IsInvoice),					
					new SqlParameter( "@IsTrueSN", sSF_Set.IsTrueSN),					
					new SqlParameter( "@IsTrueSl", sSF_Set.IsTrueSl),					
					new SqlParameter( "@Contrast", sSF_Set.Contrast)
						
				};

				// An Id with no row updates nothing, and the discarded return value gives no sign
				// of that.
				DBHelper.ExecuteCommand(safeSql, parameters);
			}
			catch (Exception Ex)
			{
				Console.WriteLine(Ex.Message);
				throw Ex;
			}
		}
		/// <summary>
		/// 获取系统设置表集合，没有记录时返回一个空的集合，失败时抛出异常。
		/// </summary>
		public static IList<SSF_Set> GetAllSSF_Sets()
		{
			// SELECT * returns every column the mapping in GetSSF_SetsBySql reads. An empty table
			// gives an empty list.
			string	safeSql = "SELECT * FROM SSF_Set";
			return GetSSF_SetsBySql(safeSql);
		}

        /// <summary>
        ///获取邮箱验证开关
        /// </summary>
        /// <returns></returns>
        public static string GetIsUseEmail()
        {
            // There is no WHERE clause, so if the table holds more than one row the value comes
            // from whichever row the server returns first. The result is handed back as text
            // through ToString.
            return DBHelper.GetScalar("select IsUseEmail from SSF_Set").ToString();
        }

        /// <summary>
        /// 已验证用户
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static int ActivateUser(string uid)
        {
            // Works on the member table, not SSF_Set. It sets IsActivation to 1 on every row whose
            // UserId equals uid, and leaves rows that are already 1 at 1.
            string safeSql = "update dbo.SSF_Member set IsActivation=1 where UserId=@uid";
            SqlParameter[] parameters ={
                new SqlParameter("@uid",uid)
                                      };
            // Returns what DBHelper.ExecuteCommand gives back for the update. There is no
            // try/catch here, so errors reach the caller without the console line.
            return DBHelper.ExecuteCommand(safeSql, parameters);
        }
		/// <summary>
		/// 通过主键获取一个系统设置表对象，没有查找到时返回一个未赋值的对象。
		/// </summary>
		public static SSF_Set GetSSF_SetById(int id)
		{
			// A lookup by primary key matches at most one row.
			string	safeSql = "SELECT * FROM SSF_Set WHERE Id = @Id";

			try
			{
				DataTable dt = DBHelper.GetDataSet(safeSql,
					new SqlParameter( "@Id", id));
				// The object is created before the loop, so when no row matches, the caller gets
				// it with every property at its default (Id 0). That is how "not found" shows up
				// instead of null.
				SSF_Set sSF_Set = new SSF_Set();

				// With zero rows the loop body never runs. If a row did match more than once, the
				// last row's values would win.
				foreach (DataRow dr in dt.Rows)
				{
					// Each DBNull test leaves a NULL column's property at its default. The casts
					// unbox, so the column's CLR type must match exactly: int columns must be SQL
					// int, or the cast throws InvalidCastException.
					if (dr["Id"] != DBNull.Value) sSF_Set.Id = (int)dr["Id"];
					// Cast to long, so PStocks must be a bigint column. DefaultStock below needs
					// the same.
					if (dr["PStocks"] != DBNull.Value) sSF_Set.PStocks = (long)dr["PStocks"];
					if (dr["PMinStocks"] != DBNull.Value) sSF_Set.PMinStocks = (int)dr["PMinStocks"];
					// Cast to decimal, so PProKg must be a decimal or numeric column. Proportion
					// and InvoiceImpost need the same.
					if (dr["PProKg"] != DBNull.Value) sSF_Set.PProKg = (decimal)dr["PProKg"];
					if (dr["PSellNum"] != DBNull.Value) sSF_Set.PSellNum = (int)dr["PSellNum"];
					if (dr["PSeeNum"] != DBNull.Value) sSF_Set.PSeeNum = (int)dr["PSeeNum"];
					if (dr["PToHotX"] != DBNull.Value) sSF_Set.PToHotX = (int)dr["PToHotX"];
					if (dr["PToGood"] != DBNull.Value) sSF_Set.PToGood = (int)dr["PToGood"];
					if (dr["PToNew"] != DBNull.Value) sSF_Set.PToNew = (int)dr["PToNew"];
					if (dr["PToHotP"] != DBNull.Value) sSF_Set.PToHotP = (int)dr["PToHotP"];
					if (dr["PJFType"] != DBNull.Value) sSF_Set.PJFType = (int)dr["PJFType"];
					if (dr["PJFNum"] != DBNull.Value) sSF_Set.PJFNum = (int)dr["PJFNum"];
					if (dr["SWidth"] != DBNull.Value) sSF_Set.SWidth = (int)dr["SWidth"];
					if (dr["SHeight"] != DBNull.Value) sSF_Set.SHeight = (int)dr["SHeight"];
					if (dr["BWidth"] != DBNull.Value) sSF_Set.BWidth = (int)dr["BWidth"];
					if (dr["BHeight"] != DBNull.Value) sSF_Set.BHeight = (int)dr["BHeight"];
					if (dr["TWidth"] != DBNull.Value) sSF_Set.TWidth = (int)dr["TWidth"];
					if (dr["THeight"] != DBNull.Value) sSF_Set.THeight = (int)dr["THeight"];
					if (dr["IsRegStocks"] != DBNull.Value) sSF_Set.IsRegStocks = (int)dr["IsRegStocks"];
					if (dr["RegStocks"] != DBNull.Value) sSF_Set.RegStocks = (int)dr["RegStocks"];
					if (dr["IsLogStocks"] != DBNull.Value) sSF_Set.IsLogStocks = (int)dr["IsLogStocks"];
					if (dr["LogStocks"] != DBNull.Value) sSF_Set.LogStocks = (int)dr["LogStocks"];
					if (dr["IsOrderStocks"] != DBNull.Value) sSF_Set.IsOrderStocks = (int)dr["IsOrderStocks"];
					if (dr["FriendLinkShowType"] != DBNull.Value) sSF_Set.FriendLinkShowType = (int)dr["FriendLinkShowType"];
					if (dr["Proportion"] != DBNull.Value) sSF_Set.Proportion = (decimal)dr["Proportion"];
					if (dr["DefaultStock"] != DBNull.Value) sSF_Set.DefaultStock = (long)dr["DefaultStock"];
                    // For int columns the extra empty-text test can never be true, because a
                    // number's ToString is never empty. It matters only for the string columns.
                    if (dr["IsUseQQ"] != DBNull.Value && dr["IsUseQQ"].ToString() != "") sSF_Set.IsUseQQ = (int)dr["IsUseQQ"]; 
                    if (dr["QQModle"] != DBNull.Value && dr["QQModle"].ToString() != "") sSF_Set.QQModle = (int)dr["QQModle"];
                    // An empty RegAgreement is treated like NULL, so the property keeps its
                    // default instead of becoming "".
                    if (dr["RegAgreement"] != DBNull.Value && dr["RegAgreement"].ToString() != "") sSF_Set.RegAgreement = (string)dr["RegAgreement"];
                    if (dr["IsUserBuy"] != DBNull.Value && dr["IsUserBuy"].ToString() != "") sSF_Set.IsUserBuy = (int)dr["IsUserBuy"];
                    if (dr["InvoiceImpost"] != DBNull.Value && dr["InvoiceImpost"].ToString() != "") sSF_Set.InvoiceImpost = (decimal)dr["InvoiceImpost"];
                    if (dr["IsUseEmail"] != DBNull.Value && dr["IsUseEmail"].ToString() != "") sSF_Set.IsUseEmail = (int)dr["IsUseEmail"]; 
                    if (dr["IsTrustLogon"] != DBNull.Value && dr["IsTrustLogon"].ToString() != "") sSF_Set.IsTrustLogon = (int)dr["IsTrustLogon"];
                    // Unlike the other flag-like fields, IsWightType is unboxed as string, so its
                    // column must be a text type.
                    if (dr["IsWightType"] != DBNull.Value && dr["IsWightType"].ToString() != "") sSF_Set.IsWightType = (string)dr["IsWightType"];
                    if (dr["IsInvoice"] != DBNull.Value && dr["IsInvoice"].ToString() != "") sSF_Set.IsInvoice = (int)dr["IsInvoice"];
                    if (dr["IsTrueSN"] != DBNull.Value && dr["IsTrueSN"].ToString() != "") sSF_Set.IsTrueSN = (int)dr["IsTrueSN"];
                    if (dr["IsTrueSl"] != DBNull.Value && dr["IsTrueSl"].ToString() != "") sSF_Set.IsTrueSl = (int)dr["IsTrueSl"];
					if (dr["Contrast"] != DBNull.Value && dr["Contrast"].ToString() != "") sSF_Set.Contrast = (int)dr["Contrast"];
				}
				// Returned even when no row matched; see the note on the object created before the
				// loop.
				return sSF_Set;
			}
			catch (Exception Ex)
			{
				Console.WriteLine(Ex.Message);
				throw Ex;
			}
		}
		
		/// <summary>
		/// 通过自定义sql查询记录系统设置表集合，一般根据主键查询，如果没有查询到则返回长度为0的集合
		/// </summary>
        /// <param name="safeSql">自定义sql语句，注意要查询所有列。</param>
		public static IList<SSF_Set> GetSSF_SetsBySql(string safeSql)
		{
			// A new list per call, so "no rows" comes back as an empty list and never as null.
			IList<SSF_Set> sSF_Sets = new List<SSF_Set>();
			try
			{
				// The SQL text runs exactly as given, with no parameters. The query must return
				// every column read below, because the DataRow indexer throws ArgumentException
				// for a column name that is not in the result.
				DataTable dt = DBHelper.GetDataSet(safeSql);
				foreach (DataRow dr in dt.Rows)
				{
					// A fresh object per row, so the list entries share no state.
					SSF_Set sSF_Set = new SSF_Set();
					// Same mapping and type rules as in GetSSF_SetById: NULL leaves the property
					// at its default, and the unboxing casts need exact column types.
					if (dr["Id"] != DBNull.Value) sSF_Set.Id = (int)dr["Id"];
					if (dr["PStocks"] != DBNull.Value) sSF_Set.PStocks = (long)dr["PStocks"];
					if (dr["PMinStocks"] != DBNull.Value) sSF_Set.PMinStocks = (int)dr["PMinStocks"];
					if (dr["PProKg"] != DBNull.Value) sSF_Set.PProKg = (decimal)dr["PProKg"];
					if (dr["PSellNum"] != DBNull.Value) sSF_Set.PSellNum = (int)dr["PSellNum"];
					if (dr["PSeeNum"] != DBNull.Value) sSF_Set.PSeeNum = (int)dr["PSeeNum"];
					if (dr["PToHotX"] != DBNull.Value) sSF_Set.PToHotX = (int)dr["PToHotX"];
					if (dr["PToGood"] != DBNull.Value) sSF_Set.PToGood = (int)dr["PToGood"];
					if (dr["PToNew"] != DBNull.Value) sSF_Set.PToNew = (int)dr["PToNew"];
					if (dr["PToHotP"] != DBNull.Value) sSF_Set.PToHotP = (int)dr["PToHotP"];
					if (dr["PJFType"] != DBNull.Value) sSF_Set.PJFType = (int)dr["PJFType"];
					if (dr["PJFNum"] != DBNull.Value) sSF_Set.PJFNum = (int)dr["PJFNum"];
					if (dr["SWidth"] != DBNull.Value) sSF_Set.SWidth = (int)dr["SWidth"];
					if (dr["SHeight"] != DBNull.Value) sSF_Set.SHeight = (int)dr["SHeight"];
					if (dr["BWidth"] != DBNull.Value) sSF_Set.BWidth = (int)dr["BWidth"];
					if (dr["BHeight"] != DBNull.Value) sSF_Set.BHeight = (int)dr["BHeight"];
					if (dr["TWidth"] != DBNull.Value) sSF_Set.TWidth = (int)dr["TWidth"];
					if (dr["THeight"] != DBNull.Value) sSF_Set.THeight = (int)dr["THeight"];
					if (dr["IsRegStocks"] != DBNull.Value) sSF_Set.IsRegStocks = (int)dr["IsRegStocks"];
					if (dr["RegStocks"] != DBNull.Value) sSF_Set.RegStocks = (int)dr["RegStocks"];
					if (dr["IsLogStocks"] != DBNull.Value) sSF_Set.IsLogStocks = (int)dr["IsLogStocks"];
					if (dr["LogStocks"] != DBNull.Value) sSF_Set.LogStocks = (int)dr["LogStocks"];
					if (dr["IsOrderStocks"] != DBNull.Value) sSF_Set.IsOrderStocks = (int)dr["IsOrderStocks"];
					if (dr["FriendLinkShowType"] != DBNull.Value) sSF_Set.FriendLinkShowType = (int)dr["FriendLinkShowType"];
					if (dr["Proportion"] != DBNull.Value) sSF_Set.Proportion = (decimal)dr["Proportion"];
					if (dr["DefaultStock"] != DBNull.Value) sSF_Set.DefaultStock = (long)dr["DefaultStock"];
                    if (dr["IsUseQQ"] != DBNull.Value && dr["IsUseQQ"].ToString() != "") sSF_Set.IsUseQQ = (int)dr["IsUseQQ"]; 
                    if (dr["QQModle"] != DBNull.Value && dr["QQModle"].ToString() != "") sSF_Set.QQModle = (int)dr["QQModle"];
                    if (dr["RegAgreement"] != DBNull.Value && dr["RegAgreement"].ToString() != "") sSF_Set.RegAgreement = (string)dr["RegAgreement"];
                    if (dr["IsUserBuy"] != DBNull.Value && dr["IsUserBuy"].ToString() != "") sSF_Set.IsUserBuy = (int)dr["IsUserBuy"];
                    if (dr["InvoiceImpost"] != DBNull.Value && dr["InvoiceImpost"].ToString() != "") sSF_Set.InvoiceImpost = (decimal)dr["InvoiceImpost"]; 
                    if (dr["IsUseEmail"] != DBNull.Value && dr["IsUseEmail"].ToString() != "") sSF_Set.IsUseEmail = (int)dr["IsUseEmail"];
                    if (dr["IsTrustLogon"] != DBNull.Value && dr["IsTrustLogon"].ToString() != "") sSF_Set.IsTrustLogon = (int)dr["IsTrustLogon"];
                    if (dr["IsWightType"] != DBNull.Value && dr["IsWightType"].ToString() != "") sSF_Set.IsWightType = (string)dr["IsWightType"];
                    if (dr["IsInvoice"] != DBNull.Value && dr["IsInvoice"].ToString() != "") sSF_Set.IsInvoice = (int)dr["IsInvoice"];
                    if (dr["IsTrueSN"] != DBNull.Value && dr["IsTrueSN"].ToString() != "") sSF_Set.IsTrueSN = (int)dr["IsTrueSN"];
                    if (dr["IsTrueSl"] != DBNull.Value && dr["IsTrueSl"].ToString() != "") sSF_Set.IsTrueSl = (int)dr["IsTrueSl"];
                    if (dr["Contrast"] != DBNull.Value && dr["Contrast"].ToString() != "") sSF_Set.Contrast = (int)dr["Contrast"];
					// Items are added in the order the query returns rows, so an ORDER BY in the
					// caller's SQL sets the list order.
					sSF_Sets.Add(sSF_Set);
				}
				return sSF_Sets;
			}
			catch (Exception Ex)
			{
				// The partly filled list is dropped and the exception goes on to the caller.
				Console.WriteLine(Ex.Message);
				throw Ex;
			}
		}

        /// <summary>
        /// 根据sql语句取得sSF_Set对象
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IList<SSF_Set> GetSSF_SetsBySql(string sql, params SqlParameter[] values)
        {
            // This overload is for queries that need values. The caller puts @name placeholders in
            // sql and passes matching SqlParameter objects instead of building the text by hand.
            IList<SSF_Set> sSF_Sets = new List<SSF_Set>();
            try
            {
                // The params array goes to DBHelper.GetDataSet unchanged, and calling with no
                // values passes an empty array. The same all-columns rule holds for sql.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_Set sSF_Set = new SSF_Set();
                    // Mapping kept in step with the other two readers; the NULL, empty-text and
                    // exact-type rules are the same.
                    if (dr["Id"] != DBNull.Value) sSF_Set.Id = (int)dr["Id"];
                    if (dr["PStocks"] != DBNull.Value) sSF_Set.PStocks = (long)dr["PStocks"];
                    if (dr["PMinStocks"] != DBNull.Value) sSF_Set.PMinStocks = (int)dr["PMinStocks"];
                    if (dr["PProKg"] != DBNull.Value) sSF_Set.PProKg = (decimal)dr["PProKg"];
                    if (dr["PSellNum"] != DBNull.Value) sSF_Set.PSellNum = (int)dr["PSellNum"];
                    if (dr["PSeeNum"] != DBNull.Value) sSF_Set.PSeeNum = (int)dr["PSeeNum"];
                    if (dr["PToHotX"] != DBNull.Value) sSF_Set.PToHotX = (int)dr["PToHotX"];
                    if (dr["PToGood"] != DBNull.Value) sSF_Set.PToGood = (int)dr["PToGood"];
                    if (dr["PToNew"] != DBNull.Value) sSF_Set.PToNew = (int)dr["PToNew"];
                    if (dr["PToHotP"] != DBNull.Value) sSF_Set.PToHotP = (int)dr["PToHotP"];
                    if (dr["PJFType"] != DBNull.Value) sSF_Set.PJFType = (int)dr["PJFType"];
                    if (dr["PJFNum"] != DBNull.Value) sSF_Set.PJFNum = (int)dr["PJFNum"];
                    if (dr["SWidth"] != DBNull.Value) sSF_Set.SWidth = (int)dr["SWidth"];
                    if (dr["SHeight"] != DBNull.Value) sSF_Set.SHeight = (int)dr["SHeight"];
                    if (dr["BWidth"] != DBNull.Value) sSF_Set.BWidth = (int)dr["BWidth"];
                    if (dr["BHeight"] != DBNull.Value) sSF_Set.BHeight = (int)dr["BHeight"];
                    if (dr["TWidth"] != DBNull.Value) sSF_Set.TWidth = (int)dr["TWidth"];
                    if (dr["THeight"] != DBNull.Value) sSF_Set.THeight = (int)dr["THeight"];
                    if (dr["IsRegStocks"] != DBNull.Value) sSF_Set.IsRegStocks = (int)dr["IsRegStocks"];
                    if (dr["RegStocks"] != DBNull.Value) sSF_Set.RegStocks = (int)dr["RegStocks"];
                    if (dr["IsLogStocks"] != DBNull.Value) sSF_Set.IsLogStocks = (int)dr["IsLogStocks"];
                    if (dr["LogStocks"] != DBNull.Value) sSF_Set.LogStocks = (int)dr["LogStocks"];
                    if (dr["IsOrderStocks"] != DBNull.Value) sSF_Set.IsOrderStocks = (int)dr["IsOrderStocks"];
                    if (dr["FriendLinkShowType"] != DBNull.Value) sSF_Set.FriendLinkShowType = (int)dr["FriendLinkShowType"];
                    if (dr["Proportion"] != DBNull.Value) sSF_Set.Proportion = (decimal)dr["Proportion"];
                    if (dr["DefaultStock"] != DBNull.Value) sSF_Set.DefaultStock = (long)dr["DefaultStock"];
                    if (dr["IsUseQQ"] != DBNull.Value && dr["IsUseQQ"].ToString() != "") sSF_Set.IsUseQQ = (int)dr["IsUseQQ"]; 
                    if (dr["QQModle"] != DBNull.Value && dr["QQModle"].ToString() != "") sSF_Set.QQModle = (int)dr["QQModle"];
                    if (dr["RegAgreement"] != DBNull.Value && dr["RegAgreement"].ToString() != "") sSF_Set.RegAgreement = (string)dr["RegAgreement"];
                    if (dr["IsUserBuy"] != DBNull.Value && dr["IsUserBuy"].ToString() != "") sSF_Set.IsUserBuy = (int)dr["IsUserBuy"];
                    if (dr["InvoiceImpost"] != DBNull.Value && dr["InvoiceImpost"].ToString() != "") sSF_Set.InvoiceImpost = (decimal)dr["InvoiceImpost"]; 
                    if (dr["IsUseEmail"] != DBNull.Value && dr["IsUseEmail"].ToString() != "") sSF_Set.IsUseEmail = (int)dr["IsUseEmail"]; 
                    if (dr["IsUseEmail"] != DBNull.Value && dr["IsUseEmail"].ToString() != "") sSF_Set.IsUseEmail = (int)dr["IsUseEmail"];
                    if (dr["IsTrustLogon"] != DBNull.Value && dr["IsTrustLogon"].ToString() != "") sSF_Set.IsTrustLogon = (int)dr["IsTrustLogon"];
                    if (dr["IsWightType"] != DBNull.Value && dr["IsWightType"].ToString() != "") sSF_Set.IsWightType = (string)dr["IsWightType"];
                    if (dr["IsInvoice"] != DBNull.Value && dr["IsInvoice"].ToString() != "") sSF_Set.IsInvoice = (int)dr["IsInvoice"];
                    if (dr["IsTrueSN"] != DBNull.Value && dr["IsTrueSN"].ToString() != "") sSF_Set.IsTrueSN = (int)dr["IsTrueSN"];
                    if (dr["IsTrueSl"] != DBNull.Value && dr["IsTrueSl"].ToString() != "") sSF_Set.IsTrueSl = (int)dr["IsTrueSl"];
                    if (dr["Contrast"] != DBNull.Value && dr["Contrast"].ToString() != "") sSF_Set.Contrast = (int)dr["Contrast"];
                    // One object per result row, in query order.
                    sSF_Sets.Add(sSF_Set);
                }
                // Empty when the query matched nothing.
                return sSF_Sets;
            }
            catch (Exception Ex)
            {
                // Logged, then thrown on, as in the other methods.
                Console.WriteLine(Ex.Message);
                throw Ex;
            }
        }

        
      
      
    }
	
}
