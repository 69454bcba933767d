/*
 * Maps rows of the SSF_Message table to SSF_Message objects and back through DBHelper, covering
 * insert, update, delete, lookup by id or user name, today's entries, approved entries and paged
 * listing. Single-row reads go through GetSSF_MessageById, which fills one object, and list reads
 * go through one of two GetSSF_MessagesBySql overloads, which build one object per row. The insert
 * reads its new row back by the identity that the same batch returns, so the caller gets what the
 * database stored. Paging uses DBHelper.sqledition to choose between a ROW_NUMBER query and a
 * TOP/Min(Id) query, with a fixed page size of 14 that GetPageCount shares. Each failure is
 * written to the console and rethrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_MessageService 的摘要说明。
    /// </summary>
    public static class SSF_MessageService
    {
        #region Method

        /// <summary>
        /// 创建SSF_Message。
        /// </summary>
        public static SSF_Message AddSSF_Message(SSF_Message sSF_Message)
        {
            // The column list and the VALUES list must stay in the same order and use the
            // parameter names built below. Id is left out so the database assigns it.
            string sql = "INSERT SSF_Message (UserName, Subject, Content, Email, Phone, AddDate,Pass,Replay,ReplayDate)VALUES (@UserName, @Subject, @Content, @Email, @Phone, @AddDate, @Pass,@Replay,@ReplayDate)";
            // Running SELECT @@IDENTITY in the same batch makes the scalar result the identity
            // value just generated, which becomes the key for the read-back.
            sql = sql + " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] parameters = {
					new SqlParameter("@UserName", sSF_Message.UserName),
					new SqlParameter("@Subject", sSF_Message.Subject),
					new SqlParameter("@Content", sSF_Message.Content),
					new SqlParameter("@Email", sSF_Message.Email),
					new SqlParameter("@Phone", sSF_Message.Phone),
					new SqlParameter("@AddDate", sSF_Message.AddDate),
                    new SqlParameter("@Pass",sSF_Message.Pass),
                    new SqlParameter("@Replay",sSF_Message.Replay),
                    new SqlParameter("@ReplayDate",sSF_Message.ReplayDate)};
                
                // GetScalar returns the first column of the first result row. After the INSERT,
                // that is the identity produced by the SELECT.
                int id = DBHelper.GetScalar(sql, parameters);

                // A second round trip reloads the row, so the returned object carries the stored
                // values and the assigned Id instead of the instance passed in.
                return SSF_MessageService.GetSSF_MessageById(id);
            }
            catch (Exception ex)
            {
                // Only the message reaches the console. The exception still propagates, so callers
                // must handle database errors themselves.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 删除SSF_Message。
        /// </summary>
        public static void DeleteSSF_Message(SSF_Message sSF_Message)
        {
            // Only the Id of the given object is used, and its other fields play no part in which
            // row is removed.
            SSF_MessageService.DeleteSSF_MessageById(sSF_Message.Id);
        }

        /// <summary>
        /// 删除SSF_Message。
        /// </summary>
        public static void DeleteSSF_MessageById(int id)
        {
            // If no row has this Id, no row is affected. The count returned by ExecuteCommand is
            // not read, so that case passes silently.
            string sql = "DELETE SSF_Message WHERE Id = @Id";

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
        /// 修改SSF_Message。
        /// </summary>
        public static void ModifySSF_Message(SSF_Message sSF_Message)
        {
            // Every column is overwritten from the object, including fields the caller left at
            // their defaults. Only Id selects the row, so the object should come from an earlier
            // read.
            string sql = "UPDATE SSF_Message SET UserName = @UserName, Subject = @Subject, Content = @Content, Email = @Email, Phone = @Phone, AddDate = @AddDate, Pass = @Pass, Replay = @Replay, ReplayDate = @ReplayDate WHERE Id = @Id";

            try
            {
                SqlParameter[] parameters = {
					new SqlParameter("@Id", sSF_Message.Id),
					new SqlParameter("@UserName", sSF_Message.UserName),
					new SqlParameter("@Subject", sSF_Message.Subject),
					new SqlParameter("@Content", sSF_Message.Content),
					new SqlParameter("@Email", sSF_Message.Email),
					new SqlParameter("@Phone", sSF_Message.Phone),
					new SqlParameter("@AddDate", sSF_Message.AddDate),
                    new SqlParameter("@Pass",sSF_Message.Pass),
                    new SqlParameter("@Replay",sSF_Message.Replay),
                    new SqlParameter("@ReplayDate",sSF_Message.ReplayDate)};


                DBHelper.ExecuteCommand(sql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 得到全部SSF_Message。
        /// </summary>
        public static IList<SSF_Message> GetAllSSF_Messages()
        {
            // No filter and no ORDER BY, so row order is whatever the server returns.
            string sql = "SELECT * FROM SSF_Message";
            return SSF_MessageService.GetSSF_MessagesBySql(sql);
        }

        /// <summary>
        /// 得到全部SSF_Message。
        /// </summary>
        public static IList<SSF_Message> GetSSF_MessageList()
        {
            // Only rows with Pass = 1 are returned, newest AddDate first.
            string sql = "SELECT * FROM SSF_Message where Pass=1 order by AddDate desc";
            return SSF_MessageService.GetSSF_MessagesBySql(sql);
        }

        /// <summary>
        /// 所有今天的留言
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Message> GetAllSSF_MessagesToday()
        {
            // DateDiff(dd, …) counts day boundaries crossed, so it is 0 only when AddDate falls on
            // the server's current calendar day. The server clock is used, not the application's.
            string sql = "SELECT * FROM SSF_Message where DateDiff(dd,AddDate,getdate())=0";
            return SSF_MessageService.GetSSF_MessagesBySql(sql);
        }

        /// <summary>
        /// 根据ID得到SSF_Message。
        /// </summary>
        public static SSF_Message GetSSF_MessageById(int id)
        {
            string sql = "SELECT * FROM SSF_Message WHERE Id = @Id";

            try
            {
                SqlParameter[] parameters = {
					new SqlParameter("@Id", id)};

                // When no row matches, the loop never runs and the method returns a new
                // SSF_Message with default fields rather than null.
                DataTable dt = DBHelper.GetDataSet(sql, parameters);
                SSF_Message entity = new SSF_Message();

                foreach (DataRow dr in dt.Rows)
                {
                    // Unlike the list readers, this reader also skips values whose string form is
                    // empty. A column holding an empty string therefore leaves its property at the
                    // default.
                    if (dr["Id"] != DBNull.Value && !dr["Id"].ToString().Equals(""))
                        entity.Id = (System.Int32)dr["Id"];
                    if (dr["UserName"] != DBNull.Value && !dr["UserName"].ToString().Equals(""))
                        entity.UserName = (System.String)dr["UserName"];
                    if (dr["Subject"] != DBNull.Value && !dr["Subject"].ToString().Equals(""))
                        entity.Subject = (System.String)dr["Subject"];
                    if (dr["Content"] != DBNull.Value && !dr["Content"].ToString().Equals(""))
                        entity.Content = (System.String)dr["Content"];
                    if (dr["Email"] != DBNull.Value && !dr["Email"].ToString().Equals(""))
                        entity.Email = (System.String)dr["Email"];
                    if (dr["Phone"] != DBNull.Value && !dr["Phone"].ToString().Equals(""))
                        entity.Phone = (System.String)dr["Phone"];
                    if (dr["AddDate"] != DBNull.Value && !dr["AddDate"].ToString().Equals(""))
                        entity.AddDate = (System.DateTime)dr["AddDate"];
                    // The unboxing cast to int requires Pass to be a SQL int column. Another
                    // numeric type would throw InvalidCastException.
                    if (dr["Pass"] != DBNull.Value && !dr["Pass"].ToString().Equals(""))
                        entity.Pass = (int)dr["Pass"];
                    if (dr["Replay"] != DBNull.Value && !dr["Replay"].ToString().Equals(""))
                        entity.Replay = (string)dr["Replay"];
                    if (dr["ReplayDate"] != DBNull.Value && !dr["ReplayDate"].ToString().Equals(""))
                        entity.ReplayDate = (DateTime)dr["ReplayDate"];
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
        /// 得到SSF_Message。
        /// </summary>
        private static IList<SSF_Message> GetSSF_MessagesBySql(string safeSql)
        {
            // The list starts empty, so a query with no rows yields an empty list and never null.
            List<SSF_Message> al = new List<SSF_Message>();

            try
            {
                // This overload sends the SQL text exactly as given, with no parameters, so
                // callers pass complete statements.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                SSF_Message entity;

                foreach (DataRow dr in dt.Rows)
                {
                    entity = new SSF_Message();

                    // The first seven columns are checked only for DBNull, so empty strings are
                    // copied as they are. The last three also skip values whose string form is
                    // empty.
                    if (dr["Id"] != DBNull.Value)
                        entity.Id = (System.Int32)dr["Id"];
                    if (dr["UserName"] != DBNull.Value)
                        entity.UserName = (System.String)dr["UserName"];
                    if (dr["Subject"] != DBNull.Value)
                        entity.Subject = (System.String)dr["Subject"];
                    if (dr["Content"] != DBNull.Value)
                        entity.Content = (System.String)dr["Content"];
                    if (dr["Email"] != DBNull.Value)
                        entity.Email = (System.String)dr["Email"];
                    if (dr["Phone"] != DBNull.Value)
                        entity.Phone = (System.String)dr["Phone"];
                    if (dr["AddDate"] != DBNull.Value)
                        entity.AddDate = (System.DateTime)dr["AddDate"];
                    if (dr["Pass"] != DBNull.Value && !dr["Pass"].ToString().Equals(""))
                        entity.Pass = (int)dr["Pass"];
                    if (dr["Replay"] != DBNull.Value && !dr["Replay"].ToString().Equals(""))
                        entity.Replay = (string)dr["Replay"];
                    if (dr["ReplayDate"] != DBNull.Value && !dr["ReplayDate"].ToString().Equals(""))
                        entity.ReplayDate = (DateTime)dr["ReplayDate"];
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
        /// 得到SSF_Message。
        /// </summary>
        private static IList<SSF_Message> GetSSF_MessagesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Message> al = new List<SSF_Message>();

            try
            {
                // This overload binds the given parameters. GetMessagesByUserId uses it for the
                // user-name lookup.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                SSF_Message entity;

                foreach (DataRow dr in dt.Rows)
                {
                    entity = new SSF_Message();

                    if (dr["Id"] != DBNull.Value)
                        entity.Id = (System.Int32)dr["Id"];
                    if (dr["UserName"] != DBNull.Value)
                        entity.UserName = (System.String)dr["UserName"];
                    if (dr["Subject"] != DBNull.Value)
                        entity.Subject = (System.String)dr["Subject"];
                    if (dr["Content"] != DBNull.Value)
                        entity.Content = (System.String)dr["Content"];
                    if (dr["Email"] != DBNull.Value)
                        entity.Email = (System.String)dr["Email"];
                    if (dr["Phone"] != DBNull.Value)
                        entity.Phone = (System.String)dr["Phone"];
                    if (dr["AddDate"] != DBNull.Value)
                        entity.AddDate = (System.DateTime)dr["AddDate"];
                    if (dr["Pass"] != DBNull.Value && !dr["Pass"].ToString().Equals(""))
                        entity.Pass = (int)dr["Pass"];
                    if (dr["Replay"] != DBNull.Value && !dr["Replay"].ToString().Equals(""))
                        entity.Replay = (string)dr["Replay"];
                    if (dr["ReplayDate"] != DBNull.Value && !dr["ReplayDate"].ToString().Equals(""))
                        entity.ReplayDate = (DateTime)dr["ReplayDate"];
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
        /// 查询所有的留言
        /// </summary>
        /// <param name="currentpage"></param>
        /// <returns></returns>
        public static IList<SSF_Message> GetAllSSF_MessageList(int currentpage,DateTime time)
        {
            // row is the number of rows on earlier pages. For page 3, (3 - 1) * 14 = 28.
            int row = (currentpage - 1) * 14;
            string sql = "";
            // Only the exact value "2005" selects the ROW_NUMBER path. Any other value, including
            // an empty one, uses the TOP queries.
            if ((DBHelper.sqledition != "") && (DBHelper.sqledition == "2005"))
            {
                // ROW_NUMBER starts at 1, so page 3 covers rows 29 (28 + 1) through 42 (14 * 3)
                // inclusive.
                int sum = 14 * currentpage;
                row = row + 1;
                // The date is formatted into the SQL in the sortable ISO 8601 form, which the server
                // reads the same way whatever its own date format.
                sql = string.Format(@"select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_Message where AddDate >= '{0}') as d where row_number between {1} and {2}", time.ToString("s"), row, sum);

            }
            else
            {
                // The first page needs no offset. It takes the 14 highest Ids whose AddDate is at
                // or after time.
                if (currentpage == 1)//如果为第一页的时候
                {
                    sql = string.Format(@"SELECT top 14 * FROM SSF_Message where AddDate >= '{0}' order by Id desc",time.ToString("s"));
                }
                else//其他页数的时候
                {
                    // The inner query takes the top row Ids in descending order (28 for page 3),
                    // and Min picks the lowest of them. The outer query then takes the next 14 Ids
                    // below it under the same date filter. This path orders by Id while the other
                    // orders by AddDate, so the two give the same pages only where Id order
                    // matches AddDate order.
                    sql = string.Format(@"select top 14 * from SSF_Message where (Id<(select Min(Id) from (select top {0} Id from SSF_Message where AddDate >= '{1}' order by Id desc) as A) and AddDate >= '{2}') order by Id desc", row,time.ToString("s"),time.ToString("s"));
                }
            }
            // The finished text goes to the unparameterized reader because the values are already
            // formatted into it.
            return SSF_MessageService.GetSSF_MessagesBySql(sql);
        }

        /// <summary>
        /// 查询总数
        /// </summary>
        /// <returns></returns>
        public static int GetPageCount(DateTime time)
        {
            // The filter matches GetAllSSF_MessageList, so the page count agrees with the pages
            // that method can return.
            string sql = string.Format("SELECT COUNT(*) FROM SSF_Message where  AddDate >= '{0}'",time.ToString("s"));
            // This rounds up by splitting the string form of the quotient. For example, 15 rows
            // gives "1.071…", which becomes 2 pages, and 0 rows gives 0 pages. Parsing depends on
            // the decimal separator being '.', so the quotient is formatted with the invariant culture.
            string zys = (Convert.ToDouble(DBHelper.GetScalar(sql)) / Convert.ToDouble(14)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // Convert.ToInt32 on a string accepts only whole-number text such as "2". Text
                // with a fractional part throws FormatException and falls to the catch.
                return Convert.ToInt32(zys);
            }
            catch (Exception)
            {
                // Keeping the digits before '.' and adding one rounds up. "1.0714…" becomes 1 + 1
                // = 2.
                return Convert.ToInt32(zys.Substring(0, zys.IndexOf('.'))) + 1;
            }
        }

        /// <summary>
        /// 我的留言
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static IList<SSF_Message> GetMessagesByUserId(string userid)
        {
            string sql = "select * from SSF_Message where UserName=@UserName";
            // A null user name becomes an empty string so the parameter always carries a value.
            // The match on UserName is exact, not a pattern.
            return SSF_MessageService.GetSSF_MessagesBySql(sql, new SqlParameter("@UserName", userid ?? ""));
        }

        #endregion
    }
}
