/*
 * Stores SSF_ClassOther rows, each a named entry (ClassOtherName) tied to a class through ClassId,
 * and reads them back as entities through DBHelper. Rows can be deleted singly by Id or all at
 * once for a ClassId. They can be listed per class, with or without one entry left out, and looked
 * up by exact name within a class. Insert reloads the new row by the identity returned in the same
 * batch. Each database call writes the exception message to the console and rethrows it.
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
	/// SSF_ClassOtherService对象操作类
	/// 
	/// </summary>
	public static class SSF_ClassOtherService
	{
        /// <summary>
        /// 添加SSF_ClassOther对象
        /// 
        /// </summary>
        /// <param name="sSF_ClassOther">对象实体</param>
        /// <returns>新增对象的.Id 属性值为该SSF_ClassOther在数据库中的惟一标识</returns>
        public static SSF_ClassOther AddSSF_ClassOther(SSF_ClassOther sSF_ClassOther)
        {
            //sql，新增一个SSF_ClassOther对象实体
            string sql = "INSERT SSF_ClassOther (ClassId, ClassOtherName)";
            sql += "VALUES (@ClassId, @ClassOtherName)";

            // Id is left for the database to generate; this second statement returns it, and the
            // value is used to reload the row below.
            sql += " ; SELECT @@IDENTITY";//sql server中返回自动生成id的语句

            try
            {
				//设置参数
                SqlParameter[] parameters = new SqlParameter[]{
				  new SqlParameter("@ClassId", sSF_ClassOther.ClassId),
				  new SqlParameter("@ClassOtherName", sSF_ClassOther.ClassOtherName)
				};
                //执行sql，返回新增的id
                int id = DBHelper.GetScalar(sql, parameters);
                //根据建立的id 从数据库里读取该对象，返回一个对象实体
                return GetSSF_ClassOtherById(id);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
		/// <summary>
		/// 删除一个对象
		/// </summary>
		/// <param name="sSF_ClassOther">要删除的对象</param>
		public static void DeleteSSF_ClassOther(SSF_ClassOther sSF_ClassOther)
		{
			// Deletes by the entity's Id only; a null entity throws before any SQL runs.
			DeleteSSF_ClassOtherById(sSF_ClassOther.Id);
		}
		/// <summary>
		/// 根据ID 物理删除一个SSF_ClassOther对象
		/// </summary>
		/// <param name="id">对象ID</param>
		public static void DeleteSSF_ClassOtherById(int id)
		{
			
			//删除sql语句，根据传入的id删除指定的SSF_ClassOther
			string sql = "DELETE SSF_ClassOther WHERE Id = @Id";

			try
			{
				//设置参数
				SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@Id",id)};				
				//执行删除
				DBHelper.ExecuteCommand(sql, parameters);
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}
		
		
		/// <summary>
		/// Takes an entity but deletes every row that shares its ClassId. For example, an entry in
		/// class 7 removes all entries of class 7, itself included.
		/// </summary>
		public static void DeleteSSF_ClassOtherByClassId(SSF_ClassOther sSF_ClassOther)
		{
			DeleteSSF_ClassOtherByClassId(sSF_ClassOther.ClassId);
		}
		/// <summary>
		/// 根据ClassId 物理删除SSF_ClassOther对象
		/// </summary>
		/// <param name="ClassId">类别ID</param>
		public static void DeleteSSF_ClassOtherByClassId(int ClassId)
		{
			
			//删除sql语句，根据传入的ClassId删除指定的SSF_ClassOther
			string sql = "DELETE SSF_ClassOther WHERE ClassId = @ClassId";

			// A ClassId with no rows is not an error; the statement simply deletes nothing.
			try
			{
				//设置参数
				SqlParameter[] parameters = new SqlParameter[]{new SqlParameter("@ClassId",ClassId)};				
				//执行删除
				DBHelper.ExecuteCommand(sql, parameters);
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}
        /// <summary>
        /// 修改一个SSF_ClassOther对象
        /// </summary>
        /// <param name="sSF_ClassOther">要更改的对象实体</param>
        public static void ModifySSF_ClassOther(SSF_ClassOther sSF_ClassOther)
        {
            //update语句
            string sql = "UPDATE SSF_ClassOther SET ClassId = @ClassId, ClassOtherName = @ClassOtherName WHERE Id = @Id";
            try
            {
                // Both columns are overwritten from the entity, so changing ClassId moves the
                // entry to another class.
                SqlParameter[] parameters = new SqlParameter[]{
				  new SqlParameter("@Id", sSF_ClassOther.Id),
				  new SqlParameter("@ClassId", sSF_ClassOther.ClassId),
				  new SqlParameter("@ClassOtherName", sSF_ClassOther.ClassOtherName)
				};
                //执行修改
                DBHelper.ExecuteCommand(sql, parameters);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
		/// <summary>
		/// 取出SSF_ClassOther表中的所有数据列表
		/// </summary>
		/// <returns>泛型列表</returns>
		public static IList<SSF_ClassOther> GetAllSSF_ClassOthers()
		{
			//构造sql语句，用来选择所有
			string sql = "SELECT * FROM SSF_ClassOther";

			return GetSSF_ClassOthersBySql(sql);
		}
		/// <summary>
		/// The int is concatenated into the SQL; for example, 7 gives "where ClassId=7". The
		/// no-parameter mapper then runs it.
		/// </summary>
		public static IList<SSF_ClassOther> GetAllSSF_ClassOthersByClassId(int classid)
		{
			//构造sql语句，用来选择所有
			string sql = "SELECT * FROM SSF_ClassOther where ClassId="+classid;

			return GetSSF_ClassOthersBySql(sql);
		}

        /// <summary>
        /// Lists a class's entries except one. For example, (7, 12) returns all of class 7 except
        /// Id 12; if Id 12 belongs to another class, all of class 7 comes back.
        /// </summary>
        public static IList<SSF_ClassOther> GetAllSSF_ClassOthersByClassIdExcept(int classid,int classotherid)
        {
            //构造sql语句，用来选择所有
            string sql = "SELECT * FROM SSF_ClassOther where ClassId=" + classid+" and Id<>"+classotherid;

            return GetSSF_ClassOthersBySql(sql);
        }
		/// <summary>
		/// 根据ID 取得一个SSF_ClassOther对象实体
		/// </summary>
		/// <param name="id">对象ID</param>
		/// <returns>SSF_ClassOther对象</returns>
		public static SSF_ClassOther GetSSF_ClassOtherById(int id)
		{
			//根据id 选择，取出一个数据表
			string sql = "SELECT * FROM SSF_ClassOther WHERE Id = @Id";

			try
			{
				DataTable dt = DBHelper.GetDataSet(sql,new SqlParameter("@Id",id));
				//构造一个SSF_ClassOther对象实体
				if (dt.Rows.Count > 0)
				{
					SSF_ClassOther sSF_ClassOther = new SSF_ClassOther();	
 
					// A column is copied only when it is neither DBNull nor empty text; if several
					// rows came back, the last one's values win.
					foreach (DataRow row in dt.Rows)
					{
						if (row["Id"] != System.DBNull.Value && row["Id"].ToString() != "") sSF_ClassOther.Id = (int)row["Id"];
						if (row["ClassId"] != System.DBNull.Value && row["ClassId"].ToString() != "") sSF_ClassOther.ClassId = (int)row["ClassId"];
						if (row["ClassOtherName"] != System.DBNull.Value && row["ClassOtherName"].ToString() != "") sSF_ClassOther.ClassOtherName = (string)row["ClassOtherName"];
					}
					return sSF_ClassOther;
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
        /// Looks up an entry by exact name within a class and returns null when there is none.
        /// ClassId arrives as a string and is sent as a string parameter, so SQL Server converts it
        /// to compare with the int column; a non-numeric value makes the query fail, and that
        /// exception is rethrown. Whether the name comparison is case-sensitive depends on the
        /// column's collation.
        /// </summary>
        public static SSF_ClassOther GetSSF_ClassOtherByClassOtherName(string ClassOtherName,string ClassId)
        {
            //根据名称和ClassId 选择，取出一个数据表
            string sql = "SELECT * FROM SSF_ClassOther WHERE ClassOtherName = @ClassOtherName and ClassId=@ClassId";

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@ClassOtherName", ClassOtherName), new SqlParameter("@ClassId", ClassId));
                //构造一个SSF_ClassOther对象实体
                if (dt.Rows.Count > 0)
                {
                    SSF_ClassOther sSF_ClassOther = new SSF_ClassOther();

                    // When several rows share the name in this class, each one overwrites the
                    // values set before it, so the last row returned wins.
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["Id"] != System.DBNull.Value && row["Id"].ToString() != "") sSF_ClassOther.Id = (int)row["Id"];
                        if (row["ClassId"] != System.DBNull.Value && row["ClassId"].ToString() != "") sSF_ClassOther.ClassId = (int)row["ClassId"];
                        if (row["ClassOtherName"] != System.DBNull.Value && row["ClassOtherName"].ToString() != "") sSF_ClassOther.ClassOtherName = (string)row["ClassOtherName"];
                    }
                    return sSF_ClassOther;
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
		private static IList<SSF_ClassOther> GetSSF_ClassOthersBySql(string safeSql)
		{
            List<SSF_ClassOther> list = new List<SSF_ClassOther>();
			try
			{
				// The text runs as given; the callers above build it by concatenating int
				// arguments, so only formatted numbers enter it.
				DataTable dt = DBHelper.GetDataSet(safeSql);
				
				foreach (DataRow row in dt.Rows)
				{
					SSF_ClassOther sSF_ClassOther = new SSF_ClassOther();
                    
					// Only DBNull is skipped here, so an empty ClassOtherName is copied as empty
					// text, whereas the single-row lookups also skip empty strings.
					if (row["Id"] != System.DBNull.Value) sSF_ClassOther.Id = (int)row["Id"];
					if (row["ClassId"] != System.DBNull.Value) sSF_ClassOther.ClassId = (int)row["ClassId"];
					if (row["ClassOtherName"] != System.DBNull.Value) sSF_ClassOther.ClassOtherName = (string)row["ClassOtherName"];
					
					// Each row gets its own entity; a class with no entries gives an empty list
					// rather than null.
					list.Add(sSF_ClassOther);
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
		private static IList<SSF_ClassOther> GetSSF_ClassOthersBySql(string sql, params SqlParameter[] values)
		{
            List<SSF_ClassOther> list = new List<SSF_ClassOther>();
			try
			{
				// Same row mapping as above, except that the parameters are passed through to
				// DBHelper.
				DataTable dt = DBHelper.GetDataSet(sql, values);
				
				foreach (DataRow row in dt.Rows)
				{
					SSF_ClassOther sSF_ClassOther = new SSF_ClassOther();
                    
					if (row["Id"] != System.DBNull.Value) sSF_ClassOther.Id = (int)row["Id"];
					if (row["ClassId"] != System.DBNull.Value) sSF_ClassOther.ClassId = (int)row["ClassId"];
					if (row["ClassOtherName"] != System.DBNull.Value) sSF_ClassOther.ClassOtherName = (string)row["ClassOtherName"];
					
					list.Add(sSF_ClassOther);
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
