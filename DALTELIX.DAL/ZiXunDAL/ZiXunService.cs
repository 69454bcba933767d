/*
 * Loads product consultations and product reviews by product number, mapping each row of a
 * parameterized query to SSF_Consultation or SSF_ProReview. Both mappers cast every column
 * directly, without NULL checks. A row with a NULL in any mapped column therefore throws
 * InvalidCastException, which is written to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.Models;
using System.Data;
using System.Data.SqlClient;


namespace DALTELIX.DAL.ZiXunDAL
{
    /// <summary>
    /// 资讯数据访问类
    /// </summary>
    public static class ZiXunService
    {

    
        /// <summary>
        /// Each cast must match the column's stored type exactly, e.g. Id must be bigint to unbox
        /// as long, and Verify must be int.
        /// </summary>
        private static IList<SSF_Consultation> GetSSF_ConsultationsBySql(string safeSql, params SqlParameter[] values)
        {
            List<SSF_Consultation> list = new List<SSF_Consultation>();
            try
            {
                DataTable myDataSet = DBHelper.GetDataSet(safeSql, values);
                SSF_Consultation plist;
                foreach (DataRow row in myDataSet.Rows)
                {
                    plist = new SSF_Consultation();
                    plist.Id = (long)row["Id"];
                    plist.UserId = (string)row["UserId"];
                    plist.ProNumber = (string)row["ProNumber"];
                    plist.Verify = (int)row["Verify"];
                    plist.Content = (string)row["Content"];
                    plist.ConsultationDate = (DateTime)row["ConsultationDate"];
                    plist.Replay = (int)row["Replay"];
                    plist.ReplayConTent = (string)row["ReplayConTent"];
                    plist.ReplayPleased = (int)row["ReplayPleased"];
                    plist.ReplayNoPleased = (int)row["ReplayNoPleased"];
                    plist.ReplayDate = (DateTime)row["ReplayDate"];
                    list.Add(plist);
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
        /// 查询已回复并通过回复的咨询
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Consultation> GetConsultation(string number)
        {
            string safeSql = "select * from SSF_Consultation where ProNumber=@ProNumber and Verify=1 and Replay=1 order by ReplayDate";
            // A null number becomes DBNull; under SQL Server's default ANSI_NULLS setting,
            // ProNumber=NULL matches no row, so the list comes back empty. Only rows with Verify=1
            // and Replay=1 are returned, earliest ReplayDate first.
            return GetSSF_ConsultationsBySql(safeSql, new SqlParameter("@ProNumber", (object)number ?? DBNull.Value));
        }

        public static IList<SSF_ProReview> GetProReviewByProNumber(string pronumber)
        {
            string safeSql = "select * from SSF_ProReview where ProNumber=@ProNumber";
            // There is no Verify filter here, so unverified reviews are included; a null pronumber
            // gives an empty list, as in GetConsultation.
            return GetSSF_ProReviewsBySql(safeSql, new SqlParameter("@ProNumber", (object)pronumber ?? DBNull.Value));
        }

        private static IList<SSF_ProReview> GetSSF_ProReviewsBySql(string safeSql, params SqlParameter[] values)
        {
            List<SSF_ProReview> list = new List<SSF_ProReview>();
            try
            {
                DataTable myDataSet = DBHelper.GetDataSet(safeSql, values);
                SSF_ProReview plist;
                foreach (DataRow row in myDataSet.Rows)
                {
                    plist = new SSF_ProReview();
                    plist.Id = (long)row["Id"];
                    plist.ProNumber = (string)row["ProNumber"];
                    plist.UserId = (string)row["UserId"];
                    plist.Subject = (string)row["Subject"];
                    plist.ReviewContent = (string)row["ReviewContent"];
                    plist.Verify = (int)row["Verify"];
                    plist.ReviewDate = (DateTime)row["ReviewDate"];
                    // ReplayCount and RecommendCount unbox as long, so those columns must be
                    // bigint.
                    plist.ReplayCount = (long)row["ReplayCount"];
                    plist.RecommendCount = (long)row["RecommendCount"];



                    list.Add(plist);
                }



                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }

        }
    }
}
