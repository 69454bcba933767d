/*
 * Reads member records and per-member order figures from the database through DBHelper. The member
 * lookup builds a text query and maps each DataTable row to an SSF_Member. Only non-NULL columns
 * are copied, and for Province, City and Area only non-empty ones. The order count and the order
 * total both use DateWhere, which fills a parameter list with the user id and, when both bounds
 * are given, a date range, and returns the matching SQL fragment to append.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.DAL.ReportFormDAL
{
    /// <summary>
    /// 会员 数据层
    /// </summary>
    public static class MemberReportFormService
    {

        /// <summary>
        /// 根据省份取得用户
        /// </summary>
        /// <param name="province">省份编号</param>
        /// <returns></returns>
        public static IList<SSF_Member> GetMembersByProvince(int province)
        {
            // province is an int, so the formatted text holds only digits, e.g. 31 gives
            // Province=31.
            string safeSql = string.Format("select * from SSF_Member where Province={0}",province);
            return GetSSF_MembersBySql(safeSql);
        }
                
        /// <summary>
        /// Fields whose column is NULL keep the SSF_Member defaults. Each cast needs the exact
        /// column type, e.g. JF must come back as bigint to unbox as long; any mismatch throws
        /// InvalidCastException, which is logged to the console and rethrown.
        /// </summary>
        private static IList<SSF_Member> GetSSF_MembersBySql(string safeSql)
        {
            List<SSF_Member> list = new List<SSF_Member>();
            try
            {
                // GetDataSet(string) returns null when the query fails; the foreach then throws,
                // and that goes through the same log-and-rethrow path.
                DataTable myDataSet = DBHelper.GetDataSet(safeSql);
                SSF_Member plist;
                foreach (DataRow row in myDataSet.Rows)
                {
                    plist = new SSF_Member();

                        if (row["Id"] != DBNull.Value)
                            plist.Id = (int)row["Id"];

                        if (row["UserId"] != DBNull.Value)
                            plist.UserId = (string)row["UserId"];

                        if (row["PassWord"] != DBNull.Value)
                            plist.PassWord = (string)row["PassWord"];

                        if (row["Email"] != DBNull.Value)
                            plist.Email = (string)row["Email"];


                        if (row["JF"] != DBNull.Value)
                            plist.JF = (long)row["JF"];

                        if (row["RegDate"] != DBNull.Value)
                            plist.RegDate = (DateTime)row["RegDate"];


                        if (row["RegIp"] != DBNull.Value)
                            plist.RegIp = (string)row["RegIp"];

                        if (row["TrueName"] != DBNull.Value)
                            plist.TrueName = (string)row["TrueName"];

                        if (row["Phone"] != DBNull.Value)
                            plist.Phone = (string)row["Phone"];

                        if (row["Mobile"] != DBNull.Value)
                            plist.Mobile = (string)row["Mobile"];

                        // Province is read as a string even though GetMembersByProvince compares
                        // it to a number; empty strings are skipped as well as NULL.
                        if (row["Province"] != DBNull.Value && row["Province"].ToString() != "")
                            plist.Province = (string)row["Province"];

                        if (row["City"] != DBNull.Value && row["City"].ToString() != "")
                            plist.City = (string)row["City"];

                        if ( row["Area"] != DBNull.Value && row["Area"].ToString() != "")
                            plist.Area = (string)row["Area"];

                        if (row["Code"] != DBNull.Value)
                            plist.Code = (string)row["Code"];

                        if (row["Address"] != DBNull.Value)
                            plist.Address = (string)row["Address"];

                        if (row["Pass"] != DBNull.Value)
                            plist.Pass = (int)row["Pass"];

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
        /// 会员的订单数（bt、et 都不为空时只算下单时间在其间的）
        /// </summary>
        public static int GetOrderCount(string userid, string bt, string et)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // DateWhere runs while the first argument is being built, before values.ToArray() is
            // evaluated, so the array already holds @UserId and any date parameters; GetScalar
            // returns 0 if the query fails.
            return DBHelper.GetScalar("select count(Id) from SSF_OrderForm where UserId=@UserId" + DateWhere(bt, et, values, userid), values.ToArray());
        }

        /// <summary>
        /// 会员的订单金额合计（bt、et 都不为空时只算下单时间在其间的）
        /// </summary>
        public static decimal GetMoney(string userid, string bt, string et)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // isnull(sum(Price), 0) makes the query yield one row even when there are no orders,
            // so Rows[0][0] is 0 rather than DBNull.
            DataTable dt = DBHelper.GetDataSet("select isnull(sum(Price), 0) from SSF_OrderForm where UserId=@UserId" + DateWhere(bt, et, values, userid), values.ToArray());
            return Convert.ToDecimal(dt.Rows[0][0]);
        }

        private static string DateWhere(string bt, string et, List<SqlParameter> values, string userid)
        {
            values.Add(new SqlParameter("@UserId", userid));
            // Only an empty string for either bound drops the range, and one empty bound also
            // discards the other.
            if (bt == "" || et == "")
            {
                return "";
            }
            // Convert.ToDateTime throws FormatException on text it cannot parse, and that is not
            // caught here.
            values.Add(new SqlParameter("@BeginDate", Convert.ToDateTime(bt)));
            values.Add(new SqlParameter("@EndDate", Convert.ToDateTime(et)));
            // between includes both ends; an end bound given as a bare day converts to midnight,
            // so orders later that day are left out.
            return " and AddDate between @BeginDate and @EndDate";
        }
    }
}
