/*
 * Manages the SSF_BrandArea table through DBHelper; each row holds an AreaName and an OrderId sort
 * position. Besides insert, update, delete and reads keyed on Id, it handles ordering.
 * GetMaxOrderInSSF_BrandArea proposes the next OrderId for a new area, GetSSF_BrandAreaByOrderId
 * lists the areas after a given position, and UpdateSSF_BrandAreaById moves one area up by one
 * place. Used together, the last two let the areas after a removed position each be shifted down
 * by one. Errors are written to the console and rethrown.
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
	/// SSF_BrandAreaService对象操作类
	/// 
	/// </summary>
	public static class SSF_BrandAreaService
	{
        /// <summary>
        /// Returns a new entity whose only set field is OrderId, the next free sort number:
        /// MAX(OrderId)+1, or 1 when the table has no rows. For example, positions 1, 2 and 5 give
        /// 6, and an empty table gives 1.
        /// </summary>
        public static SSF_BrandArea GetMaxOrderInSSF_BrandArea()
        {
            //sql，取出当前最大的排序号
            string sql = @"select max(OrderId) from SSF_BrandArea";
            try
            {
                SSF_BrandArea sSF_BrandArea=new SSF_BrandArea();
                DataTable dt = DBHelper.GetDataSet(sql);
                // An aggregate query returns one row even on an empty table, so the outer else
                // only covers an empty result set. The NULL that an empty table gives reaches the
                // inner check as DBNull, whose ToString() is empty.
                if(dt.Rows.Count>0)
                {
                    if(dt.Rows[0][0].ToString()!="")
                    {
                        // Convert.ToInt32 unboxes the aggregate value; adding 1 places the new
                        // area after the current last one.
                        sSF_BrandArea.OrderId = Convert.ToInt32(dt.Rows[0][0])+1;
                    }
                    else
                    {
                        sSF_BrandArea.OrderId = 1;
                    }
                }
                else
                {
                    sSF_BrandArea.OrderId = 1;
                }

                return sSF_BrandArea;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }  
        /// <summary>
        /// 添加SSF_BrandArea对象
        /// 
        /// </summary>
        /// <param name="sSF_BrandArea">对象实体</param>
        /// <returns>新增对象的.Id 属性值为该SSF_BrandArea在数据库中的惟一标识</returns>
        public static SSF_BrandArea AddSSF_BrandArea(SSF_BrandArea sSF_BrandArea)
        {
            //sql，新增一个SSF_BrandArea对象实体
            string sql = "INSERT SSF_BrandArea (AreaName, OrderId)";
            sql += "VALUES (@AreaName, @OrderId)";

            // The Id comes back from the same batch and is used to reload the row, so the returned
            // entity holds the stored values, or is null if the reload finds nothing.
            sql += " ; SELECT @@IDENTITY";//sql server中返回自动生成id的语句

            try
            {
				//设置参数
                SqlParameter[] parameters = new SqlParameter[]{
				  new SqlParameter("@AreaName", sSF_BrandArea.AreaName),
				  new SqlParameter("@OrderId", sSF_BrandArea.OrderId)
				};
                //执行sql，返回新增的id
                int id = DBHelper.GetScalar(sql, parameters);
                //根据建立的id 从数据库里读取该对象，返回一个对象实体
                return GetSSF_BrandAreaById(id);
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
		/// <param name="sSF_BrandArea">要删除的对象</param>
		public static void DeleteSSF_BrandArea(SSF_BrandArea sSF_BrandArea)
		{
			// Only the Id is read; a null argument throws before the delete.
			DeleteSSF_BrandAreaById(sSF_BrandArea.Id);
		}
		/// <summary>
		/// 根据ID 物理删除一个SSF_BrandArea对象
		/// </summary>
		/// <param name="id">对象ID</param>
		public static void DeleteSSF_BrandAreaById(int id)
		{
			
			//删除sql语句，根据传入的id删除指定的SSF_BrandArea
			string sql = "DELETE SSF_BrandArea WHERE Id = @Id";

			// Success is simply the absence of an exception. The other areas' OrderId values are
			// left as they are, so their positions can have a gap after a delete.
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
        /// 修改一个SSF_BrandArea对象
        /// </summary>
        /// <param name="sSF_BrandArea">要更改的对象实体</param>
        public static void ModifySSF_BrandArea(SSF_BrandArea sSF_BrandArea)
        {
            //update语句
            string sql = "UPDATE SSF_BrandArea SET AreaName = @AreaName, OrderId = @OrderId WHERE Id = @Id";
            try
            {
                // Both columns are written from the entity, so an unchanged OrderId must still be
                // set on it.
                SqlParameter[] parameters = new SqlParameter[]{
				  new SqlParameter("@Id", sSF_BrandArea.Id),
				  new SqlParameter("@AreaName", sSF_BrandArea.AreaName),
				  new SqlParameter("@OrderId", sSF_BrandArea.OrderId)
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
		/// 取出SSF_BrandArea表中的所有数据列表
		/// </summary>
		/// <returns>泛型列表</returns>
		public static IList<SSF_BrandArea> GetAllSSF_BrandAreas()
		{
			//构造sql语句，用来选择所有
			string sql = "SELECT * FROM SSF_BrandArea";

			// The query has no ORDER BY, so the rows come back in no guaranteed order.
			return GetSSF_BrandAreasBySql(sql);
		}
		/// <summary>
		/// 根据ID 取得一个SSF_BrandArea对象实体
		/// </summary>
		/// <param name="id">对象ID</param>
		/// <returns>SSF_BrandArea对象</returns>
		public static SSF_BrandArea GetSSF_BrandAreaById(int id)
		{
			//根据id 选择，取出一个数据表
			string sql = "SELECT * FROM SSF_BrandArea WHERE Id = @Id";

			try
			{
				DataTable dt = DBHelper.GetDataSet(sql,new SqlParameter("@Id",id));
				//构造一个SSF_BrandArea对象实体
				SSF_BrandArea sSF_BrandArea = new SSF_BrandArea();
				// The entity is created before the row check, and only DBNull is skipped, so an
				// empty AreaName is copied as an empty string. No matching row gives null.
				if (dt.Rows.Count > 0)
				{
					foreach (DataRow row in dt.Rows)
					{
						if (row["Id"] != System.DBNull.Value) sSF_BrandArea.Id = (int)row["Id"];
						if (row["AreaName"] != System.DBNull.Value) sSF_BrandArea.AreaName = (string)row["AreaName"];
						if (row["OrderId"] != System.DBNull.Value) sSF_BrandArea.OrderId = (int)row["OrderId"];
						
					}
					return sSF_BrandArea;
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
		private static IList<SSF_BrandArea> GetSSF_BrandAreasBySql(string safeSql)
		{
            List<SSF_BrandArea> list = new List<SSF_BrandArea>();
			try
			{
				// The text runs unparameterised, so callers pass finished SQL, as
				// GetSSF_BrandAreaByOrderId does by formatting its int into it.
				DataTable dt = DBHelper.GetDataSet(safeSql);
				
				foreach (DataRow row in dt.Rows)
				{
					SSF_BrandArea sSF_BrandArea = new SSF_BrandArea();
                    
					if (row["Id"] != System.DBNull.Value) sSF_BrandArea.Id = (int)row["Id"];
					if (row["AreaName"] != System.DBNull.Value) sSF_BrandArea.AreaName = (string)row["AreaName"];
					if (row["OrderId"] != System.DBNull.Value) sSF_BrandArea.OrderId = (int)row["OrderId"];
					
					list.Add(sSF_BrandArea);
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
		private static IList<SSF_BrandArea> GetSSF_BrandAreasBySql(string sql, params SqlParameter[] values)
		{
            List<SSF_BrandArea> list = new List<SSF_BrandArea>();
			try
			{
				// Same mapping as above, except that the parameters are passed through to
				// DBHelper.
				DataTable dt = DBHelper.GetDataSet(sql, values);
				
				foreach (DataRow row in dt.Rows)
				{
					SSF_BrandArea sSF_BrandArea = new SSF_BrandArea();
                    
					if (row["Id"] != System.DBNull.Value) sSF_BrandArea.Id = (int)row["Id"];
					if (row["AreaName"] != System.DBNull.Value) sSF_BrandArea.AreaName = (string)row["AreaName"];
					if (row["OrderId"] != System.DBNull.Value) sSF_BrandArea.OrderId = (int)row["OrderId"];
					
					list.Add(sSF_BrandArea);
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
        /// Lists the areas whose OrderId is strictly greater than the given one. For example,
        /// orderId 3 with positions 1 to 5 returns the areas at 4 and 5. Because the argument is an
        /// int, only a formatted number goes into the SQL.
        /// </summary>
        public static IList<SSF_BrandArea> GetSSF_BrandAreaByOrderId(int orderId)
        {
            string sql = string.Format("select * from SSF_BrandArea where OrderId>{0}", orderId);
            return GetSSF_BrandAreasBySql(sql);
        }
        /// <summary>
        /// Lowers the OrderId of the one area with this Id by 1; for example, 4 becomes 3. No lower
        /// bound is applied, so 1 becomes 0, and an Id with no row changes nothing.
        /// </summary>
        public static void UpdateSSF_BrandAreaById(int id)
        {
            string sql = string.Format("update SSF_BrandArea set OrderId=OrderId-1 where Id={0}",id);
            try
            {
                DBHelper.ExecuteCommand(sql);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
	}
}
