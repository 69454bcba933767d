/*
 * Maintains help-centre entries in SSF_HelpBottom, each with a Title, HelpContent and an OrderId
 * position. Insert, update, delete and the readers go through DBHelper, while the paged listing
 * loads the whole table through SQLHelper into a PagedDataSource. The row mapping casts each
 * column directly with no DBNull check, and GetSSF_HelpBottomById returns null when the Id is
 * missing. GetMaxOrderId, GetHelpByOrderId and UpdateHelpById work on OrderId positions, and each
 * update changes one row only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Collections;
using System.Web.UI.WebControls;

namespace DALTELIX.DAL
{
	/// <summary>
	/// 帮助中心
	/// </summary>
	public static class SSF_HelpBottomService
	{
		/// <summary>
		/// 添加实体模型SSF_HelpBottom
		/// </summary>
		/// <param name="sSF_Help">实体模型SSF_HelpBottom</param>
		/// <returns>返回实体对象SSF_HelpBottom</returns>
		public static SSF_HelpBottom AddSSF_HelpBottom(SSF_HelpBottom sSF_Help)
		{
			// Id is left out so the database assigns it, and the appended SELECT @@IDENTITY
			// returns that new value as the scalar.
			string safeSql = @"INSERT SSF_HelpBottom (Title, HelpContent, OrderId)VALUES (@Title, @HelpContent, @OrderId)";
			safeSql += " ; SELECT @@IDENTITY";
			try
			{
				SqlParameter[] values ={
										   new SqlParameter("@Title", sSF_Help.Title),
										   new SqlParameter("@HelpContent", sSF_Help.HelpContent),
										   new SqlParameter("@OrderId", sSF_Help.OrderId)
									   };
				int id = DBHelper.GetScalar(safeSql, values);
				// This can return null, because GetSSF_HelpBottomById returns null when no row has
				// the returned Id.
				return GetSSF_HelpBottomById(id);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

        /// <summary>
        /// 删除实体模型SSF_HelpBottom
        /// </summary>
        /// <param name="sSF_Help">实体模型SSF_HelpBottom</param>
        public static void DeleteSSF_HelpBottom(SSF_HelpBottom sSF_Help)
        {
            // Only the argument's Id is used; a null argument throws NullReferenceException before
            // any SQL runs.
            SSF_HelpBottomService.DeleteSSF_HelpBottomById(sSF_Help.Id);
        }

		/// <summary>
		/// 根据Id删除实体模型SSF_HelpBottom
		/// </summary>
		/// <param name="id">实体Id</param>
		public static void DeleteSSF_HelpBottomById(int id)
		{
			// An Id with no matching row deletes nothing.
			string safeSql = @"DELETE SSF_HelpBottom WHERE Id = @Id";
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
		/// 更新实体模型SSF_HelpBottom
		/// </summary>
		/// <param name="sSF_Help">实体模型SSF_HelpBottom</param>
        public static int ModifySSF_HelpBottom(SSF_HelpBottom sSF_Help)
		{
            // Id only selects the row; Title, HelpContent and OrderId are overwritten, and the int
            // from DBHelper.ExecuteCommand is returned.
            string safeSql = @"UPDATE SSF_HelpBottom SET Title = @Title, HelpContent = @HelpContent, OrderId = @OrderId WHERE Id = @Id";
			try
			{
				SqlParameter[] values ={
										   new SqlParameter("@Id", sSF_Help.Id),
										   new SqlParameter("@Title", sSF_Help.Title),
										   new SqlParameter("@HelpContent", sSF_Help.HelpContent),
										   new SqlParameter("@OrderId", sSF_Help.OrderId)
									   };
                return DBHelper.ExecuteCommand(safeSql, values);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 得到所有的SSF_HelpBottom实体列表
		/// </summary>
		/// <returns></returns>
		public static IList<SSF_HelpBottom> GetAllSSF_HelpBottoms()
		{
			string safeSql = "SELECT * FROM SSF_HelpBottom";
			return GetSSF_HelpBottomsBySql(safeSql);
		}

		/// <summary>
		/// 根据条件Id查询SSF_HelpBottom
		/// </summary>
		/// <param name="id">条件Id</param>
		/// <returns>SSF_HelpBottom实体</returns>
		public static SSF_HelpBottom GetSSF_HelpBottomById(int id)
		{
			string safeSql = "SELECT * FROM SSF_HelpBottom WHERE Id = @Id";
			try
			{
                DataTable dt = DBHelper.GetDataSet(
								   safeSql,
								   new SqlParameter("@Id", id)
								   );
                // A missing Id gives null here, so callers must check the result before using it.
                if (dt.Rows.Count > 0)
                {
                    SSF_HelpBottom model = new SSF_HelpBottom();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // A NULL in any column makes its cast throw InvalidCastException, which
                        // the catch below prints and rethrows.
                        model.Id = (int)dr["Id"];
                        model.Title = (string)dr["Title"];
                        model.HelpContent = (string)dr["HelpContent"];
                        model.OrderId = (int)dr["OrderId"];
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
		/// 不安全的Sql执行得到SSF_HelpBottom泛型实体列表
		/// </summary>
		/// <param name="safeSql">Sql查询参数</param>
		/// <returns>SSF_HelpBottom泛型实体列表</returns>
		private static IList<SSF_HelpBottom> GetSSF_HelpBottomsBySql(string safeSql)
		{
			// Because this method is private, only GetAllSSF_HelpBottoms and GetHelpByOrderId
			// reach it; the text runs unchanged.
			IList<SSF_HelpBottom> sSF_HelpList = new List<SSF_HelpBottom>();
			try
			{
				DataTable dt = DBHelper.GetDataSet(safeSql);
				foreach (DataRow dr in dt.Rows)
				{
					SSF_HelpBottom model = new SSF_HelpBottom();
                    model.Id = (int)dr["Id"];
                    model.Title = (string)dr["Title"];
                    model.HelpContent = (string)dr["HelpContent"];
                    model.OrderId = (int)dr["OrderId"];
					sSF_HelpList.Add(model);
				}
				return sSF_HelpList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 安全的Sql查询得到SSF_HelpBottom类型的泛型实体列表
		/// </summary>
		/// <param name="sql">SqlSQL查询语句</param>
		/// <param name="values">Sql参数信息</param>
		/// <returns></returns>
		private static IList<SSF_HelpBottom> GetSSF_HelpBottomsBySql(string sql, params SqlParameter[] values)
		{
			// Uses the same direct-cast mapping as the single-argument overload, but passes the
			// SqlParameter values along with the text.
			IList<SSF_HelpBottom> sSF_HelpList = new List<SSF_HelpBottom>();
			try
			{
				DataTable dt = DBHelper.GetDataSet(sql, values);
				foreach (DataRow dr in dt.Rows)
				{
					SSF_HelpBottom model = new SSF_HelpBottom();
					   model.Id = (int)dr["Id"];
                    model.Title = (string)dr["Title"];
                    model.HelpContent = (string)dr["HelpContent"];
                    model.OrderId = (int)dr["OrderId"];
					sSF_HelpList.Add(model);
				}
				return sSF_HelpList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}


        /// <summary>
        /// 分页显示帮助中心
        /// </summary>
        /// <param name="currentpage">当前页数</param>
        /// <returns>PagedDataSource数据集</returns>
        public static PagedDataSource GetAllSSF_HelpBottomList(int currentpage)
        {
            string strsql = "SELECT * FROM SSF_HelpBottom";
            PagedDataSource pds = new PagedDataSource();
            // Reads the whole table in one query with no ORDER BY; PagedDataSource then exposes
            // only the current page's rows from that DataView.
            DataSet ds = SQLHelper.ExecuteDataset(strsql);
            pds.DataSource = ds.Tables[0].DefaultView;
            pds.AllowPaging = true;
            //分页大小
            pds.PageSize = 14;
            // PagedDataSource counts CurrentPageIndex from 0, so currentpage 0 is the first page,
            // and with 14 rows per page a value of 2 shows rows 28 to 41. Coupon paging, by
            // contrast, treats 1 as the first page.
            pds.CurrentPageIndex = currentpage;
            return pds;
        }

        /// <summary>
        /// 获取帮助中心最大的排列顺序
        /// </summary>
        /// <returns>最大的OrderId</returns>
        public static int GetMaxOrderId()
        {
            string strsql = "SELECT Max(OrderId) FROM SSF_HelpBottom ";
            // Returns the highest OrderId in the table as the int from DBHelper.GetScalar.
            int maxId = DBHelper.GetScalar(strsql);
            return maxId;

        }

        /// <summary>
        /// 根据条件orderId来得到列表
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns>列表</returns>
        public static IList<SSF_HelpBottom> GetHelpByOrderId(int orderId)
        {
            // The comparison is strictly greater, so orderId 5 returns the entries at position 6
            // and above, in whatever order the server returns them.
            string safeSql = string.Format("select * from SSF_HelpBottom where OrderId>{0}", orderId);
            return GetSSF_HelpBottomsBySql(safeSql);
        }

        /// <summary>
        /// 更改当前需要修改的帮助中心之后的排列顺序
        /// </summary>
        /// <param name="id"></param>
        public static void UpdateHelpById(int id)
        {
            // Moves only the row with this Id up one position, e.g. OrderId 7 becomes 6; shifting
            // several entries, such as those from GetHelpByOrderId, takes one call per Id.
            string safesql = string.Format("update SSF_HelpBottom set OrderId=OrderId-1 where Id={0}", id);
            try
            {
                DBHelper.ExecuteCommand(safesql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
	}
}
