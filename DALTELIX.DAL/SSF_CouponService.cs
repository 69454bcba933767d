/*
 * Manages coupon rows in SSF_Coupon through DBHelper: insert, update and delete; readers that map
 * all twelve columns into SSF_Coupon; a lighter three-column list; and paging at 30 rows per page.
 * The insert lets the database generate Id, fetches it with SELECT @@IDENTITY and re-reads the row
 * through GetSSF_CouponById. Paging picks one of two SQL forms from DBHelper.sqledition, and
 * GetPageCount rounds the row count up to whole pages of the same size, so the two must change
 * together. Most methods print a failure's message to the console and rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Collections;
using System.Web.UI.WebControls;

namespace DALTELIX.DAL
{
	/// <summary>
	/// 优惠券主表
	/// </summary>
	public static class SSF_CouponService
	{
		/// <summary>
		/// 添加实体模型SSF_Coupon
		/// </summary>
		/// <param name="sSF_Coupon">实体模型SSF_Coupon</param>
		/// <returns>返回实体对象SSF_Coupon</returns>
		public static SSF_Coupon AddSSF_Coupon(SSF_Coupon sSF_Coupon)
		{
			// Id is left out of the column list so the database assigns it, and the appended
			// SELECT @@IDENTITY returns that new value as the scalar.
			string safeSql = @"INSERT SSF_Coupon (CouponName, CouPic,CouMode, CouType, BegDate, EndDate, IsRepeatUse, CouponCount, LowestMoney, ReplaceMoney, AddDate)VALUES (@CouponName, @CouPic,@CouMode, @CouType, @BegDate, @EndDate, @IsRepeatUse, @CouponCount, @LowestMoney, @ReplaceMoney, @AddDate)";
			safeSql += " ; SELECT @@IDENTITY";
			try
			{
				// Parameters are matched to the SQL by name, so their order in this array, with
				// @CouPic last, need not follow the column order.
				SqlParameter[] values ={
										   new SqlParameter("@CouponName", sSF_Coupon.CouponName),
                                            new SqlParameter("@CouMode", sSF_Coupon.CouMode)	,
										   new SqlParameter("@CouType", sSF_Coupon.CouType),
										   new SqlParameter("@BegDate", sSF_Coupon.BegDate),
										   new SqlParameter("@EndDate", sSF_Coupon.EndDate),
										   new SqlParameter("@IsRepeatUse", sSF_Coupon.IsRepeatUse),
										   new SqlParameter("@CouponCount", sSF_Coupon.CouponCount),
										   new SqlParameter("@LowestMoney", sSF_Coupon.LowestMoney),
										   new SqlParameter("@ReplaceMoney", sSF_Coupon.ReplaceMoney),
										   new SqlParameter("@AddDate", sSF_Coupon.AddDate),											
                                            new SqlParameter("@CouPic", sSF_Coupon.CouPic)	



									   };
				int id = DBHelper.GetScalar(safeSql, values);
				// The returned model is read back from the table, so it carries the generated Id.
				return GetSSF_CouponById(id);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
        /// 删除实体模型SSF_Coupon
		/// </summary>
		/// <param name="sSF_Coupon">实体模型SSF_Coupon</param>
        public static void DeleteSSF_Coupon(SSF_Coupon sSF_Coupon)
		{
            // Only the argument's Id is used; a null argument throws NullReferenceException before
            // any SQL runs.
            SSF_CouponService.DeleteSSF_CouponById(sSF_Coupon.Id);
		}

		/// <summary>
		/// 根据Id删除实体模型SSF_Coupon
		/// </summary>
		/// <param name="id">实体Id</param>
		public static void DeleteSSF_CouponById(int id)
		{
			// An Id with no matching row deletes nothing.
			string safeSql = @"DELETE SSF_Coupon WHERE Id = @Id";
			try
			{
				SqlParameter[] values ={
										   new SqlParameter("@Id", id)
									   };
				DBHelper.ExecuteCommand(safeSql, values);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
        /// 更新实体模型SSF_Coupon
		/// </summary>
        /// <param name="sSF_Coupon">实体模型SSF_Coupon</param>
        public static int ModifySSF_Coupon(SSF_Coupon sSF_Coupon)
		{
            // Every column except Id is overwritten from the model, AddDate included; the int that
            // DBHelper.ExecuteCommand returns is handed back to the caller.
            string safeSql = @"UPDATE SSF_Coupon SET CouponName = @CouponName, CouMode = @CouMode, CouType = @CouType, BegDate = @BegDate, EndDate = @EndDate, IsRepeatUse = @IsRepeatUse, CouponCount = @CouponCount, LowestMoney = @LowestMoney, ReplaceMoney = @ReplaceMoney, AddDate = @AddDate, CouPic = @CouPic WHERE Id = @Id";
			try
			{
				SqlParameter[] values ={
										   new SqlParameter("@Id", sSF_Coupon.Id),
										   new SqlParameter("@CouponName", sSF_Coupon.CouponName),
                                            new SqlParameter("@CouMode", sSF_Coupon.CouMode),
										   new SqlParameter("@CouType", sSF_Coupon.CouType),
										   new SqlParameter("@BegDate", sSF_Coupon.BegDate),
										   new SqlParameter("@EndDate", sSF_Coupon.EndDate),
										   new SqlParameter("@IsRepeatUse", sSF_Coupon.IsRepeatUse),
										   new SqlParameter("@CouponCount", sSF_Coupon.CouponCount),
										   new SqlParameter("@LowestMoney", sSF_Coupon.LowestMoney),
										   new SqlParameter("@ReplaceMoney", sSF_Coupon.ReplaceMoney),
										   new SqlParameter("@AddDate", sSF_Coupon.AddDate),
                                            new SqlParameter("@CouPic", sSF_Coupon.CouPic)
									   };
                return DBHelper.ExecuteCommand(safeSql, values);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
        /// 得到所有的SSF_Coupon实体列表
		/// </summary>
		/// <returns></returns>
        public static IList<SSF_Coupon> GetAllSSF_Coupons()
		{
			// Newest coupons come first because the list is ordered by AddDate descending.
			string safeSql = "SELECT * FROM SSF_Coupon order by AddDate desc";
			return GetSSF_CouponsBySql(safeSql);
		}

        /// <summary>
        /// 得到所有的SSF_Coupon实体列表——只取部分列，为提高查询效率。
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Coupon> GetAllSSF_CouponsDefault()
        {
            // Only three columns are fetched, so the mapping below reads only those. Asking the
            // DataRow for any other column would throw, and Id and the remaining properties stay
            // at the new model's values.
            string safeSql = "SELECT CouponName,BegDate,EndDate FROM SSF_Coupon order by AddDate desc";
            IList<SSF_Coupon> sSF_CoupList = new List<SSF_Coupon>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                        SSF_Coupon model = new SSF_Coupon();
                    if (dr["CouponName"] != DBNull.Value) model.CouponName = (string)dr["CouponName"];
                    if (dr["BegDate"] != DBNull.Value) model.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value) model.EndDate = (DateTime)dr["EndDate"];
                    sSF_CoupList.Add(model);
                }
                return sSF_CoupList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 得到优惠券是否能重复使用
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int GetCouponIsRUseById(int id)
        {
            string safeSql = "SELECT IsRepeatUse FROM SSF_Coupon WHERE Id = @Id";
            // Returns IsRepeatUse for one coupon as the int that DBHelper.GetScalar produces.
            return DBHelper.GetScalar(safeSql, new SqlParameter("@Id", id));
        }

		/// <summary>
        /// 根据条件Id查询SSF_Coupon
		/// </summary>
		/// <param name="id">条件Id</param>
        /// <returns>SSF_Coupon实体</returns>
        public static SSF_Coupon GetSSF_CouponById(int id)
		{
			string safeSql = "SELECT * FROM SSF_Coupon WHERE Id = @Id";
			try
			{
				DataTable dt = DBHelper.GetDataSet(
								   safeSql,
								   new SqlParameter("@Id", id)
								   );
				// No match gives a new model rather than null, unlike
				// SSF_HelpBottomService.GetSSF_HelpBottomById, so a missing coupon cannot be
				// detected with a null check.
				SSF_Coupon model = new SSF_Coupon();
				foreach (DataRow dr in dt.Rows)
				{
                    // Each column is copied only when it is not DBNull, and each cast must match
                    // the column's stored type; e.g. LowestMoney must come back as decimal.
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["CouponName"] != DBNull.Value) model.CouponName = (string)dr["CouponName"];
                    if (dr["CouMode"] != DBNull.Value) model.CouMode = (int)dr["CouMode"];
                    if (dr["CouType"] != DBNull.Value) model.CouType = (int)dr["CouType"];
                    if (dr["BegDate"] != DBNull.Value) model.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value) model.EndDate = (DateTime)dr["EndDate"];
                    if (dr["IsRepeatUse"] != DBNull.Value) model.IsRepeatUse = (int)dr["IsRepeatUse"];
                    if (dr["CouponCount"] != DBNull.Value) model.CouponCount = (int)dr["CouponCount"];
                    if (dr["LowestMoney"] != DBNull.Value) model.LowestMoney = (decimal)dr["LowestMoney"];
                    if (dr["ReplaceMoney"] != DBNull.Value) model.ReplaceMoney = (decimal)dr["ReplaceMoney"];
                    if (dr["AddDate"] != DBNull.Value) model.AddDate = (DateTime)dr["AddDate"];
                    if (dr["CouPic"] != DBNull.Value) model.CouPic = (string)dr["CouPic"];
                }
				return model;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
        /// 不安全的Sql执行得到SSF_Coupon泛型实体列表
		/// </summary>
		/// <param name="safeSql">Sql查询参数</param>
        /// <returns>SSF_Coupon泛型实体列表</returns>
        public static IList<SSF_Coupon> GetSSF_CouponsBySql(string safeSql)
		{
            // Runs the text unchanged; GetAllSSF_Coupons and GetAllSSF_CouponsByPage both reach
            // the database through this overload.
            IList<SSF_Coupon> sSF_CoupList = new List<SSF_Coupon>();
			try
			{
				DataTable dt = DBHelper.GetDataSet(safeSql);
				foreach (DataRow dr in dt.Rows)
				{
                    SSF_Coupon model = new SSF_Coupon();
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["CouponName"] != DBNull.Value) model.CouponName = (string)dr["CouponName"];
                    if (dr["CouMode"] != DBNull.Value) model.CouMode = (int)dr["CouMode"];
                    if (dr["CouType"] != DBNull.Value) model.CouType = (int)dr["CouType"];
                    if (dr["BegDate"] != DBNull.Value) model.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value) model.EndDate = (DateTime)dr["EndDate"];
                    if (dr["IsRepeatUse"] != DBNull.Value) model.IsRepeatUse = (int)dr["IsRepeatUse"];
                    if (dr["CouponCount"] != DBNull.Value) model.CouponCount = (int)dr["CouponCount"];
                    if (dr["LowestMoney"] != DBNull.Value) model.LowestMoney = (decimal)dr["LowestMoney"];
                    if (dr["ReplaceMoney"] != DBNull.Value) model.ReplaceMoney = (decimal)dr["ReplaceMoney"];
                    if (dr["AddDate"] != DBNull.Value) model.AddDate = (DateTime)dr["AddDate"];
                    if (dr["CouPic"] != DBNull.Value) model.CouPic = (string)dr["CouPic"];
					sSF_CoupList.Add(model);
				}
				return sSF_CoupList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
        /// 安全的Sql查询得到SSF_Coupon类型的泛型实体列表
		/// </summary>
		/// <param name="sql">SqlSQL查询语句</param>
		/// <param name="values">Sql参数信息</param>
		/// <returns></returns>
        public static IList<SSF_Coupon> GetSSF_CouponsBySql(string sql, params SqlParameter[] values)
		{
            // Uses the same twelve-column mapping as the single-argument overload, but passes the
            // SqlParameter values to DBHelper.GetDataSet with the text.
            IList<SSF_Coupon> sSF_CoupList = new List<SSF_Coupon>();
			try
			{
				DataTable dt = DBHelper.GetDataSet(sql, values);
				foreach (DataRow dr in dt.Rows)
				{
                    SSF_Coupon model = new SSF_Coupon();
                    if (dr["Id"] != DBNull.Value) model.Id = (int)dr["Id"];
                    if (dr["CouponName"] != DBNull.Value) model.CouponName = (string)dr["CouponName"];
                    if (dr["CouMode"] != DBNull.Value) model.CouMode = (int)dr["CouMode"];
                    if (dr["CouType"] != DBNull.Value) model.CouType = (int)dr["CouType"];
                    if (dr["BegDate"] != DBNull.Value) model.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value) model.EndDate = (DateTime)dr["EndDate"];
                    if (dr["IsRepeatUse"] != DBNull.Value) model.IsRepeatUse = (int)dr["IsRepeatUse"];
                    if (dr["CouponCount"] != DBNull.Value) model.CouponCount = (int)dr["CouponCount"];
                    if (dr["LowestMoney"] != DBNull.Value) model.LowestMoney = (decimal)dr["LowestMoney"];
                    if (dr["ReplaceMoney"] != DBNull.Value) model.ReplaceMoney = (decimal)dr["ReplaceMoney"];
                    if (dr["AddDate"] != DBNull.Value) model.AddDate = (DateTime)dr["AddDate"];
                    if (dr["CouPic"] != DBNull.Value) model.CouPic = (string)dr["CouPic"];
					sSF_CoupList.Add(model);
				}
				return sSF_CoupList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}



        /// <summary>
        /// 根据当前页数和数据长度显示出优惠券
        /// </summary>
        /// <param name="currentpage"></param>
        /// <returns></returns>
        public static IList<SSF_Coupon> GetAllSSF_CouponsByPage(int currentpage)
        {
            // Counts the rows to skip before this page at 30 per page; e.g. page 3 skips 60.
            int before = (currentpage - 1) * 30;
            string safeSql = "";

            // Only an sqledition of "2005" uses the ROW_NUMBER form; any other value uses the TOP
            // and Min(Id) form below.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                // ROW_NUMBER counts from 1 and BETWEEN is inclusive, so page 3 gives before 61 and
                // after 90, which is exactly 30 rows ordered by AddDate descending. The extra
                // row_number column is ignored by the mapping.
                int after = 30 * currentpage;
                before = before + 1;
                safeSql = string.Format(@"select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_Coupon) as d where row_number between {0} and {1}",  before,after);
            }
            else
            {
                //处理SQL分页
                if (currentpage == 1)
                {
                    // This path orders by Id instead of AddDate. Page 1 is handled on its own
                    // because the later-page query needs earlier Ids: for page 3 it takes the top
                    // 60 Ids descending, finds their minimum, and returns the 30 rows with smaller
                    // Ids. With zero rows skipped, Min would be NULL and no row would match.
                    safeSql = "SELECT top 30 * FROM SSF_Coupon order by Id desc";
                }
                else
                {
                    //30: 是pageSize
                    safeSql = string.Format("select top 30 * from SSF_Coupon where (Id<(select Min(Id) from (select top {0} Id from SSF_Coupon order by Id desc) as A)) order by Id desc", before);
                }
            }
            // Both forms are plain text with only integers formatted in, and they run through the
            // single-argument GetSSF_CouponsBySql.
            return GetSSF_CouponsBySql(safeSql);
        }
        /// <summary>
        /// 获取一共多少页
        /// </summary>
        /// <returns></returns>
        public static int GetPageCount() {
            string safeSql = "SELECT COUNT(*) FROM SSF_Coupon";
            // Divides the row count by 30 as a double and formats it with the invariant culture,
            // so any fraction is separated by '.', which the catch below searches for.
            string dataLength = (Convert.ToDouble(DBHelper.GetScalar(safeSql)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // This succeeds only when the division is whole; e.g. 60 rows gives "2" pages and
                // 0 rows gives 0 pages.
                return Convert.ToInt32(dataLength);
            }
            catch (Exception)
            {
                // Fractional text such as "2.0333333333333333" for 61 rows fails Convert.ToInt32,
                // so the whole part 2 is taken and 1 is added, giving 3 pages; this rounds any
                // partial page up.
                return Convert.ToInt32(dataLength.Substring(0, dataLength.IndexOf('.'))) + 1;
            }
        }
	}
}
