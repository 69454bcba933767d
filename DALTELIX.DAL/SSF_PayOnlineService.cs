/*
 * Maps rows of the SSF_PayOnline table to SSF_PayOnline objects and back, covering insert, update,
 * delete, lookup by Id or FormId, a per-user list and a filtered, paged search. Most reads go
 * through DBHelper, and the per-user list uses SQLHelper and wraps the result in a
 * PagedDataSource. For the search, SpoLTool turns optional filter strings into a WHERE fragment
 * that always starts with " and". GetAllSSF_PayOnlineList appends that fragment after "where 1=1",
 * and GetPageCount builds the same conditions inline, with a page size of 14 in both. Text values
 * are quoted into the SQL after EscapeSqlText doubles their single quotes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
	/// <summary>
	/// SSF_PayOnlineService 的摘要说明。
	/// </summary>
	public static class SSF_PayOnlineService
	{
		#region Method

		/// <summary>
		/// 创建SSF_PayOnline。
		/// </summary>
		public static SSF_PayOnline AddSSF_PayOnline(SSF_PayOnline sSF_PayOnline)
		{
			// The column and VALUES lists must stay aligned with each other and with the parameter
			// names. Id is omitted so the database assigns it.
			string sql = "INSERT SSF_PayOnline (UserId, PayPrice, AddDate, PayOk,PayType,FormId)VALUES (@UserId, @PayPrice, @AddDate, @PayOk,@PayType,@FormId)";
			// The batch returns the new identity as its scalar result, which is then used to
			// reload the row.
			sql = sql + " ; SELECT @@IDENTITY";

			try
			{
				SqlParameter[] parameters = {
					new SqlParameter("@UserId", sSF_PayOnline.UserId),
					new SqlParameter("@PayPrice", sSF_PayOnline.PayPrice),
					new SqlParameter("@AddDate", sSF_PayOnline.AddDate),
					new SqlParameter("@PayOk", sSF_PayOnline.PayOk),
					new SqlParameter("@PayType", sSF_PayOnline.PayType),
					new SqlParameter("@FormId", sSF_PayOnline.FormId)};

				// id is the identity value produced by the INSERT in this same batch.
				int id = DBHelper.GetScalar(sql, parameters);
        
				// Reloading returns the stored row, including its assigned Id, rather than the
				// caller's instance.
				return SSF_PayOnlineService.GetSSF_PayOnlineById(id);
			}
			catch (Exception ex)
			{
				// The message is logged and the exception is rethrown, so callers still see the
				// failure.
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 删除SSF_PayOnline。
		/// </summary>
		public static void DeleteSSF_PayOnline(SSF_PayOnline sSF_PayOnline)
		{
			// Only the Id of the given object decides which row is deleted.
			SSF_PayOnlineService.DeleteSSF_PayOnlineById(sSF_PayOnline.Id);
		}

		/// <summary>
		/// 删除SSF_PayOnline。
		/// </summary>
		public static void DeleteSSF_PayOnlineById(int id)
		{
			// An Id with no row affects nothing, and the affected count is not checked.
			string sql = "DELETE SSF_PayOnline WHERE Id = @Id";

			try
			{
				SqlParameter[] parameters = {
					new SqlParameter("@Id", id)};

				DBHelper.ExecuteCommand(sql, parameters);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 修改SSF_PayOnline。
		/// </summary>
		public static void ModifySSF_PayOnline(SSF_PayOnline sSF_PayOnline)
		{
			// All six data columns are overwritten from the object, and Id alone picks the row.
			string sql = "UPDATE SSF_PayOnline SET UserId = @UserId, PayPrice = @PayPrice, AddDate = @AddDate, PayOk = @PayOk, PayType = @PayType, FormId = @FormId WHERE Id = @Id";

			try
			{
				SqlParameter[] parameters = {
					new SqlParameter("@Id", sSF_PayOnline.Id),
					new SqlParameter("@UserId", sSF_PayOnline.UserId),
					new SqlParameter("@PayPrice", sSF_PayOnline.PayPrice),
					new SqlParameter("@AddDate", sSF_PayOnline.AddDate),
					new SqlParameter("@PayOk", sSF_PayOnline.PayOk),
					new SqlParameter("@PayType", sSF_PayOnline.PayType),
					new SqlParameter("@FormId", sSF_PayOnline.FormId)};

				DBHelper.ExecuteCommand(sql, parameters);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 得到全部SSF_PayOnline。
		/// </summary>
		public static IList<SSF_PayOnline> GetAllSSF_PayOnlines()
		{
			// No filter or ordering is applied.
			string sql = "SELECT * FROM SSF_PayOnline";
			return SSF_PayOnlineService.GetSSF_PayOnlinesBySql(sql);
		}

		/// <summary>
		/// 根据ID得到SSF_PayOnline。
		/// </summary>
		public static SSF_PayOnline GetSSF_PayOnlineById(int id)
		{
			string sql = "SELECT * FROM SSF_PayOnline WHERE Id = @Id";

			try
			{
				SqlParameter[] parameters = {
					new SqlParameter("@Id", id)};

			    // With no matching row, the loop is skipped and a default-valued object is
			    // returned instead of null.
			    DataTable dt = DBHelper.GetDataSet(sql, parameters);
          SSF_PayOnline entity = new SSF_PayOnline();

          foreach (DataRow dr in dt.Rows)
          {
              // Here only DBNull is checked, so empty strings are copied as they are.
              if (dr["Id"] != DBNull.Value)
                  entity.Id = (System.Int32)dr["Id"];
              if (dr["UserId"] != DBNull.Value)
                  entity.UserId = (System.String)dr["UserId"];
              // The unboxing cast needs PayPrice to come back as System.Decimal, as SQL decimal
              // and money columns do.
              if (dr["PayPrice"] != DBNull.Value)
                  entity.PayPrice = (System.Decimal)dr["PayPrice"];
              if (dr["AddDate"] != DBNull.Value)
                  entity.AddDate = (System.DateTime)dr["AddDate"];
              if (dr["PayOk"] != DBNull.Value)
                  entity.PayOk = (System.Int32)dr["PayOk"];
              if (dr["PayType"] != DBNull.Value)
                  entity.PayType = (System.Int32)dr["PayType"];
              if (dr["FormId"] != DBNull.Value)
                  entity.FormId = (System.String)dr["FormId"];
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
		/// 得到SSF_PayOnline。
		/// </summary>
		public static IList<SSF_PayOnline> GetSSF_PayOnlinesBySql(string safeSql)
		{
            // This overload is public, so outside callers can run any complete SELECT on this
            // table and get typed objects. It adds no parameters.
            List<SSF_PayOnline> al = new List<SSF_PayOnline>();

			try
			{
				DataTable dt = DBHelper.GetDataSet(safeSql);
              SSF_PayOnline entity;

              foreach (DataRow dr in dt.Rows)
            {
              entity = new SSF_PayOnline();

              if (dr["Id"] != DBNull.Value)
                  entity.Id = (System.Int32)dr["Id"];
              if (dr["UserId"] != DBNull.Value)
                  entity.UserId = (System.String)dr["UserId"];
              if (dr["PayPrice"] != DBNull.Value)
                  entity.PayPrice = (System.Decimal)dr["PayPrice"];
              if (dr["AddDate"] != DBNull.Value)
                  entity.AddDate = (System.DateTime)dr["AddDate"];
              if (dr["PayOk"] != DBNull.Value)
                  entity.PayOk = (System.Int32)dr["PayOk"];
              if (dr["PayType"] != DBNull.Value)
                  entity.PayType = (System.Int32)dr["PayType"];
              if (dr["FormId"] != DBNull.Value)
                  entity.FormId = (System.String)dr["FormId"];
              al.Add(entity);
            }

          return al; 
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 得到SSF_PayOnline。
		/// </summary>
		public static IList<SSF_PayOnline> GetSSF_PayOnlinesBySql(string sql, params SqlParameter[] values)
		{
            List<SSF_PayOnline> al = new List<SSF_PayOnline>();

			try
			{
				// This overload binds the given parameters before running the query.
				DataTable dt = DBHelper.GetDataSet(sql, values);
              SSF_PayOnline entity;

              foreach (DataRow dr in dt.Rows)
              {
              entity = new SSF_PayOnline();

              if (dr["Id"] != DBNull.Value)
                  entity.Id = (System.Int32)dr["Id"];
              if (dr["UserId"] != DBNull.Value)
                  entity.UserId = (System.String)dr["UserId"];
              if (dr["PayPrice"] != DBNull.Value)
                  entity.PayPrice = (System.Decimal)dr["PayPrice"];
              if (dr["AddDate"] != DBNull.Value)
                  entity.AddDate = (System.DateTime)dr["AddDate"];
              if (dr["PayOk"] != DBNull.Value)
                  entity.PayOk = (System.Int32)dr["PayOk"];
              if (dr["PayType"] != DBNull.Value)
                  entity.PayType = (System.Int32)dr["PayType"];
              if (dr["FormId"] != DBNull.Value)
                  entity.FormId = (System.String)dr["FormId"];
              al.Add(entity);
              }

              return al; 
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

             /// <summary>
        /// 通过订单号获取对象
        /// </summary>
        /// <param name="formid"></param>
        /// <returns></returns>
        public static SSF_PayOnline GetSSF_PayOnlineByFormId(string formid)
        {
            string sql = "SELECT * FROM SSF_PayOnline WHERE FormId = @FormId";

            try
            {
                SqlParameter[] parameters = {
					new SqlParameter("@FormId", formid)};

                // If several rows share the FormId, each pass overwrites the same object, so the
                // last row's values win. With no rows, a default object is returned.
                DataTable dt = DBHelper.GetDataSet(sql, parameters);
                SSF_PayOnline entity = new SSF_PayOnline();

                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != DBNull.Value)
                        entity.Id = (System.Int32)dr["Id"];
                    if (dr["UserId"] != DBNull.Value)
                        entity.UserId = (System.String)dr["UserId"];
                    if (dr["PayPrice"] != DBNull.Value)
                        entity.PayPrice = (System.Decimal)dr["PayPrice"];
                    if (dr["AddDate"] != DBNull.Value)
                        entity.AddDate = (System.DateTime)dr["AddDate"];
                    if (dr["PayOk"] != DBNull.Value)
                        entity.PayOk = (System.Int32)dr["PayOk"];
                    if (dr["PayType"] != DBNull.Value)
                        entity.PayType = (System.Int32)dr["PayType"];
                    if (dr["FormId"] != DBNull.Value)
                        entity.FormId = (System.String)dr["FormId"];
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
        /// 我的订单
        /// </summary>
        /// <param name="currentpage"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_PayOnlineByUserId(int currentpage, string userid)
        {
            // The user id is quoted into the SQL after its single quotes are doubled. Rows come
            // back newest AddDate first.
            string sql = "SELECT * FROM SSF_PayOnline where UserId = '" + EscapeSqlText(userid) + "' order by AddDate desc";
            PagedDataSource ps = new PagedDataSource();
            // This path uses SQLHelper instead of DBHelper and binds the first table of the
            // returned DataSet.
            DataSet ds = SQLHelper.ExecuteDataset(sql);
            ps.DataSource = ds.Tables[0].DefaultView;
            // With AllowPaging false, the PagedDataSource enumerates every row, so the PageSize
            // and CurrentPageIndex set below do not limit what is bound.
            ps.AllowPaging = false;
            ps.PageSize = 14;
            ps.CurrentPageIndex = currentpage;
            return ps;
        }

        /// <summary>
         /// 后台订单查询
        /// </summary>
        /// <param name="currentpage">当前页</param>
        /// <param name="userid">用户ID</param>
        /// <param name="bt">开始时间</param>
        /// <param name="et">结束时间</param>
        /// <param name="payok">是否已付款</param>
        /// <returns></returns>
        public static IList<SSF_PayOnline> GetAllSSF_PayOnlineList(int currentpage, string userid, string bt, string et, string payok)
        {
            // row counts the rows on earlier pages. Page 2 gives 14.
            int row = 14 * (currentpage - 1);
            // The fragment is empty or a chain of " and …" conditions, which is why each query
            // keeps "where 1=1" in front of it.
            string whereString = SpoLTool(userid, bt, et, payok);
            string sql = "";
            if ((DBHelper.sqledition != "") && (DBHelper.sqledition == "2005"))
            {
                int sum = 14 * currentpage;
                row = row + 1;
                // Rows are numbered by AddDate descending. For page 2, rows 15 to 28 are returned.
                sql = string.Format(@"select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_PayOnline where 1=1" + whereString + ") as d where row_number between {0} and {1}", row, sum);

            }
            else
            {
                if (currentpage == 1)//如果为第一页的时候
                {
                    // The first page takes the 14 highest Ids that pass the filters.
                    sql = @"select top 14 * from SSF_PayOnline where 1=1 " + whereString + " order by Id desc";
                }
                else//其他页数的时候
                {
                    // The filter fragment appears twice. Once it restricts the inner TOP query
                    // that finds the lowest Id on earlier pages, and once it follows the Id<
                    // condition in the outer query, which the fragment's leading " and" joins.
                    // Both must use the same filters, or the offset would skip the wrong rows.
                    sql = string.Format(@"select top 14 * from SSF_PayOnline where (Id<(select Min(Id) from (select top {0} Id from SSF_PayOnline  where 1=1" + whereString + " order by Id desc) as A)" + whereString + ") order by Id desc", row);
                }
            }
            // The SQL is complete text, so it goes to the overload that takes no parameters.
            return SSF_PayOnlineService.GetSSF_PayOnlinesBySql(sql);
        }

        /// <summary>
        /// 后台订单查询条件
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="bt">开始时间</param>
        /// <param name="et">结束时间</param>
        /// <param name="payok">是否已付款</param>
        /// <returns></returns>
        public static string SpoLTool(string userid, string bt, string et, string payok)
        {
            string sql = "";
            // An empty string means no user filter. Otherwise the match is a substring match on
            // UserId.
            if (userid != "")
            {
                sql = sql + " and UserId like '%" + EscapeSqlText(userid) + "%'";
            }
            // The date filter applies only when both bounds are given. BETWEEN includes both ends,
            // and the server parses the date text.
            if (bt != "" && et != "")
            {
                sql = sql +" and AddDate between '" + EscapeSqlText(bt) + "' and  '" + EscapeSqlText(et) + "'";
            }
            // Both "2" and an empty string leave payment status unfiltered. Any other value must
            // parse as an integer, or Convert.ToInt32 throws FormatException before any query
            // runs.
            if (payok != "" && payok != "2")
            {
                sql = sql + " and PayOk=" + Convert.ToInt32(payok);
            }
            return sql;
        }

        /// <summary>
        /// 后台总页数
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="bt">开始时间</param>
        /// <param name="et">结束时间</param>
        /// <param name="payok">是否已付款</param>
        /// <returns></returns>
        public static int GetPageCount(string userid, string bt, string et, string payok)
        {
             // These conditions repeat SpoLTool and must stay identical to it, or the page count
             // would not match the pages GetAllSSF_PayOnlineList returns.
             string sql = "SELECT COUNT(*) FROM SSF_PayOnline where 1=1";
             if (userid != "")
             {
                 sql = sql + " and UserId like '%" + EscapeSqlText(userid) + "%'";
             }
             if (bt != "" && et != "")
             {
                 sql = sql +" and AddDate between '" + EscapeSqlText(bt) + "' and  '" + EscapeSqlText(et) + "'";
             }
             if (payok != "" && payok != "2")
             {
                 sql = sql + " and PayOk=" + Convert.ToInt32(payok);
             }
            // This divides the count by the page size as a double and then rounds up using the
            // string form. For example, 30 rows gives "2.142857…", which becomes 2 + 1 = 3 pages,
            // while 28 rows gives "2", which converts directly. The text is formatted with the
            // invariant culture, so its decimal separator is always '.'.
            string zys = (Convert.ToDouble(DBHelper.GetScalar(sql)) / Convert.ToDouble(14)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // Only whole-number text such as "2" converts here. Text with a fractional part
                // throws and moves to the catch.
                return Convert.ToInt32(zys);
            }
            catch (Exception)
            {
                // Adding one to the whole-number part rounds up. "2.142857…" becomes 2 + 1 = 3.
                return Convert.ToInt32(zys.Substring(0, zys.IndexOf('.'))) + 1;
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // A null value stays null, and each single quote is doubled, so it's becomes it''s.
            // This keeps the quoted literal closed where the code means it to be.
            return value == null ? null : value.Replace("'", "''");
        }

		#endregion
	}
}
