/*
 * Reads and writes rows of the SSF_News table through DBHelper and turns each DataRow into an
 * SSF_New model. Insert, update and delete use parameterized statements. Most list queries build
 * SQL text and pass it to GetSSF_NewsBySql, which maps rows to models. AddSSF_New reads the new
 * identity and then reloads the row through GetSSF_NewById, so callers get back what the table
 * stored. Paging is done in three ways: a PagedDataSource over a DataSet, NOT IN subqueries, and a
 * row_number or Id-range query chosen by DBHelper.sqledition.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;
namespace DALTELIX.DAL
{
    /// <summary>
    /// 业务类：SSF_New
    /// </summary>
    public static class SSF_NewService
    {
        /// <summary>
        /// 添加新SSF_New
        /// </summary>
        /// <param name="sSF_New">业务实体类</param>
        public static SSF_New AddSSF_New(SSF_New sSF_New)
        {
            // Both statements run in one batch so SELECT @@IDENTITY reports the identity value the
            // INSERT just generated in this session.
            string strSql = "INSERT SSF_News (ManagerId, Title, TypeId, Content, ToTop, AddDate,Color)VALUES (@ManagerId, @Title, @TypeId, @Content, @ToTop, @AddDate,@Color)";
            strSql+=" ; SELECT @@IDENTITY";//返回刚才增加的Id值
            try
            {
                SqlParameter[] sp = new SqlParameter[7];
                sp[0] = new SqlParameter("@ManagerId", sSF_New.ManagerId);
                sp[1] = new SqlParameter("@Title", sSF_New.Title);
                sp[2] = new SqlParameter("@TypeId", sSF_New.TypeId);
                sp[3] = new SqlParameter("@Content", sSF_New.Content);
                sp[4] = new SqlParameter("@ToTop", sSF_New.ToTop);
                sp[5] = new SqlParameter("@AddDate", sSF_New.AddDate);
                sp[6] = new SqlParameter("@Color", sSF_New.Color);
              
                // The new Id is re-read from the table, so the returned model is the stored row
                // and not the object that was passed in.
                int newId = DBHelper.GetScalar(strSql, sp);
                return SSF_NewService.GetSSF_NewById(newId);
            }
            catch(Exception ex)
            {
                // The message is written to the console and the exception is rethrown, so callers
                // still see the failure.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 删除数据实体类 SSF_New
        /// </summary>
        /// <param name="sSF_New">业务实体类</param>
        public static void DeleteSSF_New(SSF_New sSF_New)
        {
            // Only the entity's Id is used; its other fields are ignored.
            SSF_NewService.DeleteSSF_NewById(sSF_New.Id);
        }
        /// <summary>
        /// 根据ID删除数据表 SSF_News 中的一条记录
        /// </summary>
        /// <param name="id">ID</param>
        public static void DeleteSSF_NewById(int id)
        {
            string safeSql = "DELETE SSF_News WHERE Id = @Id";
            try
            {
                SqlParameter[] sp = new SqlParameter[1];
                sp[0] = new SqlParameter("@Id", id);
                DBHelper.ExecuteCommand(safeSql, sp);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }    
        }

        /// <summary>
        /// 更新数据实体类 SSF_New
        /// </summary>
        /// <param name="sSF_New">业务实体类 sSF_New</param>
        public static void ModifySSF_New(SSF_New sSF_New)
        {
            // Every column is overwritten from the entity, including AddDate, so any field left
            // unset on the object replaces the stored value; if no row has the Id, nothing
            // changes.
            string strSql = "UPDATE SSF_News SET ManagerId = @ManagerId, Title = @Title, TypeId = @TypeId, Content = @Content, ToTop = @ToTop, AddDate = @AddDate, Color = @Color WHERE Id = @Id";
            try
            {
                SqlParameter[] sp = new SqlParameter[8];
                sp[0] = new SqlParameter("@Id", sSF_New.Id);
                sp[1] = new SqlParameter("@ManagerId", sSF_New.ManagerId);
                sp[2] = new SqlParameter("@Title", sSF_New.Title);
                sp[3] = new SqlParameter("@TypeId", sSF_New.TypeId);
                sp[4] = new SqlParameter("@Content", sSF_New.Content);
                sp[5] = new SqlParameter("@ToTop", sSF_New.ToTop);
                sp[6] = new SqlParameter("@AddDate", sSF_New.AddDate);
                sp[7] = new SqlParameter("@Color", sSF_New.Color);

                DBHelper.ExecuteCommand(strSql, sp);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }         
        }
        /// <summary>
        /// 获取数据表 SSF_New 的全部记录
        /// </summary>
        /// <returns>业务实体列表</returns>
        public static IList<SSF_New> GetAllSSF_News()
        {
            // Newest rows come first.
            string strSql = "SELECT * FROM SSF_News order by AddDate desc";    
            return SSF_NewService.GetSSF_NewsBySql(strSql);
        }

        /// <summary>
        /// 获取所有资讯，按照置顶、时间排序
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_New> GetAllSSF_NewListDefault()
        {
            // Rows are sorted by ToTop descending, so pinned items come first, and ties are broken
            // by the newest AddDate.
            string strSql = "SELECT * FROM SSF_News order by ToTop desc, AddDate desc";
            return SSF_NewService.GetSSF_NewsBySql(strSql);
        }

        public static IList<SSF_New> GetAllSSF_NewListByTop(string top)
        {
            int topCount;
            // TryParse leaves topCount at 0 for a non-numeric string, which gives "top 0" and an
            // empty list; "5" gives the first five rows in pinned-then-newest order.
            int.TryParse(top, out topCount);
            string strSql = "SELECT top " + topCount + " * FROM SSF_News order by ToTop desc, AddDate desc";
            return SSF_NewService.GetSSF_NewsBySql(strSql);
        }

        /// <summary>
        /// 根据ID值获取业务实体类 SSF_New 的记录
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>业务实体列表</returns>
        public static SSF_New GetSSF_NewById(int id)
        {
            string safeSql = "SELECT * FROM SSF_News WHERE Id = @Id";
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", id));
                // An unmatched Id returns null rather than an empty model.
                if (dt.Rows.Count > 0)
                {
                    SSF_New model = new SSF_New();
                    // If several rows came back, each one would write into the same model, so the
                    // last row's values would win.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Null columns are skipped and the property keeps its default. Each cast
                        // unboxes, so the column types must map exactly to Int32, String and
                        // DateTime, or an InvalidCastException is thrown.
                        if (dr["Id"] != DBNull.Value) model.Id = (Int32)dr["Id"];
                        if (dr["ManagerId"] != DBNull.Value) model.ManagerId = (String)dr["ManagerId"];
                        if (dr["Title"] != DBNull.Value) model.Title = (String)dr["Title"];
                        if (dr["TypeId"] != DBNull.Value) model.TypeId = (Int32)dr["TypeId"];
                        if (dr["Content"] != DBNull.Value) model.Content = (String)dr["Content"];
                        if (dr["ToTop"] != DBNull.Value) model.ToTop = (Int32)dr["ToTop"];
                        if (dr["AddDate"] != DBNull.Value) model.AddDate = (DateTime)dr["AddDate"];
                        if (dr["Color"] != DBNull.Value) model.Color = (String)dr["Color"];
                    }
                    return model;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据条件获取数据对应的数据表
        /// </summary>
        /// <param name="safeSql">查询条件</param>
        /// <returns></returns>
        public static IList<SSF_New> GetSSF_NewsBySql(string safeSql)
        {
            // Runs the text as given with no parameters and maps each row to a new SSF_New in
            // result order; an empty result yields an empty list, not null.
            List<SSF_New> listSSF_New = new List<SSF_New>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                SSF_New model = null;
                foreach (DataRow dr in dt.Rows)
                {
                    model = new SSF_New();
                    if (dr["Id"] != DBNull.Value)
                        model.Id = (Int32)dr["Id"];
                    if (dr["ManagerId"] != DBNull.Value)
                        model.ManagerId = (String)dr["ManagerId"];
                    if (dr["Title"] != DBNull.Value)
                        model.Title = (String)dr["Title"];
                    if (dr["TypeId"] != DBNull.Value)
                        model.TypeId = (Int32)dr["TypeId"];
                    if (dr["Content"] != DBNull.Value)
                        model.Content = (String)dr["Content"];
                    if (dr["ToTop"] != DBNull.Value)
                        model.ToTop = (Int32)dr["ToTop"];
                    if (dr["AddDate"] != DBNull.Value)
                        model.AddDate = (DateTime)dr["AddDate"];
                    if (dr["Color"] != DBNull.Value)
                        model.Color = (String)dr["Color"];
                    listSSF_New.Add(model);
                }
                return listSSF_New;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
 
        /// <summary>
        /// 根据条件获取记录集
        /// </summary>
        /// <param name="sql">查询条件</param>
        /// <param name="values">参数</param>
        /// <returns>业务实体列表</returns>
        public static IList<SSF_New> GetSSF_NewsBySql(string sql, params SqlParameter[] values )
        {
            // Same mapping as the overload above, but the values are bound as parameters of sql.
            List<SSF_New> listSSF_New = new List<SSF_New>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                SSF_New model = null;
                foreach (DataRow dr in dt.Rows)
                { 
                    model = new SSF_New();
                    if (dr["Id"] != DBNull.Value)
                        model.Id = (Int32)dr["Id"];
                    if (dr["ManagerId"] != DBNull.Value)
                        model.ManagerId = (String)dr["ManagerId"];
                    if (dr["Title"] != DBNull.Value)
                        model.Title = (String)dr["Title"];
                    if (dr["TypeId"] != DBNull.Value)
                        model.TypeId = (Int32)dr["TypeId"];
                    if (dr["Content"] != DBNull.Value)
                        model.Content = (String)dr["Content"];
                    if (dr["ToTop"] != DBNull.Value)
                        model.ToTop = (Int32)dr["ToTop"];
                    if (dr["AddDate"] != DBNull.Value)
                        model.AddDate = (DateTime)dr["AddDate"];
                    if (dr["Color"] != DBNull.Value)
                        model.Color = (String)dr["Color"];
                    listSSF_New.Add(model);
                } 
                return listSSF_New;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }           
        }

        /// <summary>
        /// 获取不同资讯类型的资讯列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IList<SSF_New> GetNewsListByType(int type)
        {
            // type is an int, so formatting it into the text always produces a plain number.
            string strSql = String.Format("select * from SSF_News where TypeId={0} order by AddDate desc", type);
            return SSF_NewService.GetSSF_NewsBySql(strSql);
        }

        public static System.Web.UI.WebControls.PagedDataSource GetAllSSF_NewsList(int currentpage, int typeid)
        {
            // Loads every row of the type; PagedDataSource then takes one page out of the
            // DefaultView in memory.
            string sql = "SELECT * FROM SSF_News where TypeId=" + typeid + " order by AddDate desc";
            System.Web.UI.WebControls.PagedDataSource pdsSSF_Messages = new System.Web.UI.WebControls.PagedDataSource();
            System.Data.DataSet ds = SQLHelper.ExecuteDataset(sql);
            pdsSSF_Messages.DataSource = ds.Tables[0].DefaultView;
            pdsSSF_Messages.AllowPaging = true;
            // A page holds 14 rows. CurrentPageIndex is zero-based, so currentpage 0 is the first
            // page.
            pdsSSF_Messages.PageSize = 14;
            pdsSSF_Messages.CurrentPageIndex = currentpage;
            return pdsSSF_Messages;
        }

        public static List<SSF_New> GetAllSSF_NewsLists(int currentpage,int ShowCnt)
        {
            // Pages here are one-based; zero or negative values are raised to page 1.
            if (currentpage <= 0)
            {
                currentpage = 1;
            }
            // The inner query collects the Ids of all earlier pages and the outer query takes the
            // next ShowCnt rows not among them. With currentpage 3 and ShowCnt 10, the inner query
            // takes the top 20 Ids, so the result is rows 21–30 by AddDate.
            string str = "SELECT top " + ShowCnt + " * FROM dbo.SSF_News where Id not in (select top " + (currentpage - 1) * ShowCnt + " Id FROM dbo.SSF_News order by AddDate desc) order by AddDate desc";
            // The cast succeeds because GetSSF_NewsBySql builds a List<SSF_New>.
            var list = SSF_NewService.GetSSF_NewsBySql(str) as List<SSF_New>;
            return list;
        }

        public static List<SSF_New> GetAllSSF_NewsLista(int currentpage, int ShowCnt, int typeid)
        {
            if (currentpage <= 0)
            {
                currentpage = 1;
            }
            // Same scheme limited to one TypeId, which is applied in both the inner and the outer
            // query so the skipped Ids come from that type alone.
            string str = "SELECT top " + ShowCnt + " * FROM dbo.SSF_News where TypeId=" + typeid + " and Id not in (select top " + (currentpage - 1) * ShowCnt + " Id FROM dbo.SSF_News where TypeId=" + typeid + " order by AddDate desc) order by AddDate desc";
            var list = SSF_NewService.GetSSF_NewsBySql(str) as List<SSF_New>;
            return list;
        }

        /// <summary>
        /// 资讯列表
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_New> GetAllSSF_NewsListByPage(int currentpage)
        {

            // Pages hold 30 rows; skipi counts the rows on earlier pages, for example 60 for page
            // 3.
            int skipi = (currentpage - 1) * 30;
            string strSql = "";
            // For "2005", row_number numbers the rows by AddDate; page 3 gives skipi 61 and toi
            // 90, so rows 61–90 are returned. Other values use top queries ordered by Id rather
            // than AddDate, so the two branches can order rows differently.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                //取值范围
                int toi = 30 * currentpage;
                //skip表示跳过的数据总数
                skipi++;
                //格式化查询条件
                strSql = string.Format("select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_News) as d where row_number between {0} and {1}", skipi, toi);
            }
            else
            {
                //If currentpage=1 then we don't need to compute Last PageID
                if (currentpage == 1)
                {
                    // The first page needs no boundary: it is simply the 30 highest Ids.
                    strSql = string.Format("SELECT top 30 * FROM SSF_News order by Id desc");
                }
                else
                {
                    // For page n, the subquery finds the smallest Id among the top (n-1)*30 Ids,
                    // and the query returns the 30 Ids just below it; for page 2 that is the 30
                    // rows under the 30th-highest Id.
                    strSql = string.Format("select top 30 * from SSF_News where (Id<(select Min(Id) from (select top {0} Id from SSF_News order by Id desc) as A)) order by Id desc", skipi);
                }
            }
            return SSF_NewService.GetSSF_NewsBySql(strSql);
        }

        /// <summary>
        /// 获取最大的分页数总数
        /// </summary>
        /// <returns></returns>
        public static int GetPageCount()
        {
            string str = "SELECT COUNT(*) FROM SSF_News";
            // The row count is divided by 30 and formatted with the invariant culture, so the
            // decimal separator is always '.', which the split below relies on.
            string strCount = (Convert.ToDouble(DBHelper.GetScalar(str)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // A whole quotient parses directly: 60 rows gives "2", and 0 rows gives 0 pages. A
                // fraction such as 61/30 = "2.0333…" makes Convert.ToInt32 throw, which sends
                // control to the catch.
                return Convert.ToInt32(strCount);
            }
            catch (Exception)
            {
                // Taking the integer part and adding one rounds up, so 61 rows gives 3 pages.
                return Convert.ToInt32(strCount.Substring(0, strCount.IndexOf('.'))) + 1;
            }
        }
    }
}
