/*
 * Provides static data access for the SSF_Gift table, with add, delete, update, lookup by Id, list
 * and paging methods. Each gift row has eleven data columns plus Id: name, picture, price, NeedJf,
 * synopsis, ChangeNum, Stocks, begin and end dates, MemDj and AddDate. All database work goes
 * through DBHelper. Rows become SSF_Gift objects through GetSSF_GiftById or the two
 * GetSSF_GiftsBySql overloads. Paging is fixed at 30 rows: GetAllSSF_GiftsByPage builds different
 * SQL depending on DBHelper.sqledition, and GetPageCount uses the same page size of 30.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;
/// <summary>
///DAL
/// </summary>
namespace DALTELIX.DAL
{

    public static class SSF_GiftService
    {

        public static DALTELIX.Models.SSF_Gift AddSSF_Gift(DALTELIX.Models.SSF_Gift sSF_Gift)
        {
            // All eleven data columns are inserted and Id is left to the database. The trailing
            // SELECT @@IDENTITY makes GetScalar return the new identity.
            string sql = "INSERT SSF_Gift ("
            + "GiftName, GiftPic, MartPrice, NeedJf, Synopsis, ChangeNum, Stocks, BegDate, EndDate, MemDj, AddDate"
            + ")VALUES ("
            + "@GiftName, @GiftPic, @MartPrice, @NeedJf, @Synopsis, @ChangeNum, @Stocks, @BegDate, @EndDate, @MemDj, @AddDate"
             + ")";
            //modify insert operation
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] sps = {
					new SqlParameter("@GiftName", sSF_Gift.GiftName),
					new SqlParameter("@GiftPic", sSF_Gift.GiftPic),
					new SqlParameter("@MartPrice", sSF_Gift.MartPrice),
					new SqlParameter("@NeedJf", sSF_Gift.NeedJf),
					new SqlParameter("@Synopsis", sSF_Gift.Synopsis),
					new SqlParameter("@ChangeNum", sSF_Gift.ChangeNum),
					new SqlParameter("@Stocks", sSF_Gift.Stocks),
					new SqlParameter("@BegDate", sSF_Gift.BegDate),
					new SqlParameter("@EndDate", sSF_Gift.EndDate),
					new SqlParameter("@MemDj", sSF_Gift.MemDj),
					new SqlParameter("@AddDate", sSF_Gift.AddDate)
					};
                var id = DBHelper.GetScalar(sql, sps);
                // The row is read back by its new Id. If that read finds nothing, GetSSF_GiftById
                // returns a blank gift rather than null.
                return GetSSF_GiftById(id);
            }
            catch (Exception e)
            {
                // Errors are logged to the console and thrown again. Every method here with a try
                // block follows this pattern.
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
        public static void DeleteSSF_Gift(DALTELIX.Models.SSF_Gift sSF_Gift)
        {
            // Only the Id of the passed gift decides which row is removed.
            DeleteSSF_GiftById(sSF_Gift.Id);
        }


        public static void DeleteSSF_GiftById(int id)
        {
            // When no row has the Id, the delete simply affects nothing.
            string sql = "DELETE SSF_Gift WHERE Id = @Id";
            try
            {
                SqlParameter[] sps = {
					new SqlParameter("@Id", id)
					};
                DBHelper.ExecuteCommand(sql, sps);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }


        public static int ModifySSF_Gift(DALTELIX.Models.SSF_Gift sSF_Gift)
        {
            // All eleven data columns are overwritten from the object, so fields the caller leaves
            // at default values replace the stored ones. Id only picks the row.
            string sql = "UPDATE SSF_Gift SET GiftName = @GiftName, GiftPic = @GiftPic, MartPrice = @MartPrice, NeedJf = @NeedJf, Synopsis = @Synopsis, ChangeNum = @ChangeNum, Stocks = @Stocks, BegDate = @BegDate, EndDate = @EndDate, MemDj = @MemDj, AddDate = @AddDate WHERE Id = @Id";
            try
            {
                SqlParameter[] sps = {
					new SqlParameter("@Id", sSF_Gift.Id),
					new SqlParameter("@GiftName", sSF_Gift.GiftName),
					new SqlParameter("@GiftPic", sSF_Gift.GiftPic),
					new SqlParameter("@MartPrice", sSF_Gift.MartPrice),
					new SqlParameter("@NeedJf", sSF_Gift.NeedJf),
					new SqlParameter("@Synopsis", sSF_Gift.Synopsis),
					new SqlParameter("@ChangeNum", sSF_Gift.ChangeNum),
					new SqlParameter("@Stocks", sSF_Gift.Stocks),
					new SqlParameter("@BegDate", sSF_Gift.BegDate),
					new SqlParameter("@EndDate", sSF_Gift.EndDate),
					new SqlParameter("@MemDj", sSF_Gift.MemDj),
					new SqlParameter("@AddDate", sSF_Gift.AddDate)
					};
                // Whatever int DBHelper.ExecuteCommand returns is passed straight back to the
                // caller.
                return DBHelper.ExecuteCommand(sql, sps);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }


        public static IList<DALTELIX.Models.SSF_Gift> GetAllSSF_Gifts()
        {
            // Returns gifts with the most recently added first.
            string sql = "SELECT * FROM SSF_Gift order by AddDate desc";
            return GetSSF_GiftsBySql(sql);
        }

        public static DALTELIX.Models.SSF_Gift GetSSF_GiftById(int id)
        {
            string sql = "SELECT * FROM SSF_Gift WHERE Id = @Id";
            try
            {
                SqlParameter[] sps = {
					new SqlParameter("@Id", id)
					};
                DataTable dt = DBHelper.GetDataSet(sql, sps);
                // The object is created before the loop, so a missing Id yields a gift with
                // default values instead of null. Callers must check its Id to detect a miss.
                DALTELIX.Models.SSF_Gift sSF_Gift = new DALTELIX.Models.SSF_Gift();
                // Every row is written into the same object, so with several rows the last one's
                // values would remain.
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != System.DBNull.Value) sSF_Gift.Id = (int)dr["Id"];
                    if (dr["GiftName"] != System.DBNull.Value) sSF_Gift.GiftName = (string)dr["GiftName"];
                    if (dr["GiftPic"] != System.DBNull.Value) sSF_Gift.GiftPic = (string)dr["GiftPic"];
                    if (dr["MartPrice"] != System.DBNull.Value) sSF_Gift.MartPrice = (decimal)dr["MartPrice"];
                    if (dr["NeedJf"] != System.DBNull.Value) sSF_Gift.NeedJf = (int)dr["NeedJf"];
                    if (dr["Synopsis"] != System.DBNull.Value) sSF_Gift.Synopsis = (string)dr["Synopsis"];
                    if (dr["ChangeNum"] != System.DBNull.Value) sSF_Gift.ChangeNum = (int)dr["ChangeNum"];
                    if (dr["Stocks"] != System.DBNull.Value) sSF_Gift.Stocks = (int)dr["Stocks"];
                    if (dr["BegDate"] != System.DBNull.Value) sSF_Gift.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != System.DBNull.Value) sSF_Gift.EndDate = (DateTime)dr["EndDate"];
                    if (dr["MemDj"] != System.DBNull.Value) sSF_Gift.MemDj = (string)dr["MemDj"];
                    if (dr["AddDate"] != System.DBNull.Value) sSF_Gift.AddDate = (DateTime)dr["AddDate"];
                }
                return sSF_Gift;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// This method is public and runs the SQL text exactly as given, mapping every returned
        /// row. An empty result gives an empty list.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Gift> GetSSF_GiftsBySql(string safeSql)
        {
            List<DALTELIX.Models.SSF_Gift> sSF_Gifts = new List<DALTELIX.Models.SSF_Gift>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    DALTELIX.Models.SSF_Gift sSF_Gift = new DALTELIX.Models.SSF_Gift();
                    if (dr["Id"] != System.DBNull.Value) sSF_Gift.Id = (int)dr["Id"];
                    if (dr["GiftName"] != System.DBNull.Value) sSF_Gift.GiftName = (string)dr["GiftName"];
                    if (dr["GiftPic"] != System.DBNull.Value) sSF_Gift.GiftPic = (string)dr["GiftPic"];
                    if (dr["MartPrice"] != System.DBNull.Value) sSF_Gift.MartPrice = (decimal)dr["MartPrice"];
                    if (dr["NeedJf"] != System.DBNull.Value) sSF_Gift.NeedJf = (int)dr["NeedJf"];
                    if (dr["Synopsis"] != System.DBNull.Value) sSF_Gift.Synopsis = (string)dr["Synopsis"];
                    if (dr["ChangeNum"] != System.DBNull.Value) sSF_Gift.ChangeNum = (int)dr["ChangeNum"];
                    if (dr["Stocks"] != System.DBNull.Value) sSF_Gift.Stocks = (int)dr["Stocks"];
                    if (dr["BegDate"] != System.DBNull.Value) sSF_Gift.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != System.DBNull.Value) sSF_Gift.EndDate = (DateTime)dr["EndDate"];
                    if (dr["MemDj"] != System.DBNull.Value) sSF_Gift.MemDj = (string)dr["MemDj"];
                    if (dr["AddDate"] != System.DBNull.Value) sSF_Gift.AddDate = (DateTime)dr["AddDate"];
                    sSF_Gifts.Add(sSF_Gift);
                }
                return sSF_Gifts;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// This overload does the same mapping but sends the given parameters along with the SQL to
        /// GetDataSet.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Gift> GetSSF_GiftsBySql(string sql, params SqlParameter[] values)
        {
            List<DALTELIX.Models.SSF_Gift> sSF_Gifts = new List<DALTELIX.Models.SSF_Gift>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    DALTELIX.Models.SSF_Gift sSF_Gift = new DALTELIX.Models.SSF_Gift();
                    if (dr["Id"] != System.DBNull.Value) sSF_Gift.Id = (int)dr["Id"];
                    if (dr["GiftName"] != System.DBNull.Value) sSF_Gift.GiftName = (string)dr["GiftName"];
                    if (dr["GiftPic"] != System.DBNull.Value) sSF_Gift.GiftPic = (string)dr["GiftPic"];
                    if (dr["MartPrice"] != System.DBNull.Value) sSF_Gift.MartPrice = (decimal)dr["MartPrice"];
                    if (dr["NeedJf"] != System.DBNull.Value) sSF_Gift.NeedJf = (int)dr["NeedJf"];
                    if (dr["Synopsis"] != System.DBNull.Value) sSF_Gift.Synopsis = (string)dr["Synopsis"];
                    if (dr["ChangeNum"] != System.DBNull.Value) sSF_Gift.ChangeNum = (int)dr["ChangeNum"];
                    if (dr["Stocks"] != System.DBNull.Value) sSF_Gift.Stocks = (int)dr["Stocks"];
                    if (dr["BegDate"] != System.DBNull.Value) sSF_Gift.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != System.DBNull.Value) sSF_Gift.EndDate = (DateTime)dr["EndDate"];
                    if (dr["MemDj"] != System.DBNull.Value) sSF_Gift.MemDj = (string)dr["MemDj"];
                    if (dr["AddDate"] != System.DBNull.Value) sSF_Gift.AddDate = (DateTime)dr["AddDate"];
                    sSF_Gifts.Add(sSF_Gift);
                }
                return sSF_Gifts;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static IList<DALTELIX.Models.SSF_Gift> GetAllSSF_GiftsByPage(int currentpage)
        {
            // currentpage starts at 1, and id is the number of rows on earlier pages. For example,
            // page 3 gives (3-1)*30 = 60.
            int id = (currentpage - 1) * 30;
            string sql = "";
            // When sqledition is "2005", rows are numbered by AddDate descending and a range of
            // numbers is selected. For page 3, id becomes 61 and newtopn becomes 90, so rows 61 to
            // 90 are returned.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                int newtopn = 30 * currentpage;
                id += 1;
                sql = string.Format(@"select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_Gift) as d where row_number between {0} and {1}", id, newtopn);
            }
            else
            {
                // The other branch pages by Id descending instead of AddDate. Page 1 is just the
                // first 30 rows in that order.
                if (currentpage == 1)
                {
                    sql = "SELECT top 30 * FROM SSF_Gift order by Id desc";
                }
                else
                {
                    // Page 3 takes the top 60 Ids in descending order, finds the smallest of them,
                    // then returns the next 30 rows with a lower Id. This gives the same page as
                    // an offset of 60 only when ordering by Id.
                    sql = string.Format(@"select top 30 * from SSF_Gift where (Id<(select Min(Id) from (select top {0} Id from SSF_Gift order by Id desc) as A)) order by Id desc", id);
                }
            }
            return GetSSF_GiftsBySql(sql);
        }

        public static int GetPageCount()
        {
            string sql = "SELECT COUNT(*) FROM SSF_Gift";
            // The quotient of COUNT(*) divided by 30 is formatted with the invariant culture, so
            // any fraction is separated by '.', which the catch block searches for.
            string count = (Convert.ToDouble(DBHelper.GetScalar(sql)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // A whole quotient parses directly. For example, 60 rows gives "2", which means 2
                // pages, and 0 rows gives 0.
                return Convert.ToInt32(count);
            }
            catch (Exception)
            {
                // A fractional quotient fails to parse, so its integer part is taken and one is
                // added. For example, 75 rows gives "2.5", which becomes 2 + 1 = 3 pages.
                return Convert.ToInt32(count.Substring(0, count.IndexOf('.'))) + 1;
            }
        }
    }
}
