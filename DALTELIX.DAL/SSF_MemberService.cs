/*
 * Reads and writes member accounts in SSF_Member and builds the filtered, paged lists behind
 * member administration and reporting. Filters are built as SQL text fragments by MemberCondition,
 * which also adds parameters to a list that the caller then passes with the query. DJCondition
 * first looks up a level through SSF_MemberDJService and turns it into the same kind of fragment:
 * a DJ match for a special level, or a points range for an ordinary one. GetSSF_MembersBySql
 * builds the member objects, while the report and count queries call DBHelper directly. Lists are
 * paged at 14 rows, either by PagedDataSource from index 0 or in memory with Skip and Take from
 * page 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 会员服务（按 UserId、Email 的查询在 MemberService.cs）。DJ=0 的会员按积分 JF 取普通等级，
    /// DJ 为特殊等级 Id 时即属于该等级。列表每页 14 条。
    /// </summary>
    public static partial class SSF_MemberService
    {
        /// <summary>
        /// This value is shared by the PagedDataSource pages, the in-memory slicing in GetMembersBy
        /// and the page count in GetPageCount, and those three agree only while they all use it.
        /// </summary>
        private const int PageSize = 14;

        /// <summary>
        /// 会员列表导出时传入的页码：返回全部符合条件的会员
        /// </summary>
        private const int ExportPage = 10000000;

        /// <summary>
        ///	 添加一条数据
        /// </summary>
        public static SSF_Member AddSSF_Member(SSF_Member sSF_Member)
        {
            // The 24 columns and values match the array from GetParameters by position and by
            // name, so all three must change together.
            string safeSql = "INSERT SSF_Member (UserId, PassWord, Email, JF, RegDate, RegIp, TrueName, Phone, Mobile, Province, City, Area, Code, Address, Pass, MyCount, DJ, Sex, IDCard, BirthDate, LogonType, IsActivation, PayCount, QQFigureUrl)";
            safeSql += "VALUES (@UserId, @PassWord, @Email, @JF, @RegDate, @RegIp, @TrueName, @Phone, @Mobile, @Province, @City, @Area, @Code, @Address, @Pass, @MyCount, @DJ, @Sex, @IDCard, @BirthDate, @LogonType, @IsActivation, @PayCount, @QQFigureUrl)";
            // 获取插入后自动生成的ID
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                // GetScalar returns the identity of the inserted row, which is then read back so
                // the caller gets the stored record.
                int Id = DBHelper.GetScalar(safeSql, GetParameters(sSF_Member));
                return GetSSF_MemberById(Id);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 删除数据
        /// </summary>
        public static void DeleteSSF_Member(SSF_Member sSF_Member)
        {
            // Only the Id is taken from the passed member.
            DeleteSSF_MemberById(sSF_Member.Id);
        }

        /// <summary>
        ///	 根据主键删除记录，返回删除的行数
        /// </summary>
        public static int DeleteSSF_MemberById(int id)
        {
            string safeSql = "DELETE SSF_Member WHERE Id = @Id";

            try
            {
                // Returns 0 when no member has this Id.
                return DBHelper.ExecuteCommand(safeSql, new SqlParameter("@Id", id));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 修改数据（全部列），有记录被修改时返回 true
        /// </summary>
        public static bool ModifySSF_Member(SSF_Member sSF_Member)
        {
            // Every column, PassWord included, is overwritten, so the model must carry the stored
            // value of anything that is not being changed.
            string safeSql = "UPDATE SSF_Member SET UserId = @UserId, PassWord = @PassWord, Email = @Email, JF = @JF, RegDate = @RegDate, RegIp = @RegIp, TrueName = @TrueName, Phone = @Phone, Mobile = @Mobile, Province = @Province, City = @City, Area = @Area, Code = @Code, Address = @Address, Pass = @Pass, MyCount = @MyCount, DJ = @DJ, Sex = @Sex, IDCard = @IDCard, BirthDate = @BirthDate, LogonType = @LogonType, IsActivation = @IsActivation, PayCount = @PayCount, QQFigureUrl = @QQFigureUrl WHERE Id = @Id";

            try
            {
                // GetParameters has no @Id, so the shared array is copied into a list and the key
                // is added for the WHERE clause.
                List<SqlParameter> prams = new List<SqlParameter>(GetParameters(sSF_Member));
                prams.Add(new SqlParameter("@Id", sSF_Member.Id));
                return DBHelper.ExecuteCommand(safeSql, prams.ToArray()) > 0;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 只修改积分，有记录被修改时返回 true
        /// </summary>
        public static bool ModifySSF_MemberJF(SSF_Member sSF_Member)
        {
            // DJ is left as stored, so a member in a special level keeps that level whatever their
            // points become.
            string safeSql = "UPDATE SSF_Member SET JF = @JF WHERE Id = @Id";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", sSF_Member.Id), 
					new SqlParameter("@JF", sSF_Member.JF)
				};

                return DBHelper.ExecuteCommand(safeSql, prams) > 0;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 取得全部会员，新注册的在前
        /// </summary>
        public static IList<SSF_Member> GetAllSSF_Members()
        {
            // Sorting by Id descending breaks ties between members registered at the same moment,
            // which keeps the order stable from one page request to the next.
            return GetSSF_MembersBySql("SELECT * FROM SSF_Member order by RegDate desc, Id desc");
        }

        /// <summary>
        ///	 根据主键获取记录，没有时返回 null
        /// </summary>
        public static SSF_Member GetSSF_MemberById(int id)
        {
            return GetFirst(GetSSF_MembersBySql("SELECT * FROM SSF_Member WHERE Id = @Id", new SqlParameter("@Id", id)));
        }

        /// <summary>
        /// 全部会员，分页
        /// </summary>
        public static PagedDataSource GetAllSSF_MembersList(int currentpage)
        {
            // currentpage is the zero-based CurrentPageIndex of the PagedDataSource.
            return ToPaged(GetAllSSF_Members(), currentpage);
        }

        /// <summary>
        /// 会员管理页中--某一等级的会员（dj 为等级 Id，空或 -1 为全部），分页
        /// </summary>
        public static PagedDataSource GetAllSSF_MembersList(string dj, int currentpage)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // WHERE 1=1 lets the DJCondition fragment, which either begins with " and " or is
            // empty, be appended in both cases. DJCondition fills values, and only after that is
            // the list turned into an array.
            string sql = "SELECT * FROM SSF_Member WHERE 1=1" + DJCondition(dj, values) + " order by RegDate desc, Id desc";
            return ToPaged(GetSSF_MembersBySql(sql, values.ToArray()), currentpage);
        }

        /// <summary>
        /// 用户名与邮箱都相符的会员（找回密码），没有时返回 null
        /// </summary>
        public static SSF_Member GetSSF_MemberByIdEmail(string UserId, string Email)
        {
            // If several members share the same name and email, the first one returned is used.
            return GetFirst(GetSSF_MembersBySql("SELECT * FROM SSF_Member WHERE UserId = @UserId and Email = @Email", new SqlParameter("@UserId", UserId), new SqlParameter("@Email", Email)));
        }

        /// <summary>
        /// 留有手机号码的会员，没有时返回 null
        /// </summary>
        public static SSF_Member GetSSF_MemberByIdPhone(string UserId)
        {
            // A NULL Mobile fails the <> '' test just as an empty one does, so such members are
            // not found.
            return GetFirst(GetSSF_MembersBySql("SELECT * FROM SSF_Member WHERE UserId = @UserId and Mobile <> ''", new SqlParameter("@UserId", UserId)));
        }

        /// <summary>
        /// 未审核（Pass=0）的会员，分页
        /// </summary>
        public static PagedDataSource GetMemberListByNoPass(int currentpage)
        {
            return ToPaged(GetNoPass(), currentpage);
        }

        /// <summary>
        /// 已审核（Pass=1）的会员，分页
        /// </summary>
        public static PagedDataSource GetMemberListByPass(int currentpage)
        {
            // This uses the same ordering as the full list, so its pages line up with it.
            return ToPaged(GetSSF_MembersBySql("SELECT * FROM SSF_Member WHERE Pass = 1 order by RegDate desc, Id desc"), currentpage);
        }

        /// <summary>
        /// 今天注册的会员数
        /// </summary>
        public static int GetMemberListByToday()
        {
            // The half-open range from midnight today to midnight tomorrow covers the whole day by
            // the web server's date, not the database clock; a row stamped at midnight tomorrow is
            // not counted.
            return DBHelper.GetScalar("SELECT COUNT(*) FROM SSF_Member WHERE RegDate >= @Today and RegDate < @Tomorrow", new SqlParameter("@Today", DateTime.Today), new SqlParameter("@Tomorrow", DateTime.Today.AddDays(1)));
        }

        /// <summary>
        /// 未审核（Pass=0）的会员
        /// </summary>
        public static IList<SSF_Member> GetNoPass()
        {
            // Pass is compared only with 0, so other values appear in neither this list nor the
            // Pass = 1 list.
            return GetSSF_MembersBySql("SELECT * FROM SSF_Member WHERE Pass = 0 order by RegDate desc, Id desc");
        }

        /// <summary>
        /// 留有手机号码的会员；condition 为等级 Id，空为全部
        /// </summary>
        public static IList<SSF_Member> GetAllSSF_MembersHavePhone(string condition)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // DJCondition adds the level filter and its parameters to values before the array is
            // built.
            return GetSSF_MembersBySql("SELECT * FROM SSF_Member WHERE Mobile <> ''" + DJCondition(condition, values) + " order by UserId", values.ToArray());
        }

        /// <summary>
        /// 留有邮箱的会员；condition 为等级 Id，空为全部
        /// </summary>
        public static IList<SSF_Member> GetAllSSF_MembersHaveEmail(string condition)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            return GetSSF_MembersBySql("SELECT * FROM SSF_Member WHERE Email <> ''" + DJCondition(condition, values) + " order by UserId", values.ToArray());
        }

        /// <summary>
        /// 会员购物量(额)排名：每个会员一行，按 desc 排序（调用方给出的固定排序文字，如 "sum(o.Price) desc"，空为不排序）；
        /// bt、et 都有时只计该时段的订单。currentpage 从 0 起。
        /// </summary>
        public static PagedDataSource GetMemberCountPrice(int currentpage, string desc, string bt, string et)
        {
            // The dates go into the JOIN condition rather than a WHERE clause, so a member with no
            // orders in the period still gets a row with no matching orders instead of dropping
            // out.
            List<SqlParameter> values = new List<SqlParameter>();
            string sql = "SELECT m.Id, m.UserId, m.TrueName, m.Email, m.JF, m.DJ, m.PayCount, m.RegDate FROM SSF_Member m LEFT JOIN SSF_OrderForm o ON o.UserId = m.UserId";
            if (bt != "" && et != "")
            {
                sql += " and o.AddDate between @BeginDate and @EndDate";
                // Convert.ToDateTime throws a FormatException for text that is not a date, and the
                // exception reaches the caller uncaught.
                values.Add(new SqlParameter("@BeginDate", Convert.ToDateTime(bt)));
                values.Add(new SqlParameter("@EndDate", Convert.ToDateTime(et)));
            }
            // Grouping on every selected member column gives one row per member however many
            // orders match, which lets desc sort on aggregates over the orders.
            sql += " GROUP BY m.Id, m.UserId, m.TrueName, m.Email, m.JF, m.DJ, m.PayCount, m.RegDate";
            if (desc != "")
            {
                sql += " order by " + desc;
            }
            // The DefaultView of the DataTable is paged at 14 rows, starting from page index
            // currentpage.
            return ToPaged(DBHelper.GetDataSet(sql, values.ToArray()).DefaultView, currentpage);
        }

        /// <summary>
        /// 下过订单的会员数
        /// </summary>
        public static int GetMemberCount()
        {
            // IN only tests whether a match exists, so a member with many orders is counted once.
            return DBHelper.GetScalar("SELECT COUNT(*) FROM SSF_Member WHERE UserId in (SELECT UserId FROM SSF_OrderForm)");
        }

        /// <summary>
        /// 会员分布：每个省份一行（Province、ProvinceName、MemberCount、Percentage 为占全部会员的百分比）。
        /// desc "0" 人数从多到少，"1" 从少到多，空为不排序。currentpage 从 0 起。
        /// </summary>
        public static PagedDataSource GetmemberArea(int currentpage, string desc)
        {
            // The 100.0 makes the division non-integer: 25 members in a province out of 200 in
            // total gives 25 * 100.0 / 200 = 12.50, where integer arithmetic would give 12. The
            // LEFT JOIN keeps members whose Province has no SSF_Province row, grouped with a NULL
            // ProvinceName.
            string sql = "SELECT m.Province, p.Name AS ProvinceName, COUNT(m.Id) AS MemberCount, CAST(COUNT(m.Id) * 100.0 / (SELECT COUNT(*) FROM SSF_Member) AS decimal(18,2)) AS Percentage"
                + " FROM SSF_Member m LEFT JOIN SSF_Province p ON p.Code = m.Province GROUP BY m.Province, p.Name";
            // Any desc other than "0" or "1" leaves the groups unordered.
            if (desc == "0")
            {
                sql += " order by COUNT(m.Id) desc";
            }
            else if (desc == "1")
            {
                sql += " order by COUNT(m.Id)";
            }
            return ToPaged(DBHelper.GetDataSet(sql).DefaultView, currentpage);
        }

        /// <summary>
        /// 使用该网址的会员数（0 即网址可用）
        /// </summary>
        public static int GetFUrlByUrl(string fUrl)
        {
            return DBHelper.GetScalar("SELECT COUNT(*) FROM SSF_Member WHERE FUrl = @FUrl", new SqlParameter("@FUrl", fUrl));
        }

        /// <summary>
        /// 根据网址查询会员，没有时返回 null
        /// </summary>
        public static SSF_Member GetMemberByFurl(string fUrl)
        {
            // If several members share the address, the first one returned is used.
            return GetFirst(GetSSF_MembersBySql("SELECT * FROM SSF_Member WHERE FUrl = @FUrl", new SqlParameter("@FUrl", fUrl)));
        }

        /// <summary>
        /// 会员检索，第 currentpage 页（从 1 起，每页 14 条）；导出时传 10000000 取全部
        /// </summary>
        public static IList<SSF_Member> GetMembersBy(string userId, int currentpage, string bt, string et, string email, string istsdk, string djjf, string gjjf)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            string sql = "SELECT * FROM SSF_Member WHERE 1=1" + MemberCondition(userId, bt, et, email, istsdk, djjf, gjjf, values) + " order by RegDate desc, Id desc";
            // The cast holds because GetSSF_MembersBySql builds a List. Every matching member is
            // loaded before any paging takes place.
            List<SSF_Member> list = (List<SSF_Member>)GetSSF_MembersBySql(sql, values.ToArray());
            if (currentpage == ExportPage)
            {
                return list;
            }
            // Page 1 takes rows 0 to 13 and page 3 skips 28 rows. A page past the end gives an
            // empty list, and page 0 or below acts like page 1 because Skip treats a negative
            // count as zero.
            return list.Skip((currentpage - 1) * PageSize).Take(PageSize).ToList();
        }

        /// <summary>
        /// 与 GetMembersBy 同条件的总页数
        /// </summary>
        public static int GetPageCount(string userId, string bt, string et, string email, string istsdk, string djjf, string gjjf)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            string sql = "SELECT COUNT(*) FROM SSF_Member WHERE 1=1" + MemberCondition(userId, bt, et, email, istsdk, djjf, gjjf, values);
            // This is ceiling division: 30 matches give (30 + 13) / 14 = 3 pages, 28 give exactly
            // 2, and no matches give 0.
            return (DBHelper.GetScalar(sql, values.ToArray()) + PageSize - 1) / PageSize;
        }

        /// <summary>
        /// 某一等级的全部会员（参数见 MemberCondition）
        /// </summary>
        public static IList<SSF_Member> GetMemberListByDj(string istsdk, string djjf, string gjjf)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // The empty strings switch off the name, date and email filters, leaving only the
            // level filter.
            return GetSSF_MembersBySql("SELECT * FROM SSF_Member WHERE 1=1" + MemberCondition("", "", "", "", istsdk, djjf, gjjf, values) + " order by RegDate desc, Id desc", values.ToArray());
        }

        /// <summary>
        /// 会员检索条件的 SQL 文字（以 " and " 开头，接在 "where 1=1" 之后；值已写成字符串常量），other 原样接在最后
        /// </summary>
        public static string serchCondition(string userId, string bt, string et, string email, string istsdk, string djjf, string gjjf, string other)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // The fragment is built with parameters exactly as it is for GetMembersBy. Each
            // placeholder is then replaced by its value in single quotes with inner quotes
            // doubled, so a userId of a'b becomes '%a''b%' and a points bound becomes quoted text
            // such as '500'.
            string where = MemberCondition(userId, bt, et, email, istsdk, djjf, gjjf, values);
            // 一次替换全部参数名，已换入的常量不再被替换
            return Regex.Replace(where, @"@\w+", m => "'" + values.First(v => v.ParameterName == m.Value).Value.ToString().Replace("'", "''") + "'") + other;
        }

        /// <summary>
        /// 会员检索条件：用户名、邮箱模糊匹配；bt、et 都有时按注册时间；
        /// istsdk 为 "0" 时是 DJ=0 且积分在 [djjf, gjjf) 的普通等级会员（gjjf 空为无上限），为其他非空值时是 DJ 等于该特殊等级 Id 的会员
        /// </summary>
        private static string MemberCondition(string userId, string bt, string et, string email, string istsdk, string djjf, string gjjf, List<SqlParameter> values)
        {
            // Each block adds its text and its parameter together, so every placeholder in the
            // result has one entry in values; serchCondition relies on this when it substitutes
            // the values.
            string where = "";
            // Only the empty string switches a filter off; null is not equal to "" and turns the
            // filter on.
            if (userId != "")
            {
                where += " and UserId like @UserId";
                // Wrapping the value in % gives a contains match, so "li" finds any UserId that
                // contains li; a % or _ typed by the user also acts as a LIKE wildcard.
                values.Add(new SqlParameter("@UserId", "%" + userId + "%"));
            }
            if (bt != "" && et != "")
            {
                where += " and RegDate between @BeginDate and @EndDate";
                // bt and et go in as text for SQL Server to convert. BETWEEN includes both ends,
                // and an et with no time part means midnight at the start of that day, so
                // registrations later that day are left out.
                values.Add(new SqlParameter("@BeginDate", bt));
                values.Add(new SqlParameter("@EndDate", et));
            }
            if (email != "")
            {
                where += " and Email like @Email";
                values.Add(new SqlParameter("@Email", "%" + email + "%"));
            }
            // Example: istsdk "0", djjf "500" and gjjf "2000" select DJ 0 members with 500 <= JF <
            // 2000; with gjjf "", the condition is JF >= 500.
            if (istsdk == "0")
            {
                where += " and DJ = 0 and JF >= @LowJF";
                // djjf must be numeric text whenever istsdk is "0"; an empty string makes
                // Convert.ToInt64 throw a FormatException.
                values.Add(new SqlParameter("@LowJF", Convert.ToInt64(djjf)));
                if (gjjf != "")
                {
                    where += " and JF < @HighJF";
                    values.Add(new SqlParameter("@HighJF", Convert.ToInt64(gjjf)));
                }
            }
            else if (istsdk != "")
            {
                where += " and DJ = @DJ";
                // Convert.ToInt32 throws a FormatException if istsdk is not a number.
                values.Add(new SqlParameter("@DJ", Convert.ToInt32(istsdk)));
            }
            return where;
        }

        /// <summary>
        /// 按等级 Id 的会员条件（空或 -1 为不限）
        /// </summary>
        private static string DJCondition(string dj, List<SqlParameter> values)
        {
            // This returns before the level lookup, so no query runs for these two values.
            if (dj == "" || dj == "-1")
            {
                return "";
            }
            // One extra query per call finds out whether the level is special and how many points
            // it needs.
            SSF_MemberDJ level = SSF_MemberDJService.GetSSF_MemberDJById(Convert.ToInt32(dj));
            // A special level is matched through the DJ branch of MemberCondition, with the level
            // Id passed as istsdk.
            if (level.IsTS == 1)
            {
                return MemberCondition("", "", "", "", dj, "", "", values);
            }
            // For an ordinary level, the range runs from its DJJF up to the next level's DJJF.
            // With a ladder of 0, 500 and 2000, choosing 500 gives 500 <= JF < 2000. Choosing
            // 2000, the top level, leaves next as null and gjjf empty, which gives JF >= 2000.
            SSF_MemberDJ next = SSF_MemberDJService.GetLastDJByJF(level.DJJF);
            return MemberCondition("", "", "", "", "0", level.DJJF.ToString(), next == null ? "" : next.DJJF.ToString(), values);
        }

        private static SqlParameter[] GetParameters(SSF_Member sSF_Member)
        {
            return new SqlParameter[]
				{
					new SqlParameter("@UserId", sSF_Member.UserId), 
					new SqlParameter("@PassWord", sSF_Member.PassWord), 
					new SqlParameter("@Email", sSF_Member.Email), 
					new SqlParameter("@JF", sSF_Member.JF), 
					new SqlParameter("@RegDate", sSF_Member.RegDate), 
					new SqlParameter("@RegIp", sSF_Member.RegIp), 
					new SqlParameter("@TrueName", sSF_Member.TrueName), 
					new SqlParameter("@Phone", sSF_Member.Phone), 
					new SqlParameter("@Mobile", sSF_Member.Mobile), 
					new SqlParameter("@Province", sSF_Member.Province), 
					new SqlParameter("@City", sSF_Member.City), 
					new SqlParameter("@Area", sSF_Member.Area), 
					new SqlParameter("@Code", sSF_Member.Code), 
					new SqlParameter("@Address", sSF_Member.Address), 
					new SqlParameter("@Pass", sSF_Member.Pass), 
					new SqlParameter("@MyCount", sSF_Member.MyCount), 
					new SqlParameter("@DJ", sSF_Member.DJ), 
					new SqlParameter("@Sex", sSF_Member.Sex), 
					new SqlParameter("@IDCard", sSF_Member.IDCard), 
					new SqlParameter("@BirthDate", sSF_Member.BirthDate), 
					new SqlParameter("@LogonType", sSF_Member.LogonType), 
					new SqlParameter("@IsActivation", sSF_Member.IsActivation), 
					new SqlParameter("@PayCount", sSF_Member.PayCount), 
					new SqlParameter("@QQFigureUrl", sSF_Member.QQFigureUrl)
				};
        }

        /// <summary>
        ///	 按照SQL语句查询，值以参数传入
        /// </summary>
        private static IList<SSF_Member> GetSSF_MembersBySql(string sql, params SqlParameter[] values)
        {
            // Members come back in the order the statement returns them.
            List<SSF_Member> list = new List<SSF_Member>();
            try
            {
                // The statement must return every column read below, or indexing the row throws.
                DataTable data = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in data.Rows)
                {
                    SSF_Member model = new SSF_Member();
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value) model.UserId = (string)row["UserId"];
                    if (row["PassWord"] != DBNull.Value) model.PassWord = (string)row["PassWord"];
                    if (row["Email"] != DBNull.Value) model.Email = (string)row["Email"];
                    // JF is unboxed as long and MyCount as decimal, while IsActivation is read as
                    // a string and Pass, Sex, LogonType and PayCount as int; each one must match
                    // the column type exactly.
                    if (row["JF"] != DBNull.Value) model.JF = (long)row["JF"];
                    if (row["RegDate"] != DBNull.Value) model.RegDate = (DateTime)row["RegDate"];
                    if (row["RegIp"] != DBNull.Value) model.RegIp = (string)row["RegIp"];
                    if (row["TrueName"] != DBNull.Value) model.TrueName = (string)row["TrueName"];
                    if (row["Phone"] != DBNull.Value) model.Phone = (string)row["Phone"];
                    if (row["Mobile"] != DBNull.Value) model.Mobile = (string)row["Mobile"];
                    if (row["Province"] != DBNull.Value) model.Province = (string)row["Province"];
                    if (row["City"] != DBNull.Value) model.City = (string)row["City"];
                    if (row["Area"] != DBNull.Value) model.Area = (string)row["Area"];
                    if (row["Code"] != DBNull.Value) model.Code = (string)row["Code"];
                    if (row["Address"] != DBNull.Value) model.Address = (string)row["Address"];
                    if (row["Pass"] != DBNull.Value) model.Pass = (int)row["Pass"];
                    if (row["MyCount"] != DBNull.Value) model.MyCount = (decimal)row["MyCount"];
                    if (row["DJ"] != DBNull.Value) model.DJ = (int)row["DJ"];
                    if (row["Sex"] != DBNull.Value) model.Sex = (int)row["Sex"];
                    if (row["IDCard"] != DBNull.Value) model.IDCard = (string)row["IDCard"];
                    if (row["BirthDate"] != DBNull.Value) model.BirthDate = (DateTime)row["BirthDate"];
                    if (row["LogonType"] != DBNull.Value) model.LogonType = (int)row["LogonType"];
                    if (row["IsActivation"] != DBNull.Value) model.IsActivation = (string)row["IsActivation"];
                    if (row["PayCount"] != DBNull.Value) model.PayCount = (int)row["PayCount"];
                    if (row["QQFigureUrl"] != DBNull.Value) model.QQFigureUrl = (string)row["QQFigureUrl"];
                    list.Add(model);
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
        /// Shared by the single-member lookups.
        /// </summary>
        private static SSF_Member GetFirst(IList<SSF_Member> list)
        {
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Takes any IEnumerable, so both member lists and report DataViews can be paged.
        /// </summary>
        private static PagedDataSource ToPaged(System.Collections.IEnumerable source, int currentpage)
        {
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = source;
            // Paging is switched on here, so a bound control shows only the 14 rows at
            // CurrentPageIndex.
            pds.AllowPaging = true;
            pds.PageSize = PageSize;
            pds.CurrentPageIndex = currentpage;
            return pds;
        }
    }
}
