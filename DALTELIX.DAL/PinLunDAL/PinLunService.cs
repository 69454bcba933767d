/*
 * Loads approved product reviews, and approved replies to one review, each through a public method
 * that builds the query and a private helper that runs it with DBHelper.GetDataSet and maps every
 * row into a model object. Both queries keep only rows with Verify=1 and sort oldest first by
 * date. Any exception is written to the console and rethrown, so a caller gets either the full
 * list or an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using DALTELIX.Models;

namespace DALTELIX.DAL.PinLunDAL
{
    public static class PinLunService
    {
        public static IList<SSF_ProReview> GetProReviewsByProNumber(string proNumber)
        {
            string safeSql = "select * from SSF_ProReview where ProNumber=@ProNumber and Verify=1 order by ReviewDate";
            // A null proNumber is sent as DBNull.Value, and since ProNumber = NULL is never true
            // in SQL, that case returns an empty list rather than failing.
            return GetSSF_ProReviewsBySql(safeSql, new SqlParameter("@ProNumber", (object)proNumber ?? DBNull.Value));
        }

        private static IList<SSF_ProReview> GetSSF_ProReviewsBySql(string safeSql, params SqlParameter[] values)
        {
            List<SSF_ProReview> sSF_ProReviews = new List<SSF_ProReview>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, values);
                SSF_ProReview sSF_ProReview;
                foreach (DataRow row in dt.Rows)
                {
                    sSF_ProReview = new SSF_ProReview();
                    // Id, ReplayCount and RecommendCount are unboxed as long, and Verify and Mark
                    // as int, so each must match the column's stored type exactly; a NULL or a
                    // differently sized integer column throws InvalidCastException.
                    sSF_ProReview.Id = (long)row["Id"];
                    sSF_ProReview.ProNumber = (string)row["ProNumber"];
                    sSF_ProReview.UserId = (string)row["UserId"];
                    sSF_ProReview.Subject = (string)row["Subject"];
                    sSF_ProReview.ReviewContent = (string)row["ReviewContent"];
                    sSF_ProReview.Verify = (int)row["Verify"];
                    sSF_ProReview.ReviewDate = (DateTime)row["ReviewDate"];
                    sSF_ProReview.ReplayCount = (long)row["ReplayCount"];
                    sSF_ProReview.RecommendCount = (long)row["RecommendCount"];
                    sSF_ProReview.Mark = (int)row["Mark"];
                    sSF_ProReviews.Add(sSF_ProReview);
                } return sSF_ProReviews;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static IList<SSF_ProReviewReplay> GetSSF_ProReviewReplayByReviewId(int reviewId)
        {
            // reviewId is an int, so the formatted text can hold only a number; for example, 42
            // gives "ReviewId=42".
            string safeSql = string.Format("select * from SSF_ProReviewReplay where ReviewId={0} and Verify=1 order by ReplayDate", reviewId);
            return GetSSF_ProReviewReplaysBySql(safeSql);
        }

        private static IList<SSF_ProReviewReplay> GetSSF_ProReviewReplaysBySql(string safeSql)
        {
            List<SSF_ProReviewReplay> sSF_ProReviewReplays = new List<SSF_ProReviewReplay>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                SSF_ProReviewReplay sSF_ProReviewReplay;
                foreach (DataRow row in dt.Rows)
                {
                    sSF_ProReviewReplay = new SSF_ProReviewReplay();
                    sSF_ProReviewReplay.Id = (long)row["Id"];
                    sSF_ProReviewReplay.UserId = (string)row["UserId"];
                    // ReviewId is read as int, matching the int parameter used to select these
                    // rows.
                    sSF_ProReviewReplay.ReviewId = (int)row["ReviewId"];
                    sSF_ProReviewReplay.Content = (string)row["Content"];
                    sSF_ProReviewReplay.ReplayDate = (DateTime)row["ReplayDate"];
                    sSF_ProReviewReplay.Verify = (int)row["Verify"];
                    sSF_ProReviewReplays.Add(sSF_ProReviewReplay);
                } return sSF_ProReviewReplays;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
    }
}
