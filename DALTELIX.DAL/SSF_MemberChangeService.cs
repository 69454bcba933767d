/*
 * Keeps member exchange records in SSF_MemberChange, where each record links a member to a coupon
 * or a gift by ChangeId and ChangeType, and reads them back through DBHelper with parameterized
 * SQL. Every read that returns SSF_MemberChange objects goes through GetSSF_MemberChangesBySql,
 * which maps each DataRow and leaves a property at its default when the column is NULL. The
 * lookups differ only in how they filter on member, ChangeId and type codes. The coupon query
 * instead joins out to the coupon tables and returns a raw DataTable. Errors are printed to the
 * console and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 会员换购记录服务。ChangeType：0 积分兑换礼品，1 积分兑换优惠券（购物车换购商品也记为 1），4 发放的优惠券，5 活动赠送礼品；
    /// 优惠券记录的 ChangeId 是 SSF_CouponList.Id，礼品记录的 ChangeId 是 SSF_Gift.Id。
    /// </summary>
    public static class SSF_MemberChangeService
    {
        /// <summary>
        ///	 添加一条数据
        /// </summary>
        public static SSF_MemberChange AddSSF_MemberChange(SSF_MemberChange sSF_MemberChange)
        {
            // The column list and the VALUES list are matched by position, so a new column must be
            // added to both and to the parameter array below.
            string safeSql = "INSERT SSF_MemberChange (MemberId, ChangeId, ChangeType, ChangeDate)";
            safeSql += "VALUES (@MemberId, @ChangeId, @ChangeType, @ChangeDate)";
            // 获取插入后自动生成的ID
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@MemberId", sSF_MemberChange.MemberId), 
					new SqlParameter("@ChangeId", sSF_MemberChange.ChangeId), 
					new SqlParameter("@ChangeType", sSF_MemberChange.ChangeType), 
					new SqlParameter("@ChangeDate", sSF_MemberChange.ChangeDate)
				};

                // GetScalar runs the insert and the identity select as one batch and gives back
                // the new row's Id.
                int Id = DBHelper.GetScalar(safeSql, prams);
                // Reading the row back gives the caller what the database stored, including the
                // generated Id, rather than the object it passed in.
                return GetSSF_MemberChangeById(Id);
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
        public static void DeleteSSF_MemberChange(SSF_MemberChange sSF_MemberChange)
        {
            DeleteSSF_MemberChangeById(sSF_MemberChange.Id);
        }

        /// <summary>
        ///	 根据主键删除记录
        /// </summary>
        public static void DeleteSSF_MemberChangeById(int id)
        {
            string safeSql = "DELETE SSF_MemberChange WHERE Id = @Id";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", id)
				};

                // The affected row count is dropped, so deleting an Id that does not exist
                // finishes without any sign.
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
        public static int ModifySSF_MemberChange(SSF_MemberChange sSF_MemberChange)
        {
            // All four data columns are overwritten from the model, so to change one field, pass a
            // fully loaded record such as one from GetSSF_MemberChangeById.
            string safeSql = "UPDATE SSF_MemberChange SET MemberId = @MemberId, ChangeId = @ChangeId, ChangeType = @ChangeType, ChangeDate = @ChangeDate WHERE Id = @Id";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", sSF_MemberChange.Id), 
					new SqlParameter("@MemberId", sSF_MemberChange.MemberId), 
					new SqlParameter("@ChangeId", sSF_MemberChange.ChangeId), 
					new SqlParameter("@ChangeType", sSF_MemberChange.ChangeType), 
					new SqlParameter("@ChangeDate", sSF_MemberChange.ChangeDate)
				};

                // The result is the affected row count: 1 when a row has this Id, and 0 when none
                // does.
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
        public static IList<SSF_MemberChange> GetAllSSF_MemberChanges()
        {
            return GetSSF_MemberChangesBySql("SELECT * FROM SSF_MemberChange order by ChangeDate desc");
        }

        /// <summary>
        ///	 根据主键获取记录，没有时返回 null
        /// </summary>
        public static SSF_MemberChange GetSSF_MemberChangeById(int id)
        {
            IList<SSF_MemberChange> list = GetSSF_MemberChangesBySql("SELECT * FROM SSF_MemberChange WHERE Id = @Id", new SqlParameter("@Id", id));
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 会员的两类换购记录，如礼品（0,5）或优惠券（1,4），新的在前
        /// </summary>
        public static IList<SSF_MemberChange> GetSSF_MemberChangeByUserId(string userId, int type, int type2)
        {
            // type and type2 are ORed, so passing the same code twice selects a single ChangeType;
            // for example (1, 4) returns a member's redeemed and issued coupons.
            string safeSql = "SELECT * FROM SSF_MemberChange WHERE MemberId = @MemberId and (ChangeType = @Type or ChangeType = @Type2) order by ChangeDate desc";
            return GetSSF_MemberChangesBySql(safeSql,
                new SqlParameter("@MemberId", userId),
                new SqlParameter("@Type", type),
                new SqlParameter("@Type2", type2));
        }

        /// <summary>
        /// 会员持有的、在有效期内且订单金额超过最低消费的优惠券：列 Id（SSF_CouponList.Id）和 CouponName
        /// </summary>
        public static DataTable GetSSF_MyCouponByUserId(string UserId, decimal money)
        {
            // ChangeId leads to an SSF_CouponList row, and its CouponId leads to the SSF_Coupon
            // row that holds the name, the minimum spend and the validity dates; records whose
            // list or coupon row is missing drop out of the inner joins. LowestMoney must be
            // strictly below money: with LowestMoney 100, an order of 100 gets nothing and an
            // order of 100.01 qualifies. The date window uses the database server's clock.
            string safeSql = "SELECT l.Id, c.CouponName FROM SSF_MemberChange m"
                + " INNER JOIN SSF_CouponList l ON l.Id = m.ChangeId"
                + " INNER JOIN SSF_Coupon c ON c.Id = l.CouponId"
                + " WHERE m.MemberId = @MemberId and m.ChangeType in (1, 4) and c.LowestMoney < @Money"
                + " and c.BegDate <= getdate() and c.EndDate >= getdate()";
            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@MemberId", UserId), 
					new SqlParameter("@Money", money)
				};

                // The DataTable is returned as it is, so callers bind to the Id and CouponName
                // columns named in the select.
                return DBHelper.GetDataSet(safeSql, prams);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 会员持有的某张优惠券（couponId 为 SSF_CouponList.Id）的记录，没有时返回 null
        /// </summary>
        public static SSF_MemberChange GetSSF_MemberChangeByUserIdCoupon(string UserId, int couponId)
        {
            // Limiting to types 1 and 4 stops a gift record whose ChangeId carries the same number
            // from matching.
            string safeSql = "SELECT * FROM SSF_MemberChange WHERE MemberId = @MemberId and ChangeId = @ChangeId and ChangeType in (1, 4)";
            IList<SSF_MemberChange> list = GetSSF_MemberChangesBySql(safeSql,
                new SqlParameter("@MemberId", UserId),
                new SqlParameter("@ChangeId", couponId));
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// 会员对某礼品的积分兑换记录（ChangeType=0）
        /// </summary>
        public static IList<SSF_MemberChange> GetSSF_MemberChangeByUserIdCoupons(string UserId, int couponId)
        {
            // couponId is compared with the ChangeId of type 0 rows, so here it holds the Id of a
            // gift.
            string safeSql = "SELECT * FROM SSF_MemberChange WHERE MemberId = @MemberId and ChangeId = @ChangeId and ChangeType = 0";
            return GetSSF_MemberChangesBySql(safeSql,
                new SqlParameter("@MemberId", UserId),
                new SqlParameter("@ChangeId", couponId));
        }

        /// <summary>
        /// 某礼品的全部积分兑换记录（ChangeType=0）
        /// </summary>
        public static IList<SSF_MemberChange> GetSSF_MemberChangeByCoupon(int couponId)
        {
            // This covers all members, so the list length is the number of times the gift has been
            // redeemed with points.
            string safeSql = "SELECT * FROM SSF_MemberChange WHERE ChangeId = @ChangeId and ChangeType = 0";
            return GetSSF_MemberChangesBySql(safeSql, new SqlParameter("@ChangeId", couponId));
        }

        /// <summary>
        ///	 按照SQL语句查询，值以参数传入
        /// </summary>
        private static IList<SSF_MemberChange> GetSSF_MemberChangesBySql(string sql, params SqlParameter[] values)
        {
            // The statement passed in must return all five columns read below, or indexing the row
            // throws.
            List<SSF_MemberChange> list = new List<SSF_MemberChange>();
            try
            {
                DataTable data = DBHelper.GetDataSet(sql, values);
                // No rows gives an empty list, never null, and the Count checks in the
                // single-record lookups rely on that.
                foreach (DataRow row in data.Rows)
                {
                    SSF_MemberChange model = new SSF_MemberChange();
                    // These are unboxing casts, so each column's database type must map exactly to
                    // the property type (int, string, DateTime), or an InvalidCastException is
                    // thrown.
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];

                    if (row["MemberId"] != DBNull.Value) model.MemberId = (string)row["MemberId"];

                    if (row["ChangeId"] != DBNull.Value) model.ChangeId = (int)row["ChangeId"];

                    if (row["ChangeType"] != DBNull.Value) model.ChangeType = (int)row["ChangeType"];

                    if (row["ChangeDate"] != DBNull.Value) model.ChangeDate = (DateTime)row["ChangeDate"];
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
    }
}
