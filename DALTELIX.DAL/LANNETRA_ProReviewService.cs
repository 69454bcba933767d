/*
 * Stores, lists and pages product reviews in the LANNETRA_ProReview table through DBHelper,
 * mapping rows onto the model that LANNETRA_ProReview aliases here. Lookups build a SQL string and
 * hand it to one of the two GetLANNETRA_ProReviewsBySql overloads. Those overloads copy each
 * non-DBNull column onto a new entity by column name. GetProReviewListByPage and GetPageCount
 * share a page size of 30 and the same Verify filter, so a page number from one fits the other.
 * Most failures are logged to the console and rethrown; GetProReview instead returns -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DALTELIX.Models;
using LANNETRA_ProReview = DALTELIX.Models.SSF_ProReview;

namespace DALTELIX.DAL
{
    /// <summary>
    /// Holds no state; each method issues its own DBHelper call.
    /// </summary>
    public static class LANNETRA_ProReviewService
    {
        /// <summary>
        /// 添加一个SSF_ProReview实体
        /// </summary>
        public static LANNETRA_ProReview AddLANNETRA_ProReview(LANNETRA_ProReview lanneTra_ProReview)
        {
            // ReviewDate, Verify and the counters are written exactly as the caller set them;
            // nothing here stamps the date or resets counts.
            string safeSql = "INSERT LANNETRA_ProReview (ProNumber, UserId, Subject, ReviewContent, Verify, ReviewDate, ReplayCount, RecommendCount, Mark, ReviewIp)"
                + "VALUES (@ProNumber, @UserId, @Subject, @ReviewContent, @Verify, @ReviewDate, @ReplayCount, @RecommendCount, @Mark, @ReviewIp)";
            // Appending the identity query makes the insert batch return the new Id to GetScalar.
            safeSql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] values = {
				new SqlParameter("@ProNumber",  lanneTra_ProReview.ProNumber),
				new SqlParameter("@UserId",  lanneTra_ProReview.UserId),
				new SqlParameter("@Subject",  lanneTra_ProReview.Subject),
				new SqlParameter("@ReviewContent",  lanneTra_ProReview.ReviewContent),
				new SqlParameter("@Verify",  lanneTra_ProReview.Verify),
				new SqlParameter("@ReviewDate",  lanneTra_ProReview.ReviewDate),
				new SqlParameter("@ReplayCount",  lanneTra_ProReview.ReplayCount),
				new SqlParameter("@RecommendCount",  lanneTra_ProReview.RecommendCount),
				new SqlParameter("@Mark",  lanneTra_ProReview.Mark),
				new SqlParameter("@ReviewIp",  lanneTra_ProReview.ReviewIp)};
                // The int id widens to long when it is passed to GetLANNETRA_ProReviewById.
                int id = DBHelper.GetScalar(safeSql,values);
                // The stored row is reread, so a caller gets null if that read finds nothing, not
                // the argument it passed in.
                return GetLANNETRA_ProReviewById(id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }



        /// <summary>
        /// 删除一个SSF_ProReview实体
        /// </summary>
        /// <param name="lanneTra_ProReview">实体对象</param>
        public static void DeleteLANNETRA_ProReview(LANNETRA_ProReview lanneTra_ProReview)
        {
            // Only Id is used; the rest of the entity is ignored.
            DeleteLANNETRA_ProReviewById(lanneTra_ProReview.Id);
        }



        /// <summary>
        /// 删除一个SSF_ProReview实体
        /// </summary>
        /// <param name="id">LANNETRA_ProReview编号</param>
        public static void DeleteLANNETRA_ProReviewById(long id)
        {
            string safeSql = "DELETE LANNETRA_ProReview WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
				new SqlParameter("@Id",  id)};
                // Unlike the category service, the result of ExecuteCommand is discarded, so
                // deleting a missing Id looks the same to the caller as a successful delete.
                DBHelper.ExecuteCommand(safeSql,values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }



        /// <summary>
        ///修改一个SSF_ProReview实体
        /// </summary>
        /// <param name="lanneTra_ProReview">LANNETRA_ProReview实体对象</param>
        public static void ModifyLANNETRA_ProReview(LANNETRA_ProReview lanneTra_ProReview)
        {
            // All ten data columns are replaced from the entity, including ReviewDate and both
            // counters, so changing only Verify still needs an entity loaded with
            // GetLANNETRA_ProReviewById.
            string safeSql = "UPDATE LANNETRA_ProReview SET ProNumber = @ProNumber, UserId = @UserId, Subject = @Subject, ReviewContent = @ReviewContent, Verify = @Verify, ReviewDate = @ReviewDate, ReplayCount = @ReplayCount, RecommendCount = @RecommendCount, Mark = @Mark, ReviewIp = @ReviewIp"
                + " WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
				new SqlParameter("@Id",  lanneTra_ProReview.Id),
				new SqlParameter("@ProNumber",  lanneTra_ProReview.ProNumber),
				new SqlParameter("@UserId",  lanneTra_ProReview.UserId),
				new SqlParameter("@Subject",  lanneTra_ProReview.Subject),
				new SqlParameter("@ReviewContent",  lanneTra_ProReview.ReviewContent),
				new SqlParameter("@Verify",  lanneTra_ProReview.Verify),
				new SqlParameter("@ReviewDate",  lanneTra_ProReview.ReviewDate),
				new SqlParameter("@ReplayCount",  lanneTra_ProReview.ReplayCount),
				new SqlParameter("@RecommendCount",  lanneTra_ProReview.RecommendCount),
				new SqlParameter("@Mark",  lanneTra_ProReview.Mark),
				new SqlParameter("@ReviewIp",  lanneTra_ProReview.ReviewIp)};
                DBHelper.ExecuteCommand(safeSql,values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        #region 以下为公共方法

        /// <summary>
        /// 获取所有的SSF_ProReview实体
        /// </summary>
        /// <returns>LANNETRA_ProReview实体集</returns>
        public static IList<LANNETRA_ProReview> GetAllLANNETRA_ProReviews()
        {
            // SELECT * is used throughout this class, so the table must keep every column the
            // mapper reads; extra columns are ignored.
            string safeSql = "SELECT * FROM LANNETRA_ProReview order by ReviewDate desc";
            return GetLANNETRA_ProReviewsBySql(safeSql);
        }

        /// <summary>
        /// 获取所有已审核的SSF_ProReview实体
        /// </summary>
        /// <returns>LANNETRA_ProReview实体集</returns>
        public static IList<LANNETRA_ProReview> GetLANNETRA_ProReviewsByProNumber(string ProNumber)
        {
            // Only rows with Verify=1 are returned. A null ProNumber is sent as an empty string,
            // which matches only reviews stored with an empty ProNumber.
            string safeSql = "SELECT * FROM LANNETRA_ProReview WHERE Verify=1 and ProNumber=@ProNumber order by ReviewDate desc";
            return GetLANNETRA_ProReviewsBySql(safeSql, new SqlParameter("@ProNumber", ProNumber ?? ""));
        }

        /// <summary>
        /// This returns the same rows as GetLANNETRA_ProReviewsByProNumber; only the order of the
        /// two conditions differs.
        /// </summary>
        public static IList<LANNETRA_ProReview> GetAllLANNETRA_ProReviewByProNumber(string ProNumber)
        {
            string safeSql = "SELECT * FROM LANNETRA_ProReview WHERE ProNumber=@ProNumber and Verify=1 order by ReviewDate desc";
            return GetLANNETRA_ProReviewsBySql(safeSql, new SqlParameter("@ProNumber", ProNumber ?? ""));
        }

        /// <summary>
        /// 根据编号获取一个SSF_ProReview实体
        /// </summary>
        /// <param name="id">LANNETRA_ProReview编号</param>
        /// <returns>LANNETRA_ProReview</returns>
        public static LANNETRA_ProReview GetLANNETRA_ProReviewById(long id)
        {
            string safeSql = "SELECT * FROM LANNETRA_ProReview WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
				new SqlParameter("@Id", id)};
                DataTable dataTable = DBHelper.GetDataSet(safeSql, values);
                // A miss returns null here, while the category service's GetLANNETRA_ProKindById
                // returns an empty entity; callers of the two must check differently.
                if (dataTable.Rows.Count > 0)
                {
                    LANNETRA_ProReview lanneTra_ProReview = new LANNETRA_ProReview();

                    // With several rows, each non-null field would take the last row's value.
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // The unboxing casts require exact column types: bigint for Id and the
                        // counters, int for Verify and Mark, and a date type that reads as
                        // DateTime for ReviewDate; any other type throws InvalidCastException.
                        if (dr["Id"] != System.DBNull.Value) lanneTra_ProReview.Id = (long)dr["Id"];

                        if (dr["ProNumber"] != System.DBNull.Value) lanneTra_ProReview.ProNumber = (string)dr["ProNumber"];

                        if (dr["UserId"] != System.DBNull.Value) lanneTra_ProReview.UserId = (string)dr["UserId"];

                        if (dr["Subject"] != System.DBNull.Value) lanneTra_ProReview.Subject = (string)dr["Subject"];

                        if (dr["ReviewContent"] != System.DBNull.Value) lanneTra_ProReview.ReviewContent = (string)dr["ReviewContent"];

                        if (dr["Verify"] != System.DBNull.Value) lanneTra_ProReview.Verify = (int)dr["Verify"];

                        if (dr["ReviewDate"] != System.DBNull.Value) lanneTra_ProReview.ReviewDate = (DateTime)dr["ReviewDate"];

                        if (dr["ReplayCount"] != System.DBNull.Value) lanneTra_ProReview.ReplayCount = (long)dr["ReplayCount"];

                        if (dr["RecommendCount"] != System.DBNull.Value) lanneTra_ProReview.RecommendCount = (long)dr["RecommendCount"];

                        if (dr["Mark"] != System.DBNull.Value) lanneTra_ProReview.Mark = (int)dr["Mark"];

                        if (dr["ReviewIp"] != System.DBNull.Value) lanneTra_ProReview.ReviewIp = (string)dr["ReviewIp"];

                    }
                    return lanneTra_ProReview;
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL查询语句获取SSF_ProReview对象集
        /// </summary>
        /// <param name="safeSql">SQL查询语句</param>
        /// <returns>LANNETRA_ProReview实体集</returns>
        public static IList<LANNETRA_ProReview> GetLANNETRA_ProReviewsBySql(string safeSql)
        {
            List<LANNETRA_ProReview> lanneTra_ProReviews = new List<LANNETRA_ProReview>();
            try
            {
                // This method is public and takes raw SQL, so any query string a caller builds
                // runs as given. The result must include every mapped column, or the dr[...]
                // lookups throw ArgumentException.
                DataTable dataTable = DBHelper.GetDataSet(safeSql);
                LANNETRA_ProReview lanneTra_ProReview;
                foreach (DataRow dr in dataTable.Rows)
                {
                    lanneTra_ProReview = new LANNETRA_ProReview();
                    if (dr["Id"] != System.DBNull.Value) lanneTra_ProReview.Id = (long)dr["Id"];

                    if (dr["ProNumber"] != System.DBNull.Value) lanneTra_ProReview.ProNumber = (string)dr["ProNumber"];

                    if (dr["UserId"] != System.DBNull.Value) lanneTra_ProReview.UserId = (string)dr["UserId"];

                    if (dr["Subject"] != System.DBNull.Value) lanneTra_ProReview.Subject = (string)dr["Subject"];

                    if (dr["ReviewContent"] != System.DBNull.Value) lanneTra_ProReview.ReviewContent = (string)dr["ReviewContent"];

                    if (dr["Verify"] != System.DBNull.Value) lanneTra_ProReview.Verify = (int)dr["Verify"];

                    if (dr["ReviewDate"] != System.DBNull.Value) lanneTra_ProReview.ReviewDate = (DateTime)dr["ReviewDate"];

                    if (dr["ReplayCount"] != System.DBNull.Value) lanneTra_ProReview.ReplayCount = (long)dr["ReplayCount"];

                    if (dr["RecommendCount"] != System.DBNull.Value) lanneTra_ProReview.RecommendCount = (long)dr["RecommendCount"];

                    if (dr["Mark"] != System.DBNull.Value) lanneTra_ProReview.Mark = (int)dr["Mark"];

                    if (dr["ReviewIp"] != System.DBNull.Value) lanneTra_ProReview.ReviewIp = (string)dr["ReviewIp"];

                    lanneTra_ProReviews.Add(lanneTra_ProReview);
                }
                return lanneTra_ProReviews;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL查询语句获取SSF_ProReview实体集
        /// </summary>
        /// <param name="sql">SQL查询语句，类似于select * from Admin where name=@name</param>
        /// <param name="values">Sql语句中的占位符的值所组成的对象数组</param>
        /// <returns>LANNETRA_ProReview实体集</returns>
        public static IList<LANNETRA_ProReview> GetLANNETRA_ProReviewsBySql(string sql, params SqlParameter[] values)
        {
            // Parameters are passed to DBHelper.GetDataSet alongside the query; the mapping is
            // identical to the overload above.
            List<LANNETRA_ProReview> lanneTra_ProReviews = new List<LANNETRA_ProReview>();
            try
            {
                DataTable dataTable = DBHelper.GetDataSet(sql, values);
                LANNETRA_ProReview lanneTra_ProReview;
                foreach (DataRow dr in dataTable.Rows)
                {
                    lanneTra_ProReview = new LANNETRA_ProReview();
                    if (dr["Id"] != System.DBNull.Value) lanneTra_ProReview.Id = (long)dr["Id"];

                    if (dr["ProNumber"] != System.DBNull.Value) lanneTra_ProReview.ProNumber = (string)dr["ProNumber"];

                    if (dr["UserId"] != System.DBNull.Value) lanneTra_ProReview.UserId = (string)dr["UserId"];

                    if (dr["Subject"] != System.DBNull.Value) lanneTra_ProReview.Subject = (string)dr["Subject"];

                    if (dr["ReviewContent"] != System.DBNull.Value) lanneTra_ProReview.ReviewContent = (string)dr["ReviewContent"];

                    if (dr["Verify"] != System.DBNull.Value) lanneTra_ProReview.Verify = (int)dr["Verify"];

                    if (dr["ReviewDate"] != System.DBNull.Value) lanneTra_ProReview.ReviewDate = (DateTime)dr["ReviewDate"];

                    if (dr["ReplayCount"] != System.DBNull.Value) lanneTra_ProReview.ReplayCount = (long)dr["ReplayCount"];

                    if (dr["RecommendCount"] != System.DBNull.Value) lanneTra_ProReview.RecommendCount = (long)dr["RecommendCount"];

                    if (dr["Mark"] != System.DBNull.Value) lanneTra_ProReview.Mark = (int)dr["Mark"];

                    if (dr["ReviewIp"] != System.DBNull.Value) lanneTra_ProReview.ReviewIp = (string)dr["ReviewIp"];

                    lanneTra_ProReviews.Add(lanneTra_ProReview);
                }
                return lanneTra_ProReviews;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 后台分页显示评论
        /// </summary>
        /// <param name="currentpage">页数</param>
        /// <param name="state">状态:-1,全部;0，审核；1，已审核</param>
        public static IList<LANNETRA_ProReview> GetProReviewListByPage(int currentpage,int state)
        {
            // currentpage is 1-based and the page size is 30. Example: page 3 gives begin 60, the
            // number of reviews to skip.
            int begin = (currentpage - 1) * 30;
            string s = "";
            // State -1 adds no filter. Any other value is appended as a Verify condition, and the
            // constant 1=1 in each query lets that condition start with and.
            if (state != -1)
            {
                s = " and Verify=" + state;
            }
            string safeSql = "";
            // The ROW_NUMBER branch is taken only when DBHelper.sqledition is exactly "2005"; any
            // other setting, including empty, uses the TOP-based queries.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                // ROW_NUMBER counts from 1, so the bounds become inclusive 1-based positions: page
                // 3 reads rows 61 through 90 ordered by ReviewDate descending. The row_number
                // column rides along in SELECT * and the mapper ignores it.
                int end = 30 * currentpage;
                begin = begin + 1;
                safeSql = string.Format("select * from(select *,row_number() over(order by ReviewDate desc) as row_number from LANNETRA_ProReview where 1=1"
                    + s
                    +") as d where row_number between {0} and {1}", begin, end);
            }
            else
            {
                // This branch orders by Id descending, not ReviewDate, so the two branches can
                // list reviews in different orders when dates and Ids disagree.
                if (currentpage == 1)
                {
                    safeSql = string.Format("SELECT top 30 * FROM LANNETRA_ProReview where 1=1"+s+" order by Id desc");
                }
                else
                {
                    // The inner query takes the first begin Ids in descending order, and their
                    // minimum marks the end of the skipped pages. The outer query then takes the
                    // next 30 smaller Ids. The Verify filter is applied in both places so the
                    // skipped set and the page come from the same rows. Example: page 3 skips the
                    // top 60 Ids and returns the next 30.
                    safeSql = string.Format("select top 30 * from LANNETRA_ProReview where (Id<(select Min(Id) from " +
                        "(select top " + "{0}" + " Id from LANNETRA_ProReview where 1=1" +
                        s
                        +" order by Id desc) as A)" +
                        s
                        +") order by Id desc", begin);
                }
            }
            return GetLANNETRA_ProReviewsBySql(safeSql);
        }



        /// <summary>
        /// Returns the number of 30-review pages for a Verify state, with -1 meaning all reviews,
        /// matching GetProReviewListByPage.
        /// </summary>
        public static int GetPageCount(int state)
        {
            string safeSql = "SELECT COUNT(*) FROM LANNETRA_ProReview";
            if (state != -1)
            {
                safeSql = safeSql + " where Verify=" + state;
            }
            // The quotient is formatted with the invariant culture so the decimal separator is
            // always a period, which the Substring fallback below looks for.
            string str = (Convert.ToDouble(DBHelper.GetScalar(safeSql)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // Convert.ToInt32 parses the string only when the division was exact. Example: 60
                // reviews give "2", which parses to 2; 0 reviews give 0 pages.
                return Convert.ToInt32(str);
            }
            catch (Exception)
            {
                // A fractional quotient, such as about 2.17 for 65 reviews, fails to parse, so its
                // whole part is taken and one is added for the partial page: 3.
                return Convert.ToInt32(str.Substring(0, str.IndexOf('.'))) + 1;
            }
        }

        /// <summary>
        /// 根据用户ID，产品编号判断用户是否已评论
        /// </summary>
        public static int GetProReview(string userid,string pronum)
        {
            // Counts every review by the user on the product, verified or not, so any value above
            // 0 means the user has already reviewed it.
            string safeSql = "select COUNT(*) from LANNETRA_ProReview where UserId=@UserId and ProNumber=@ProNumber";
            try
            {
                SqlParameter[] values = {
				new SqlParameter("@UserId", userid ?? ""),
				new SqlParameter("@ProNumber", pronum ?? "")};
                return DBHelper.GetScalar(safeSql, values);
            }
            catch (Exception)
            {
                // Any failure yields -1, which callers must tell apart from a count; the exception
                // itself is not logged.
                return -1;
            }
        }
        #endregion

    }
}
