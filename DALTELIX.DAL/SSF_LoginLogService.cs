/*
 * Reads and writes SSF_LoginLog rows through DBHelper, mapping each row to an SSF_LoginLog object.
 * Insert reloads the new row through GetSSF_LoginLogById, which returns null when no row matches.
 * Row mapping is repeated in that lookup and in both GetSSF_LoginLogsBySql overloads. The query
 * methods filter by Type and user. GetLogByTime and GetPageCount share the where fragment built by
 * GLBTTool, which embeds values as quote-doubled literals, and both page by 14 rows.
 * GetLoginLogList instead loads a whole Type into a PagedDataSource of 20 rows per page, and
 * GetTodayByUserId returns only the Ids of Type 1 entries dated between today and tomorrow.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using DALTELIX.Models;
using System.Web.UI.WebControls;

namespace DALTELIX.DAL
{
    public static class SSF_LoginLogService
    {
        public static SSF_LoginLog AddSSF_LoginLog(SSF_LoginLog sSF_LoginLog)
        {
            // The batch ends with SELECT @@IDENTITY, so GetScalar returns the new row's Id, which
            // is then used to reload the row.
            string sql = @"INSERT SSF_LoginLog (UserId, LoginTime, LiginIp, Type)VALUES (@UserId, @LoginTime, @LiginIp, @Type)";
            sql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@UserId",sSF_LoginLog.UserId),
                        new SqlParameter("@LoginTime",sSF_LoginLog.LoginTime),
                        new SqlParameter("@LiginIp",sSF_LoginLog.LiginIp),
                        new SqlParameter("@Type",sSF_LoginLog.Type)};

                int newId = DBHelper.GetScalar(sql, values);
                // The new Id comes from the same insert, so a row is expected here. The result is
                // still whatever GetSSF_LoginLogById returns, which can be null.
                return GetSSF_LoginLogById(newId);
            }
            catch (Exception e)
            {
                // The failure is logged to the console and rethrown to the caller.
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static void DeleteSSF_LoginLog(SSF_LoginLog sSF_LoginLog)
        {
            // A null argument throws NullReferenceException before any SQL runs.
            DeleteSSF_LoginLogById(sSF_LoginLog.Id);
        }

        public static void DeleteSSF_LoginLogById(int id)
        {
            string sql = "DELETE SSF_LoginLog WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",id)};

                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static void ModifySSF_LoginLog(SSF_LoginLog sSF_LoginLog)
        {
            // All four data columns are overwritten from the object, matched on Id. An Id that
            // matches nothing updates no row and raises no SQL error.
            string sql = @"UPDATE SSF_LoginLog SET UserId = @UserId, LoginTime = @LoginTime, LiginIp = @LiginIp, Type = @Type WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",sSF_LoginLog.Id),
                        new SqlParameter("@UserId",sSF_LoginLog.UserId),
                        new SqlParameter("@LoginTime",sSF_LoginLog.LoginTime),
                        new SqlParameter("@LiginIp",sSF_LoginLog.LiginIp),
                        new SqlParameter("@Type",sSF_LoginLog.Type)};

                DBHelper.ExecuteCommand(sql, values);

                return;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static IList<SSF_LoginLog> GetAllSSF_LoginLogs()
        {
            string sql = "SELECT * FROM SSF_LoginLog";

            return GetSSF_LoginLogsBySql(sql);
        }

        /// <summary>
        /// 获取当前 Id 的 SSF_LoginLog 对象
        /// </summary>
        /// <param name="Id">获取 SSF_LoginLog 的Id</param>
        public static SSF_LoginLog GetSSF_LoginLogById(int id)
        {
            string sql = "SELECT * FROM SSF_LoginLog WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",id)};

                DataTable table = DBHelper.GetDataSet(sql, values);

                // This lookup returns null when no row has the Id, so callers must check for null
                // before using the result.
                if (table.Rows.Count > 0)
                {
                    SSF_LoginLog sSF_LoginLog = new SSF_LoginLog();

                    foreach (DataRow m in table.Rows)
                    {
                        // A column is copied whenever it is not DBNull, so empty text is kept as
                        // "". The casts unbox directly and need exact int, string and DateTime
                        // column types.
                        if (m["Id"] != System.DBNull.Value) sSF_LoginLog.Id = (int)m["Id"];
                        if (m["UserId"] != System.DBNull.Value) sSF_LoginLog.UserId = (string)m["UserId"];
                        if (m["LoginTime"] != System.DBNull.Value) sSF_LoginLog.LoginTime = (DateTime)m["LoginTime"];
                        if (m["LiginIp"] != System.DBNull.Value) sSF_LoginLog.LiginIp = (string)m["LiginIp"];
                        if (m["Type"] != System.DBNull.Value) sSF_LoginLog.Type = (int)m["Type"];
                    }
                    return sSF_LoginLog;
                }
                else
                {
                    return null;
                }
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
        public static IList<SSF_LoginLog> GetSSF_LoginLogsBySql(string safeSql)
        {
            List<SSF_LoginLog> sSF_LoginLogs = new List<SSF_LoginLog>();

            try
            {
                // The caller's SQL runs unchanged. The query must return all five mapped columns
                // by name, or the DataRow indexer throws and the error is logged and rethrown.
                DataTable table = DBHelper.GetDataSet(safeSql);

                foreach (DataRow m in table.Rows)
                {
                    SSF_LoginLog sSF_LoginLog = new SSF_LoginLog();

                    if (m["Id"] != System.DBNull.Value) sSF_LoginLog.Id = (int)m["Id"];
                    if (m["UserId"] != System.DBNull.Value) sSF_LoginLog.UserId = (string)m["UserId"];
                    if (m["LoginTime"] != System.DBNull.Value) sSF_LoginLog.LoginTime = (DateTime)m["LoginTime"];
                    if (m["LiginIp"] != System.DBNull.Value) sSF_LoginLog.LiginIp = (string)m["LiginIp"];
                    if (m["Type"] != System.DBNull.Value) sSF_LoginLog.Type = (int)m["Type"];


                    sSF_LoginLogs.Add(sSF_LoginLog);
                }

                return sSF_LoginLogs;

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
        public static IList<SSF_LoginLog> GetSSF_LoginLogsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_LoginLog> sSF_LoginLogs = new List<SSF_LoginLog>();

            try
            {
                // This is the parameterized form of the same mapping, used by GetLogByUserId to
                // bind @UserId.
                DataTable table = DBHelper.GetDataSet(sql, values);

                foreach (DataRow m in table.Rows)
                {
                    SSF_LoginLog sSF_LoginLog = new SSF_LoginLog();

                    if (m["Id"] != System.DBNull.Value) sSF_LoginLog.Id = (int)m["Id"];
                    if (m["UserId"] != System.DBNull.Value) sSF_LoginLog.UserId = (string)m["UserId"];
                    if (m["LoginTime"] != System.DBNull.Value) sSF_LoginLog.LoginTime = (DateTime)m["LoginTime"];
                    if (m["LiginIp"] != System.DBNull.Value) sSF_LoginLog.LiginIp = (string)m["LiginIp"];
                    if (m["Type"] != System.DBNull.Value) sSF_LoginLog.Type = (int)m["Type"];


                    sSF_LoginLogs.Add(sSF_LoginLog);
                }

                return sSF_LoginLogs;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static IList<SSF_LoginLog> GetLogByUserId(string userId, int type)
        {
            // type is an int, so formatting it into the SQL can only produce an integer literal,
            // while the user Id is bound as a parameter. Every match is returned, newest LoginTime
            // first, with no paging.
            string sql = string.Format(@"select * from SSF_LoginLog where UserId=@UserId and Type={0} order by LoginTime desc", type);
            return GetSSF_LoginLogsBySql(sql, new SqlParameter("@UserId", userId ?? ""));
        }


        /// <summary>
        /// Loads every row of the given Type into memory through SQLHelper.ExecuteDataset and lets
        /// PagedDataSource cut 20-row pages. CurrentPageIndex counts from 0, so currentpage here is
        /// zero-based, unlike in GetLogByTime.
        /// </summary>
        public static PagedDataSource GetLoginLogList(int currentpage, int type)
        {
            string sql = string.Format(@"SELECT * FROM SSF_LoginLog where Type={0} order by LoginTime desc", type);
            PagedDataSource ps = new PagedDataSource();
            DataSet ds = SQLHelper.ExecuteDataset(sql);
            // The DataView gives PagedDataSource the row count it needs to work out PageCount and
            // the rows of the current page.
            ps.DataSource = ds.Tables[0].DefaultView;
            ps.AllowPaging = true;
            ps.PageSize = 20;
            ps.CurrentPageIndex = currentpage;

            return ps;
        }

        /// <summary>
        /// Returns one 14-row page of entries of one Type, where currentpage counts from 1. The
        /// page can be narrowed by a UserId substring and a LoginTime range.
        /// </summary>
        public static IList<SSF_LoginLog> GetLogByTime(string userId, int currentpage, int type, string bt, string et)
        {
            int index = (currentpage - 1) * 14;
            // GLBTTool returns text with the values already embedded, so no parameters exist and
            // the parameterless overload runs the query.
            string where = GLBTTool(userId, type, bt, et);

            string sql = "";
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                // The bounds run from (currentpage-1)*14+1 to 14*currentpage: page 2 covers rows
                // 15 to 28, ordered by LoginTime descending.
                int topage = 14 * currentpage;
                index += 1;
                sql = string.Format(@"select * from(select *,row_number() over(order by LoginTime desc) as row_number from SSF_LoginLog  where 1=1" + where + ") as d where row_number between {0} and {1}", index, topage);

            }
            else
            {
                if (currentpage == 1)
                {
                    sql = "select top 14 * from SSF_LoginLog where 1=1" + where + " order by Id desc";
                }
                else
                {
                    // The filter is repeated in the subquery and the outer query. For page 2 this
                    // skips the 14 highest matching Ids and returns the next 14 below them,
                    // ordered by Id.
                    sql = string.Format(@"select top 14 * from SSF_LoginLog where (Id<(select Min(Id) from (select top {0} Id from SSF_LoginLog where 1=1" + where + " order by Id desc) as A)" + where + ") order by Id desc", index);
                }
            }

            return GetSSF_LoginLogsBySql(sql);
        }

        /// <summary>
        /// Builds the " and ..." fragment that follows "where 1=1". It always begins with the Type
        /// condition. For example, userId "ab", type 1 and empty dates give " and Type=1 and UserId
        /// like '%ab%'".
        /// </summary>
        public static string GLBTTool(string userId, int type, string bt, string et)
        {
            string where = " and Type=" + type;
            // The user Id is matched as a substring anywhere in UserId, not as an exact value.
            if (userId != "")
            {
                where += " and UserId like '%" + EscapeSqlText(userId) + "%'";
            }
            // The range is added only when both bounds are non-empty. BETWEEN includes both ends,
            // and SQL Server converts the strings to dates.
            if (bt != "" && et != "")
            {
                where += " and LoginTime between '" + EscapeSqlText(bt) + "' and '" + EscapeSqlText(et) + "'";
            }
            return where;
        }

        private static string EscapeSqlText(string value)
        {
            // Doubling each single quote keeps a value such as a'b inside its quoted literal as
            // 'a''b'. A null value becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        public static IList<SSF_LoginLog> GetTodayByUserId(string userId)
        {
            DateTime dt = DateTime.Now;
            // ToShortDateString follows the current culture's date format, and the strings are
            // sent as literals. The range spans from today's date to tomorrow's date, with both
            // ends included by BETWEEN.
            string date1 = dt.ToShortDateString();
            string date2 = dt.AddDays(1).ToShortDateString();
            string sql = string.Format(@"select Id from SSF_LoginLog where UserId=@UserId and Type=1 and LoginTime between '{0}' and '{1}' ", date1, date2);
            List<SSF_LoginLog> sls = new List<SSF_LoginLog>();

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@UserId",userId ?? "")};

                DataTable table = DBHelper.GetDataSet(sql, values);
                foreach (DataRow m in table.Rows)
                {
                    SSF_LoginLog sl = new SSF_LoginLog();

                    // Only Id is selected and filled; the other properties of each returned object
                    // keep their defaults.
                    if (m["Id"] != System.DBNull.Value) sl.Id = (int)m["Id"];

                    sls.Add(sl);
                }
                return sls;

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Uses GLBTTool's fragment, so it counts exactly the rows that GetLogByTime pages through.
        /// </summary>
        public static int GetPageCount(string userId, int type, string bt, string et)
        {
            string where = GLBTTool(userId, type, bt, et);
            string sql = "SELECT COUNT(*) FROM SSF_LoginLog where 1=1" + where;

            // The count is divided by 14 and formatted with the invariant culture so that '.' is
            // the separator.
            string num = (((double)(DBHelper.GetScalar(sql))) / ((double)14)).ToString(System.Globalization.CultureInfo.InvariantCulture);

            try
            {
                return Convert.ToInt32(num);
            }
            catch (Exception)
            {
                // A fractional quotient fails to parse and is rounded up: 15 rows gives
                // "1.0714285714285714", so 2 pages, while 14 rows parses directly as 1.
                return Convert.ToInt32(num.Substring(0, num.IndexOf('.'))) + 1;
            }
        }
    }

}
