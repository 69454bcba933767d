/*
 * Stores and reads the company-profile rows of SSF_ComAbout through DBHelper, with one insert, one
 * update, one delete and three readers that copy Id, Company and AboutUs from each DataRow into an
 * SSF_ComAbout. Every database call is wrapped so that a failure prints the exception message to
 * the console and is then rethrown to the caller. The insert takes the Id from the caller rather
 * than from the database and then re-reads the row by that Id, so it depends on
 * GetSSF_ComAboutById.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Collections;

namespace DALTELIX.DAL
{
	/// <summary>
	/// 公司简介表
	/// </summary>
	public static class SSF_ComAboutService
	{
		/// <summary>
		/// 添加实体模型SSF_ComAbout
		/// </summary>
		/// <param name="sSF_ComAbout">实体模型SSF_ComAbout</param>
		/// <returns>返回实体对象SSF_ComAbout</returns>
		public static SSF_ComAbout AddSSF_ComAbout(SSF_ComAbout sSF_ComAbout)
		{
			// The Id column is written from the model, and the appended SELECT @Id echoes that
			// same parameter back, so GetScalar yields the caller's Id; e.g. a model with Id 3
			// returns 3.
			string safeSql = @"INSERT SSF_ComAbout (Id,Company, AboutUs)VALUES (@Id,@Company, @AboutUs)";
			safeSql += " ; SELECT @Id";
			try
			{
				SqlParameter[] values ={
                                            new SqlParameter("@Id", sSF_ComAbout.Id),
										   new SqlParameter("@Company", sSF_ComAbout.Company),
										   new SqlParameter("@AboutUs", sSF_ComAbout.AboutUs)
									   };
				int id = DBHelper.GetScalar(safeSql, values);
				// Re-reading returns the row as the database now holds it, not the object that was
				// passed in.
				return GetSSF_ComAboutById(id);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 删除实体模型SSF_ComAbout
		/// </summary>
		/// <param name="sSF_ComAbout">实体模型SSF_ComAbout</param>
		public static void DeleteSSF_ComAbout(SSF_ComAbout sSF_ComAbout)
		{
			// Only the argument's Id is used; a null argument throws NullReferenceException before
			// any SQL runs.
			SSF_ComAboutService.DeleteSSF_ComAboutById(sSF_ComAbout.Id);
		}

		/// <summary>
		/// 根据Id删除实体模型SSF_ComAbout
		/// </summary>
		/// <param name="id">实体Id</param>
		public static void DeleteSSF_ComAboutById(int id)
		{
			// An Id with no matching row deletes nothing.
			string safeSql = @"DELETE SSF_ComAbout WHERE Id = @Id";
			try
			{
				SqlParameter[] values ={
										   new SqlParameter("@Id", id)
									   };
				DBHelper.ExecuteCommand(safeSql, values);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 更新实体模型SSF_ComAbout
		/// </summary>
		/// <param name="sSF_ComAbout">实体模型SSF_ComAbout</param>
		public static void ModifySSF_ComAbout(SSF_ComAbout sSF_ComAbout)
		{
			// Id only selects the row and is never changed; Company and AboutUs are both
			// overwritten from the model.
			string safeSql = @"UPDATE SSF_ComAbout SET Company = @Company, AboutUs = @AboutUs WHERE Id = @Id";
			try
			{
				SqlParameter[] values ={
										   new SqlParameter("@Id", sSF_ComAbout.Id),
										   new SqlParameter("@Company", sSF_ComAbout.Company),
										   new SqlParameter("@AboutUs", sSF_ComAbout.AboutUs)
									   };
				DBHelper.ExecuteCommand(safeSql, values);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 得到所有的SSF_ComAbout实体列表
		/// </summary>
		/// <returns></returns>
		public static IList<SSF_ComAbout> GetAllSSF_ComAbouts()
		{
			string safeSql = "SELECT * FROM SSF_ComAbout";
			return GetSSF_ComAboutsBySql(safeSql);
		}

		/// <summary>
		/// 根据条件Id查询SSF_ComAbout
		/// </summary>
		/// <param name="id">条件Id</param>
		/// <returns>SSF_ComAbout实体</returns>
		public static SSF_ComAbout GetSSF_ComAboutById(int id)
		{
			string safeSql = "SELECT * FROM SSF_ComAbout WHERE Id = @Id";
			try
			{
				DataTable dt = DBHelper.GetDataSet(
								   safeSql,
								   new SqlParameter("@Id", id)
								   );
				// When no row matches, the loop never runs and a new model with nothing read from
				// the database is returned, never null. If several rows matched, each would
				// overwrite the same model and the last one's values would remain.
				SSF_ComAbout model = new SSF_ComAbout();
				foreach (DataRow dr in dt.Rows)
				{
                    // A DBNull column leaves the property at the value the new model already has.
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["Company"] != DBNull.Value) model.Company = (string)dr["Company"];
                    if (dr["AboutUs"] != DBNull.Value) model.AboutUs = (string)dr["AboutUs"];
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
		/// 不安全的Sql执行得到SSF_ComAbout泛型实体列表
		/// </summary>
		/// <param name="safeSql">Sql查询参数</param>
		/// <returns>SSF_ComAbout泛型实体列表</returns>
		public static IList<SSF_ComAbout> GetSSF_ComAboutsBySql(string safeSql)
		{
			// The SQL text runs exactly as given with no parameters, so every value must already
			// be inside the text; an empty result gives an empty list, not null.
			IList<SSF_ComAbout> sSF_ComAboutList = new List<SSF_ComAbout>();
			try
			{
				DataTable dt = DBHelper.GetDataSet(safeSql);
				foreach (DataRow dr in dt.Rows)
				{
                    SSF_ComAbout model = new SSF_ComAbout();
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["Company"] != DBNull.Value) model.Company = (string)dr["Company"];
                    if (dr["AboutUs"] != DBNull.Value) model.AboutUs = (string)dr["AboutUs"];
					sSF_ComAboutList.Add(model);
				}
				return sSF_ComAboutList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 安全的Sql查询得到SSF_ComAbout类型的泛型实体列表
		/// </summary>
		/// <param name="sql">SqlSQL查询语句</param>
		/// <param name="values">Sql参数信息</param>
		/// <returns></returns>
		public static IList<SSF_ComAbout> GetSSF_ComAboutsBySql(string sql, params SqlParameter[] values)
		{
			// Uses the same row mapping as the single-argument overload, but passes the
			// SqlParameter values to DBHelper.GetDataSet along with the text.
			IList<SSF_ComAbout> sSF_ComAboutList = new List<SSF_ComAbout>();
			try
			{
				DataTable dt = DBHelper.GetDataSet(sql, values);
				foreach (DataRow dr in dt.Rows)
				{
                    SSF_ComAbout model = new SSF_ComAbout();
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["Company"] != DBNull.Value) model.Company = (string)dr["Company"];
                    if (dr["AboutUs"] != DBNull.Value) model.AboutUs = (string)dr["AboutUs"];
					sSF_ComAboutList.Add(model);
				}
				return sSF_ComAboutList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}
	}
}
