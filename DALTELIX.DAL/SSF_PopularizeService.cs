/*
 * Stores and reads rows of the SSF_Popularize table through DBHelper calls. Each row pairs a
 * Recommend value with a Recommended value and carries flags, numbers and dates. Inserts, updates
 * and deletes use parameterized statements. Reads turn each DataTable row into an SSF_Popularize,
 * copying only the columns that are not DBNull. The paged search builds its filter text once in
 * PlbyTool and shares it with GetPageCount, so both the count and the pages cover the same rows at
 * 14 per page. Every database method writes an exception's message to the console and then
 * rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{	
    public static class SSF_PopularizeService
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sSF_Popularize">此参数内部 Id 值不起作用</param>
        /// <returns>新增成功后返回对应的 SSF_Popularize</returns>
        public static SSF_Popularize AddSSF_Popularize(SSF_Popularize sSF_Popularize)
        {
            // The column list and the VALUES list must stay in the same order. Id is left out, so
            // the database assigns it and any Id set on the argument is ignored.
            string safeSql = "INSERT SSF_Popularize (Recommend, Recommended, IsTime, IsMemDj, EndTime, MemDj, IsJf, Jf, ReType, ReDate)VALUES (@Recommend, @Recommended, @IsTime, @IsMemDj, @EndTime, @MemDj, @IsJf, @Jf, @ReType, @ReDate)";
            // Batching SELECT @@IDENTITY after the insert makes the command's scalar result the
            // identity value created for the new row in this session.
            safeSql += " ; SELECT @@IDENTITY"; //增加该行代码可获取新增数据的系统自动编号
            try
            {
                SqlParameter[] safeParameters = new SqlParameter[] { 
							new SqlParameter("@Recommend",sSF_Popularize.Recommend),
							new SqlParameter("@Recommended",sSF_Popularize.Recommended),
							new SqlParameter("@IsTime",sSF_Popularize.IsTime),
							new SqlParameter("@IsMemDj",sSF_Popularize.IsMemDj),
							new SqlParameter("@EndTime",sSF_Popularize.EndTime),
							new SqlParameter("@MemDj",sSF_Popularize.MemDj),
							new SqlParameter("@IsJf",sSF_Popularize.IsJf),
							new SqlParameter("@Jf",sSF_Popularize.Jf),
							new SqlParameter("@ReType",sSF_Popularize.ReType),
							new SqlParameter("@ReDate",sSF_Popularize.ReDate)
						};
                // The new Id is read back through GetSSF_PopularizeById, so the returned object
                // holds what the table stored rather than the argument instance.
                int newId = DBHelper.GetScalar(safeSql, safeParameters);
                return GetSSF_PopularizeById(newId);
            }
            catch (Exception ex)
            {
                // The error is only echoed to the console here; the caller still receives the
                // exception.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sSF_Popularize">要删除的对象</param>
        public static void DeleteSSF_Popularize(SSF_Popularize sSF_Popularize)
        {
            // Only Id is used. A null argument throws NullReferenceException here, before any
            // database call.
            DeleteSSF_PopularizeById(sSF_Popularize.Id);
        }

        /// <summary>
        /// 根据 Id 删除
        /// </summary>
        /// <param name="id">要删除数据的 SSF_Popularize </param>
        public static void DeleteSSF_PopularizeById(int id)
        {
            // Deleting an Id that does not exist raises no SQL error; the statement simply affects
            // no rows.
            string safeSql = "DELETE SSF_Popularize WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = new SqlParameter[] { 
								new SqlParameter("@Id",id)};
                DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

 
        /// <summary>
        /// 按Id修改
        /// </summary>
        /// <param name="sSF_Popularize">要修改的对象</param>
        public static void ModifySSF_Popularize(SSF_Popularize sSF_Popularize)
        {
            // Every column except Id is overwritten, so a partly filled object also writes
            // whatever its other properties hold.
            string safeSql = "UPDATE SSF_Popularize SET Recommend = @Recommend, Recommended = @Recommended, IsTime = @IsTime, IsMemDj = @IsMemDj, EndTime = @EndTime, MemDj = @MemDj, IsJf = @IsJf, Jf = @Jf, ReType = @ReType, ReDate = @ReDate WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = new SqlParameter[] { 
							new SqlParameter("@Id",sSF_Popularize.Id),
							new SqlParameter("@Recommend",sSF_Popularize.Recommend),
							new SqlParameter("@Recommended",sSF_Popularize.Recommended),
							new SqlParameter("@IsTime",sSF_Popularize.IsTime),
							new SqlParameter("@IsMemDj",sSF_Popularize.IsMemDj),
							new SqlParameter("@EndTime",sSF_Popularize.EndTime),
							new SqlParameter("@MemDj",sSF_Popularize.MemDj),
							new SqlParameter("@IsJf",sSF_Popularize.IsJf),
							new SqlParameter("@Jf",sSF_Popularize.Jf),
							new SqlParameter("@ReType",sSF_Popularize.ReType),
							new SqlParameter("@ReDate",sSF_Popularize.ReDate)							
						};
                DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 获取全部 SSF_Popularize 数据的列表
        /// </summary>
        public static IList<SSF_Popularize> GetAllSSF_Popularizes()
        {
            // Loads the whole table with no ORDER BY, so row order is whatever SQL Server returns.
            string safeSql = "SELECT * FROM SSF_Popularize";
            return GetSSF_PopularizesBySql(safeSql);
        }


        /// <summary>
        /// 根据Id获取对应数据对象
        /// </summary>
        /// <param name="id">要获取数据的 SSF_Popularize 对象的 Id 值</param>
        public static SSF_Popularize GetSSF_PopularizeById(int id)
        {
            string safeSql = "SELECT * FROM SSF_Popularize WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = new SqlParameter[] { 
					new SqlParameter("@Id",id)};
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                    // When no row matches, the loop is skipped and a new, unfilled object is
                    // returned instead of null. Callers must inspect its fields to tell the two
                    // cases apart. If several rows matched, the last one's values would win.
                    SSF_Popularize ssf_Popularize = new SSF_Popularize();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each cast unboxes directly, so the column's SQL type must map exactly to
                        // int, string or DateTime. Any other type throws InvalidCastException.
                        if (dr["Id"] != DBNull.Value) ssf_Popularize.Id = (int)dr["Id"];
                        if (dr["Recommend"] != DBNull.Value) ssf_Popularize.Recommend = (string)dr["Recommend"];
                        if (dr["Recommended"] != DBNull.Value) ssf_Popularize.Recommended = (string)dr["Recommended"];
                        if (dr["IsTime"] != DBNull.Value) ssf_Popularize.IsTime = (int)dr["IsTime"];
                        if (dr["IsMemDj"] != DBNull.Value) ssf_Popularize.IsMemDj = (int)dr["IsMemDj"];
                        if (dr["EndTime"] != DBNull.Value) ssf_Popularize.EndTime = (DateTime)dr["EndTime"];
                        if (dr["MemDj"] != DBNull.Value) ssf_Popularize.MemDj = (int)dr["MemDj"];
                        if (dr["IsJf"] != DBNull.Value) ssf_Popularize.IsJf = (int)dr["IsJf"];
                        if (dr["Jf"] != DBNull.Value) ssf_Popularize.Jf = (int)dr["Jf"];
                        if (dr["ReType"] != DBNull.Value) ssf_Popularize.ReType = (int)dr["ReType"];
                        if (dr["ReDate"] != DBNull.Value) ssf_Popularize.ReDate = (DateTime)dr["ReDate"];
                     
                    }
                    return ssf_Popularize;
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据sql进行查询
        /// </summary>
        public static IList<SSF_Popularize> GetSSF_PopularizesBySql(string safeSql) 
        {
            List<SSF_Popularize> list = new List<SSF_Popularize>();
            try
            {
                // This overload is public and runs the given SQL text as is, with no parameters.
                // The result must contain every mapped column by name, or the DataRow indexer
                // throws.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_Popularize ssf_Popularize = new SSF_Popularize();
                            if (dr["Id"] != DBNull.Value) ssf_Popularize.Id = (int)dr["Id"];
                            if (dr["Recommend"] != DBNull.Value) ssf_Popularize.Recommend = (string)dr["Recommend"];
                            if (dr["Recommended"] != DBNull.Value) ssf_Popularize.Recommended = (string)dr["Recommended"];
                            if (dr["IsTime"] != DBNull.Value) ssf_Popularize.IsTime = (int)dr["IsTime"];
                            if (dr["IsMemDj"] != DBNull.Value) ssf_Popularize.IsMemDj = (int)dr["IsMemDj"];
                            if (dr["EndTime"] != DBNull.Value) ssf_Popularize.EndTime = (DateTime)dr["EndTime"];
                            if (dr["MemDj"] != DBNull.Value) ssf_Popularize.MemDj = (int)dr["MemDj"];
                            if (dr["IsJf"] != DBNull.Value) ssf_Popularize.IsJf = (int)dr["IsJf"];
                            if (dr["Jf"] != DBNull.Value) ssf_Popularize.Jf = (int)dr["Jf"];
                            if (dr["ReType"] != DBNull.Value) ssf_Popularize.ReType = (int)dr["ReType"];
                            if (dr["ReDate"] != DBNull.Value) ssf_Popularize.ReDate = (DateTime)dr["ReDate"];

                    
                    list.Add(ssf_Popularize);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据条件进行查询
        /// </summary>
        public static IList<SSF_Popularize> GetSSF_PopularizesBySql(string sql,params SqlParameter[] values)
        {
            List<SSF_Popularize> list = new List<SSF_Popularize>();
            try
            {
                // Uses the same mapping as the overload above, with values bound as SqlParameters.
                // The lookup by Recommend goes through here.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_Popularize ssf_Popularize = new SSF_Popularize();
                    if (dr["Id"] != DBNull.Value) ssf_Popularize.Id = (int)dr["Id"];
                    if (dr["Recommend"] != DBNull.Value) ssf_Popularize.Recommend = (string)dr["Recommend"];
                    if (dr["Recommended"] != DBNull.Value) ssf_Popularize.Recommended = (string)dr["Recommended"];
                    if (dr["IsTime"] != DBNull.Value) ssf_Popularize.IsTime = (int)dr["IsTime"];
                    if (dr["IsMemDj"] != DBNull.Value) ssf_Popularize.IsMemDj = (int)dr["IsMemDj"];
                    if (dr["EndTime"] != DBNull.Value) ssf_Popularize.EndTime = (DateTime)dr["EndTime"];
                    if (dr["MemDj"] != DBNull.Value) ssf_Popularize.MemDj = (int)dr["MemDj"];
                    if (dr["IsJf"] != DBNull.Value) ssf_Popularize.IsJf = (int)dr["IsJf"];
                    if (dr["Jf"] != DBNull.Value) ssf_Popularize.Jf = (int)dr["Jf"];
                    if (dr["ReType"] != DBNull.Value) ssf_Popularize.ReType = (int)dr["ReType"];
                    if (dr["ReDate"] != DBNull.Value) ssf_Popularize.ReDate = (DateTime)dr["ReDate"];
                    list.Add(ssf_Popularize);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据推荐人获取对象
        /// </summary>
        /// <param name="userid">推荐人</param>
        public static IList<SSF_Popularize> GetPopularizeListByRecommend(string userid)
        {
            // Returns the newest records first. A null userid is sent as an empty string, so it
            // matches only rows whose Recommend is empty.
            string safeSql = "select * from SSF_Popularize where Recommend=@Recommend order by ReDate desc";
            return GetSSF_PopularizesBySql(safeSql, new SqlParameter("@Recommend", userid ?? ""));
        }
        /// <summary>
        /// 根据被推荐人获取对象
        /// </summary>
        /// <param name="reuserid">被推荐推荐人</param>
        public static SSF_Popularize GetPopularizeListByRecommended(string reuserid)
        {
            // The rows are sorted newest first and only the newest record is read into the
            // object.
            string safeSql = "select top 1 * from SSF_Popularize where Recommended=@Recommended order by ReDate desc";
            try
            {
                // A null reuserid is sent as an empty string. With no match the loop does not run,
                // and the returned object carries no row values.
                SqlParameter[] safeParameters = new SqlParameter[] { 
					new SqlParameter("@Recommended",reuserid ?? "")};
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);

                SSF_Popularize ssf_Popularize = new SSF_Popularize();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != DBNull.Value) ssf_Popularize.Id = (int)dr["Id"];
                    if (dr["Recommend"] != DBNull.Value) ssf_Popularize.Recommend = (string)dr["Recommend"];
                    if (dr["Recommended"] != DBNull.Value) ssf_Popularize.Recommended = (string)dr["Recommended"];
                    if (dr["IsTime"] != DBNull.Value) ssf_Popularize.IsTime = (int)dr["IsTime"];
                    if (dr["IsMemDj"] != DBNull.Value) ssf_Popularize.IsMemDj = (int)dr["IsMemDj"];
                    if (dr["EndTime"] != DBNull.Value) ssf_Popularize.EndTime = (DateTime)dr["EndTime"];
                    if (dr["MemDj"] != DBNull.Value) ssf_Popularize.MemDj = (int)dr["MemDj"];
                    if (dr["IsJf"] != DBNull.Value) ssf_Popularize.IsJf = (int)dr["IsJf"];
                    if (dr["Jf"] != DBNull.Value) ssf_Popularize.Jf = (int)dr["Jf"];
                    if (dr["ReType"] != DBNull.Value) ssf_Popularize.ReType = (int)dr["ReType"];
                    if (dr["ReDate"] != DBNull.Value) ssf_Popularize.ReDate = (DateTime)dr["ReDate"];
                }
                return ssf_Popularize;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 根据推荐人和被推荐人获取对象
        /// </summary>
        /// <param name="userid">推荐人</param>
        /// <param name="reuserid">被推荐人</param>
        public static SSF_Popularize GetPopularizeListByRecommen(string userid,string reuserid)
        {
            // Same as the by-Recommended lookup: if the pair occurs more than once, only the
            // newest row is read. With no match, a default object is returned.
            string safeSql = "select top 1 * from SSF_Popularize where Recommend=@Recommend and Recommended=@Recommended order by ReDate desc";
            try
            {
                // Null arguments are replaced with empty strings before binding, so a null matches
                // only empty column values.
                SqlParameter[] safeParameters = new SqlParameter[] { 
					new SqlParameter("@Recommend",userid ?? ""),
					new SqlParameter("@Recommended",reuserid ?? "")};
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                
                    SSF_Popularize ssf_Popularize = new SSF_Popularize();
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["Id"] != DBNull.Value) ssf_Popularize.Id = (int)dr["Id"];
                        if (dr["Recommend"] != DBNull.Value) ssf_Popularize.Recommend = (string)dr["Recommend"];
                        if (dr["Recommended"] != DBNull.Value) ssf_Popularize.Recommended = (string)dr["Recommended"];
                        if (dr["IsTime"] != DBNull.Value) ssf_Popularize.IsTime = (int)dr["IsTime"];
                        if (dr["IsMemDj"] != DBNull.Value) ssf_Popularize.IsMemDj = (int)dr["IsMemDj"];
                        if (dr["EndTime"] != DBNull.Value) ssf_Popularize.EndTime = (DateTime)dr["EndTime"];
                        if (dr["MemDj"] != DBNull.Value) ssf_Popularize.MemDj = (int)dr["MemDj"];
                        if (dr["IsJf"] != DBNull.Value) ssf_Popularize.IsJf = (int)dr["IsJf"];
                        if (dr["Jf"] != DBNull.Value) ssf_Popularize.Jf = (int)dr["Jf"];
                        if (dr["ReType"] != DBNull.Value) ssf_Popularize.ReType = (int)dr["ReType"];
                        if (dr["ReDate"] != DBNull.Value) ssf_Popularize.ReDate = (DateTime)dr["ReDate"];                       
                    }
                    return ssf_Popularize;
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 获取结果集
        /// </summary>
        /// <param name="currentpage">当前页</param>
        /// <param name="ReUser">推荐人</param>
        /// <param name="ReUsered">被推荐人</param>
        /// <param name="bt">开始时间</param>
        /// <param name="et">结束时间</param>
        public static IList<SSF_Popularize> GetSSF_PopularizesBy(int currentpage,string ReUser,string ReUsered,string bt,string et)
        {
            // The page size is fixed at 14. minrow is the number of rows on earlier pages; for
            // example, page 3 gives 28.
            int minrow = (currentpage - 1) * 14;
            string tjsql = PlbyTool(ReUser,ReUsered,bt,et);
            string safeSql="";
            // DBHelper.sqledition picks the SQL dialect. The value "2005" uses ROW_NUMBER paging;
            // any other value falls back to TOP-based paging.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                int maxrow = 14 * currentpage;
                // ROW_NUMBER starts at 1, so the range is shifted up by one. For example, page 3
                // reads rows 29 through 42 in ReDate-descending order.
                minrow++;
               // The filter sits inside the numbered subquery, so the numbering counts only
               // matching rows.
               safeSql = string.Format("select * from(select *,row_number() over(order by ReDate desc) as row_number from SSF_Popularize where 1=1"
               + tjsql + ") as d where row_number between {0} and {1}", minrow, maxrow);
            }
            else 
            {
               // In this branch pages are ordered by Id descending, not by ReDate as in the
               // ROW_NUMBER branch.
               if (currentpage == 1)
               {
                  safeSql = "select top 14 * from SSF_Popularize where 1=1 " + tjsql + " order by Id desc";
               }
               else
               {
                   // Page n finds the smallest Id among the first minrow matching Ids, then takes
                   // the next 14 matching rows with a lower Id. For example, page 3 finds the
                   // lowest of the top 28 Ids and reads 14 rows below it. tjsql is applied in both
                   // the inner and outer query, so skipped and returned rows come from the same
                   // filtered set.
                   safeSql = string.Format("select top 14 * from SSF_Popularize where (Id<(select Min(Id) from (select top {0} Id from SSF_Popularize "
                         + " where 1=1"+tjsql+" order by Id desc) as A)"+tjsql+") order by Id desc", minrow);               
               }
            }
            // The finished text already contains the filter values, so it runs through the
            // unparameterized overload.
            return GetSSF_PopularizesBySql(safeSql);
        }
        /// <summary>
        /// 根据条件拼接sql语句
        /// </summary>
        /// <param name="ReUser">推荐人</param>
        /// <param name="ReUsered">被推荐人</param>
        /// <param name="bt">开始时间</param>
        /// <param name="et">结束时间</param>
        public static string PlbyTool(string ReUser, string ReUsered, string bt, string et) {
            // Returns a fragment that begins with " and", meant to follow a "where 1=1" clause.
            // With all four arguments empty it returns an empty string and adds no filter.
            string tjsql = "";
            // Only an empty string skips a filter. A null argument passes this check, and SqlText
            // turns it into empty text, giving like '%%'.
            if (ReUser != "")
            {
                // Matches substrings. SqlText doubles the quotes, but % and _ in the input keep
                // their LIKE wildcard meaning.
                tjsql = tjsql + " and Recommend like'%" + SqlText(ReUser) + "%'";
            }
            if (ReUsered != "")
            {
                tjsql = tjsql + " and Recommended like'%" + SqlText(ReUsered) + "%'";
            }
            // There are four date cases. Both bounds give an inclusive BETWEEN. Only et gives a
            // strict upper bound. Only bt runs from bt to the server's current time. Neither adds
            // no date filter. The dates go in as quoted text, and SQL Server converts them.
            if (bt != "" && et != "")
            {
                tjsql = tjsql + " and ReDate between '" + SqlText(bt) + "' and '" + SqlText(et) + "'";
            }
            else if (bt == "" && et != "")
            {
                tjsql = tjsql + " and ReDate < '" + SqlText(et) + "'";
            }
            else if (bt != "" && et == "")
            {
                tjsql = tjsql + " and ReDate between '" + SqlText(bt) + "' and getdate()";
            }
            return tjsql;
        }
        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value stays inside its quoted literal; for
            // example, a'b becomes a''b. A null value becomes empty text.
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// 获取结果集范围数
        /// </summary>
        /// <param name="ReUser">推荐人</param>
        /// <param name="ReUsered">被推荐人</param>
        /// <param name="bt">开始时间</param>
        /// <param name="et">结束时间</param>
        public static int GetPageCount(string ReUser, string ReUsered, string bt, string et)
        {
            // Uses the same PlbyTool filter as GetSSF_PopularizesBy, so the page count matches the
            // pages that method returns.
            string safeSql = "SELECT COUNT(*) FROM SSF_Popularize where 1=1 " + PlbyTool(ReUser, ReUsered, bt, et);
            // The row count divided by 14 is formatted with the invariant culture, so any fraction
            // follows a "." separator. For example, 28 rows give "2" and 30 rows give text
            // starting "2.14".
            string pageCount = (Convert.ToDouble(DBHelper.GetScalar(safeSql)) / Convert.ToDouble(14)).ToString(System.Globalization.CultureInfo.InvariantCulture); 
            try 
	        {
		        // A whole quotient parses directly: "2" for 28 rows, and 0 rows give 0 pages.
		        return Convert.ToInt32(pageCount);
		    } 
	        catch (Exception ) 
	        {
		        // A fractional text fails to parse as an integer and lands here. The digits before
		        // the "." plus one round the result up; for example, 2.14… becomes 3 pages.
		        return Convert.ToInt32(pageCount.Substring(0, pageCount.IndexOf('.'))) + 1;
	        }
        }
      
    }
}
