/*
 * Stores SSF_PostTemplate records from the SSF_Model namespace, each holding a Name and four
 * decimal values, through DBHelper. Insert, update and delete run parameterized SQL, and the
 * insert reloads the new row through GetSSF_PostTemplateById using the identity value from
 * DBHelper.GetScalar. Row mapping is repeated in the by-Id lookup and in both
 * GetSSF_PostTemplatesBySql overloads, and copies every column that is not DBNull.
 * GetAllSSF_PostTemplateList and GetPageCount page the whole table 30 rows at a time by Id
 * descending, choosing ROW_NUMBER or TOP and Min(Id) SQL according to DBHelper.sqledition.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using SSF_Model;
using System.Data;

namespace DALTELIX.DAL
{
	/// <summary>
	/// SSF_PostTemplate 相关的数据访问服务
	/// </summary>
    public static class SSF_PostTemplateService
    {
		/// <summary>
		/// 添加一条新的 SSF_PostTemplate 对象
		/// </summary>
		/// <param name="sSF_PostTemplate">获取新的 SSF_PostTemplate 的Id</param>
		///  <returns>SSF_Model.SSF_PostTemplate</returns>		
        public static SSF_PostTemplate AddSSF_PostTemplate(SSF_PostTemplate sSF_PostTemplate)
        {
            // SELECT @@IDENTITY after the insert makes the batch's scalar result the new row's Id.
            string sql = @"INSERT SSF_PostTemplate (Name, SmallerThan, STMoney, GreaterThan, GreaterMoney)VALUES (@Name, @SmallerThan, @STMoney, @GreaterThan, @GreaterMoney)";
            sql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Name",sSF_PostTemplate.Name),
                        new SqlParameter("@SmallerThan",sSF_PostTemplate.SmallerThan),
                        new SqlParameter("@STMoney",sSF_PostTemplate.STMoney),
                        new SqlParameter("@GreaterThan",sSF_PostTemplate.GreaterThan),
                        new SqlParameter("@GreaterMoney",sSF_PostTemplate.GreaterMoney)};

                int newId = DBHelper.GetScalar(sql, values);
                // The returned object is built from the stored row; the argument object does not
                // receive the new Id.
                return GetSSF_PostTemplateById(newId);
            }
            catch (Exception e)
            {
                // The failure is logged to the console and rethrown, so callers still see it.
                Console.WriteLine(e.Message);
                throw e;
            }
        }


		/// <summary>
		/// 从数据库中删除一条 SSF_PostTemplate 对象
		/// </summary>
		/// <param name="sSF_PostTemplate">需要删除的 SSF_PostTemplate 对象</param>
        public static void DeleteSSF_PostTemplate(SSF_PostTemplate sSF_PostTemplate)
        {
            // A null argument throws NullReferenceException before any SQL runs.
            DeleteSSF_PostTemplateById(sSF_PostTemplate.Id);
        }

		/// <summary>
		/// 从数据库中删除Id为 Id 的 SSF_PostTemplate 对象
		/// </summary>
		/// <param name="Id">需要删除的 SSF_PostTemplate 对象的Id</param>
        public static void DeleteSSF_PostTemplateById(int id)
        {
            string sql = "DELETE SSF_PostTemplate WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",id)};

                // An Id with no row deletes nothing and raises no SQL error.
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


		/// <summary>
		/// 修改数据库中 SSF_PostTemplate 对象  sSF_PostTemplate 的相应记录
		/// </summary>
		/// <param name="sSF_PostTemplate">需要修改的 SSF_PostTemplate 对象</param>
        public static void ModifySSF_PostTemplate(SSF_PostTemplate sSF_PostTemplate)
        {
            // Name and all four decimal columns are overwritten from the object. Unset properties
            // write their defaults.
            string sql = @"UPDATE SSF_PostTemplate SET Name = @Name, SmallerThan = @SmallerThan, STMoney = @STMoney, GreaterThan = @GreaterThan, GreaterMoney = @GreaterMoney WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",sSF_PostTemplate.Id),
                        new SqlParameter("@Name",sSF_PostTemplate.Name),
                        new SqlParameter("@SmallerThan",sSF_PostTemplate.SmallerThan),
                        new SqlParameter("@STMoney",sSF_PostTemplate.STMoney),
                        new SqlParameter("@GreaterThan",sSF_PostTemplate.GreaterThan),
                        new SqlParameter("@GreaterMoney",sSF_PostTemplate.GreaterMoney)};

                DBHelper.ExecuteCommand(sql, values);

                return;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


		/// <summary>
		/// 获取所有的 SSF_PostTemplate 对象的集合
		/// </summary>
        public static IList<SSF_PostTemplate> GetAllSSF_PostTemplates()
        {
            string sql = "SELECT * FROM SSF_PostTemplate";

            return GetSSF_PostTemplatesBySql(sql);
        }


		/// <summary>
		/// 获取当前 Id 的 SSF_PostTemplate 对象
		/// </summary>
		/// <param name="Id">获取 SSF_PostTemplate 的Id</param>
        public static SSF_PostTemplate GetSSF_PostTemplateById(int id)
        {
            string sql = "SELECT * FROM SSF_PostTemplate WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",id)};

                DataTable table = DBHelper.GetDataSet(sql, values);
                // Created before the loop, so an unknown Id returns an SSF_PostTemplate with
                // default values rather than null.
                SSF_PostTemplate sSF_PostTemplate = new SSF_PostTemplate();

                foreach (DataRow m in table.Rows)
                {
                    if (m["Id"] != System.DBNull.Value) sSF_PostTemplate.Id = (int)m["Id"];
                    if (m["Name"] != System.DBNull.Value) sSF_PostTemplate.Name = (string)m["Name"];
                    // Unboxing with (decimal) requires the column to come back as System.Decimal,
                    // which SQL decimal, numeric and money columns do. A float column would come
                    // back as double and throw InvalidCastException.
                    if (m["SmallerThan"] != System.DBNull.Value) sSF_PostTemplate.SmallerThan = (decimal)m["SmallerThan"];
                    if (m["STMoney"] != System.DBNull.Value) sSF_PostTemplate.STMoney = (decimal)m["STMoney"];
                    if (m["GreaterThan"] != System.DBNull.Value) sSF_PostTemplate.GreaterThan = (decimal)m["GreaterThan"];
                    if (m["GreaterMoney"] != System.DBNull.Value) sSF_PostTemplate.GreaterMoney = (decimal)m["GreaterMoney"];
                }
                return sSF_PostTemplate;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


		/// <summary>
		/// 执行具体的SQL语句
		/// </summary>
		/// <param name="SafeSql">执行具体的SQL语句</param>
        public static IList<SSF_PostTemplate> GetSSF_PostTemplatesBySql(string safeSql)
        {
            List<SSF_PostTemplate> sSF_PostTemplates = new List<SSF_PostTemplate>();

            try
            {
                // The caller's SQL runs unchanged. It must return all six mapped columns by name,
                // or the DataRow indexer throws.
                DataTable table = DBHelper.GetDataSet(safeSql);

                foreach (DataRow m in table.Rows)
                {
                    SSF_PostTemplate sSF_PostTemplate = new SSF_PostTemplate();

                    if (m["Id"] != System.DBNull.Value) sSF_PostTemplate.Id = (int)m["Id"];
                    if (m["Name"] != System.DBNull.Value) sSF_PostTemplate.Name = (string)m["Name"];
                    if (m["SmallerThan"] != System.DBNull.Value) sSF_PostTemplate.SmallerThan = (decimal)m["SmallerThan"];
                    if (m["STMoney"] != System.DBNull.Value) sSF_PostTemplate.STMoney = (decimal)m["STMoney"];
                    if (m["GreaterThan"] != System.DBNull.Value) sSF_PostTemplate.GreaterThan = (decimal)m["GreaterThan"];
                    if (m["GreaterMoney"] != System.DBNull.Value) sSF_PostTemplate.GreaterMoney = (decimal)m["GreaterMoney"];


                    sSF_PostTemplates.Add(sSF_PostTemplate);
                }

                return sSF_PostTemplates;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


		/// <summary>
		/// 执行具体的SQL语句
		/// </summary>
		/// <param name="safeSql">执行具体的SQL语句</param>
        public static IList<SSF_PostTemplate> GetSSF_PostTemplatesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_PostTemplate> sSF_PostTemplates = new List<SSF_PostTemplate>();

            try
            {
                // Same mapping as above, with the supplied parameters bound to the command.
                DataTable table = DBHelper.GetDataSet(sql, values);

                foreach (DataRow m in table.Rows)
                {
                    SSF_PostTemplate sSF_PostTemplate = new SSF_PostTemplate();

                    if (m["Id"] != System.DBNull.Value) sSF_PostTemplate.Id = (int)m["Id"];
                    if (m["Name"] != System.DBNull.Value) sSF_PostTemplate.Name = (string)m["Name"];
                    if (m["SmallerThan"] != System.DBNull.Value) sSF_PostTemplate.SmallerThan = (decimal)m["SmallerThan"];
                    if (m["STMoney"] != System.DBNull.Value) sSF_PostTemplate.STMoney = (decimal)m["STMoney"];
                    if (m["GreaterThan"] != System.DBNull.Value) sSF_PostTemplate.GreaterThan = (decimal)m["GreaterThan"];
                    if (m["GreaterMoney"] != System.DBNull.Value) sSF_PostTemplate.GreaterMoney = (decimal)m["GreaterMoney"];


                    sSF_PostTemplates.Add(sSF_PostTemplate);
                }

                return sSF_PostTemplates;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

		/// <summary>
		/// 当前分页查询
		/// </summary>
		/// <param name="currentpage">当前页</param>
        public static IList<SSF_PostTemplate> GetAllSSF_PostTemplateList(int currentpage)
        {
            // index counts the rows on earlier pages: page 2 gives 30.
            int index = (currentpage - 1) * 30;
            string sql = "";
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                // The bounds are index+1 to 30*currentpage, both inclusive, so page 2 covers rows
                // 31 to 60. Both branches order by Id descending and return the same page.
                int topage = 30 * currentpage;
                index += 1;
                sql = string.Format(@"select * from(select *,row_number() over(order by Id desc)  as row_number from SSF_PostTemplate) as d where row_number between {0} and {1}", index, topage);

            }
            else
            {
                if (currentpage == 1)
                {
                    // Page 1 needs no offset, so it just takes the top 30 rows.
                    sql = string.Format(@"SELECT top {0} * FROM SSF_PostTemplate order by Id desc", 30);
                }
                else
                {
                    // {0} is the page size of 30 and {1} is the number of rows to skip. For page 3
                    // the subquery takes the top 60 Ids, and the outer query returns the 30 rows
                    // below their minimum.
                    sql = string.Format(@"select top {0} * from SSF_PostTemplate where (Id<(select Min(Id) from (select top {1} Id from SSF_PostTemplate order by Id desc) as A) ) order by Id desc", 30, index);
                }
            }

            return GetSSF_PostTemplatesBySql(sql);
        }


        public static int GetPageCount()
        {
            string sql = string.Format(@"SELECT COUNT(*) FROM SSF_PostTemplate");

            // Dividing the full row count by 30 gives the page count before rounding. Formatting
            // with the invariant culture guarantees the '.' that the fallback looks for.
            string num = (((double)(DBHelper.GetScalar(sql))) / ((double)30)).ToString(System.Globalization.CultureInfo.InvariantCulture);

            try
            {
                // An exact quotient parses directly: 60 rows gives 2 pages, and an empty table
                // gives 0.
                return Convert.ToInt32(num);
            }
            catch (Exception)
            {
                // A fractional quotient throws FormatException and is rounded up from its integer
                // part: 61 rows gives "2.033333333333333", so 3 pages.
                return Convert.ToInt32(num.Substring(0, num.IndexOf('.'))) + 1;
            }
        }


    }

}
