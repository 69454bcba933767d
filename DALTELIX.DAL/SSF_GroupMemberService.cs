/*
 * Stores and reads member group-buy records in table SSF_GroupMember with parameterized SQL. Add,
 * modify and delete build their own commands, the record queries all go through
 * GetSSF_GroupMembersBySql, which turns result rows into SSF_GroupMember objects, and the count
 * uses GetScalar directly. Add reads back the new row by its identity, so the caller gets the
 * stored values. Exceptions caught here are written to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 常用团购记录服务。MemId 是会员的 UserId，ProId 是商品 Id，IsOrder：0 未下单，1 已下单。
    /// </summary>
    public static class SSF_GroupMemberService
    {
        /// <summary>
        ///	 添加一条数据
        /// </summary>
        public static SSF_GroupMember AddSSF_GroupMember(SSF_GroupMember sSF_GroupMember)
        {
            // The batch ends with SELECT @@IDENTITY, so one round trip inserts the row and returns
            // its new Id.
            string safeSql = "INSERT SSF_GroupMember (MemId, ProId, GUnitPrice, Gcount, IsOrder, AddDate)";
            safeSql += "VALUES (@MemId, @ProId, @GUnitPrice, @Gcount, @IsOrder, @AddDate)";
            // 获取插入后自动生成的ID
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@MemId", sSF_GroupMember.MemId), 
					new SqlParameter("@ProId", sSF_GroupMember.ProId), 
					new SqlParameter("@GUnitPrice", sSF_GroupMember.GUnitPrice), 
					new SqlParameter("@Gcount", sSF_GroupMember.Gcount), 
					new SqlParameter("@IsOrder", sSF_GroupMember.IsOrder), 
					new SqlParameter("@AddDate", sSF_GroupMember.AddDate)
				};

                // The new Id is used to reload the row, so the returned object carries the values
                // as stored, including Id.
                int Id = DBHelper.GetScalar(safeSql, prams);
                return GetSSF_GroupMemberById(Id);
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
        public static void DeleteSSF_GroupMember(SSF_GroupMember sSF_GroupMember)
        {
            // Only the Id of the passed object is used; its other fields are ignored.
            DeleteSSF_GroupMemberById(sSF_GroupMember.Id);
        }

        /// <summary>
        ///	 根据主键删除记录
        /// </summary>
        public static void DeleteSSF_GroupMemberById(int id)
        {
            // Deleting an Id with no row affects nothing and raises no error here.
            string safeSql = "DELETE SSF_GroupMember WHERE Id = @Id";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", id)
				};

                DBHelper.ExecuteCommand(safeSql, prams);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 修改数据
        /// </summary>
        public static int ModifySSF_GroupMember(SSF_GroupMember sSF_GroupMember)
        {
            // Every column is overwritten, so the caller must pass a fully loaded object; fields
            // left at defaults are written as such.
            string safeSql = "UPDATE SSF_GroupMember SET MemId = @MemId, ProId = @ProId, GUnitPrice = @GUnitPrice, Gcount = @Gcount, IsOrder = @IsOrder, AddDate = @AddDate WHERE Id = @Id";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", sSF_GroupMember.Id), 
					new SqlParameter("@MemId", sSF_GroupMember.MemId), 
					new SqlParameter("@ProId", sSF_GroupMember.ProId), 
					new SqlParameter("@GUnitPrice", sSF_GroupMember.GUnitPrice), 
					new SqlParameter("@Gcount", sSF_GroupMember.Gcount), 
					new SqlParameter("@IsOrder", sSF_GroupMember.IsOrder), 
					new SqlParameter("@AddDate", sSF_GroupMember.AddDate)
				};

                // Returns the result of DBHelper.ExecuteCommand, unlike Delete, which discards it.
                return DBHelper.ExecuteCommand(safeSql, prams);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 取得全部记录，新的在前
        /// </summary>
        public static IList<SSF_GroupMember> GetAllSSF_GroupMembers()
        {
            return GetSSF_GroupMembersBySql("SELECT * FROM SSF_GroupMember order by AddDate desc");
        }

        /// <summary>
        ///	 根据主键获取记录，没有时返回 null
        /// </summary>
        public static SSF_GroupMember GetSSF_GroupMemberById(int id)
        {
            List<SSF_GroupMember> list = GetSSF_GroupMembersBySql("SELECT * FROM SSF_GroupMember WHERE Id = @Id", new SqlParameter("@Id", id));
            // Only the first row is used; an unknown Id gives null rather than an exception.
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 某商品的全部团购记录
        /// </summary>
        public static List<SSF_GroupMember> GetSSF_GroupMemberByProId(int proId)
        {
            // This query has no ordering, so rows come in whatever order the database returns
            // them.
            return GetSSF_GroupMembersBySql("SELECT * FROM SSF_GroupMember WHERE ProId = @ProId", new SqlParameter("@ProId", proId));
        }

        /// <summary>
        /// 会员的全部团购记录，新的在前
        /// </summary>
        public static IList<SSF_GroupMember> GetSSF_GroupMemberByUserId(string userId)
        {
            return GetSSF_GroupMembersBySql("SELECT * FROM SSF_GroupMember WHERE MemId = @MemId order by AddDate desc", new SqlParameter("@MemId", userId));
        }

        /// <summary>
        /// 会员对某商品（pronumber 为商品 Id）按某单价的团购记录；IsOrder 为 2 时不论是否已下单
        /// </summary>
        public static IList<SSF_GroupMember> GetSSF_GroupMemberByUserIdProId(string userid, string pronumber, decimal gUnitPrice, int IsOrder)
        {
            string safeSql = "SELECT * FROM SSF_GroupMember WHERE MemId = @MemId and ProId = @ProId and GUnitPrice = @GUnitPrice";
            // Example: IsOrder 0 adds the clause and matches only not-yet-ordered records, while 2
            // leaves it out so both states match.
            if (IsOrder != 2)
            {
                safeSql += " and IsOrder = @IsOrder";
            }
            // @IsOrder is always supplied, even when the clause was left out; the unused parameter
            // does not change the result.
            return GetSSF_GroupMembersBySql(safeSql,
                new SqlParameter("@MemId", userid),
                new SqlParameter("@ProId", pronumber),
                new SqlParameter("@GUnitPrice", gUnitPrice),
                new SqlParameter("@IsOrder", IsOrder));
        }

        /// <summary>
        /// 会员在时段内对某商品（pronumber 为商品 Id）的团购记录
        /// </summary>
        public static IList<SSF_GroupMember> GetSSF_GroupMemberByUserIdProIdDate(string userid, string pronumber, string staDate, string endDate)
        {
            // Both ends of the range are inclusive; a date-only endDate converts to midnight, so
            // later records of that day are not matched.
            string safeSql = "SELECT * FROM SSF_GroupMember WHERE MemId = @MemId and ProId = @ProId and AddDate >= @StaDate and AddDate <= @EndDate order by AddDate desc";
            // Text that Convert.ToDateTime cannot parse throws FormatException before the query
            // runs.
            return GetSSF_GroupMembersBySql(safeSql,
                new SqlParameter("@MemId", userid),
                new SqlParameter("@ProId", pronumber),
                new SqlParameter("@StaDate", Convert.ToDateTime(staDate)),
                new SqlParameter("@EndDate", Convert.ToDateTime(endDate)));
        }

        /// <summary>
        /// 时段内某商品已团购的件数（Gcount 之和）；userid 为空时统计全部会员
        /// </summary>
        public static int GetSSF_GroupMemberByUserIdProIdDateCount(string userid, int pronumber, string staDate, string endDate)
        {
            string safeSql = "SELECT SUM(Gcount) FROM SSF_GroupMember WHERE ProId = @ProId and AddDate >= @StaDate and AddDate <= @EndDate";
            // The member filter is added only for a non-empty userid, while @MemId is always
            // passed, with null replaced by an empty string.
            if (!string.IsNullOrEmpty(userid))
            {
                safeSql += " and MemId = @MemId";
            }
            // 没有记录时 SUM 为 NULL，GetScalar 返回 0
            return DBHelper.GetScalar(safeSql,
                new SqlParameter("@ProId", pronumber),
                new SqlParameter("@StaDate", Convert.ToDateTime(staDate)),
                new SqlParameter("@EndDate", Convert.ToDateTime(endDate)),
                new SqlParameter("@MemId", userid ?? ""));
        }

        /// <summary>
        ///	 按照SQL语句查询，值以参数传入
        /// </summary>
        private static List<SSF_GroupMember> GetSSF_GroupMembersBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_GroupMember> list = new List<SSF_GroupMember>();
            try
            {
                DataTable data = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in data.Rows)
                {
                    SSF_GroupMember model = new SSF_GroupMember();
                    // Each column is copied only when it is not DBNull, so a NULL leaves the
                    // property at its default.
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];

                    if (row["MemId"] != DBNull.Value) model.MemId = (string)row["MemId"];

                    // The casts unbox directly, so a column whose database type differs from the
                    // cast type throws InvalidCastException, which the catch below logs and
                    // rethrows.
                    if (row["ProId"] != DBNull.Value) model.ProId = (int)row["ProId"];

                    if (row["GUnitPrice"] != DBNull.Value) model.GUnitPrice = (decimal)row["GUnitPrice"];

                    if (row["Gcount"] != DBNull.Value) model.Gcount = (int)row["Gcount"];

                    if (row["IsOrder"] != DBNull.Value) model.IsOrder = (int)row["IsOrder"];

                    if (row["AddDate"] != DBNull.Value) model.AddDate = (DateTime)row["AddDate"];
                    list.Add(model);
                }
                // An empty result gives an empty list, never null.
                return list;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
