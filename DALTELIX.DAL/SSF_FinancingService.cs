/*
 * Handles reads and writes for SSF_Financing rows, the SQL for paging them, and a page count.
 * Insert, delete and update build parameterized statements for DBHelper. Reads map each DataRow to
 * an SSF_Financing and skip DBNull or empty values. GetFinancingList fixes the page size at 14,
 * picks a paging SQL form from DBHelper.sqledition, and runs it through the public
 * GetSSF_FinancingsBySql. GetPageCount divides the matching row count by the same 14, so the two
 * must change together.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Data.Common;

namespace DALTELIX.DAL
{
	/// <summary>
	/// SSF_Financing数据访问操作类
	/// </summary>
	public static class SSF_FinancingService
	{
	
		#region 新增方法

        /// <summary>
        /// 添加记录到SSF_Financing表
        /// </summary>
        /// <param name="sSF_Financing">SSF_Financing实体</param>
        /// <returns>新添加的SSF_Financing实体</returns>
        public static SSF_Financing AddSSF_Financing(SSF_Financing sSF_Financing)
        {
            //创建预处理语句
            string safeSql = @"INSERT SSF_Financing (UserId, Money, IsType, Remark, AddDate)VALUES (@UserId, @Money, @IsType, @Remark, @AddDate)";

            //构造查询新添加对象的语句
            safeSql += @" ; SELECT @@IDENTITY";

            // Works the same way as the other inserts: SELECT @@IDENTITY returns the new Id, and
            // the row is read back by that Id. The read-back never yields null, because
            // GetSSF_FinancingById returns a default-filled object when no row matches.
            try
            {
                //构造参数集合
                SqlParameter[] sqlParam = new SqlParameter[]{
				    new SqlParameter("@UserId", sSF_Financing.UserId),
				    new SqlParameter("@Money", sSF_Financing.Money),
				    new SqlParameter("@IsType", sSF_Financing.IsType),
				    new SqlParameter("@Remark", sSF_Financing.Remark),
				    new SqlParameter("@AddDate", sSF_Financing.AddDate),};
                int Id = DBHelper.GetScalar(safeSql, sqlParam);
                return SSF_FinancingService.GetSSF_FinancingById(Id);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

		#region 删除方法

        /// <summary>
        /// 删除SSF_Financing表中的一条记录
        /// </summary>
        /// <param name="sSF_Financing">SSF_Financing实体</param>
        public static void DeleteSSF_Financing(SSF_Financing sSF_Financing)
        {
            // A null entity throws NullReferenceException before the delete is built.
            SSF_FinancingService.DeleteSSF_FinancingById(sSF_Financing.Id);
        }

        /// <summary>
        /// 删除SSF_Financing表中的一条记录
        /// </summary>
        /// <param name="Id">编号</param>
        public static void DeleteSSF_FinancingById(int Id)
        {
            //构造预处理语句
            string safeSql = @"DELETE SSF_Financing WHERE Id = @Id";

            try
            {
                //构造参数
                SqlParameter[] sqlParam = new SqlParameter[]{              
				    new SqlParameter("@Id", Id)
                };
                DBHelper.ExecuteCommand(safeSql, sqlParam);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

		#region 修改方法

        /// <summary>
        /// 修改SSF_Financing表中的一条记录
        /// </summary>
        /// <param name="sSF_Financing">SSF_Financing实体</param>
        public static void ModifySSF_Financing(SSF_Financing sSF_Financing)
        {

            //构造预处理语句
            string safeSql = @"UPDATE SSF_Financing SET UserId = @UserId, Money = @Money, IsType = @IsType, Remark = @Remark, AddDate = @AddDate WHERE Id = @Id";

            // All five data columns are overwritten from the entity, including Remark and AddDate,
            // so load the full record before changing any single field.
            try
            {
                //构造参数
                SqlParameter[] sqlParam = new SqlParameter[]{
				    new SqlParameter("@Id", sSF_Financing.Id),
				    new SqlParameter("@UserId", sSF_Financing.UserId),
				    new SqlParameter("@Money", sSF_Financing.Money),
				    new SqlParameter("@IsType", sSF_Financing.IsType),
				    new SqlParameter("@Remark", sSF_Financing.Remark),
				    new SqlParameter("@AddDate", sSF_Financing.AddDate)};
                DBHelper.ExecuteCommand(safeSql, sqlParam);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

		#region 查询方法

        /// <summary>
        /// 查询SSF_Financing表中的全部记录
        /// </summary>
        /// <returns>IList<SSF_Financing></returns>
        public static IList<SSF_Financing> GetAllSSF_Financings()
        {
            // Goes through the parameterless helper, which applies the same DBNull and empty-text
            // checks as the lookup by Id.
            string safeSql = @"SELECT * FROM SSF_Financing";
            return GetSSF_FinancingsBySql(safeSql);
        }

        /// <summary>
        /// 查询SSF_Financing表中的指定记录
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>SSF_Financing</returns>
        public static SSF_Financing GetSSF_FinancingById(int Id)
        {
            string safeSql = @"SELECT * FROM SSF_Financing WHERE Id = @Id";

            try
            {
                DataTable table = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", Id));
                // The entity is created before the loop, so when no row matches, the method
                // returns an object holding default values rather than null.
                SSF_Financing sSF_Financing = new SSF_Financing();

                foreach (DataRow row in table.Rows)
                {
                    // Unboxing casts need exact types: int for Id and IsType, decimal for Money,
                    // DateTime for AddDate.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Financing.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "") sSF_Financing.UserId = (string)row["UserId"];
                    if (row["Money"] != DBNull.Value && row["Money"].ToString() != "") sSF_Financing.Money = (decimal)row["Money"];
                    if (row["IsType"] != DBNull.Value && row["IsType"].ToString() != "") sSF_Financing.IsType = (int)row["IsType"];
                    if (row["Remark"] != DBNull.Value && row["Remark"].ToString() != "") sSF_Financing.Remark = (string)row["Remark"];
                    if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "") sSF_Financing.AddDate = (DateTime)row["AddDate"];
                }

                return sSF_Financing;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据自定义sql查询SSF_Financing表中的记录
        /// </summary>
        /// <param name="safeSql">预处理sql语句</param>
        /// <returns>IList<SSF_Financing></returns>
        public static IList<SSF_Financing> GetSSF_FinancingsBySql(string safeSql)
        {
            // This helper is public and runs whatever SQL text it receives. Any filtering or
            // paging must already be written into that string.
            List<SSF_Financing> items = new List<SSF_Financing>();
            try
            {
                DataTable table = DBHelper.GetDataSet(safeSql);
               
                foreach (DataRow row in table.Rows)
                {
                    SSF_Financing sSF_Financing = new SSF_Financing();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Financing.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "") sSF_Financing.UserId = (string)row["UserId"];
                    if (row["Money"] != DBNull.Value && row["Money"].ToString() != "") sSF_Financing.Money = (decimal)row["Money"];
                    if (row["IsType"] != DBNull.Value && row["IsType"].ToString() != "") sSF_Financing.IsType = (int)row["IsType"];
                    if (row["Remark"] != DBNull.Value && row["Remark"].ToString() != "") sSF_Financing.Remark = (string)row["Remark"];
                    if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "") sSF_Financing.AddDate = (DateTime)row["AddDate"];

                    items.Add(sSF_Financing);
                }

                return items;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据自定义sql查询SSF_Financing表中的记录
        /// </summary>
        /// <param name="sql">带参数的预处理sql语句</param>
        /// <param name="values">参数列表，将根据该参数查询</param>
        /// <returns>IList<SSF_Financing></returns>
        public static IList<SSF_Financing> GetSSF_FinancingsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Financing> items = new List<SSF_Financing>();
            try
            {
                // GetFinancingList uses this overload. Parameters that the SQL text never
                // references are still passed to DBHelper.
                DataTable table = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in table.Rows)
                {
                    SSF_Financing sSF_Financing = new SSF_Financing();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Financing.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "") sSF_Financing.UserId = (string)row["UserId"];
                    if (row["Money"] != DBNull.Value && row["Money"].ToString() != "") sSF_Financing.Money = (decimal)row["Money"];
                    if (row["IsType"] != DBNull.Value && row["IsType"].ToString() != "") sSF_Financing.IsType = (int)row["IsType"];
                    if (row["Remark"] != DBNull.Value && row["Remark"].ToString() != "") sSF_Financing.Remark = (string)row["Remark"];
                    if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "") sSF_Financing.AddDate = (DateTime)row["AddDate"];

                    items.Add(sSF_Financing);
                }

                return items;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Returns one page of 14 rows. currentpage counts from 1, and an empty userid means the
        /// rows are not filtered by user.
        /// </summary>
        public static IList<SSF_Financing> GetFinancingList(int currentpage,string userid)
        {
            int datanum = 14;

            // startI is the number of rows before the requested page. For example, page 3 gives 14
            // × 2 = 28.
            int startI = datanum * (currentpage - 1);//默认页

            string where = "";
            
            // A null userid also passes this test, because null is not equal to "". The filter is
            // then added and compared against the empty string.
            if (userid != "")
            {
                where = where + " and UserId = @UserId";
            }

            // The @UserId parameter is always created, even when no filter clause uses it.
            SqlParameter[] sqlParam = new SqlParameter[]{
                new SqlParameter("@UserId", (object)userid ?? string.Empty)};

            string safeSql = "";

            // Two paging forms are used. When sqledition is "2005", rows are numbered with
            // ROW_NUMBER ordered by AddDate descending. Otherwise TOP is used with Id descending,
            // so the two branches can order rows differently.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005") //2005
            {
                
                int maxD = datanum * currentpage;
                // row_number starts at 1 and BETWEEN includes both ends. Page 3 gives startI 29
                // and maxD 42, which selects 14 rows.
                startI++;
                safeSql = string.Format("select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_Financing  where 1=1" + where + ") as d where row_number between {0} and {1}",
                  startI, maxD);

            }
            else 
            {
                if (currentpage == 1)
                {
                    // The first page is just the 14 highest Ids.
                    safeSql = "select top "+datanum+" * from SSF_Financing where 1=1" + where + " order by Id desc"; //默认检索

                }
                else
                {
                    // For later pages, the subquery takes the top startI Ids, its MIN is the
                    // smallest Id already shown, and the outer query takes the next 14 below it.
                    // For page 3 that is top 28, then 14 more. The user filter appears in both
                    // queries, and both use the same @UserId.
                    safeSql = "select top " + datanum + " * from SSF_Financing where (Id<(select Min(Id) from (select top {0} Id from SSF_Financing where 1=1" + where + " order by Id desc) as A)" + where + ") order by Id desc";

                    // The {0} placeholder is filled with startI here, after the where text has
                    // already been joined in.
                    safeSql = string.Format(safeSql, startI);
                }
            }

            return GetSSF_FinancingsBySql(safeSql, sqlParam);
        }

        /// <summary>
        /// Returns the number of 14-row pages, rounded up, for the same optional user filter that
        /// GetFinancingList uses.
        /// </summary>
        public static int GetPageCount(string userid)
        {
            string safeSql = @"SELECT COUNT(*) FROM SSF_Financing where 1=1";

            if (userid != "")
            {
                safeSql = safeSql + " and UserId = @UserId";
            }

            SqlParameter[] sqlParam = new SqlParameter[]{
                new SqlParameter("@UserId", (object)userid ?? string.Empty)};

            // The count is divided by 14 and formatted with the invariant culture, so any fraction
            // uses '.'. For example, 35 rows give "2.5" and 28 rows give "2".
            string count = (Convert.ToDouble(DBHelper.GetScalar(safeSql, sqlParam)) / Convert.ToDouble(14)).ToString(System.Globalization.CultureInfo.InvariantCulture);

            try
            {              
                // A whole-number string parses directly, so 28 rows give 2 pages and 0 rows give
                // 0.
                return Convert.ToInt32(count);
            }
            catch (Exception)
            {       
              // A fractional string fails to parse, so the digits before '.' are taken and one is
              // added. "2.5" becomes 2 + 1 = 3 pages.
              return Convert.ToInt32(count.Substring(0, count.IndexOf('.')))+1;
            }
        }

		#endregion

	}
}
