/*
 * Reads and writes rows of the SSF_NavigateBar table through DBHelper and maps each result row
 * onto an SSF_NavigateBar object. Every method builds a fixed SQL statement, binds values as
 * SqlParameters where it takes input, and runs it on a DBHelper call. The list queries all pass
 * through GetSSF_NavigateBarsBySql for row mapping. AddSSF_NavigateBar reads the new row back
 * through GetSSF_NavigateBarById. Failures are written to the console and then rethrown, except in
 * getMaxOrderId, which returns 0 instead.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

#endregion

namespace DALTELIX.DAL
{
    /// <summary>
    ///     后台导航栏
    /// </summary>
    public static class SSF_NavigateBarService
    {
        #region 数据添加方法

        /// <summary>
        ///     将数据追加到数据库
        /// </summary>
        /// <returns>返回当前记录</returns>
        public static SSF_NavigateBar AddSSF_NavigateBar(SSF_NavigateBar sSF_NavigateBar)
        {
            string sql =
                "INSERT SSF_NavigateBar (NavigateName, NavigateUrl, OrderId, IsShow,IsEdit)VALUES (@NavigateName, @NavigateUrl, @OrderId, @IsShow,@IsEdit)";
            // Appending SELECT @@IDENTITY to the same batch makes the scalar result the identity
            // value of the row just inserted, so no second round trip is needed to learn the new
            // Id.
            sql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] param =
                    {
                        new SqlParameter("@NavigateName", sSF_NavigateBar.NavigateName),
                        new SqlParameter("@NavigateUrl", sSF_NavigateBar.NavigateUrl),
                        new SqlParameter("@OrderId", sSF_NavigateBar.OrderId),
                        new SqlParameter("@IsShow", sSF_NavigateBar.IsShow),
                        new SqlParameter("@IsEdit", sSF_NavigateBar.IsEdit)
                    };
                int id = DBHelper.GetScalar(sql, param);
                // Reading the row back means the returned object holds what the table stored,
                // including the generated Id, rather than the caller's input object.
                return GetSSF_NavigateBarById(id);
            }
            catch (Exception ex)
            {
                // The message goes to the console and the exception still propagates, so callers
                // see the same failure.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        #endregion

        #region 数据删除方法

        /// <summary>
        ///     删除数据库中相应的数据
        /// </summary>
        public static void DeleteSSF_NavigateBar(SSF_NavigateBar sSF_NavigateBar)
        {
            // Only the Id of the passed object is used; its other fields have no effect on which
            // row is removed.
            DeleteSSF_NavigateBarById(sSF_NavigateBar.Id);
        }

        /// <summary>
        /// Deletes by primary-key value; an Id with no matching row makes the DELETE affect
        /// nothing.
        /// </summary>
        public static void DeleteSSF_NavigateBarById(int id)
        {
            string sql = "DELETE SSF_NavigateBar WHERE Id = @Id";

            try
            {
                SqlParameter[] param = {new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(sql, param);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        #endregion

        #region 数据修改方法

        /// <summary>
        ///     修改数据
        /// </summary>
        public static void ModifySSF_NavigateBar(SSF_NavigateBar sSF_NavigateBar)
        {
            // All five data columns are overwritten from the object, so a caller changing one
            // field must first load the others or they are replaced with whatever the object
            // holds.
            string sql =
                "UPDATE SSF_NavigateBar SET NavigateName = @NavigateName, NavigateUrl = @NavigateUrl, OrderId = @OrderId, IsShow = @IsShow, IsEdit = @IsEdit WHERE Id = @Id";

            try
            {
                SqlParameter[] param =
                    {
                        new SqlParameter("@Id", sSF_NavigateBar.Id),
                        new SqlParameter("@NavigateName", sSF_NavigateBar.NavigateName),
                        new SqlParameter("@NavigateUrl", sSF_NavigateBar.NavigateUrl),
                        new SqlParameter("@OrderId", sSF_NavigateBar.OrderId),
                        new SqlParameter("@IsShow", sSF_NavigateBar.IsShow),
                        new SqlParameter("@IsEdit", sSF_NavigateBar.IsEdit)
                    };
                DBHelper.ExecuteCommand(sql, param);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        #endregion

        #region 以下为各种数据查询方法

        /// <summary>
        ///     查询方法
        /// </summary>
        public static IList<SSF_NavigateBar> GetAllSSF_NavigateBars()
        {
            // with(nolock) is the SQL Server hint that reads without taking shared locks, so rows
            // from uncommitted transactions may appear; ascending OrderId gives display order.
            string sql = "SELECT * FROM SSF_NavigateBar with(nolock) order by  OrderId asc";
            // Uses the parameterless overload because the query has no inputs.
            return GetSSF_NavigateBarsBySql(sql);
        }

        /// <summary>
        ///     查询方法
        /// </summary>
        public static SSF_NavigateBar GetSSF_NavigateBarById(int id)
        {
            string sql = "SELECT * FROM SSF_NavigateBar with(nolock) WHERE Id = @Id";

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));
                // The object is created before the loop, so when no row matches the caller gets an
                // object with its initial field values rather than null, and must check Id to tell
                // a miss from a hit.
                var SSF_NavigateBar = new SSF_NavigateBar();
                foreach (DataRow row in dt.Rows)
                {
                    // Each column is copied only when it is neither DBNull nor an empty string, so
                    // a NULL or empty column leaves that field at its initial value; the direct
                    // casts require the column types to unbox exactly to int and string, or an
                    // InvalidCastException is thrown.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") SSF_NavigateBar.Id = (int) row["Id"];
                    if (row["NavigateName"] != DBNull.Value && row["NavigateName"].ToString() != "")
                        SSF_NavigateBar.NavigateName = (string) row["NavigateName"];
                    if (row["NavigateUrl"] != DBNull.Value && row["NavigateUrl"].ToString() != "")
                        SSF_NavigateBar.NavigateUrl = (string) row["NavigateUrl"];
                    if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "")
                        SSF_NavigateBar.OrderId = (int) row["OrderId"];
                    if (row["IsShow"] != DBNull.Value && row["IsShow"].ToString() != "")
                        SSF_NavigateBar.IsShow = (int) row["IsShow"];
                    if (row["IsEdit"] != DBNull.Value && row["IsEdit"].ToString() != "")
                        SSF_NavigateBar.IsEdit = (int) row["IsEdit"];
                }
                return SSF_NavigateBar;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///     查询方法
        /// </summary>
        public static SSF_NavigateBar GetSSF_NavigateBarByName(string name)
        {
            // NavigateName is not shown to be unique. When several rows share a name, only the
            // first returned row is read, so all fields come from one row.
            string sql = "SELECT * FROM SSF_NavigateBar with(nolock) WHERE NavigateName = @NavigateName";

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@NavigateName", name));
                var SSF_NavigateBar = new SSF_NavigateBar();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") SSF_NavigateBar.Id = (int) row["Id"];
                    if (row["NavigateName"] != DBNull.Value && row["NavigateName"].ToString() != "")
                        SSF_NavigateBar.NavigateName = (string) row["NavigateName"];
                    if (row["NavigateUrl"] != DBNull.Value && row["NavigateUrl"].ToString() != "")
                        SSF_NavigateBar.NavigateUrl = (string) row["NavigateUrl"];
                    if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "")
                        SSF_NavigateBar.OrderId = (int) row["OrderId"];
                    if (row["IsShow"] != DBNull.Value && row["IsShow"].ToString() != "")
                        SSF_NavigateBar.IsShow = (int) row["IsShow"];
                    if (row["IsEdit"] != DBNull.Value && row["IsEdit"].ToString() != "")
                        SSF_NavigateBar.IsEdit = (int) row["IsEdit"];
                    break;
                }
                return SSF_NavigateBar;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        #endregion

        #region 查询指定内容 取得实体集合 GetXYZsBySql 方法集合

        /// <summary>
        /// Runs the text exactly as given with no parameters, so any values in the query must
        /// already be part of the string; an empty result yields an empty list, never null.
        /// </summary>
        public static IList<SSF_NavigateBar> GetSSF_NavigateBarsBySql(string safeSql)
        {
            var SSF_NavigateBars = new List<SSF_NavigateBar>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    // A new object per row keeps each list entry independent, unlike the
                    // single-object lookups that reuse one instance.
                    var SSF_NavigateBar = new SSF_NavigateBar();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        SSF_NavigateBar.Id = (int) row["Id"];
                    if (row["NavigateName"] != DBNull.Value && row["NavigateName"].ToString() != "")
                        SSF_NavigateBar.NavigateName = (string) row["NavigateName"];
                    if (row["NavigateUrl"] != DBNull.Value && row["NavigateUrl"].ToString() != "")
                        SSF_NavigateBar.NavigateUrl = (string) row["NavigateUrl"];
                    if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "")
                        SSF_NavigateBar.OrderId = (int) row["OrderId"];
                    if (row["IsShow"] != DBNull.Value && row["IsShow"].ToString() != "")
                        SSF_NavigateBar.IsShow = (int) row["IsShow"];
                    if (row["IsEdit"] != DBNull.Value && row["IsEdit"].ToString() != "")
                        SSF_NavigateBar.IsEdit = (int) row["IsEdit"];
                    SSF_NavigateBars.Add(SSF_NavigateBar);
                }
                return SSF_NavigateBars;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Same mapping as the overload above, but passes the parameters through to DBHelper so
        /// values stay out of the SQL text.
        /// </summary>
        public static IList<SSF_NavigateBar> GetSSF_NavigateBarsBySql(string sql, params SqlParameter[] values)
        {
            var SSF_NavigateBars = new List<SSF_NavigateBar>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {
                    var SSF_NavigateBar = new SSF_NavigateBar();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        SSF_NavigateBar.Id = (int) row["Id"];
                    if (row["NavigateName"] != DBNull.Value && row["NavigateName"].ToString() != "")
                        SSF_NavigateBar.NavigateName = (string) row["NavigateName"];
                    if (row["NavigateUrl"] != DBNull.Value && row["NavigateUrl"].ToString() != "")
                        SSF_NavigateBar.NavigateUrl = (string) row["NavigateUrl"];
                    if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "")
                        SSF_NavigateBar.OrderId = (int) row["OrderId"];
                    if (row["IsShow"] != DBNull.Value && row["IsShow"].ToString() != "")
                        SSF_NavigateBar.IsShow = (int) row["IsShow"];
                    if (row["IsEdit"] != DBNull.Value && row["IsEdit"].ToString() != "")
                        SSF_NavigateBar.IsEdit = (int) row["IsEdit"];
                    SSF_NavigateBars.Add(SSF_NavigateBar);
                }
                return SSF_NavigateBars;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        #endregion

        /// <summary>
        ///     获取前台显示的导航条
        /// </summary>
        public static IList<SSF_NavigateBar> GetTopAllSSF_NavigateBars()
        {
            // Only rows with IsShow equal to 1 are returned, so any other value, including 0,
            // hides an entry from the front-end bar; order follows OrderId.
            string sql = "SELECT * FROM SSF_NavigateBar with(nolock) where IsShow=1 order by OrderId";
            return GetSSF_NavigateBarsBySql(sql);
        }

        /// <summary>
        ///     查询方法
        /// </summary>
        public static SSF_NavigateBar GetSSF_NavigateBarByAd(string name)
        {
            // The parameter is wrapped in % on both sides, so it matches anywhere in the URL:
            // "news" matches both "/news/list" and "/about/news". Any % or _ inside the value also
            // acts as a LIKE wildcard.
            string sql = "SELECT * FROM SSF_NavigateBar with(nolock) WHERE NavigateUrl like '%' + @NavigateUrl + '%'";

            try
            {
                // A null name becomes an empty string, giving the pattern '%%', which matches
                // every row with a non-null NavigateUrl, so the first such row is returned.
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@NavigateUrl", name ?? ""));
                // Several URLs can contain the same fragment. Only the first returned row is
                // read, so all fields come from one row.
                var SSF_NavigateBar = new SSF_NavigateBar();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") SSF_NavigateBar.Id = (int) row["Id"];
                    if (row["NavigateName"] != DBNull.Value && row["NavigateName"].ToString() != "")
                        SSF_NavigateBar.NavigateName = (string) row["NavigateName"];
                    if (row["NavigateUrl"] != DBNull.Value && row["NavigateUrl"].ToString() != "")
                        SSF_NavigateBar.NavigateUrl = (string) row["NavigateUrl"];
                    if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "")
                        SSF_NavigateBar.OrderId = (int) row["OrderId"];
                    if (row["IsShow"] != DBNull.Value && row["IsShow"].ToString() != "")
                        SSF_NavigateBar.IsShow = (int) row["IsShow"];
                    if (row["IsEdit"] != DBNull.Value && row["IsEdit"].ToString() != "")
                        SSF_NavigateBar.IsEdit = (int) row["IsEdit"];
                    break;
                }
                return SSF_NavigateBar;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///     查询导航栏最大排序数
        /// </summary>
        public static int getMaxOrderId()
        {
            // MAX over OrderId gives the highest current position: with OrderIds 1, 3 and 7 the
            // result is 7. On an empty table MAX yields NULL, and the result then depends on how
            // DBHelper.GetScalar converts it.
            string sql = "SELECT max(OrderId) FROM SSF_NavigateBar with(nolock) ";

            try
            {
                return DBHelper.GetScalar(sql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Unlike the other methods, a failure here is swallowed and 0 is returned, so
                // callers cannot tell an error apart from a stored maximum of 0.
                return 0;
            }
        }
    }
}
