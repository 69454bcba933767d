/*
 * Reads and writes SSF_TCPopularize rows, whose columns are Id, Recommend, Recommended, OrderFrom,
 * TcPrice, BuyDate and IsOrder, through DBHelper. Besides add, delete, update and the basic reads,
 * it looks rows up by Recommend or Recommended and sums TcPrice over rows with IsOrder 1.
 * GetSSF_TCPopularizesBy returns one page of 14 rows, and GetPageCount returns how many such pages
 * exist. Both build their WHERE clause with BuildCondition and fill the same kind of parameter
 * list, so the page data and the page count use the same filter. Paging takes one of two SQL
 * forms, chosen by DBHelper.sqledition.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_TCPopularizeService
    {
        #region 新增SSF_TCPopularize 返回带ID的SSF_TCPopularize
        /// <summary>
        /// 新增SSF_TCPopularize 返回带ID的SSF_TCPopularize
        /// </summary>
        public static SSF_TCPopularize AddSSF_TCPopularize(SSF_TCPopularize sSF_TCPopularize)
        {
            string insertSql = "INSERT SSF_TCPopularize (Recommend, Recommended, OrderFrom, TcPrice, BuyDate, IsOrder)"
								+ "VALUES (@Recommend, @Recommended, @OrderFrom, @TcPrice, @BuyDate, @IsOrder)";
            // Batched with the INSERT, so GetScalar returns the key of the row just inserted.
            insertSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] paramArray ={
                    new SqlParameter("@Recommend", sSF_TCPopularize.Recommend),
                    new SqlParameter("@Recommended", sSF_TCPopularize.Recommended),
                    new SqlParameter("@OrderFrom", sSF_TCPopularize.OrderFrom),
                    new SqlParameter("@TcPrice", sSF_TCPopularize.TcPrice),
                    new SqlParameter("@BuyDate", sSF_TCPopularize.BuyDate), 
                    new SqlParameter("@IsOrder", sSF_TCPopularize.IsOrder) };
                int id = DBHelper.GetScalar(insertSql, paramArray);

                return GetSSF_TCPopularizeById(id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }
        #endregion

        #region 根据SSF_TCPopularize删除该SSF_TCPopularize数据记录
        /// <summary>
        /// 根据SSF_TCPopularize删除该SSF_TCPopularize数据记录
        /// </summary>
        public static void DeleteSSF_TCPopularize(SSF_TCPopularize sSF_TCPopularize)
        {
            DeleteSSF_TCPopularizeById(sSF_TCPopularize.Id);
        }
        /// <summary>
        /// 根据SSF_TCPopularizeID删除SSF_TCPopularize数据记录
        /// </summary>
        public static void DeleteSSF_TCPopularizeById(int id)
        {
            // Unlike the insert, this method uses a bound @Id parameter.
            string deleteSql = "DELETE SSF_TCPopularize WHERE Id = @Id";
            try
            {
                SqlParameter[] paramArray ={
                    new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(deleteSql, paramArray);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }
        #endregion

        #region 修改SSF_TCPopularize
        /// <summary>
        /// 修改SSF_TCPopularize
        /// </summary>
        public static void ModifySSF_TCPopularize(SSF_TCPopularize sSF_TCPopularize)
        {
            // Every data column is overwritten, so the passed model must carry all its values, not
            // just the ones being changed.
            string updateSql = "UPDATE SSF_TCPopularize SET Recommend = @Recommend, Recommended = @Recommended, OrderFrom = @OrderFrom, TcPrice = @TcPrice, BuyDate = @BuyDate, IsOrder = @IsOrder WHERE Id = @Id";
            try
            {
                SqlParameter[] paramArray ={ 
					new SqlParameter("@Id", sSF_TCPopularize.Id),
					new SqlParameter("@Recommend", sSF_TCPopularize.Recommend),
					new SqlParameter("@Recommended", sSF_TCPopularize.Recommended),
					new SqlParameter("@OrderFrom", sSF_TCPopularize.OrderFrom),
					new SqlParameter("@TcPrice", sSF_TCPopularize.TcPrice),
					new SqlParameter("@BuyDate", sSF_TCPopularize.BuyDate),
					new SqlParameter("@IsOrder", sSF_TCPopularize.IsOrder)         
				 };
                DBHelper.ExecuteCommand(updateSql, paramArray);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }
        #endregion

        #region 查询SSF_TCPopularize
        /// <summary>
        /// 查询SSF_TCPopularize
        /// </summary>		
        public static IList<SSF_TCPopularize> GetAllSSF_TCPopularizes()
        {
            string safeSql = "SELECT * FROM SSF_TCPopularize";
            return GetSSF_TCPopularizesBySql(safeSql);
        }
        /// <summary>
        /// 根据Id查询SSF_TCPopularize
        /// </summary>		
        public static SSF_TCPopularize GetSSF_TCPopularizeById(int id)
        {
            string sql = "SELECT * FROM SSF_TCPopularize WHERE Id = @Id";
            try
            {
                DataTable result = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));
                // A model is created before the loop, so a missing Id yields a model with default
                // values rather than null.
                SSF_TCPopularize model = new SSF_TCPopularize();
                foreach (DataRow dr in result.Rows)
                {
                    // Each cast needs the matching column type: int for Id and IsOrder, decimal
                    // for TcPrice, datetime for BuyDate and a string type for the three text
                    // columns. Any other type makes the unbox throw.
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["Recommend"] != DBNull.Value) model.Recommend = (string)dr["Recommend"];
                    if (dr["Recommended"] != DBNull.Value) model.Recommended = (string)dr["Recommended"];
                    if (dr["OrderFrom"] != DBNull.Value) model.OrderFrom = (string)dr["OrderFrom"];
                    if (dr["TcPrice"] != DBNull.Value) model.TcPrice = (decimal)dr["TcPrice"];
                    if (dr["BuyDate"] != DBNull.Value) model.BuyDate = (DateTime)dr["BuyDate"];
                    if (dr["IsOrder"] != DBNull.Value) model.IsOrder = (int)dr["IsOrder"];
                }
                return model;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL语句查询SSF_TCPopularize
        /// </summary> 
        /// <returns>SSF_TCPopularize List</returns>
        public static IList<SSF_TCPopularize> GetSSF_TCPopularizesBySql(string safeSql)
        {
            // An empty result gives an empty list.
            List<SSF_TCPopularize> models = new List<SSF_TCPopularize>();
            try
            {
                DataTable result = DBHelper.GetDataSet(safeSql);
                SSF_TCPopularize model;
                foreach (DataRow dr in result.Rows)
                {
                    model = new SSF_TCPopularize();
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["Recommend"] != DBNull.Value) model.Recommend = (string)dr["Recommend"];
                    if (dr["Recommended"] != DBNull.Value) model.Recommended = (string)dr["Recommended"];
                    if (dr["OrderFrom"] != DBNull.Value) model.OrderFrom = (string)dr["OrderFrom"];
                    if (dr["TcPrice"] != DBNull.Value) model.TcPrice = (decimal)dr["TcPrice"];
                    if (dr["BuyDate"] != DBNull.Value) model.BuyDate = (DateTime)dr["BuyDate"];
                    if (dr["IsOrder"] != DBNull.Value) model.IsOrder = (int)dr["IsOrder"];
                    models.Add(model);
                }
                return models;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL语句查询SSF_TCPopularize
        /// </summary>
        public static IList<SSF_TCPopularize> GetSSF_TCPopularizesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_TCPopularize> models = new List<SSF_TCPopularize>();
            try
            {
                DataTable result = DBHelper.GetDataSet(sql, values);
                SSF_TCPopularize model;
                foreach (DataRow dr in result.Rows)
                {
                    model = new SSF_TCPopularize();
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["Recommend"] != DBNull.Value) model.Recommend = (string)dr["Recommend"];
                    if (dr["Recommended"] != DBNull.Value) model.Recommended = (string)dr["Recommended"];
                    if (dr["OrderFrom"] != DBNull.Value) model.OrderFrom = (string)dr["OrderFrom"];
                    if (dr["TcPrice"] != DBNull.Value) model.TcPrice = (decimal)dr["TcPrice"];
                    if (dr["BuyDate"] != DBNull.Value) model.BuyDate = (DateTime)dr["BuyDate"];
                    if (dr["IsOrder"] != DBNull.Value) model.IsOrder = (int)dr["IsOrder"];
                    models.Add(model);
                }
                return models;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }

        /// <summary>
        /// 获取用户下线推广记录列表。
        /// </summary>
        /// <returns>用户下线推广记录列表</returns>
        public static IList<SSF_TCPopularize> GetPopularizeListByRecommend(string userid)
        {
            // Newest purchase first. A null userid is sent as an empty string, so it matches only
            // rows whose Recommend is empty.
            string sql = "select * from SSF_TCPopularize where Recommend=@Recommend order by BuyDate desc";
            return GetSSF_TCPopularizesBySql(sql, new SqlParameter("@Recommend", userid ?? ""));
        }


        /// <summary>
        /// 获取用户上线推广记录。
        /// </summary>
        /// <returns>用户上线推广记录</returns>
        public static SSF_TCPopularize GetPopularizeListByRecommended(string reuserid)
        {
            string sql = "select * from SSF_TCPopularize where Recommended=@Recommended order by BuyDate desc";

            try
            {
                DataTable result = DBHelper.GetDataSet(sql, new SqlParameter("@Recommended", reuserid ?? ""));
                // The same model is overwritten for each row. With several matches, the values
                // that remain come from the last row in BuyDate-descending order, which is the
                // earliest purchase. With no match, a default model is returned.
                SSF_TCPopularize model = new SSF_TCPopularize();
                foreach (DataRow dr in result.Rows)
                {
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["Recommend"] != DBNull.Value) model.Recommend = (string)dr["Recommend"];
                    if (dr["Recommended"] != DBNull.Value) model.Recommended = (string)dr["Recommended"];
                    if (dr["OrderFrom"] != DBNull.Value) model.OrderFrom = (string)dr["OrderFrom"];
                    if (dr["TcPrice"] != DBNull.Value) model.TcPrice = (decimal)dr["TcPrice"];
                    if (dr["BuyDate"] != DBNull.Value) model.BuyDate = (DateTime)dr["BuyDate"];
                    if (dr["IsOrder"] != DBNull.Value) model.IsOrder = (int)dr["IsOrder"];
                }
                return model;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message); // for debug
                throw ex;
            }
        }

        /// <summary>
        /// 获取用户下线推广记录总合。
        /// </summary>
        public static string GetPopularizeListByRecommends(string userid)
        {
            // Without GROUP BY, SUM returns one row. When no row matches, that row holds DBNull,
            // whose ToString is empty, so the method returns "".
            string sql = "select sum(TcPrice) from SSF_TCPopularize where Recommend=@Recommend and IsOrder=1";
            DataTable table = DBHelper.GetDataSet(sql, new SqlParameter("@Recommend", userid ?? ""));
            string result = table.Rows.Count > 0 ? table.Rows[0][0].ToString() : "";
            return result;
        }
        #endregion

        #region 带条件查询SSF_TCPopularize
        /// <summary>
        /// 带条件查询SSF_TCPopularize
        /// </summary>
        public static IList<SSF_TCPopularize> GetSSF_TCPopularizesBy(int currentpage, string ReUser, string ReUsered, string bt, string et)
        {
            // Rows skipped before the requested page. For example, page 3 gives 14 × 2 = 28.
            int judgepage = 14 * (currentpage - 1);
            List<SqlParameter> parameters = new List<SqlParameter>();
            string condition = BuildCondition(ReUser, ReUsered, bt, et, parameters);
            string sql = "";
            // On the "2005" path, rows are numbered by BuyDate descending and the page is taken by
            // number. For page 3 that is rows 29 to 42. The other path orders by Id instead, so
            // the two paths can order rows differently.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                int judgepage_next = 14 * currentpage;
                judgepage = judgepage + 1;
                // The condition fragments each begin with " and", so they attach directly after
                // "where 1=1".
                sql = string.Format("select * from(select *,row_number() over(order by BuyDate desc) as row_number from SSF_TCPopularize where 1=1" + condition + ") as d where row_number between {0} and {1}", judgepage, judgepage_next);
            }
            else
            {
                if (currentpage == 1)
                {
                    sql = "select top 14 * from SSF_TCPopularize where 1=1 " + condition + " order by Id desc";
                }
                else
                {
                    // For a later page, the subquery takes the top judgepage Ids under the filter,
                    // finds the smallest of them, and returns the next 14 filtered rows with a
                    // lower Id. For page 3, it takes the 28 highest Ids and returns the 14 just
                    // below the lowest one. The condition appears twice but uses the same
                    // parameter names, so one parameter set serves both places.
                    sql = string.Format("select top 14 * from SSF_TCPopularize where (Id<(select Min(Id) from (select top {0} Id from SSF_TCPopularize  where 1=1" + condition + " order by Id desc) as A)" + condition + ") order by Id desc", judgepage);
                }
            }
            // Sends the parameters that BuildCondition added for the conditions above.
            return GetSSF_TCPopularizesBySql(sql, parameters.ToArray());
        }
        #endregion

        #region 获取分页总数
        /// <summary>
        /// 获取分页总数
        /// </summary>
        public static int GetPageCount(string ReUser, string ReUsered, string bt, string et)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Uses the same filter as GetSSF_TCPopularizesBy, so the count matches the pages it
            // can return.
            string sql = "SELECT COUNT(*) FROM SSF_TCPopularize where 1=1 " + BuildCondition(ReUser, ReUsered, bt, et, parameters);
            // Row count divided by 14, formatted with the invariant culture so that any fraction
            // follows a '.'. For 28 rows the text is "2" and parses to 2. For 30 rows it is
            // "2.142857…": Convert.ToInt32 rejects that, so the catch takes "2" and adds 1, giving
            // 3. For 0 rows the result is 0.
            string result = (Convert.ToDouble(DBHelper.GetScalar(sql, parameters.ToArray())) / Convert.ToDouble(14)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            { return Convert.ToInt32(result); }
            catch (Exception)
            { return Convert.ToInt32(result.Substring(0, result.IndexOf('.'))) + 1; }
        }

        /// <summary>
        /// 工具方法
        /// </summary>
        public static string PlbyTool(string ReUser, string ReUsered, string bt, string et)
        {
            string tj = "";
            // Builds the same filter text as BuildCondition, but places the values inside quoted
            // literals instead of binding parameters.
            if (ReUser != "")
            {
                tj = tj + " and Recommend like'%" + SqlEscape(ReUser) + "%'";
            }
            if (ReUsered != "")
            {
                tj = tj + " and Recommended like'%" + SqlEscape(ReUsered) + "%'";
            }
            // The date cases are: both dates give a range, only an end date gives rows strictly
            // before it, only a start date gives a range from it up to the server's current time,
            // and neither adds no date filter.
            if (bt != "" && et != "")
            {
                tj = tj + " and BuyDate between '" + SqlEscape(bt) + "' and '" + SqlEscape(et) + "'";
            }
            else if (bt == "" && et != "")
            {
                tj = tj + " and BuyDate < '" + SqlEscape(et) + "'";
            }
            else if (bt != "" && et == "")
            {
                tj = tj + " and BuyDate between '" + SqlEscape(bt) + "' and getdate()";
            }
            return tj;
        }

        private static string SqlEscape(string value)
        {
            // Turns each single quote into two, as a T-SQL string literal requires. A null value
            // stays null, and string concatenation then treats it as empty.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends each condition's parameters to the list it is given, so the caller must send
        /// that same list with the SQL containing the returned text. A null argument does not equal
        /// "", so its condition is still added and bound as an empty string. For a name filter that
        /// becomes like '%%', which matches any non-null value.
        /// </summary>
        private static string BuildCondition(string ReUser, string ReUsered, string bt, string et, List<SqlParameter> parameters)
        {
            string tj = "";
            if (ReUser != "")
            {
                // The wildcards are joined around the parameter in SQL, so the value matches as a
                // substring. Any % or _ in the value also acts as a wildcard.
                tj = tj + " and Recommend like '%' + @ReUser + '%'";
                parameters.Add(new SqlParameter("@ReUser", ReUser ?? ""));
            }
            if (ReUsered != "")
            {
                tj = tj + " and Recommended like '%' + @ReUsered + '%'";
                parameters.Add(new SqlParameter("@ReUsered", ReUsered ?? ""));
            }
            if (bt != "" && et != "")
            {
                tj = tj + " and BuyDate between @bt and @et";
                // The dates are bound as text, so the server must be able to read them as dates
                // when comparing them with BuyDate.
                parameters.Add(new SqlParameter("@bt", bt ?? ""));
                parameters.Add(new SqlParameter("@et", et ?? ""));
            }
            else if (bt == "" && et != "")
            {
                tj = tj + " and BuyDate < @et";
                parameters.Add(new SqlParameter("@et", et ?? ""));
            }
            else if (bt != "" && et == "")
            {
                // The range ends at the server's clock (getdate()), not the caller's.
                tj = tj + " and BuyDate between @bt and getdate()";
                parameters.Add(new SqlParameter("@bt", bt ?? ""));
            }
            return tj;
        }
        #endregion
    }
}
