/*
 * Reads and writes SSF_CouponList rows, each of which carries a CouponId with an Account and
 * Password, and collects member UserIds for card issuing from the SSF_MemberDJ and SSF_Member
 * tables. Inserts use the SELECT @@IDENTITY batch and return the row as read back by
 * GetSSF_CouponListById. The two AddCardByUserDJ methods only query: they turn the chosen member
 * levels into JF or DJ conditions and return matching UserIds, and they write nothing to the card
 * table. Paging uses 30 rows per page in both GetAllSSF_CouponListsByPage and GetPageCount, and
 * the query form depends on DBHelper.sqledition. Row mapping is written out in each method, and
 * each copies a column only when it is not DBNull.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_CouponListService
    {
        /// <summary>
        /// Returns the inserted row as read back by Id. GetSSF_CouponListById never returns null,
        /// so if that read finds nothing, the caller gets an empty SSF_CouponList instead.
        /// </summary>
        public static SSF_CouponList AddSSF_CouponList(SSF_CouponList sSF_CouponList)
        {
            const string sql = @"INSERT SSF_CouponList (CouponId, Account, Password, IsUse, IsOut, OutMode,OutDJ)VALUES (@CouponId, @Account, @Password, @IsUse, @IsOut, @OutMode,@OutDJ)";
            // Running both statements in one batch makes the scalar the identity value of the card
            // just inserted.
            string sqlSelect = sql + " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] values = new SqlParameter[]
				{
					new SqlParameter("@CouponId", sSF_CouponList.CouponId),
					new SqlParameter("@Account", sSF_CouponList.Account),
					new SqlParameter("@Password", sSF_CouponList.Password),
					new SqlParameter("@IsUse", sSF_CouponList.IsUse),
					new SqlParameter("@IsOut", sSF_CouponList.IsOut),
					new SqlParameter("@OutMode", sSF_CouponList.OutMode),
					new SqlParameter("@OutDJ", sSF_CouponList.OutDJ),
				};
                int id = DBHelper.GetScalar(sqlSelect, values);

                return GetSSF_CouponListById(id);
            }
            catch (Exception err1)
            {
                // The message is logged and the exception is thrown on, so the caller still sees
                // the failure.
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        public static void DeleteSSF_CouponList(SSF_CouponList sSF_CouponList)
        {
            // Only the Id of the passed object is used to pick the row.
            DeleteSSF_CouponListById(sSF_CouponList.Id);
        }

        public static void DeleteSSF_CouponListById(int id)
        {
            // Rows are matched by Id alone, so an unknown Id deletes nothing.
            const string sql = "DELETE SSF_CouponList WHERE Id = @Id";
            try
            {

                SqlParameter[] values = new SqlParameter[]{
                    new SqlParameter("@Id",id)
                };

                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        public static void ModifySSF_CouponList(SSF_CouponList sSF_CouponList)
        {
            // Every column except Id is overwritten, including Account and Password, so a caller
            // that changes one field must pass an object loaded with all the others.
            const string sql = "UPDATE SSF_CouponList SET CouponId = @CouponId, IsUse = @IsUse, IsOut = @IsOut, OutMode = @OutMode, OutDJ = @OutDJ, Account=@Account, Password=@Password WHERE Id = @Id";
            try
            {

                SqlParameter[] values = new SqlParameter[]
				{
                    new SqlParameter("@Id",sSF_CouponList.Id),
					new SqlParameter("@CouponId", sSF_CouponList.CouponId),
					new SqlParameter("@IsUse", sSF_CouponList.IsUse),
					new SqlParameter("@IsOut", sSF_CouponList.IsOut),
					new SqlParameter("@OutMode", sSF_CouponList.OutMode),
					new SqlParameter("@OutDJ", sSF_CouponList.OutDJ),
                    new SqlParameter("@Account",sSF_CouponList.Account),
                    new SqlParameter("@Password",sSF_CouponList.Password)
				};

                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// 只按会员等级发卡
        /// </summary>
        /// <param name="li">会员等级集合</param>
        /// <param name="Cid">优惠卡编号</param>
        /// <returns></returns>
        public static List<string> AddCardByUserDJNO1(List<int> li, int Cid)
        {
            // con is the number of cards already created for coupon Cid, which goes into the SQL
            // text as an int. It later caps each level's member query through TOP(@con), so no
            // level yields more UserIds than there are cards.
            StringBuilder sbSql = new StringBuilder(@"SELECT count(Id) FROM SSF_CouponList WHERE CouponId = " + Cid);
            int con = DBHelper.GetScalar(sbSql.ToString());
            //按会员等级发卡
            List<SSF_MemberDJ> lidj = new List<SSF_MemberDJ>();
            DataRow dr; SSF_MemberDJ m; DataTable data = null;
            // Each id in li is looked up in SSF_MemberDJ. An id with no row adds nothing, so lidj
            // can be shorter than li.
            foreach (int id in li)
            {
                sbSql.Length = 0;
                sbSql.Append("select Id,DJJF from SSF_MemberDJ where Id=" + id);
                data = DBHelper.GetDataSet(sbSql.ToString());
                foreach (DataRow d in data.Rows)
                {
                    dr = (DataRow)d;
                    m = new SSF_MemberDJ();
                    if (dr["Id"] != DBNull.Value)
                        m.Id = (int)dr["Id"];
                    if (dr["DJJF"] != DBNull.Value)
                        m.DJJF = (long)dr["DJJF"];
                    lidj.Add(m);
                }
            }
            List<string> liUserIds = new List<string>();
            // One query is built for each level. A level whose DJJF is 0 selects members whose DJ
            // equals the level Id; any other level selects members whose JF is at least DJJF. For
            // example, DJJF 200 gives the condition JF>=200.
            foreach (SSF_MemberDJ dj in lidj)
            {
                sbSql.Length = 0;
                sbSql.Append("select top(@con)UserId from SSF_Member where ");
                if (dj.DJJF == 0)
                {
                    sbSql.Append("DJ=" + dj.Id + " or ");
                }
                else
                {
                    sbSql.Append("JF>=" + dj.DJJF + " or ");
                }
                // Removes the last three characters, the trailing "or " left by the single
                // condition, so "DJ=3 or " becomes "DJ=3 " before the query runs.
                sbSql.Remove(sbSql.Length - 3, 3);
                data = DBHelper.GetDataSet(sbSql.ToString(), new SqlParameter("@con", con));
                // UserIds are appended level by level with no de-duplication, so a member who
                // matches more than one chosen level appears once for each of them.
                foreach (DataRow d in data.Rows)
                {
                    dr = (DataRow)d;
                    if (dr["UserId"] != DBNull.Value)
                        liUserIds.Add((string)dr["UserId"]);
                }
            }
            return liUserIds;
        }

        /// <summary>
        /// 按会员分组发卡
        /// </summary>
        /// <param name="li">会员分组最小积分集合</param>
        /// <param name="Cid">优惠卡编号</param>
        /// <returns></returns>
        public static List<string> AddCardByUserDJ(List<int> li, int Cid)
        {
            // Returns entries shaped as "UserId,LevelId", one for each member found under each
            // chosen level, listed from the highest level threshold to the lowest.
            StringBuilder sbSql = new StringBuilder();
            //按会员分组发卡
            List<SSF_MemberDJ> lidj = new List<SSF_MemberDJ>();
            DataRow dr; SSF_MemberDJ m;DataTable data = null;
            foreach (int id in li)
            {
                sbSql.Length = 0;
                // Only levels with IsTS=0 are read. Rows[0] is taken without a count check, so an
                // id with no such row throws here and no list is returned.
                sbSql.Append("select Id,DJJF from SSF_MemberDJ where IsTS=0 and Id=" + id);
                data = DBHelper.GetDataSet(sbSql.ToString());
                dr = (DataRow)data.Rows[0];
                m = new SSF_MemberDJ();
                if (dr["Id"] != DBNull.Value)
                    m.Id = (int)dr["Id"];
                if (dr["DJJF"] != DBNull.Value)
                    m.DJJF = (long)dr["DJJF"];
                lidj.Add(m);
            }
            #region 排序
            // Bubble sort into descending DJJF; for example, thresholds 0, 500, 100 become 500,
            // 100, 0, so the queries below run from the highest level down.
            for (int i = 0; i < lidj.Count; i++)
            {
                for (int j = 0; j < lidj.Count - i - 1; j++)
                {
                    if (lidj[j].DJJF < lidj[j + 1].DJJF)
                    {
                        SSF_MemberDJ dj = lidj[j];
                        lidj[j] = lidj[j + 1];
                        lidj[j + 1] = dj;
                    }
                }
            }
            #endregion
            List<string> liUserIds = new List<string>();
            for (int i = 0; i < lidj.Count; i++)
            {
                sbSql.Length = 0;
                sbSql.Append("select UserId from SSF_Member where ");
                // A level with DJJF 0 matches only members whose JF is exactly 0.
                if (lidj[i].DJJF == 0)
                {
                    sbSql.Append("JF=" + lidj[i].DJJF);
                }
                else
                {
                    //获取会员等级
                    SSF_MemberDJ mdjlast = SSF_MemberDJService.GetLastDJByJF(lidj[i].DJJF);
                    SSF_MemberDJ mdjmax = SSF_MemberDJService.GetSSF_MemberDJLast();
                    // A level below the top is bounded by mdjlast.DJJF, taken as the next
                    // threshold. For example, 100 to 500 gives JF >= 100 and JF < 500. The top
                    // level uses JF at least its own DJJF.
                    if (lidj[i].DJJF != mdjmax.DJJF)
                        sbSql.Append("JF >= " + lidj[i].DJJF + " and JF< " + mdjlast.DJJF);
                    else
                        sbSql.Append("JF >=" + lidj[i].DJJF);
                }
                data = DBHelper.GetDataSet(sbSql.ToString());
                // Every UserId is joined to this level's Id with a comma. For example, a member
                // u01 found under level 3 gives "u01,3".
                if (data.Rows.Count > 0)
                {
                    foreach (DataRow d in data.Rows)
                    {
                        dr = (DataRow)d;
                        if (dr["UserId"] != DBNull.Value)
                            liUserIds.Add((string)dr["UserId"] + "," + lidj[i].Id);
                    }
                }
            }
            return liUserIds;
        }

        /// <summary>
        /// Lists only levels with IsTS=0 and maps all their columns. DJJF is unboxed as long, so
        /// that column must come back as a 64-bit integer or the cast throws.
        /// </summary>
        public static IList<SSF_MemberDJ> GetAllSSF_MemberDJ()
        {
            const string sql = "SELECT * FROM SSF_MemberDJ where IsTS=0";
            List<SSF_MemberDJ> list = new List<SSF_MemberDJ>();
            try
            {
                DataTable data = DBHelper.GetDataSet(sql);
                SSF_MemberDJ u;
                foreach (DataRow row in data.Rows)
                {
                    u = new SSF_MemberDJ();
                    if (row["Id"] != DBNull.Value)
                        u.Id = (int)row["Id"];
                    if (row["DJName"] != DBNull.Value)
                        u.DJName = (string)row["DJName"];
                    if (row["DJPic"] != DBNull.Value)
                        u.DJPic = (string)row["DJPic"];
                    if (row["DJOrderId"] != DBNull.Value)
                        u.DJOrderId = (int)row["DJOrderId"];
                    if (row["DJJF"] != DBNull.Value)
                        u.DJJF = (long)row["DJJF"];
                    if (row["Discount"] != DBNull.Value)
                        u.Discount = (decimal)row["Discount"];
                    if (row["IsTS"] != DBNull.Value)
                        u.IsTS = (int)row["IsTS"];
                    if (row["IsShowLogin"] != DBNull.Value)
                        u.IsShowLogin = (int)row["IsShowLogin"];
                    list.Add(u);
                }
                return list;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// Takes the Id of one card, not a coupon id. The subquery finds that card's CouponId, and
        /// all cards of the same coupon are returned; an unknown card Id gives an empty list.
        /// </summary>
        public static List<SSF_CouponList> GetSSF_CouponListByCId(int id)
        {
            const string sql = "SELECT * FROM SSF_CouponList WHERE CouponId=(SELECT CouponId FROM SSF_CouponList WHERE Id = @Id)";
            try
            {
                DataTable data = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));

                List<SSF_CouponList> list = new List<SSF_CouponList>();
                SSF_CouponList u;
                foreach (DataRow row in data.Rows)
                {
                    u = new SSF_CouponList();
                    if (row["Id"] != DBNull.Value)
                        u.Id = (int)row["Id"];
                    if (row["CouponId"] != DBNull.Value)
                        u.CouponId = (int)row["CouponId"];
                    if (row["Account"] != DBNull.Value)
                        u.Account = (string)row["Account"];
                    if (row["Password"] != DBNull.Value)
                        u.Password = (string)row["Password"];
                    if (row["IsUse"] != DBNull.Value)
                        u.IsUse = (int)row["IsUse"];
                    if (row["IsOut"] != DBNull.Value)
                        u.IsOut = (int)row["IsOut"];
                    if (row["OutMode"] != DBNull.Value)
                        u.OutMode = (int)row["OutMode"];
                    if (row["OutDJ"] != DBNull.Value)
                        u.OutDJ = (string)row["OutDJ"];
                    list.Add(u);
                }
                return list;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        public static IList<SSF_CouponList> GetAllSSF_CouponLists()
        {
            // Lists the cards of every coupon, newest Id first.
            const string sql = "SELECT * FROM SSF_CouponList order by Id desc";
            return GetSSF_CouponListsBySql(sql);
        }

        /// <summary>
        /// Never returns null: when no row matches, a new SSF_CouponList with default field values
        /// comes back. If several rows matched, the last one would overwrite the earlier ones.
        /// </summary>
        public static SSF_CouponList GetSSF_CouponListById(int id)
        {
            const string sql = "SELECT * FROM SSF_CouponList WHERE Id = @Id";

            try
            {
                DataTable data = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));

                SSF_CouponList u = new SSF_CouponList();

                foreach (DataRow row in data.Rows)
                {
                    if (row["Id"] != DBNull.Value)
                        u.Id = (int)row["Id"];
                    if (row["CouponId"] != DBNull.Value)
                        u.CouponId = (int)row["CouponId"];
                    if (row["Account"] != DBNull.Value)
                        u.Account = (string)row["Account"];
                    if (row["Password"] != DBNull.Value)
                        u.Password = (string)row["Password"];
                    if (row["IsUse"] != DBNull.Value)
                        u.IsUse = (int)row["IsUse"];
                    if (row["IsOut"] != DBNull.Value)
                        u.IsOut = (int)row["IsOut"];
                    if (row["OutMode"] != DBNull.Value)
                        u.OutMode = (int)row["OutMode"];
                    if (row["OutDJ"] != DBNull.Value)
                        u.OutDJ = (string)row["OutDJ"];
                }
                return u;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// Takes finished SQL text with no parameters. GetAllSSF_CouponLists, GetCouponListByCouId
        /// and the paging method all pass their queries here, so each selected row must carry all
        /// eight mapped columns.
        /// </summary>
        public static IList<SSF_CouponList> GetSSF_CouponListsBySql(string safeSql)
        {
            List<SSF_CouponList> list = new List<SSF_CouponList>();
            try
            {
                DataTable data = DBHelper.GetDataSet(safeSql);
                SSF_CouponList u;
                foreach (DataRow row in data.Rows)
                {
                    u = new SSF_CouponList();
                    if (row["Id"] != DBNull.Value)
                        u.Id = (int)row["Id"];
                    if (row["CouponId"] != DBNull.Value)
                        u.CouponId = (int)row["CouponId"];
                    if (row["Account"] != DBNull.Value)
                        u.Account = (string)row["Account"];
                    if (row["Password"] != DBNull.Value)
                        u.Password = (string)row["Password"];
                    if (row["IsUse"] != DBNull.Value)
                        u.IsUse = (int)row["IsUse"];
                    if (row["IsOut"] != DBNull.Value)
                        u.IsOut = (int)row["IsOut"];
                    if (row["OutMode"] != DBNull.Value)
                        u.OutMode = (int)row["OutMode"];
                    if (row["OutDJ"] != DBNull.Value)
                        u.OutDJ = (string)row["OutDJ"];
                    list.Add(u);
                }
                return list;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// Same mapping as the overload above, but the SQL runs with the given SqlParameters.
        /// </summary>
        public static IList<SSF_CouponList> GetSSF_CouponListsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_CouponList> list = new List<SSF_CouponList>();
            try
            {
                DataTable data = DBHelper.GetDataSet(sql, values);
                SSF_CouponList u;
                foreach (DataRow row in data.Rows)
                {
                    u = new SSF_CouponList();
                    if (row["Id"] != DBNull.Value)
                        u.Id = (int)row["Id"];
                    if (row["CouponId"] != DBNull.Value)
                        u.CouponId = (int)row["CouponId"];
                    if (row["Account"] != DBNull.Value)
                        u.Account = (string)row["Account"];
                    if (row["Password"] != DBNull.Value)
                        u.Password = (string)row["Password"];
                    if (row["IsUse"] != DBNull.Value)
                        u.IsUse = (int)row["IsUse"];
                    if (row["IsOut"] != DBNull.Value)
                        u.IsOut = (int)row["IsOut"];
                    if (row["OutMode"] != DBNull.Value)
                        u.OutMode = (int)row["OutMode"];
                    if (row["OutDJ"] != DBNull.Value)
                        u.OutDJ = (string)row["OutDJ"];
                    list.Add(u);
                }
                return list;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// 按CouponId查询
        /// </summary>
        /// <param name="couid"></param>
        /// <returns></returns>
        public static IList<SSF_CouponList> GetCouponListByCouId(int couid)
        {
            // couid is formatted into the text as an int; for example, 12 gives "select * from
            // SSF_CouponList where CouponId=12".
            string sql = string.Format(@"select * from SSF_CouponList where CouponId={0}", couid);
            return GetSSF_CouponListsBySql(sql);
        }

        /// <summary>
        /// 取该优惠券下一张还没有发给会员(兑换或赠送记录中没有)的未使用优惠卡的Id,没有时为0
        /// </summary>
        /// <param name="couid"></param>
        /// <returns></returns>
        public static int GetOneCouponListItemByCouId(int couid)
        {
            // A card counts as taken when its Id appears as a ChangeId in an SSF_MemberChange row
            // of ChangeType 1 or 4. ORDER BY Id hands out the lowest free Id first.
            const string sql = "SELECT TOP 1 Id FROM SSF_CouponList WHERE CouponId = @CouponId AND IsUse = 0 AND Id NOT IN (SELECT ChangeId FROM SSF_MemberChange WHERE ChangeType IN (1, 4)) ORDER BY Id";
            return DBHelper.GetScalar(sql, new SqlParameter("@CouponId", couid));
        }

        /// <summary>
        /// 删除CouponId
        /// </summary>
        /// <param name="couid"></param>
        public static void DeleteCouponListByCouId(int couid)
        {
            // Removes every card of the coupon in one statement; the coupon id is formatted into
            // the text as an int.
            string sql = string.Format(@"delete from SSF_CouponList where CouponId={0}", couid);
            try
            {
                DBHelper.ExecuteCommand(sql);
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// 通过会员账号查询领取的优惠券
        /// </summary>
        /// <param name="account">会员账号</param>
        /// <returns></returns>
        public static SSF_CouponList GetSSF_CouponListByAccount(string account)
        {
            // Only CouponId is selected, so the returned object carries nothing else. With several
            // matching rows the last CouponId remains, and with none the method returns null.
            const string sql = "SELECT CouponId FROM SSF_CouponList WHERE Account = @Account";

            try
            {
                DataTable data = DBHelper.GetDataSet(sql, new SqlParameter("@Account", account));

                SSF_CouponList u = new SSF_CouponList();
                if (data.Rows.Count > 0)
                {
                    foreach (DataRow row in data.Rows)
                    {
                        if (row["CouponId"] != DBNull.Value)
                            u.CouponId = (int)row["CouponId"];
                    }
                    return u;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// 通过会员账号查询领取的优惠券
        /// </summary>
        /// <param name="account">会员账号</param>
        /// <returns></returns>
        public static SSF_CouponList GetSSF_CouponListByByAccount(string account)
        {
            // Unlike GetSSF_CouponListByAccount, this reads all columns and never returns null: no
            // match gives a new empty object, and with several matches the last row wins.
            const string sql = "SELECT * FROM SSF_CouponList WHERE Account = @Account";

            try
            {
                DataTable data = DBHelper.GetDataSet(sql, new SqlParameter("@Account", account));

                SSF_CouponList u = new SSF_CouponList();

                foreach (DataRow row in data.Rows)
                {
                    if (row["Id"] != DBNull.Value)
                        u.Id = (int)row["Id"];
                    if (row["CouponId"] != DBNull.Value)
                        u.CouponId = (int)row["CouponId"];
                    if (row["Account"] != DBNull.Value)
                        u.Account = (string)row["Account"];
                    if (row["Password"] != DBNull.Value)
                        u.Password = (string)row["Password"];
                    if (row["IsUse"] != DBNull.Value)
                        u.IsUse = (int)row["IsUse"];
                    if (row["IsOut"] != DBNull.Value)
                        u.IsOut = (int)row["IsOut"];
                    if (row["OutMode"] != DBNull.Value)
                        u.OutMode = (int)row["OutMode"];
                    if (row["OutDJ"] != DBNull.Value)
                        u.OutDJ = (string)row["OutDJ"];
                }
                return u;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        /// <summary>
        /// 批量导出
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_CouponList> GetOutSSF_CouponLists()
        {
            // Reads every card of every coupon but copies only Account and Password into each
            // object, so the other fields keep their default values.
            const string sql = "SELECT * FROM SSF_CouponList";
            List<SSF_CouponList> list = new List<SSF_CouponList>();
            try
            {
                DataTable data = DBHelper.GetDataSet(sql);
                SSF_CouponList u;
                foreach (DataRow row in data.Rows)
                {
                    u = new SSF_CouponList();
                    if (row["Account"] != DBNull.Value)
                        u.Account = (string)row["Account"];
                    if (row["Password"] != DBNull.Value)
                        u.Password = (string)row["Password"];
                    list.Add(u);
                }
                return list;
            }
            catch (Exception err1)
            {
                Console.WriteLine(err1.Message);
                throw err1;
            }
        }

        public static IList<SSF_CouponList> GetAllSSF_CouponListsByPage(int currentpage, int cid)
        {

            // rowCount is the number of rows on the pages before this one, with currentpage
            // counted from 1; for example, page 3 gives 60.
            int rowCount = 30 * (currentpage - 1);//查询分页时第一页上一页记录数

            string sql = "";

            // When sqledition is "2005", ROW_NUMBER numbers the coupon's cards from newest to
            // oldest, and the window runs from rowCount+1 to 30*currentpage; for example, page 3
            // covers rows 61 to 90.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")//2005版（兼容性方法）
            {
                int endRowCount = 30 * currentpage;
                rowCount += 1;
                sql = string.Format(@"select * from(select *,row_number() over(order by Id desc) as row_number from SSF_CouponList where CouponId={2})as d where  row_number between {0} and {1}"
              , rowCount, endRowCount, cid);
            }
            else//2012及以上版本（兼容性方法）
            {
                // Page 1 is handled on its own because the skip query below would use TOP 0, which
                // gives a NULL minimum and matches no row.
                if (currentpage == 1)
                {
                    sql = string.Format(@"select top 30 * from SSF_CouponList where CouponId={0} order by Id desc", cid);
                }
                else
                {
                    // A later page skips the newest rowCount Ids of the coupon and keeps the next
                    // 30 below their minimum Id; for example, page 2 skips the newest 30 cards and
                    // returns cards 31 to 60.
                    sql = string.Format(@"select top 30 * from SSF_CouponList where (Id<(select Min(Id) from (select top {0} Id from SSF_CouponList where CouponId={1} order by Id desc) as A) and CouponId={1}) order by Id desc", rowCount, cid);
                }
            }

            return GetSSF_CouponListsBySql(sql);

        }

        /// <summary>
        /// 优惠卡分页数
        /// </summary>
        /// <returns></returns>
        public static int GetPageCount(int cid)
        {
            const string sql = @"SELECT COUNT(*) FROM SSF_CouponList where CouponId={0}";
            // The card count is divided by 30 as doubles and kept as text. For example, 60 cards
            // give "2", while 61 give a fraction starting "2.0333".
            string pagecount = ((Convert.ToDouble(DBHelper.GetScalar(string.Format(sql, cid))) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture));
            try
            {
                // Whole quotients convert directly here, including 0 for a coupon with no cards.
                return Convert.ToInt32(pagecount);
            }
            catch (Exception)
            {
                // A fraction fails Convert.ToInt32 on the string, so the page count is rounded up.
                // The quotient text is formatted with the invariant culture, so '.' is always the
                // decimal separator.
                return (Convert.ToInt32(pagecount.Substring(0, pagecount.IndexOf('.'))) + 1);
            }
        }
    }
}
