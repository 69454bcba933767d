/*
 * Maps rows of the SSF_SourceMessage table to SSF_SourceMessage objects and back, with all SQL run
 * through DBHelper. An insert reads the new row back by its identity, delete and update report the
 * command's result, and the query methods copy each non-NULL, non-empty column into the model.
 * Paging returns 14 records per page in descending Id order and chooses between a ROW_NUMBER query
 * and a nested TOP query based on DBHelper.sqledition; GetPageCount uses the same page size of 14,
 * so the two must change together. Where a method catches an exception around a query, it writes
 * the message to the console and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 运单相关业务逻辑处理
    /// </summary>
    public static class SSF_SourceMessageService
    {
        #region  插入到数据库
        /// <summary>
        /// 添加运单信息到数据库
        /// </summary>
        public static SSF_SourceMessage AddSSF_SourceMessage(SSF_SourceMessage sSF_SourceMessage)
        {
            string sql = "INSERT SSF_SourceMessage (ShopName, PerName, Address, Phone, Mobile, Code, reMouver)VALUES (@ShopName, @PerName, @Address, @Phone, @Mobile, @Code, @reMouver)";
            // The identity value produced by the insert is the batch's scalar result, which then
            // drives the read-back below.
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] parameters = {
				new SqlParameter("@ShopName",sSF_SourceMessage.ShopName),
				new SqlParameter("@PerName",sSF_SourceMessage.PerName),
				new SqlParameter("@Address",sSF_SourceMessage.Address),
				new SqlParameter("@Phone",sSF_SourceMessage.Phone),
				new SqlParameter("@Mobile",sSF_SourceMessage.Mobile),
				new SqlParameter("@Code",sSF_SourceMessage.Code),
				new SqlParameter("@reMouver",sSF_SourceMessage.ReMouver)
			};
                int id = DBHelper.GetScalar(sql, parameters);
                // The returned object comes from the database rather than the argument, so it
                // carries the generated Id.
                return GetSSF_SourceMessageById(id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 删
        /// <summary>
        /// 删除运单
        /// </summary>
        public static void DeleteSSF_SourceMessage(SSF_SourceMessage sSF_SourceMessage)
        {
            // Only the object's Id is used; its other fields play no part in which row is deleted.
            DeleteSSF_SourceMessageById(sSF_SourceMessage.Id);
        }
        /// <summary>
        /// 根据ID删除运单
        /// </summary>
        public static int DeleteSSF_SourceMessageById(int id)
        {
            string sql = "DELETE SSF_SourceMessage WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters ={
											  new SqlParameter("@Id", id)
										  };
                // Passes through the numeric result of ExecuteCommand; ModifySSF_SourceMessage
                // below reads the same result as an affected-row count.
                return Convert.ToInt32(DBHelper.ExecuteCommand(sql, parameters));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 改
        /// <summary>
        /// 修改运单
        /// </summary>
        public static bool ModifySSF_SourceMessage(SSF_SourceMessage sSF_SourceMessage)
        {
            // All seven data columns are rewritten for the row with this Id, so the object must
            // carry current values for fields that should stay the same.
            string sql = "UPDATE SSF_SourceMessage SET ShopName = @ShopName, PerName = @PerName, Address = @Address, Phone = @Phone, Mobile = @Mobile, Code = @Code, reMouver = @reMouver WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters ={
											  new SqlParameter("@Id", sSF_SourceMessage.Id),
											  new SqlParameter("@ShopName", sSF_SourceMessage.ShopName),
											  new SqlParameter("@PerName", sSF_SourceMessage.PerName),
											  new SqlParameter("@Address", sSF_SourceMessage.Address),
											  new SqlParameter("@Phone", sSF_SourceMessage.Phone),
											  new SqlParameter("@Mobile", sSF_SourceMessage.Mobile),
											  new SqlParameter("@Code", sSF_SourceMessage.Code),
											  new SqlParameter("@reMouver", sSF_SourceMessage.ReMouver)
										  };
                // True only when ExecuteCommand reports more than zero, so an Id with no matching
                // row yields false rather than an exception.
                return DBHelper.ExecuteCommand(sql, parameters) > 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 查
        /// <summary>
        /// 获取运单
        /// </summary>
        public static IList<SSF_SourceMessage> GetAllSSF_SourceMessages()
        {
            // No ORDER BY is given, so rows arrive in whatever order the database returns them.
            string sql = "SELECT * FROM SSF_SourceMessage";
            return GetSSF_SourceMessagesBySql(sql);
        }
        /// <summary>
        /// 根据ID查询运单表的数据
        /// </summary>
        public static SSF_SourceMessage GetSSF_SourceMessageById(int id)
        {
            string sql = "SELECT * FROM SSF_SourceMessage WHERE Id = @Id";
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));
                // When no row has this Id, this default-valued object is returned, never null.
                SSF_SourceMessage sSF_SourceMessage = new SSF_SourceMessage();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                        sSF_SourceMessage.Id = (int)dr["Id"];
                    if (dr["ShopName"] != DBNull.Value && dr["ShopName"].ToString() != "")
                        sSF_SourceMessage.ShopName = (String)dr["ShopName"];
                    if (dr["PerName"] != DBNull.Value && dr["PerName"].ToString() != "")
                        sSF_SourceMessage.PerName = (String)dr["PerName"];
                    if (dr["Address"] != DBNull.Value && dr["Address"].ToString() != "")
                        sSF_SourceMessage.Address = (String)dr["Address"];
                    if (dr["Phone"] != DBNull.Value && dr["Phone"].ToString() != "")
                        sSF_SourceMessage.Phone = (String)dr["Phone"];
                    // The (long) casts unbox, so Mobile and Code must come back from the database
                    // as 64-bit integers; any other numeric type makes the cast throw
                    // InvalidCastException.
                    if (dr["Mobile"] != DBNull.Value && dr["Mobile"].ToString() != "")
                        sSF_SourceMessage.Mobile = (long)dr["Mobile"];
                    if (dr["Code"] != DBNull.Value && dr["Code"].ToString() != "")
                        sSF_SourceMessage.Code = (long)dr["Code"];
                    if (dr["reMouver"] != DBNull.Value && dr["reMouver"].ToString() != "")
                        sSF_SourceMessage.ReMouver = (String)dr["reMouver"];
                }
                return sSF_SourceMessage;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Runs the SQL text as given, without parameters, and builds one object per row using the
        /// same column rules as the id lookup; the paging method uses this overload.
        /// </summary>
        public static IList<SSF_SourceMessage> GetSSF_SourceMessagesBySql(string safeSql)
        {
            List<SSF_SourceMessage> sSF_SourceMessages = new List<SSF_SourceMessage>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_SourceMessage sSF_SourceMessage = new SSF_SourceMessage();
                    if (dr["Id"] != System.DBNull.Value && dr["Id"].ToString() != "")
                        sSF_SourceMessage.Id = (int)dr["Id"];
                    if (dr["ShopName"] != System.DBNull.Value && dr["ShopName"].ToString() != "")
                        sSF_SourceMessage.ShopName = (String)dr["ShopName"];
                    if (dr["PerName"] != System.DBNull.Value && dr["PerName"].ToString() != "")
                        sSF_SourceMessage.PerName = (String)dr["PerName"];
                    if (dr["Address"] != System.DBNull.Value && dr["Address"].ToString() != "")
                        sSF_SourceMessage.Address = (String)dr["Address"];
                    if (dr["Phone"] != System.DBNull.Value && dr["Phone"].ToString() != "")
                        sSF_SourceMessage.Phone = (String)dr["Phone"];
                    if (dr["Mobile"] != System.DBNull.Value && dr["Mobile"].ToString() != "")
                        sSF_SourceMessage.Mobile = (long)dr["Mobile"];
                    if (dr["Code"] != System.DBNull.Value && dr["Code"].ToString() != "")
                        sSF_SourceMessage.Code = (long)dr["Code"];
                    if (dr["reMouver"] != System.DBNull.Value && dr["reMouver"].ToString() != "")
                        sSF_SourceMessage.ReMouver = (String)dr["reMouver"];

                    sSF_SourceMessages.Add(sSF_SourceMessage);
                }
                return sSF_SourceMessages;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Same row mapping as the text-only overload, but the statement's placeholders are bound
        /// to the given SqlParameter values.
        /// </summary>
        public static IList<SSF_SourceMessage> GetSSF_SourceMessagesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_SourceMessage> sSF_SourceMessages = new List<SSF_SourceMessage>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_SourceMessage sSF_SourceMessage = new SSF_SourceMessage();
                    if (dr["Id"] != System.DBNull.Value && dr["Id"].ToString() != "")
                        sSF_SourceMessage.Id = (int)dr["Id"];
                    if (dr["ShopName"] != System.DBNull.Value && dr["ShopName"].ToString() != "")
                        sSF_SourceMessage.ShopName = (String)dr["ShopName"];
                    if (dr["PerName"] != System.DBNull.Value && dr["PerName"].ToString() != "")
                        sSF_SourceMessage.PerName = (String)dr["PerName"];
                    if (dr["Address"] != System.DBNull.Value && dr["Address"].ToString() != "")
                        sSF_SourceMessage.Address = (String)dr["Address"];
                    if (dr["Phone"] != System.DBNull.Value && dr["Phone"].ToString() != "")
                        sSF_SourceMessage.Phone = (String)dr["Phone"];
                    if (dr["Mobile"] != System.DBNull.Value && dr["Mobile"].ToString() != "")
                        sSF_SourceMessage.Mobile = (long)dr["Mobile"];
                    if (dr["Code"] != System.DBNull.Value && dr["Code"].ToString() != "")
                        sSF_SourceMessage.Code = (long)dr["Code"];
                    if (dr["reMouver"] != System.DBNull.Value && dr["reMouver"].ToString() != "")
                        sSF_SourceMessage.ReMouver = (String)dr["reMouver"];

                    sSF_SourceMessages.Add(sSF_SourceMessage);
                }
                return sSF_SourceMessages;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 分页
        /// <summary>
        /// 返回运单第几页的记录
        /// </summary>
        public static IList<SSF_SourceMessage> GetAllSSF_SourceMessagesPage(int currentpage)
        {
            // This page size must match the TOP 14 literals below and the divisor in GetPageCount.
            int pagesize = 14; //每页记录数
            // Pages are numbered from 1; for page 3, startIndex is 28, the number of records
            // before that page.
            int startIndex = pagesize * (currentpage - 1);//开始位置
            string sql = "";
            // Only the exact text "2005" selects the ROW_NUMBER query; any other setting falls
            // back to the TOP query.
            if ((DBHelper.sqledition != "") && (DBHelper.sqledition == "2005"))
            {
                int endIndex = pagesize * currentpage;
                // ROW_NUMBER starts at 1, so page 3 covers rows 29 through 42 inclusive.
                startIndex = startIndex + 1;
                sql = string.Format("select * from(select *,row_number() over(order by Id desc) as row_number from SSF_SourceMessage) as d where row_number between {0} and {1}", startIndex, endIndex);
            }
            else
            {
                if (currentpage == 1)
                {
                    sql = string.Format("select top 14 * from SSF_SourceMessage order by Id desc");
                }
                else
                {
                    // For later pages, the inner query takes the first startIndex Ids in
                    // descending order, and the next 14 rows are those below the smallest of them;
                    // for page 3 that skips the 28 highest Ids.
                    sql = string.Format("select top 14 * from SSF_SourceMessage where (Id<(select Min(Id) from (select top {0} Id from SSF_SourceMessage order by Id desc) as A)) order by Id desc", startIndex);
                }

            }

            // Both branches return at most 14 rows, highest Id first.
            return GetSSF_SourceMessagesBySql(sql);

        }

        /// <summary>
        /// 返回运单总页数
        /// </summary>
        public static int GetPageCount()
        {
            string sql = "SELECT COUNT(*) FROM SSF_SourceMessage ";
            // The count is divided by 14 as a double and printed with the invariant culture, so
            // the decimal separator is always '.'; e.g. 28 rows gives "2" and 30 rows gives
            // "2.142857...".
            string PageCount = (Convert.ToDouble(DBHelper.GetScalar(sql)) / Convert.ToDouble(14)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // A whole-number result parses directly, so 28 rows is 2 pages and 0 rows is 0
                // pages.
                return Convert.ToInt32(PageCount);
            }
            catch (Exception)
            {
                // A fractional result makes Convert.ToInt32 throw FormatException; the digits
                // before '.' plus one give the rounded-up count, so 30 rows is 2 + 1 = 3 pages.
                return Convert.ToInt32(PageCount.Substring(0, PageCount.IndexOf('.'))) + 1;
            }
        }
        #endregion
    }
}
