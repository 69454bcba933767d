/*
 * Maps rows of the SSF_Help table to SSF_Help objects and back, sending every statement through
 * DBHelper. Insert, update, delete and lookup by Id use parameterized SQL. The lookups by order,
 * by type and by page build their SQL text with string.Format and pass it to the shared
 * row-to-object mapper. Insert chains into a read by Id, so callers get the stored row back. The
 * paging and page-count methods share a fixed page size of 30.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
	public static class SSF_HelpService
	{
		public static SSF_Help AddSSF_Help(SSF_Help sSF_Help)
		{
			string safeSql = "INSERT SSF_Help (Title, HelpContent, OrderId, TypeId)VALUES (@Title, @HelpContent, @OrderId, @TypeId)";
			// Appending SELECT @@IDENTITY makes the same batch return the identity value created
			// by the insert, which GetScalar hands back as the new row's id.
			safeSql += " ; SELECT @@IDENTITY";
			try
			{
				SqlParameter[] values = { 
					new SqlParameter("@Title",sSF_Help.Title)	
                    , new SqlParameter("@HelpContent",sSF_Help.HelpContent)	
                    , new SqlParameter("@OrderId",sSF_Help.OrderId)	
                    , new SqlParameter("@TypeId",sSF_Help.TypeId)	
				};
				int id = DBHelper.GetScalar(safeSql, values);
				// Re-reading the row returns it as the database stored it, with its new Id, rather
				// than the object the caller passed in.
				return GetSSF_HelpById(id);
			}
			catch (Exception ex)
			{
				// The bare throw rethrows the original exception with its stack trace, so callers
				// still see the failure after its message is written to the console.
				Console.WriteLine(ex.Message);
				throw;
			}
		}
		public static void DeleteSSF_Help(SSF_Help sSF_Help)
		{
			// Only the Id of the passed object is used; its other fields are ignored.
			DeleteSSF_HelpById(sSF_Help.Id);
		}
		public static void DeleteSSF_HelpById(int id)
		{
			string safeSql = "DELETE SSF_Help WHERE Id = @Id";
			try
			{
				SqlParameter[] values = { 
					new SqlParameter("@Id", id)
				};
				DBHelper.ExecuteCommand(safeSql, values);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw;
			}
		}
		public static int ModifySSF_Help(SSF_Help sSF_Help)
		{
			string safeSql = "UPDATE SSF_Help SET Title = @Title, HelpContent = @HelpContent, OrderId = @OrderId, TypeId = @TypeId WHERE Id = @Id";
			try
			{
				SqlParameter[] values = { 
					new SqlParameter("@Id", sSF_Help.Id)	
                    , new SqlParameter("@Title", sSF_Help.Title)	
                    , new SqlParameter("@HelpContent", sSF_Help.HelpContent)	
                    , new SqlParameter("@OrderId", sSF_Help.OrderId)	
                    , new SqlParameter("@TypeId", sSF_Help.TypeId)   
				};
				// Returns whatever ExecuteCommand reports for the update; if no row has the given
				// Id, nothing in the table changes.
				return DBHelper.ExecuteCommand(safeSql, values);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw;
			}
		}
		public static IList<SSF_Help> GetAllSSF_Helps()
		{
			string safeSql = "SELECT * FROM SSF_Help";
			return GetSSF_HelpsBySql(safeSql);
		}
		public static SSF_Help GetSSF_HelpById(int id)
		{
			string safeSql = "SELECT * FROM SSF_Help WHERE Id = @Id";
			try
			{
				SqlParameter[] values = { 
					new SqlParameter("@Id", id)
				};
				DataTable dt = DBHelper.GetDataSet(safeSql, values);
				SSF_Help ssF_Help = new SSF_Help();
				// If no row matches, the loop never runs and a new SSF_Help with default field
				// values is returned rather than null; if several rows came back, the last one's
				// values would remain.
				foreach (DataRow dr in dt.Rows)
				{
					// Each column is copied only when it is not DBNull, so a NULL column leaves
					// the property at its default value.
					if (dr["Id"] != DBNull.Value) ssF_Help.Id = (int) dr["Id"];
					if (dr["Title"] != DBNull.Value) ssF_Help.Title = (string) dr["Title"];
					if (dr["HelpContent"] != DBNull.Value) ssF_Help.HelpContent = (string) dr["HelpContent"];
					if (dr["OrderId"] != DBNull.Value) ssF_Help.OrderId = (int) dr["OrderId"];
					if (dr["TypeId"] != DBNull.Value) ssF_Help.TypeId = (int) dr["TypeId"];
				}
				return ssF_Help;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw;
			}
		}
		/// <summary>
		/// The two overloads map rows identically; this one runs SQL without parameters, as built
		/// by the string.Format lookups below.
		/// </summary>
		private static IList<SSF_Help> GetSSF_HelpsBySql(string safeSql)
		{
			List<SSF_Help> ssF_HelpList = new List<SSF_Help>();
			try
			{
				DataTable dt = DBHelper.GetDataSet(safeSql);
				foreach (DataRow dr in dt.Rows)
				{
					SSF_Help ssF_Help = new SSF_Help();
					if (dr["Id"] != DBNull.Value) ssF_Help.Id = (int) dr["Id"];
					if (dr["Title"] != DBNull.Value) ssF_Help.Title = (string) dr["Title"];
					if (dr["HelpContent"] != DBNull.Value) ssF_Help.HelpContent = (string) dr["HelpContent"];
					if (dr["OrderId"] != DBNull.Value) ssF_Help.OrderId = (int) dr["OrderId"];
					if (dr["TypeId"] != DBNull.Value) ssF_Help.TypeId = (int) dr["TypeId"];
					ssF_HelpList.Add(ssF_Help);
				}
				return ssF_HelpList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw;
			}
		}
		/// <summary>
		/// Overload for SQL that carries parameters; it maps each row the same way as the overload
		/// above.
		/// </summary>
		private static IList<SSF_Help> GetSSF_HelpsBySql(string sql, params SqlParameter[] values)
		{
			List<SSF_Help> ssF_HelpList = new List<SSF_Help>();
			try
			{
				DataTable dt = DBHelper.GetDataSet( sql, values);
				foreach (DataRow dr in dt.Rows)
				{
					SSF_Help ssF_Help = new SSF_Help();
					if (dr["Id"] != DBNull.Value) ssF_Help.Id = (int) dr["Id"];
					if (dr["Title"] != DBNull.Value) ssF_Help.Title = (string) dr["Title"];
					if (dr["HelpContent"] != DBNull.Value) ssF_Help.HelpContent = (string) dr["HelpContent"];
					if (dr["OrderId"] != DBNull.Value) ssF_Help.OrderId = (int) dr["OrderId"];
					if (dr["TypeId"] != DBNull.Value) ssF_Help.TypeId = (int) dr["TypeId"];
					ssF_HelpList.Add(ssF_Help);
				}
				return ssF_HelpList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw;
			}
		}

        /// <summary>
        /// 获取Help的最大OrderId
        /// </summary>
        public static int GetMaxOrderId()
        {
            string sql = "SELECT Max(OrderId) FROM SSF_Help ";
            int result = DBHelper.GetScalar(sql);
            return result;
        }

        /// <summary>
        /// 根据orderId获取Help列表
        /// </summary>
        public static IList<SSF_Help> GetHelpByOrderId(int orderId)
        {
            // The comparison is strictly greater than, so the row holding orderId itself is left
            // out; with no ORDER BY, rows come back in whatever order the database returns them.
            string sql = string.Format("select * from SSF_Help where OrderId>{0}",orderId);
            return GetSSF_HelpsBySql(sql);
        }



        /// <summary>
        /// 根据orderId获取Help列表
        /// </summary>
        public static IList<SSF_Help> GetHelpByOrderIdt(int orderId)
        {
            // Same lookup as above but with a strict less-than, so again the row holding orderId
            // is left out.
            string sql = string.Format("select * from SSF_Help where OrderId<{0}",orderId);
            return GetSSF_HelpsBySql(sql);
        }



        /// <summary>
        /// 根据Id上移一行
        /// </summary>
        public static void UpdateHelpById( int id)
        {
            
            // Only the row with this Id changes, and its OrderId drops by exactly one; no other
            // row's OrderId is adjusted.
            string sql = string.Format("update SSF_Help set OrderId=OrderId-1 where Id={0}",id);
            try
            {
                DBHelper.ExecuteCommand(sql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
        }


		/// <summary>
        /// 根据HelpType来获取Help列表
        /// </summary>
        public static IList<SSF_Help> GetHelpByType(int type )
        {
            string sql = string.Format("select * from SSF_Help where TypeId={0}",type);
            return GetSSF_HelpsBySql(sql);
        }


		 /// <summary>
        /// 获取Help列表 
        /// </summary>
        public static IList<SSF_Help> GetAllSSF_HelpList(int currentpage)
        {
            // Number of rows that come before the requested page; page 3 gives 60.
            int startpage = (currentpage - 1) * 30;            
            string sql = "";
            // On the "2005" path ROW_NUMBER counts from one, so page 3 covers rows 61 to 90,
            // ordered by OrderId descending.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")//2005
            {
                int endpage = 30 * currentpage;
                startpage = startpage + 1;                
                sql = string.Format("select * from(select *,row_number() over(order by OrderId desc) as row_number from SSF_Help) as d where row_number between {0} and {1}", startpage, endpage);
            }
            else
            {
                if (currentpage == 1)
                {
                    sql = string.Format("SELECT top 30 * FROM SSF_Help order by Id desc");
                }
                else
                {
                    // This path pages by Id descending rather than by OrderId. For page 3 the
                    // inner query takes the top 60 Ids, and the page is the next 30 rows whose Id
                    // is below the smallest of those.
                    sql = string.Format("select top 30 * from SSF_Help where (Id<(select Min(Id) from (select top {0} Id from SSF_Help order by Id desc) as A)) order by Id desc", startpage);
                }
            }
            return GetSSF_HelpsBySql(sql);
        }

        /// <summary>
        /// 获取总页数
        /// </summary>
        public static int GetPageCount()
        {
            string sql = "SELECT COUNT(*) FROM SSF_Help";
            // The row count divided by 30 is turned into text: 60 rows gives "2", which parses and
            // returns 2, while 61 rows gives "2.0333…", which fails to parse, so the catch returns
            // 3.
            string count = (Convert.ToDouble(DBHelper.GetScalar(sql)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                return Convert.ToInt32(count);
            }
            catch (Exception)
            {
                // A non-whole quotient fails to parse as an int and lands here, so the whole part
                // plus one is returned. The number is formatted with the invariant culture, so '.'
                // is its decimal separator.
                return Convert.ToInt32(count.Substring(0, count.IndexOf('.'))) + 1;
            }
        }

	}
}
