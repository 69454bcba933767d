/*
 * Maps rows of the SSF_BuyRecord table to SSF_BuyRecord entities and back, running every statement
 * through DBHelper. Inserts, updates and deletes use parameterized SQL. An insert reads back the
 * new identity and reloads the row through GetSSF_BuyRecordById. Queries funnel into one of the
 * two GetSSF_BuyRecordsBySql overloads, which copy each column into a new entity by column name.
 * Paging uses fixed pages of 30 rows, and GetPageCount turns the table's row count into a page
 * total with the same size. Apart from GetPageCount, every try block writes the exception's
 * message to the console and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_BuyRecord表数据库访问类
    /// </summary>
    public static class SSF_BuyRecordService
    {
        #region CUD操作
        /// <summary>
        /// 添加SSF_BuyRecord表记录，返回添加成功的SSF_BuyRecord表
        /// </summary>
        /// <param name="SSF_BuyRecord">SSF_BuyRecord类型实体</param>
        /// <returns>SSF_BuyRecord类型实体</returns>
        public static SSF_BuyRecord AddSSF_BuyRecord(SSF_BuyRecord sSF_BuyRecord)
        {
            // Id is left out of the column list, so the statement relies on the table to generate
            // it. The appended SELECT @@IDENTITY makes the batch's scalar result the value
            // generated in this session.
            string sql = "INSERT SSF_BuyRecord " +
                            "(UserId, ProId, ProPrice, BuyCount, AddDate)" +
                     "VALUES (@UserId, @ProId, @ProPrice, @BuyCount, @AddDate)";
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] values ={	
					new SqlParameter("@UserId",sSF_BuyRecord.UserId),
					new SqlParameter("@ProId",sSF_BuyRecord.ProId),
					new SqlParameter("@ProPrice",sSF_BuyRecord.ProPrice),
					new SqlParameter("@BuyCount",sSF_BuyRecord.BuyCount),
					new SqlParameter("@AddDate",sSF_BuyRecord.AddDate)			
                };
                // DBHelper.GetScalar returns an int here, so the identity value arrives ready to
                // use as the key for the reload below.
                int id = DBHelper.GetScalar(sql, values);
                // Reloading by the new key gives the caller a fresh entity with the assigned Id
                // filled in, rather than echoing the argument back.
                return GetSSF_BuyRecordById(id);
            }
            catch (Exception err)
            {
                // The message goes to the console and the same exception is rethrown, so callers
                // still have to handle failures themselves.
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 删除实体对应的SSF_BuyRecord表记录
        /// </summary>
        public static void DeleteSSF_BuyRecord(SSF_BuyRecord sSF_BuyRecord)
        {
            // Only the entity's Id is used; its other fields play no part in choosing the row to
            // delete.
            DeleteSSF_BuyRecordById(sSF_BuyRecord.Id);
        }

        /// </summary>
        /// 根据主键删除SSF_BuyRecord表记录
        /// </summary>
        /// <param name="id">要删除的id</param>
        public static void DeleteSSF_BuyRecordById(int id)
        {
            // An Id with no matching row deletes nothing, and the statement itself raises no
            // error.
            string sql = "DELETE SSF_BuyRecord WHERE Id = @Id";

            try
            {
                SqlParameter[] values ={
                	new SqlParameter("@Id",id)			
                };

                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 更新SSF_BuyRecord表记录
        /// </summary>
        /// <param name="SSF_BuyRecord">SSF_BuyRecord类型实体</param>
        public static void ModifySSF_BuyRecord(SSF_BuyRecord sSF_BuyRecord)
        {
            // Every column except Id is overwritten from the entity. A caller changing one field
            // must pass an entity whose other fields already hold the stored values, for example
            // one loaded with GetSSF_BuyRecordById.
            string sql = "UPDATE SSF_BuyRecord SET " +
                "UserId = @UserId, ProId = @ProId, ProPrice = @ProPrice, BuyCount = @BuyCount, AddDate = @AddDate " +
                "WHERE Id = @Id";
            try
            {
                SqlParameter[] values ={	
					new SqlParameter("@Id",sSF_BuyRecord.Id),
					new SqlParameter("@UserId",sSF_BuyRecord.UserId),
					new SqlParameter("@ProId",sSF_BuyRecord.ProId),
					new SqlParameter("@ProPrice",sSF_BuyRecord.ProPrice),
					new SqlParameter("@BuyCount",sSF_BuyRecord.BuyCount),
					new SqlParameter("@AddDate",sSF_BuyRecord.AddDate)			
                };

                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }
        #endregion

        #region 查询操作

        /// <summary>
        /// 获取当前创建的SSF_BuyRecord
        /// </summary>
        /// <returns>list集合类型</returns>
        public static IList<SSF_BuyRecord> GetAllSSF_BuyRecords(int proid, string userid)
        {
            // The always-true 1=1 lets each optional filter below be appended as " and ..."
            // without tracking whether it is the first condition.
            string sql = "SELECT * FROM SSF_BuyRecord where 1=1";
            List<SqlParameter> parameters = new List<SqlParameter>();
            // A proid of 0 means no product filter. Any other value is written into the SQL text
            // as a number, because proid is an int.
            if (proid != 0)
            {
                sql += " and ProId="+proid;
            }
            // Only an empty userid skips the user filter. Null is not equal to "", so it still
            // adds the filter, and the ?? below turns it into an empty-string parameter.
            // GetAllSSF_BuyRecords(0, null) therefore returns only rows whose UserId is ''.
            if (userid != "")
            {
                sql += " and UserId=@UserId";
                parameters.Add(new SqlParameter("@UserId", userid ?? ""));
            }
            // Newest purchases come first; with proid 0 and userid "" the call returns every
            // record in this order.
            sql += " order by AddDate desc";
            return GetSSF_BuyRecordsBySql(sql, parameters.ToArray());
        }

        /// <summary>
        /// 根据主键获取唯一的SSF_BuyRecord实体
        /// </summary>
        /// <param name="id">要获取的id</param>
        /// <returns>符合要求的id的SSF_BuyRecord</returns>
        public static SSF_BuyRecord GetSSF_BuyRecordById(int id)
        {
            string sql = "SELECT * FROM SSF_BuyRecord WHERE Id = @Id";

            try
            {
                SqlParameter[] values ={
                	new SqlParameter("@Id",id)			
                };

                // The query filters on Id, the key, so the loop below sees at most one row.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                //获取唯一的一条SSF_BuyRecord表记录
                SSF_BuyRecord sSF_BuyRecord = new SSF_BuyRecord();
                // When no row matches, the loop body never runs and the method returns a new
                // entity with default values (Id 0) instead of null. Callers must check Id rather
                // than null.
                foreach (DataRow row in dt.Rows)
                {
                    // A field is copied only when its column is neither DBNull nor empty text;
                    // skipped fields keep the entity's defaults. The casts unbox directly, so the
                    // columns must be exactly int, string, decimal and DateTime, or an
                    // InvalidCastException is thrown.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_BuyRecord.Id = (int)row["Id"];

                    if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "")
                        sSF_BuyRecord.UserId = (string)row["UserId"];

                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "")
                        sSF_BuyRecord.ProId = (int)row["ProId"];

                    if (row["ProPrice"] != DBNull.Value && row["ProPrice"].ToString() != "")
                        sSF_BuyRecord.ProPrice = (decimal)row["ProPrice"];

                    if (row["BuyCount"] != DBNull.Value && row["BuyCount"].ToString() != "")
                        sSF_BuyRecord.BuyCount = (int)row["BuyCount"];

                    if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "")
                        sSF_BuyRecord.AddDate = (DateTime)row["AddDate"];

                }

                return sSF_BuyRecord;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        #endregion

        #region 辅助方法
        /// <summary>
        /// 根据安全的sql语句获取实体集合
        /// </summary>
        /// <param name="sql">参数化的sql语句，参数格式@param</param>
        /// <returns>SSF_BuyRecord集合类型</returns>
        public static IList<SSF_BuyRecord> GetSSF_BuyRecordsBySql(string safeSql)
        {
            // Runs the SQL text exactly as given, with no parameters. GetBuyRecordListByPage uses
            // this overload for paging queries it builds from integers.
            List<SSF_BuyRecord> list = new List<SSF_BuyRecord>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow row in dt.Rows)
                {
                    SSF_BuyRecord sSF_BuyRecord = new SSF_BuyRecord();
                    // This is the same mapping as GetSSF_BuyRecordById, but a fresh entity is made
                    // per row so each row becomes its own list item. Each column is read by name,
                    // so the query must return all six columns or row[...] throws.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_BuyRecord.Id = (int)row["Id"];

                    if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "")
                        sSF_BuyRecord.UserId = (string)row["UserId"];

                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "")
                        sSF_BuyRecord.ProId = (int)row["ProId"];

                    if (row["ProPrice"] != DBNull.Value && row["ProPrice"].ToString() != "")
                        sSF_BuyRecord.ProPrice = (decimal)row["ProPrice"];

                    if (row["BuyCount"] != DBNull.Value && row["BuyCount"].ToString() != "")
                        sSF_BuyRecord.BuyCount = (int)row["BuyCount"];

                    if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "")
                        sSF_BuyRecord.AddDate = (DateTime)row["AddDate"];


                    // Extra result columns, such as row_number from the paging query, are ignored
                    // because fields are read by name.
                    list.Add(sSF_BuyRecord);
                }
                return list;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 根据参数化的sql语句获取实体集合
        /// </summary>
        /// <param name="sql">参数化的sql语句，参数格式@param</param>
        /// <param name="values">参数表</param>
        /// <returns>SSF_BuyRecord集合类型</returns>
        public static IList<SSF_BuyRecord> GetSSF_BuyRecordsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_BuyRecord> list = new List<SSF_BuyRecord>();

            try
            {
                // The parameter array is handed to DBHelper unchanged. GetAllSSF_BuyRecords passes
                // an empty array when userid is "", since proid never needs a parameter.
                DataTable dt = DBHelper.GetDataSet(sql, values);

                foreach (DataRow row in dt.Rows)
                {
                    SSF_BuyRecord sSF_BuyRecord = new SSF_BuyRecord();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_BuyRecord.Id = (int)row["Id"];

                    if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "")
                        sSF_BuyRecord.UserId = (string)row["UserId"];

                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "")
                        sSF_BuyRecord.ProId = (int)row["ProId"];

                    if (row["ProPrice"] != DBNull.Value && row["ProPrice"].ToString() != "")
                        sSF_BuyRecord.ProPrice = (decimal)row["ProPrice"];

                    if (row["BuyCount"] != DBNull.Value && row["BuyCount"].ToString() != "")
                        sSF_BuyRecord.BuyCount = (int)row["BuyCount"];

                    if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "")
                        sSF_BuyRecord.AddDate = (DateTime)row["AddDate"];

                    list.Add(sSF_BuyRecord);
                }
                // An empty result gives an empty list, never null.
                return list;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// Returns one 30-row page of purchase records, with pages numbered from 1.
        /// </summary>
        public static IList<SSF_BuyRecord> GetBuyRecordListByPage(int currentpage)
        {
            // Rows to skip before this page, for example page 3 skips (3 - 1) * 30 = 60 rows.
            int startRecord = (currentpage - 1) * 30;
            string sql = "";
            // Only the value "2005" in DBHelper.sqledition selects the ROW_NUMBER query; any other
            // value, including empty, falls back to the TOP-based queries.
            if (DBHelper.sqledition !="" && DBHelper.sqledition=="2005")
            {
                // ROW_NUMBER starts at 1 and BETWEEN is inclusive, so after the increment below
                // page 3 covers rows 61 to 90.
                int toRecord = 30 * currentpage;
                startRecord++;
                // Rows are numbered by AddDate descending, and the outer query keeps only this
                // page's range.
                sql = string.Format("select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_BuyRecord) as d where row_number between {0} and {1}",startRecord,toRecord);
            }
            else
            {
                // Without ROW_NUMBER, pages are ordered by Id descending instead of AddDate.
                if (currentpage == 1)
                {
                    sql = string.Format("SELECT top 30 * FROM SSF_BuyRecord order by Id desc");
                }
                else
                {
                    // Later pages find the smallest Id among the newest startRecord Ids and take
                    // the 30 Ids below it. For page 3, the inner query takes the top 60 Ids, and
                    // the page is the next 30 lower Ids.
                    sql = string.Format("select top 30 * from SSF_BuyRecord where (Id<(select Min(Id) from (select top {0} Id from SSF_BuyRecord order by Id desc) as A)) order by Id desc", startRecord);
                } 
            }

            // The SQL holds only integers computed here, so the parameterless overload is used.
            return GetSSF_BuyRecordsBySql(sql);
        }

        /// <summary>
        /// Returns how many 30-row pages the table fills, rounding any partial page up.
        /// </summary>
        public static int GetPageCount()
        {
            string sql = "SELECT COUNT(*) FROM SSF_BuyRecord";
            
            // The count is divided as a double and formatted with the invariant culture, so the
            // decimal separator is always '.', which the catch below searches for.
            string pageCountStr = (Convert.ToDouble(DBHelper.GetScalar(sql)) / Convert.ToDouble(30)).ToString(CultureInfo.InvariantCulture);
            try
            {
               // A whole result converts directly, for example 60 rows give "2" and 2 pages, and 0
               // rows give 0 pages.
               return Convert.ToInt32(pageCountStr);
            }
            catch (Exception)
            {

                // A fractional result makes Convert.ToInt32 throw a FormatException. Taking the
                // text before '.' and adding one rounds up, for example 65 rows give "2.1666..."
                // and 2 + 1 = 3 pages.
                return Convert.ToInt32(pageCountStr.Substring(0, pageCountStr.IndexOf('.'))) + 1;
            }
            
        }
        #endregion

    }//end SSF_BuyRecord--
}
