/*
 * Reads and writes SSF_Activity rows through DBHelper, copying each column into an SSF_Activity
 * object by column name. Add inserts a row, then reads it back through GetSSF_ActivityById using
 * the identity value. The list queries (all, published, top N, paged) build SQL text and pass it
 * through GetSSF_ActivitiesBySql; the by-Id and by-price lookups map their own rows.
 * GetAllSSF_ActivitiesByPage and GetPageCount both assume 30 rows per page, and the paging SQL is
 * chosen by DBHelper.sqledition. Each database call writes the exception message to the console
 * and rethrows the exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_Activity 数据操作
    /// </summary>
    public static class SSF_ActivityService
    {
        #region 增加一个新的SSF_Activity对象
        /// <summary>
        /// 增加一个新的SSF_Activity对象
        /// </summary>
        public static SSF_Activity AddSSF_Activity(SSF_Activity sSF_Activity)
        {
            // The INSERT and SELECT @@IDENTITY run as one batch, so the scalar read back is the
            // identity value this insert just produced.
            StringBuilder strSql = new StringBuilder("INSERT SSF_Activity (");
            strSql.Append("ActivityRule, ActivityName, Issue, BegDate, EndDate, ActivityDes, AppointMoney, Condition, AddDate,ActPic)");
            strSql.Append("VALUES (");
            strSql.Append("@ActivityRule, @ActivityName, @Issue, @BegDate, @EndDate, @ActivityDes, @AppointMoney, @Condition, @AddDate,@ActPic)");
            strSql.Append(" ; SELECT @@IDENTITY");
            try
            {
                // SqlClient binds these parameters by name, so each name must match a placeholder
                // above. Id is left out because the database assigns it.
                SqlParameter[] values ={	
                                            new SqlParameter("@ActivityRule", sSF_Activity.ActivityRule),
					                        new SqlParameter("@ActivityName", sSF_Activity.ActivityName),
					                        new SqlParameter("@Issue", sSF_Activity.Issue),
					                        new SqlParameter("@BegDate", sSF_Activity.BegDate),
					                        new SqlParameter("@EndDate", sSF_Activity.EndDate),
					                        new SqlParameter("@ActivityDes", sSF_Activity.ActivityDes),
					                        new SqlParameter("@AppointMoney", sSF_Activity.AppointMoney),
					                        new SqlParameter("@Condition", sSF_Activity.Condition),
					                        new SqlParameter("@AddDate", sSF_Activity.AddDate),
					                        new SqlParameter("@ActPic", sSF_Activity.ActPic)
					                    };
                // The new identity goes straight into GetSSF_ActivityById, so the caller receives
                // the row as stored rather than the object it passed in.
                int rowid = DBHelper.GetScalar(strSql.ToString(), values);
                return GetSSF_ActivityById(rowid);
            }
            catch (Exception ex)
            {
                // Logging does not swallow the error: the same exception is rethrown, so the
                // caller still sees the failure.
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion


        #region 删除 SSF_Activity 对象
        /// <summary>
        /// 删除 SSF_Activity 对象
        /// </summary>
        /// <param name="sSF_Activity">删除对象时的参考对象</param>
        public static void DeleteSSF_Activity(SSF_Activity sSF_Activity)
        {
            // Only the Id of the argument is used; its other fields are ignored.
            DeleteSSF_ActivityById(sSF_Activity.Id);
        }
        #endregion

        #region 根据主键删除 SSF_Activity 对象
        /// <summary>
        /// 根据主键删除 SSF_Activity 对象
        /// </summary>
        /// <param name="id">主键</param>
        public static void DeleteSSF_ActivityById(int id)
        {
            // The DELETE matches by key alone, so an Id with no row simply deletes nothing.
            string sql = "DELETE SSF_Activity WHERE Id = @Id";
            try
            {
                SqlParameter[] values ={	new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        #endregion

        #region 修改SSF_Activity对象
        /// <summary>
        /// 修改SSF_Activity对象
        /// </summary>
        public static int ModifySSF_Activity(SSF_Activity sSF_Activity)
        {
            // Every data column is overwritten from the object and matched by Id. Any field left
            // at its default on the object replaces the stored value, so callers should load the
            // row, change it, and pass it back.
            string sql = "UPDATE SSF_Activity SET ActivityRule = @ActivityRule, ActivityName = @ActivityName, Issue = @Issue, BegDate = @BegDate, EndDate = @EndDate, ActivityDes = @ActivityDes, AppointMoney = @AppointMoney, Condition = @Condition, AddDate = @AddDate, ActPic = @ActPic WHERE Id = @Id";
            try
            {
                SqlParameter[] values ={	
                                            new SqlParameter("@Id", sSF_Activity.Id),
                                            new SqlParameter("@ActivityRule", sSF_Activity.ActivityRule),
					                        new SqlParameter("@ActivityName", sSF_Activity.ActivityName),
					                        new SqlParameter("@Issue", sSF_Activity.Issue),
					                        new SqlParameter("@BegDate", sSF_Activity.BegDate),
					                        new SqlParameter("@EndDate", sSF_Activity.EndDate),
					                        new SqlParameter("@ActivityDes", sSF_Activity.ActivityDes),
					                        new SqlParameter("@AppointMoney", sSF_Activity.AppointMoney),
					                        new SqlParameter("@Condition", sSF_Activity.Condition),
					                        new SqlParameter("@AddDate", sSF_Activity.AddDate),
					                        new SqlParameter("@ActPic", sSF_Activity.ActPic)
					                        };

                // Returns the value DBHelper.ExecuteCommand gives for the UPDATE, whereas
                // DeleteSSF_ActivityById discards that value.
                return DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        #endregion

        #region 根据条件查询 SSF_Activity

        #region 重载一

        #region 查询所有
        /// <summary>
        /// 取得所有SSF_Activity对象
        /// </summary>
        public static IList<SSF_Activity> GetAllSSF_Activities()
        {
            string safeSql = "SELECT * FROM SSF_Activity";
            return GetSSF_ActivitiesBySql(safeSql);
        }
        #endregion

        #region 查询所有
        /// <summary>
        /// 取得所有已发布的活动对象
        /// </summary>
        public static IList<SSF_Activity> GetAllSSF_ActivitiesByIssue()
        {
            // Issue=1 is the published filter, and GetAllSSF_ActivitiesByTop uses it too.
            string safeSql = "SELECT * FROM SSF_Activity where Issue=1";
            return GetSSF_ActivitiesBySql(safeSql);
        }
        #endregion
        #region 取得特定条数的数据
        /// <summary>
        /// 取得特定条数的已发布SSF_Activity对象
        /// </summary>
        public static IList<SSF_Activity> GetAllSSF_ActivitiesByTop(string top)
        {
            int topCount;
            // Only the parsed integer reaches the SQL text, never the raw string. If top is not a
            // whole number, TryParse leaves topCount at 0, and "top 0" returns an empty list. "5"
            // yields five published rows in whatever order the server returns them.
            int.TryParse(top, out topCount);
            string safeSql = "SELECT top " + topCount + " * FROM SSF_Activity where Issue=1";
            return GetSSF_ActivitiesBySql(safeSql);
        }
        #endregion


        #region 查询所有
        /// <summary>
        /// 判断指定金额是否尚未被任何活动使用
        /// </summary>
        public static bool GetAllSSF_ActivitiesByMoney( decimal money)
        {
            // Starts true and becomes false when any activity, published or not, has an
            // AppointMoney equal to money. The loop scans every row, so the descending sort does
            // not change the answer. For example, money 100 against stored amounts 200, 100 and 50
            // gives false, while 150 gives true.
            bool isUnused = true;
            string safeSql1 = "select * from dbo.SSF_Activity order by AppointMoney desc";
            IList<SSF_Activity> SSF_ActivityByMoney = GetSSF_ActivitiesBySql(safeSql1);
            if (SSF_ActivityByMoney != null)
            {
                foreach (SSF_Activity activity in SSF_ActivityByMoney)
                {
                    if (money == activity.AppointMoney)
                        isUnused = false;
                }   
            } 
            return isUnused;

        }

        /// <summary>
        /// Returns the published activity with the largest AppointMoney strictly below money, or
        /// null when none qualifies. For example, with published amounts 50, 80 and 100 and money
        /// 100, the '&lt;' excludes 100, so the 80 row is returned. Money 50 returns null.
        /// </summary>
        public static SSF_Activity GetSSF_ActivityByPrice(decimal money)
        {
            string safeSql1 = "select  top 1 * from dbo.SSF_Activity where AppointMoney < @AppointMoney and Issue=1 order by AppointMoney desc";
            try
            {
                DataTable dt1 = DBHelper.GetDataSet(safeSql1, new SqlParameter("@AppointMoney",money));
                // Stays null unless the query yields a row, and TOP 1 means the loop runs at most
                // once. By contrast, GetSSF_ActivityById returns a newly constructed object when
                // nothing matches.
                SSF_Activity ssf = null;
                foreach (DataRow dr in dt1.Rows)
                {
                    ssf = new SSF_Activity();
                    // Each column is copied only when it is not DBNull; otherwise the property
                    // keeps its constructed value. The casts are direct, so each column's stored
                    // type must match the property type exactly, or an InvalidCastException is
                    // raised, logged and rethrown.
                    if (dr["Id"] != System.DBNull.Value) ssf.Id = (int)(dr["Id"]);
                    if (dr["ActivityRule"] != System.DBNull.Value) ssf.ActivityRule = (int)(dr["ActivityRule"]);
                    if (dr["ActivityName"] != System.DBNull.Value) ssf.ActivityName = (string)(dr["ActivityName"]);
                    if (dr["Issue"] != System.DBNull.Value) ssf.Issue = (int)(dr["Issue"]);
                    if (dr["BegDate"] != System.DBNull.Value) ssf.BegDate = (DateTime)(dr["BegDate"]);
                    if (dr["EndDate"] != System.DBNull.Value) ssf.EndDate = (DateTime)(dr["EndDate"]);
                    if (dr["ActivityDes"] != System.DBNull.Value) ssf.ActivityDes = (string)(dr["ActivityDes"]);
                    if (dr["AppointMoney"] != System.DBNull.Value) ssf.AppointMoney = (decimal)(dr["AppointMoney"]);
                    if (dr["Condition"] != System.DBNull.Value) ssf.Condition = (string)(dr["Condition"]);
                    if (dr["AddDate"] != System.DBNull.Value) ssf.AddDate = (DateTime)(dr["AddDate"]);
                    if (dr["ActPic"] != System.DBNull.Value) ssf.ActPic = (string)(dr["ActPic"]);
                }
                return ssf;
            }
            catch (Exception ex)
            {
               Console.WriteLine(ex.Message);
               throw ex;
            }
 	 
        }
        #endregion


        #region 取得SSF_Activity对象根据主键
        /// <summary>
        /// 取得SSF_Activity对象根据主键
        /// </summary>
        ///<returns>已经加载数据的SSF_Activity对象。如果不存在则返回空对象</returns>
        public static SSF_Activity GetSSF_ActivityById(int id)
        {
            string safeSql = "SELECT * FROM SSF_Activity WHERE Id = @Id";
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id",id));
                // When no row has this Id, the object is returned still in its constructed state
                // rather than as null. Callers must inspect its fields to detect absence.
                SSF_Activity sSF_Activity = new SSF_Activity();
                // Id is the key, so at most one row is expected here.
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != System.DBNull.Value)sSF_Activity.Id=(int)(dr["Id"]);
                    if (dr["ActivityRule"] != System.DBNull.Value)sSF_Activity.ActivityRule=(int)(dr["ActivityRule"]);
                    if (dr["ActivityName"] != System.DBNull.Value)sSF_Activity.ActivityName=(string)(dr["ActivityName"]);
                    if (dr["Issue"] != System.DBNull.Value)sSF_Activity.Issue=(int)(dr["Issue"]);
                    if (dr["BegDate"] != System.DBNull.Value)sSF_Activity.BegDate=(DateTime)(dr["BegDate"]);
                    if (dr["EndDate"] != System.DBNull.Value)sSF_Activity.EndDate=(DateTime)(dr["EndDate"]);
                    if (dr["ActivityDes"] != System.DBNull.Value)sSF_Activity.ActivityDes=(string)(dr["ActivityDes"]);
                    if (dr["AppointMoney"] != System.DBNull.Value)sSF_Activity.AppointMoney=(decimal)(dr["AppointMoney"]);
                    if (dr["Condition"] != System.DBNull.Value)sSF_Activity.Condition=(string)(dr["Condition"]);
                    if (dr["AddDate"] != System.DBNull.Value)sSF_Activity.AddDate=(DateTime)(dr["AddDate"]);
                    if (dr["ActPic"] != System.DBNull.Value)sSF_Activity.ActPic=(string)(dr["ActPic"]);
                }
                return sSF_Activity;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
        

        #region 执行SQL语句返回SSF_Activity列表
        #region 执行SQL语句返回SSF_Activity列表
        /// <summary>
        /// 取得多个SSF_Activity对象
        /// </summary>
        public static IList<SSF_Activity> GetSSF_ActivitiesBySql(string safeSql)
        {
            // Runs the given text as-is with no parameters, so any value must already be spliced
            // in by the caller. Within this class, callers pass only fixed text or formatted
            // integers.
            List<SSF_Activity> SSF_Activitys = new List<SSF_Activity>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    // A fresh object is created per row, so list entries share no state. Columns
                    // are read by name, so extra columns such as row_number from the paged query
                    // are ignored.
                    SSF_Activity sSF_Activity = new SSF_Activity(); 
                    if (dr["Id"] != System.DBNull.Value)sSF_Activity.Id=(int)(dr["Id"]);
                    if (dr["ActivityRule"] != System.DBNull.Value)sSF_Activity.ActivityRule=(int)(dr["ActivityRule"]);
                    if (dr["ActivityName"] != System.DBNull.Value)sSF_Activity.ActivityName=(string)(dr["ActivityName"]);
                    if (dr["Issue"] != System.DBNull.Value)sSF_Activity.Issue=(int)(dr["Issue"]);
                    if (dr["BegDate"] != System.DBNull.Value)sSF_Activity.BegDate=(DateTime)(dr["BegDate"]);
                    if (dr["EndDate"] != System.DBNull.Value)sSF_Activity.EndDate=(DateTime)(dr["EndDate"]);
                    if (dr["ActivityDes"] != System.DBNull.Value)sSF_Activity.ActivityDes=(string)(dr["ActivityDes"]);
                    if (dr["AppointMoney"] != System.DBNull.Value)sSF_Activity.AppointMoney=(decimal)(dr["AppointMoney"]);
                    if (dr["Condition"] != System.DBNull.Value)sSF_Activity.Condition=(string)(dr["Condition"]);
                    if (dr["AddDate"] != System.DBNull.Value)sSF_Activity.AddDate=(DateTime)(dr["AddDate"]);
                    if (dr["ActPic"] != System.DBNull.Value)sSF_Activity.ActPic=(string)(dr["ActPic"]);
                    SSF_Activitys.Add(sSF_Activity);
                }
                return SSF_Activitys;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        } 
        #endregion
        #endregion

        #endregion

        #region 重载二
        #region 执行SQL语句返回SSF_Activity列表
        /// <summary>
        /// 取得多个SSF_Activity对象
        /// </summary>
        public static IList<SSF_Activity> GetSSF_ActivitiesBySql(string sql, params SqlParameter[] values)
        {
            // Uses the same mapping as the one-argument overload, but sends the supplied
            // parameters with the query. By C# overload resolution, a call with only a string
            // binds to the other overload, not this params form.
            List<SSF_Activity> SSF_Activitys = new List<SSF_Activity>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_Activity sSF_Activity = new SSF_Activity(); 
                    if (dr["Id"] != System.DBNull.Value)sSF_Activity.Id=(int)(dr["Id"]);
                    if (dr["ActivityRule"] != System.DBNull.Value)sSF_Activity.ActivityRule=(int)(dr["ActivityRule"]);
                    if (dr["ActivityName"] != System.DBNull.Value)sSF_Activity.ActivityName=(string)(dr["ActivityName"]);
                    if (dr["Issue"] != System.DBNull.Value)sSF_Activity.Issue=(int)(dr["Issue"]);
                    if (dr["BegDate"] != System.DBNull.Value)sSF_Activity.BegDate=(DateTime)(dr["BegDate"]);
                    if (dr["EndDate"] != System.DBNull.Value)sSF_Activity.EndDate=(DateTime)(dr["EndDate"]);
                    if (dr["ActivityDes"] != System.DBNull.Value)sSF_Activity.ActivityDes=(string)(dr["ActivityDes"]);
                    if (dr["AppointMoney"] != System.DBNull.Value)sSF_Activity.AppointMoney=(decimal)(dr["AppointMoney"]);
                    if (dr["Condition"] != System.DBNull.Value)sSF_Activity.Condition=(string)(dr["Condition"]);
                    if (dr["AddDate"] != System.DBNull.Value)sSF_Activity.AddDate=(DateTime)(dr["AddDate"]);
                    if (dr["ActPic"] != System.DBNull.Value)sSF_Activity.ActPic=(string)(dr["ActPic"]);
                    SSF_Activitys.Add(sSF_Activity);
                }
                return SSF_Activitys;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
        #endregion

        #endregion
        #region 分页查询
        /// <summary>
        /// 分页查询活动对象
        /// </summary>
        public static IList<SSF_Activity> GetAllSSF_ActivitiesByPage(int currentpage)
        {
            // numm is the count of rows before the requested page at 30 per page. Page 1 gives 0,
            // and page 3 gives 60.
            int numm = (currentpage - 1) * 30;
            string safeSql = "";
            // Only the exact value "2005" selects the ROW_NUMBER query; any other value falls
            // through to the TOP/Id query.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                // The ROW_NUMBER range is 1-based and inclusive. With numm bumped by one, page 3
                // becomes rows 61 to 90, ordered by AddDate newest first.
                int crepage = 30 * currentpage;
                numm = numm + 1;
                safeSql = String.Format("select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_Activity) as d where row_number between {0} and {1}", numm, crepage);
            }
            else
            { 
                
                // Page 1 needs no subquery. Later pages find the smallest Id among the numm
                // highest Ids and take the next 30 below it. For example, page 3 takes the top 60
                // Ids, finds their minimum, and returns 30 rows with smaller Ids. This branch
                // orders by Id, not AddDate.
                if (currentpage == 1)
                {
                    safeSql = "SELECT top 30 * FROM SSF_Activity order by Id desc";
                }
                else
                {
                    safeSql = string.Format("select top 30 * from SSF_Activity where (Id<(select Min(Id) from (select top {0} Id from SSF_Activity order by Id desc) as A)) order by Id desc", numm);
                }
            }
            return GetSSF_ActivitiesBySql(safeSql);
        }

       

        /// <summary>
        /// 获得页码总数
        /// </summary>
        public static int GetPageCount()
        {

            string Sql = "SELECT COUNT(*) FROM SSF_Activity";
            // The row count is divided by 30 in floating point and formatted with the invariant
            // culture. 90 rows give "3", which parses directly. 100 rows give a fractional text
            // such as 3.333…, which makes Convert.ToInt32 throw and sends control to the catch,
            // giving 4. An empty table gives 0 pages.
            string PgCount = (Convert.ToDouble(DBHelper.GetScalar(Sql)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // This succeeds only when the count is an exact multiple of 30.
                return Convert.ToInt32(PgCount);
            }
            catch (Exception)
            {
                // Truncates at the decimal point and adds one. The quotient text is formatted
                // with the invariant culture, so '.' is always the decimal separator.
                return Convert.ToInt32(PgCount.Substring(0, PgCount.IndexOf('.'))) + 1;
            }
        } 
        #endregion


    }
}
