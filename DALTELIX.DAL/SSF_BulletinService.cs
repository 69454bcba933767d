/*
 * Creates, changes, removes and lists SSF_Bulletin announcements. Single-record operations pass
 * their values as SqlParameters. List queries are built as SQL text and mapped row by row into
 * SSF_Bulletin objects by GetSSF_BulletinsBySql. Listing variants filter on ShowXz and ToHeader or
 * order by ToTop. Paging uses a fixed page size of 30, which both GetAllSSF_BulletinList and
 * GetPageCount assume. Errors are written to the console and rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_BulletinService
    {
        /// <summary>
        /// 新增SSF_Bulletin
        /// </summary>
        public static SSF_Bulletin AddSSF_Bulletin(SSF_Bulletin sSF_Bulletin)
        {
            // The INSERT and SELECT @@IDENTITY run as one batch, so the scalar result is the last
            // identity value generated in this session; that value is then used to reload the full
            // row.
            string sql = "INSERT SSF_Bulletin (ManageId, Title, Cont, ToTop, AddDate,ShowXz,ToHeader,ToIndex,ToUserCenter,UserDjList,Color)VALUES (@ManageId, @Title, @Cont, @ToTop, @AddDate,@ShowXz,@ToHeader,@ToIndex,@ToUserCenter,@UserDjList,@Color)";
            //本句为执行完插入命令后执行查询操作，返回当前插入记录的ID值。此为SQL Server2000写法
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] values = {
                    new SqlParameter("@ManageId", sSF_Bulletin.ManageId),
                    new SqlParameter("@Title",  sSF_Bulletin.Title),
                    new SqlParameter("@Cont", sSF_Bulletin.Cont),
                    new SqlParameter("@ToTop", sSF_Bulletin.ToTop),
                    new SqlParameter("@AddDate", sSF_Bulletin.AddDate),
                    new SqlParameter("@ShowXz", sSF_Bulletin.ShowXz),
                    new SqlParameter("@ToHeader", sSF_Bulletin.ToHeader),
                    new SqlParameter("@ToIndex", sSF_Bulletin.ToIndex),
                    new SqlParameter("@ToUserCenter", sSF_Bulletin.ToUserCenter),
                    new SqlParameter("@UserDjList", sSF_Bulletin.UserDjList),
                    new SqlParameter("@Color", sSF_Bulletin.Color)
                };
                //Scalar查询只返回一个值
                int autoId = DBHelper.GetScalar(sql, values);
                //获取当前插入实体
                return GetSSF_BulletinById(autoId);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 删除SSF_Bulletin
        /// </summary>
        public static void DeleteSSF_Bulletin(SSF_Bulletin sSF_Bulletin)
        {
            // Only Id is read from the passed object; no other field affects which row is deleted.
            DeleteSSF_BulletinById(sSF_Bulletin.Id);
        }

        /// <summary>
        /// 根据主键删除记录
        /// </summary>
        public static void DeleteSSF_BulletinById(int id)
        {
            // @是SQL中的参数标识符
            string sql = "DELETE SSF_Bulletin WHERE Id = @Id";
            try
            {
                // An Id with no matching row deletes nothing, and the DELETE statement itself
                // raises no error for that.
                SqlParameter[] values = { new SqlParameter("@Id", id) };
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 修改SSF_Bulletin
        /// </summary>
        public static int ModifySSF_Bulletin(SSF_Bulletin sSF_Bulletin)
        {
            // Every column except Id is overwritten, so the object passed in must carry all
            // current values, not only the changed ones.
            string sql = "UPDATE SSF_Bulletin SET ManageId = @ManageId, Title = @Title, Cont = @Cont, ToTop = @ToTop, AddDate = @AddDate, ShowXz = @ShowXz, ToHeader = @ToHeader, ToIndex = @ToIndex, ToUserCenter = @ToUserCenter, UserDjList = @UserDjList, Color = @Color" +
            " WHERE Id = @Id";
            try
            {
                // Parameters bind by name, so the order of this array does not have to follow the
                // order of the SQL text.
                SqlParameter[] values = {
                    new SqlParameter("@Id", sSF_Bulletin.Id),
                    new SqlParameter("@ManageId", sSF_Bulletin.ManageId),
                    new SqlParameter("@Title", sSF_Bulletin.Title),
                    new SqlParameter("@Cont", sSF_Bulletin.Cont),
                    new SqlParameter("@ToTop", sSF_Bulletin.ToTop),
                    new SqlParameter("@AddDate", sSF_Bulletin.AddDate),
                    new SqlParameter("@ShowXz",sSF_Bulletin.ShowXz),
                    new SqlParameter("@ToHeader", sSF_Bulletin.ToHeader),
                    new SqlParameter("@ToIndex", sSF_Bulletin.ToIndex),
                    new SqlParameter("@ToUserCenter", sSF_Bulletin.ToUserCenter),
                    new SqlParameter("@UserDjList", sSF_Bulletin.UserDjList),
                    new SqlParameter("@Color",sSF_Bulletin.Color)
                };
                return DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有列表
        /// </summary>
        public static IList<SSF_Bulletin> GetAllSSF_Bulletins()
        {
            string safeSql = "SELECT * FROM SSF_Bulletin";
            return GetSSF_BulletinsBySql(safeSql);
        }

        /// <summary>
        /// 获取所有列表
        /// </summary>
        public static IList<SSF_Bulletin> GetAllSSF_BulletinByDefault(string top)
        {
            // Lists only bulletins with ShowXz=0, ordered by ToTop descending and then newest
            // first; TopClause decides whether the count is limited.
            string safeSql = "SELECT " + TopClause(top) + " Id,Title,ShowXz,ToTop,AddDate FROM SSF_Bulletin where ShowXz=0 order by ToTop desc,AddDate desc";
            List<SSF_Bulletin> list = new List<SSF_Bulletin>();
            try
            {

                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    //DataRow类，它表示DataTable对象中的一行数据。它包含了一行中的所有列值。利用DataRow对象，你可以很方便地通过编程方式来操作一行中的列值。

                    SSF_Bulletin entity = new SSF_Bulletin();
                    // Only these five columns are selected, so the other properties keep their
                    // defaults; a NULL in any of them makes its cast throw.
                    entity.Id = (int)row["Id"];
                    entity.Title = (string)row["Title"];
                    entity.ShowXz = (int)row["ShowXz"];
                    entity.ToTop = (int)row["ToTop"];
                    entity.AddDate = (DateTime)row["AddDate"];
                    list.Add(entity);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        
        /// <summary>
        /// Accepts "top N" in any letter case, where N is a non-negative integer, and rebuilds it
        /// as "top N"; null or blank input gives "", so no limit applies. "TOP 5" yields "top 5",
        /// while "top", "top -1" or "5" throw ArgumentException.
        /// </summary>
        private static string TopClause(string top)
        {
            if (top == null || top.Trim() == "")
            {
                return "";
            }
            string t = top.Trim();
            int n;
            if (t.StartsWith("top", StringComparison.OrdinalIgnoreCase) && int.TryParse(t.Substring(3).Trim(), out n) && n >= 0)
            {
                return "top " + n;
            }
            throw new ArgumentException("Invalid top clause.", "top");
        }

        public static IList<SSF_Bulletin> GetAllSSF_BulletinsTop()
        {
            // Lists bulletins with ShowXz=0 that are flagged for the header (ToHeader=1), with no
            // ORDER BY.
            string safeSql = "SELECT * FROM SSF_Bulletin where  ShowXz=0 and ToHeader=1 ";
            return GetSSF_BulletinsBySql(safeSql);
        }

        /// <summary>
        /// 根据主键获取记录
        /// </summary>
        public static SSF_Bulletin GetSSF_BulletinById(int id)
        {
            // @是SQL中的参数标识符
            string sql = "SELECT * FROM SSF_Bulletin WHERE Id = @Id";
            try
            {
                // The id is bound as a parameter; each matching row is mapped in turn, so with
                // several rows the last one wins, and no row yields null.
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));
                if (dt.Rows.Count > 0)
                {
                    SSF_Bulletin sSF_Bulletin = new SSF_Bulletin();
                    foreach (DataRow row in dt.Rows)
                    {
                        // Every column is cast directly, so a NULL in any of them throws
                        // InvalidCastException, which is logged and rethrown.
                        sSF_Bulletin.Id = (int)row["Id"];
                        sSF_Bulletin.ManageId = (string)row["ManageId"];
                        sSF_Bulletin.Title = (string)row["Title"];
                        sSF_Bulletin.Cont = (string)row["Cont"];
                        sSF_Bulletin.ToTop = (int)row["ToTop"];
                        sSF_Bulletin.AddDate = (DateTime)row["AddDate"];
                        sSF_Bulletin.ShowXz = (int)row["ShowXz"];
                        sSF_Bulletin.ToHeader = (int)row["ToHeader"];
                        sSF_Bulletin.ToIndex = (int)row["ToIndex"];
                        sSF_Bulletin.ToUserCenter = (int)row["ToUserCenter"];
                        sSF_Bulletin.UserDjList = (string)row["UserDjList"];
                        sSF_Bulletin.Color = (string)row["Color"];
                    }
                    return sSF_Bulletin;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// Maps each row of a ready-made SQL string into an SSF_Bulletin; this overload binds no
        /// parameters, so any values must already be in the text.
        /// </summary>
        private static IList<SSF_Bulletin> GetSSF_BulletinsBySql(string safeSql)
        {
            List<SSF_Bulletin> list = new List<SSF_Bulletin>();
            try
            {

                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    //DataRow类，它表示DataTable对象中的一行数据。它包含了一行中的所有列值。利用DataRow对象，你可以很方便地通过编程方式来操作一行中的列值。

                    SSF_Bulletin entity = new SSF_Bulletin();
                    entity.Id = (int)row["Id"];
                    entity.ManageId = (string)row["ManageId"];
                    entity.Title = (string)row["Title"];
                    entity.Cont = (string)row["Cont"];
                    entity.ToTop = (int)row["ToTop"];
                    entity.AddDate = (DateTime)row["AddDate"];
                    entity.ShowXz = (int)row["ShowXz"];
                    entity.ToHeader = (int)row["ToHeader"];
                    entity.ToIndex = (int)row["ToIndex"];
                    entity.ToUserCenter = (int)row["ToUserCenter"];
                    entity.UserDjList = (string)row["UserDjList"];
                    list.Add(entity);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Uses the same row mapping as the overload above, but binds the given SqlParameters to
        /// the query.
        /// </summary>
        private static IList<SSF_Bulletin> GetSSF_BulletinsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Bulletin> list = new List<SSF_Bulletin>();
            try
            {

                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {
                    //DataRow类，它表示DataTable对象中的一行数据。它包含了一行中的所有列值。利用DataRow对象，你可以很方便地通过编程方式来操作一行中的列值。

                    SSF_Bulletin entity = new SSF_Bulletin();
                    entity.Id = (int)row["Id"];
                    entity.ManageId = (string)row["ManageId"];
                    entity.Title = (string)row["Title"];
                    entity.Cont = (string)row["Cont"];
                    entity.ToTop = (int)row["ToTop"];
                    entity.AddDate = (DateTime)row["AddDate"];
                    entity.ShowXz = (int)row["ShowXz"];
                    entity.ToHeader = (int)row["ToHeader"];
                    entity.ToIndex = (int)row["ToIndex"];
                    entity.ToUserCenter = (int)row["ToUserCenter"];
                    entity.UserDjList = (string)row["UserDjList"];
                    list.Add(entity);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 分页方法，为了效率问题，数据不宜过多（如30条以内）
        /// </summary>
        public static IList<SSF_Bulletin> GetAllSSF_BulletinList(int currentpage,int show)
        {
            // The page size is fixed at 30, and a is the number of rows on earlier pages, so page
            // 3 gives a = 60.
            int a = (currentpage - 1) * 30;
            string safeSql = "";
            // When sqledition is "2005", row_number numbers the bulletins with the given ShowXz by
            // AddDate descending and keeps rows a+1 through 30 times currentpage, so page 3 takes
            // rows 61 to 90.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")//2005
            {
                int b = 30 * currentpage;

                a = a + 1;
                safeSql = string.Format("select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_Bulletin where ShowXz={2}) as d where row_number between {0} and {1}", a, b, show);
            }
            else
            {
                // Otherwise page 1 is the 30 highest Ids. Later pages take 30 rows whose Ids are
                // below the smallest Id among the first a rows in Id-descending order, so with a =
                // 60 the 60 highest Ids are skipped.
                if (currentpage == 1)
                {
                    safeSql = string.Format("SELECT top 30 * FROM SSF_Bulletin where ShowXz={0} order by Id desc", show);
                }
                else
                {
                    safeSql = string.Format("select top 30 * from SSF_Bulletin where (Id<(select Min(Id) from (select top {0} Id from SSF_Bulletin where ShowXz={1} order by Id desc) as A) and ShowXz={1}) order by Id desc", a, show);
                }
            }
            return GetSSF_BulletinsBySql(safeSql);
        }
        /// <summary>
        /// 取得所有分页数
        /// </summary>
        public static int GetPageCount(int show)
        {
            // Counts the bulletins with the given ShowXz, the same set that GetAllSSF_BulletinList
            // pages through.
            string s = string.Format("SELECT COUNT(*) FROM SSF_Bulletin where ShowXz={0}", show);
            // The quotient is formatted with the invariant culture so the decimal separator is
            // always '.', which the fallback below searches for.
            string p = ((Convert.ToDouble(DBHelper.GetScalar(s)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture));
            try
            {
                // A whole quotient such as 60/30 = "2" converts directly. A fraction such as 75/30
                // = "2.5" makes Convert.ToInt32 throw, and the catch takes the digits before '.'
                // and adds one, giving 3, so the count is rounded up; zero rows give 0.
                return Convert.ToInt32(p);
            }
            catch (Exception)
            {
                return Convert.ToInt32(p.Substring(0, p.IndexOf('.'))) + 1;
            }
        }

    }
}
