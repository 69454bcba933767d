/*
 * Keeps member level definitions in SSF_MemberDJ and finds where a points total sits among them.
 * Ordinary levels (IsTS 0) form a ladder ordered by the required points DJJF. The ladder queries
 * return the levels reached, the levels still ahead, the next level, and the lowest and highest
 * rungs; special levels (IsTS 1) are left out of every one of them. All reads go through
 * GetSSF_MemberDJsBySql; GetFirst reduces a list to one record or null, and ToPaged wraps a list
 * in a PagedDataSource for data binding. Errors are printed to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 会员等级服务。IsTS=0 的普通等级按积分 DJJF 升级；IsTS=1 的特殊等级（会员组）由后台指定。
    /// </summary>
    public static class SSF_MemberDJService
    {
        /// <summary>
        ///	 添加一条数据
        /// </summary>
        public static SSF_MemberDJ AddSSF_MemberDJ(SSF_MemberDJ sSF_MemberDJ)
        {
            // The columns and the VALUES are matched by position, so they must change together
            // with the parameter array.
            string safeSql = "INSERT SSF_MemberDJ (DJName, DJPic, DJOrderId, DJJF, Discount, IsTS)";
            safeSql += "VALUES (@DJName, @DJPic, @DJOrderId, @DJJF, @Discount, @IsTS)";
            // 获取插入后自动生成的ID
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@DJName", sSF_MemberDJ.DJName), 
					new SqlParameter("@DJPic", sSF_MemberDJ.DJPic), 
					new SqlParameter("@DJOrderId", sSF_MemberDJ.DJOrderId), 
					new SqlParameter("@DJJF", sSF_MemberDJ.DJJF), 
					new SqlParameter("@Discount", sSF_MemberDJ.Discount), 
					new SqlParameter("@IsTS", sSF_MemberDJ.IsTS)
				};

                // The new Id from the identity select is used to read the stored row back.
                int Id = DBHelper.GetScalar(safeSql, prams);
                return GetSSF_MemberDJById(Id);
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
        public static void DeleteSSF_MemberDJ(SSF_MemberDJ sSF_MemberDJ)
        {
            DeleteSSF_MemberDJById(sSF_MemberDJ.Id);
        }

        /// <summary>
        ///	 根据主键删除记录
        /// </summary>
        public static void DeleteSSF_MemberDJById(int id)
        {
            string safeSql = "DELETE SSF_MemberDJ WHERE Id = @Id";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", id)
				};

                // The row count is dropped, so an unknown Id deletes nothing and raises no error.
                DBHelper.ExecuteCommand(safeSql, prams);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 修改数据，有记录被修改时返回 true
        /// </summary>
        public static bool ModifySSF_MemberDJ(SSF_MemberDJ sSF_MemberDJ)
        {
            // IsShowLogin is not in the SET list, so an update keeps its stored value whatever the
            // model holds.
            string safeSql = "UPDATE SSF_MemberDJ SET DJName = @DJName, DJPic = @DJPic, DJOrderId = @DJOrderId, DJJF = @DJJF, Discount = @Discount, IsTS = @IsTS WHERE Id = @Id";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", sSF_MemberDJ.Id), 
					new SqlParameter("@DJName", sSF_MemberDJ.DJName), 
					new SqlParameter("@DJPic", sSF_MemberDJ.DJPic), 
					new SqlParameter("@DJOrderId", sSF_MemberDJ.DJOrderId), 
					new SqlParameter("@DJJF", sSF_MemberDJ.DJJF), 
					new SqlParameter("@Discount", sSF_MemberDJ.Discount), 
					new SqlParameter("@IsTS", sSF_MemberDJ.IsTS)
				};

                // This turns the affected row count into true when a level with this Id exists.
                return DBHelper.ExecuteCommand(safeSql, prams) > 0;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 取得全部等级，按排序号
        /// </summary>
        public static IList<SSF_MemberDJ> GetAllSSF_MemberDJs()
        {
            // DJOrderId is the display order and is separate from DJJF, so this order can differ
            // from the points ladder.
            return GetSSF_MemberDJsBySql("SELECT * FROM SSF_MemberDJ order by DJOrderId");
        }

        /// <summary>
        ///	 根据主键获取记录，没有时返回 null
        /// </summary>
        public static SSF_MemberDJ GetSSF_MemberDJById(int id)
        {
            return GetFirst(GetSSF_MemberDJsBySql("SELECT * FROM SSF_MemberDJ WHERE Id = @Id", new SqlParameter("@Id", id)));
        }

        /// <summary>
        /// 全部等级（列表页、商品会员价）
        /// </summary>
        public static PagedDataSource GetAllSSF_MemberDJsList()
        {
            return ToPaged(GetAllSSF_MemberDJs());
        }

        /// <summary>
        /// 特殊等级（会员组，IsTS=1）
        /// </summary>
        public static PagedDataSource GetAllSSF_MemberDJNew()
        {
            return ToPaged(GetSSF_MemberDJsBySql("SELECT * FROM SSF_MemberDJ WHERE IsTS = 1 order by DJOrderId"));
        }

        /// <summary>
        /// 普通等级（IsTS=0），按所需积分从低到高
        /// </summary>
        public static PagedDataSource GetSSF_MemberDJs()
        {
            // This is ordered by DJJF, the same ladder that the points queries walk, rather than
            // by DJOrderId.
            return ToPaged(GetSSF_MemberDJsBySql("SELECT * FROM SSF_MemberDJ WHERE IsTS = 0 order by DJJF"));
        }

        /// <summary>
        /// 登录时显示的等级（IsShowLogin=1）
        /// </summary>
        public static PagedDataSource GetSSF_MemberDJss()
        {
            return ToPaged(GetSSF_MemberDJsBySql("SELECT * FROM SSF_MemberDJ WHERE IsShowLogin = 1 order by DJOrderId"));
        }

        /// <summary>
        /// 积分已达到的普通等级，所需积分从高到低，首项即当前等级
        /// </summary>
        public static IList<SSF_MemberDJ> GetSSF_MemberDJByJF(long jf)
        {
            // Example: with a ladder of 0, 500, 2000 and 5000 and a jf of 800, the result is [500,
            // 0]. A level whose DJJF equals jf counts as reached, and a jf below the lowest DJJF
            // gives an empty list.
            return GetSSF_MemberDJsBySql("SELECT * FROM SSF_MemberDJ WHERE IsTS = 0 and DJJF <= @JF order by DJJF desc", new SqlParameter("@JF", jf));
        }

        /// <summary>
        /// 积分尚未达到的普通等级，所需积分从低到高，首项即下一等级
        /// </summary>
        public static IList<SSF_MemberDJ> GetSSF_MemberLastDJByJF(long jf)
        {
            // With the same ladder, a jf of 800 gives [2000, 5000]; at 5000 or more the list is
            // empty.
            return GetSSF_MemberDJsBySql("SELECT * FROM SSF_MemberDJ WHERE IsTS = 0 and DJJF > @JF order by DJJF", new SqlParameter("@JF", jf));
        }

        /// <summary>
        /// 积分尚未达到的普通等级，所需积分从高到低，末项即下一等级
        /// </summary>
        public static IList<SSF_MemberDJ> GetSSF_MemberLastDJByJFs(long jf)
        {
            // With the same ladder, a jf of 800 gives [5000, 2000], so the next level is the last
            // item.
            return GetSSF_MemberDJsBySql("SELECT * FROM SSF_MemberDJ WHERE IsTS = 0 and DJJF > @JF order by DJJF desc", new SqlParameter("@JF", jf));
        }

        /// <summary>
        /// 下一等级；已是最高等级时返回 null
        /// </summary>
        public static SSF_MemberDJ GetLastDJByJF(long jf)
        {
            // TOP 1 on ascending DJJF picks the smallest requirement above jf. With the ladder
            // above, a jf of 500 gives the 2000 level, because reaching exactly 500 already counts
            // as that level.
            return GetFirst(GetSSF_MemberDJsBySql("SELECT TOP 1 * FROM SSF_MemberDJ WHERE IsTS = 0 and DJJF > @JF order by DJJF", new SqlParameter("@JF", jf)));
        }

        /// <summary>
        /// 最高的普通等级；没有时返回 null
        /// </summary>
        public static SSF_MemberDJ GetSSF_MemberDJLast()
        {
            // Levels tied on DJJF are settled by whatever order the database returns.
            return GetFirst(GetSSF_MemberDJsBySql("SELECT TOP 1 * FROM SSF_MemberDJ WHERE IsTS = 0 order by DJJF desc"));
        }

        /// <summary>
        /// 最低的普通等级（新会员的等级）；没有时返回 null
        /// </summary>
        public static SSF_MemberDJ GetSSF_MemberDJOne()
        {
            // Callers must handle null when no ordinary level exists.
            return GetFirst(GetSSF_MemberDJsBySql("SELECT TOP 1 * FROM SSF_MemberDJ WHERE IsTS = 0 order by DJJF"));
        }

        /// <summary>
        /// 全部等级（会员列表的等级筛选）
        /// </summary>
        public static IList<SSF_MemberDJ> GetMemberDJList()
        {
            // This returns the same rows, in the same DJOrderId order, as GetAllSSF_MemberDJs.
            return GetAllSSF_MemberDJs();
        }

        /// <summary>
        ///	 按照SQL语句查询，值以参数传入
        /// </summary>
        public static IList<SSF_MemberDJ> GetSSF_MemberDJsBySql(string sql, params SqlParameter[] values)
        {
            // Because it is public, it can receive any statement, and that statement must return
            // all eight columns read below, IsShowLogin included, or indexing the row throws.
            List<SSF_MemberDJ> list = new List<SSF_MemberDJ>();
            try
            {
                DataTable data = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in data.Rows)
                {
                    SSF_MemberDJ model = new SSF_MemberDJ();
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];

                    if (row["DJName"] != DBNull.Value) model.DJName = (string)row["DJName"];

                    if (row["DJPic"] != DBNull.Value) model.DJPic = (string)row["DJPic"];

                    if (row["DJOrderId"] != DBNull.Value) model.DJOrderId = (int)row["DJOrderId"];

                    // DJJF is unboxed as long, so the column must be bigint; the points queries
                    // pass jf as long to match.
                    if (row["DJJF"] != DBNull.Value) model.DJJF = (long)row["DJJF"];

                    // Discount is unboxed as decimal, and IsTS and IsShowLogin below are unboxed
                    // as int, so the column types must match exactly.
                    if (row["Discount"] != DBNull.Value) model.Discount = (decimal)row["Discount"];

                    if (row["IsTS"] != DBNull.Value) model.IsTS = (int)row["IsTS"];

                    if (row["IsShowLogin"] != DBNull.Value) model.IsShowLogin = (int)row["IsShowLogin"];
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

        private static SSF_MemberDJ GetFirst(IList<SSF_MemberDJ> list)
        {
            return list.Count > 0 ? list[0] : null;
        }

        private static PagedDataSource ToPaged(IList<SSF_MemberDJ> list)
        {
            // Only DataSource is set and AllowPaging stays at its default of false, so a bound
            // control receives every level in the list.
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = list;
            return pds;
        }
    }
}
