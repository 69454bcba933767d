/*
 * Maps rows of the SSF_Integral table to SSF_Integral objects through DBHelper. Insert, update and
 * delete run parameterized statements, and the insert hands the new identity to
 * GetSSF_IntegralById so the caller gets the stored row back. All reads share one mapping loop,
 * repeated in GetSSF_IntegralById and both GetSSF_IntegralsBySql overloads, which copies only
 * columns that are neither DBNull nor empty text. GetIntegralList and GetPageCount use the same
 * page size of 14 and the same optional UserId filter, and DBHelper.sqledition decides whether
 * pages are cut with ROW_NUMBER or with TOP and Min(Id). Failures in the CRUD and mapping methods
 * are written to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_Integral 相关的数据访问服务
    /// </summary>
    public static class SSF_IntegralService
    {
        /// <summary>
        /// 添加一条新的 SSF_Integral 对象
        /// </summary>
        /// <param name="sSF_Integral">获取新的 SSF_Integral 的Id</param>
        ///  <returns>DALTELIX.Models.SSF_Integral</returns>		
        public static SSF_Integral AddSSF_Integral(SSF_Integral sSF_Integral)
        {
            // The batch inserts one row and then selects @@IDENTITY, the last identity value
            // created in the session. That single scalar is the new row's Id. Id is not in the
            // column list, so the table assigns it.
            string sql = @"INSERT SSF_Integral (UserId, Integral, IsType, Remark, AddDate)VALUES (@UserId, @Integral, @IsType, @Remark, @AddDate)";
            sql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@UserId",sSF_Integral.UserId),
                        new SqlParameter("@Integral",sSF_Integral.Integral),
                        new SqlParameter("@IsType",sSF_Integral.IsType),
                        new SqlParameter("@Remark",sSF_Integral.Remark),
                        new SqlParameter("@AddDate",sSF_Integral.AddDate)};

                // The scalar comes back as int and is used at once to reload the row. The argument
                // object is not given the new Id; the returned object is a separate one built from
                // the stored row.
                int newId = DBHelper.GetScalar(sql, values);
                return GetSSF_IntegralById(newId);
            }
            catch (Exception e)
            {
                // The message is only logged here. The exception still reaches the caller, so
                // nothing is swallowed.
                Console.WriteLine(e.Message);
                throw e;
            }
        }


        /// <summary>
        /// 从数据库中删除一条 SSF_Integral 对象
        /// </summary>
        /// <param name="sSF_Integral">需要删除的 SSF_Integral 对象</param>
        public static void DeleteSSF_Integral(SSF_Integral sSF_Integral)
        {
            // A null argument throws NullReferenceException here, before any SQL runs.
            DeleteSSF_IntegralById(sSF_Integral.Id);
        }

        /// <summary>
        /// 从数据库中删除Id为 Id 的 SSF_Integral 对象
        /// </summary>
        /// <param name="Id">需要删除的 SSF_Integral 对象的Id</param>
        public static void DeleteSSF_IntegralById(int id)
        {
            string sql = "DELETE SSF_Integral WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",id)};

                // An Id that matches no row deletes nothing, and the statement itself raises no
                // error for that.
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


        /// <summary>
        /// 修改数据库中 SSF_Integral 对象  sSF_Integral 的相应记录
        /// </summary>
        /// <param name="sSF_Integral">需要修改的 SSF_Integral 对象</param>
        public static void ModifySSF_Integral(SSF_Integral sSF_Integral)
        {
            // Every column except Id is overwritten from the object, so a partly filled object
            // writes its default values over the stored ones.
            string sql = @"UPDATE SSF_Integral SET UserId = @UserId, Integral = @Integral, IsType = @IsType, Remark = @Remark, AddDate = @AddDate WHERE Id = @Id";

            try
            {
                // SQL Server binds parameters by name, so their order here does not matter; @Id
                // only selects the row.
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",sSF_Integral.Id),
                        new SqlParameter("@UserId",sSF_Integral.UserId),
                        new SqlParameter("@Integral",sSF_Integral.Integral),
                        new SqlParameter("@IsType",sSF_Integral.IsType),
                        new SqlParameter("@Remark",sSF_Integral.Remark),
                        new SqlParameter("@AddDate",sSF_Integral.AddDate)};

                DBHelper.ExecuteCommand(sql, values);

                return;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


        /// <summary>
        /// 获取所有的 SSF_Integral 对象的集合
        /// </summary>
        public static IList<SSF_Integral> GetAllSSF_Integrals()
        {
            string sql = "SELECT * FROM SSF_Integral";

            return GetSSF_IntegralsBySql(sql);
        }


        /// <summary>
        /// 获取当前 Id 的 SSF_Integral 对象
        /// </summary>
        /// <param name="Id">获取 SSF_Integral 的Id</param>
        public static SSF_Integral GetSSF_IntegralById(int id)
        {
            string sql = "SELECT * FROM SSF_Integral WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",id)};

                DataTable table = DBHelper.GetDataSet(sql, values);
                // The object is created before the loop. An Id with no matching row therefore
                // yields an SSF_Integral with default property values rather than null.
                SSF_Integral sSF_Integral = new SSF_Integral();

                foreach (DataRow m in table.Rows)
                {
                    // A column is copied only when it is neither DBNull nor empty text, so an
                    // empty UserId or Remark leaves the property at its default. The casts unbox
                    // directly, so the column types must come back as exactly int, string and
                    // DateTime, or InvalidCastException is thrown.
                    if (m["Id"] != System.DBNull.Value && m["Id"].ToString() != "") sSF_Integral.Id = (int)m["Id"];
                    if (m["UserId"] != System.DBNull.Value && m["UserId"].ToString() != "") sSF_Integral.UserId = (string)m["UserId"];
                    if (m["Integral"] != System.DBNull.Value && m["Integral"].ToString() != "") sSF_Integral.Integral = (int)m["Integral"];
                    if (m["IsType"] != System.DBNull.Value && m["IsType"].ToString() != "") sSF_Integral.IsType = (int)m["IsType"];
                    if (m["Remark"] != System.DBNull.Value && m["Remark"].ToString() != "") sSF_Integral.Remark = (string)m["Remark"];
                    if (m["AddDate"] != System.DBNull.Value && m["AddDate"].ToString() != "") sSF_Integral.AddDate = (DateTime)m["AddDate"];
                }

                return sSF_Integral;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


        /// <summary>
        /// 执行具体的SQL语句
        /// </summary>
        /// <param name="SafeSql">执行具体的SQL语句</param>
        public static IList<SSF_Integral> GetSSF_IntegralsBySql(string safeSql)
        {
            List<SSF_Integral> sSF_Integrals = new List<SSF_Integral>();

            try
            {
                // The caller's SQL runs as given. Columns are read by name, so the query must
                // return Id, UserId, Integral, IsType, Remark and AddDate. Otherwise the DataRow
                // indexer throws ArgumentException, which is logged and rethrown.
                DataTable table = DBHelper.GetDataSet(safeSql);

                foreach (DataRow m in table.Rows)
                {
                    SSF_Integral sSF_Integral = new SSF_Integral();

                    if (m["Id"] != System.DBNull.Value && m["Id"].ToString() != "") sSF_Integral.Id = (int)m["Id"];
                    if (m["UserId"] != System.DBNull.Value && m["UserId"].ToString() != "") sSF_Integral.UserId = (string)m["UserId"];
                    if (m["Integral"] != System.DBNull.Value && m["Integral"].ToString() != "") sSF_Integral.Integral = (int)m["Integral"];
                    if (m["IsType"] != System.DBNull.Value && m["IsType"].ToString() != "") sSF_Integral.IsType = (int)m["IsType"];
                    if (m["Remark"] != System.DBNull.Value && m["Remark"].ToString() != "") sSF_Integral.Remark = (string)m["Remark"];
                    if (m["AddDate"] != System.DBNull.Value && m["AddDate"].ToString() != "") sSF_Integral.AddDate = (DateTime)m["AddDate"];


                    sSF_Integrals.Add(sSF_Integral);
                }

                return sSF_Integrals;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


        /// <summary>
        /// 执行具体的SQL语句
        /// </summary>
        /// <param name="safeSql">执行具体的SQL语句</param>
        public static IList<SSF_Integral> GetSSF_IntegralsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Integral> sSF_Integrals = new List<SSF_Integral>();

            try
            {
                // The mapping matches the parameterless overload, but this one binds the supplied
                // parameters. GetIntegralList relies on it to pass @UserId.
                DataTable table = DBHelper.GetDataSet(sql, values);

                foreach (DataRow m in table.Rows)
                {
                    SSF_Integral sSF_Integral = new SSF_Integral();

                    if (m["Id"] != System.DBNull.Value && m["Id"].ToString() != "") sSF_Integral.Id = (int)m["Id"];
                    if (m["UserId"] != System.DBNull.Value && m["UserId"].ToString() != "") sSF_Integral.UserId = (string)m["UserId"];
                    if (m["Integral"] != System.DBNull.Value && m["Integral"].ToString() != "") sSF_Integral.Integral = (int)m["Integral"];
                    if (m["IsType"] != System.DBNull.Value && m["IsType"].ToString() != "") sSF_Integral.IsType = (int)m["IsType"];
                    if (m["Remark"] != System.DBNull.Value && m["Remark"].ToString() != "") sSF_Integral.Remark = (string)m["Remark"];
                    if (m["AddDate"] != System.DBNull.Value && m["AddDate"].ToString() != "") sSF_Integral.AddDate = (DateTime)m["AddDate"];


                    sSF_Integrals.Add(sSF_Integral);
                }

                return sSF_Integrals;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Returns one page of up to 14 records, optionally limited to a single UserId. currentpage
        /// counts from 1.
        /// </summary>
        public static IList<SSF_Integral> GetIntegralList(int currentpage, string userid)
        {
            // index is the number of rows on earlier pages: page 3 gives (3-1)*14 = 28.
            int index = (currentpage - 1) * 14;
            string where = "";
            // Only the placeholder text goes into the SQL; the value travels in the @UserId
            // parameter added at the end. When the filter is left out, that parameter is still
            // sent and simply goes unused.
            if (userid != "")
            {
                where += " and UserId = @UserId";

            }

            string sql = "";
            // ROW_NUMBER paging is used only when sqledition is exactly "2005"; any other value
            // takes the TOP-based branch.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                // ROW_NUMBER starts at 1, so the bounds are index+1 to 14*currentpage, both
                // inclusive. Page 3 covers rows 29 to 42, ordered by AddDate descending.
                int topage = 14 * currentpage;
                index += 1;
                sql = string.Format(@"select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_Integral  where 1=1" + where + ") as d where row_number between {0} and {1}", index, topage);

            }
            else
            {
                if (currentpage == 1)
                {
                    // Page 1 needs no offset, so it takes the first 14 filtered rows by Id
                    // descending.
                    sql = "select top 14 * from SSF_Integral where 1=1" + where + " order by Id desc";
                }
                else
                {
                    // The inner query collects the top index Ids (28 for page 3). The outer query
                    // takes the 14 rows whose Id is below the smallest of those. The filter
                    // appears in both places so that skipped rows and returned rows come from the
                    // same set. This branch orders by Id, not AddDate.
                    sql = string.Format(@"select top 14 * from SSF_Integral where (Id<(select Min(Id) from (select top {0} Id from SSF_Integral where 1=1" + where + " order by Id desc) as A)" + where + ") order by Id desc", index);
                }
            }

            // The one named parameter serves every @UserId occurrence, including both copies in
            // the TOP-based query.
            return GetSSF_IntegralsBySql(sql, new SqlParameter("@UserId", userid ?? ""));
        }

        /// <summary>
        /// Counts the 14-row pages for the same optional UserId filter that GetIntegralList
        /// applies.
        /// </summary>
        public static int GetPageCount(string userid)
        {
            string where = "SELECT COUNT(*) FROM SSF_Integral where 1=1";

            if (userid != "")
            {
                where += " and UserId = @UserId";

            }

            SqlParameter[] values = new SqlParameter[]{
                    new SqlParameter("@UserId",userid ?? "")};

            // The count is divided as a double and formatted with the invariant culture, so the
            // decimal separator is always '.', which the fallback below searches for.
            string num = (((double)(DBHelper.GetScalar(where, values))) / ((double)14)).ToString(System.Globalization.CultureInfo.InvariantCulture);

            try
            {
                // An exact quotient parses directly: 28 rows gives "2" and 2 pages, and 0 rows
                // gives 0 pages.
                return Convert.ToInt32(num);
            }
            catch (Exception)
            {
                // A fractional quotient makes Convert.ToInt32 throw FormatException. The digits
                // before '.' are then parsed and 1 is added, which rounds up: 30 rows gives
                // "2.142857142857143", so 3 pages.
                return Convert.ToInt32(num.Substring(0, num.IndexOf('.'))) + 1;
            }
        }
    }
}
