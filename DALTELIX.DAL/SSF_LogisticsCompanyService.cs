/*
 * Maps rows of the SSF_LogisticsCompany table to SSF_LogisticsCompany objects and back, using
 * static methods that build SQL text and parameter arrays and hand them to DBHelper to run. Writes
 * go through DBHelper.GetScalar or ExecuteCommand. Reads come back as a DataTable whose rows are
 * copied field by field into new objects, either into a list or into one object that the
 * single-record lookups fill from every returned row in turn. Most database calls sit in a try
 * block that prints the exception message to the console and throws the exception again, so
 * callers still see the failure. Paging reads 30 rows per page, choosing a ROW_NUMBER query or a
 * TOP query by DBHelper.sqledition, and GetPageCount rounds the row count up to whole pages of
 * that size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// The class holds no fields, so each call works only from its own arguments and the table's
    /// current contents.
    /// </summary>
    public static class SSF_LogisticsCompanyService
    {
        /// <summary>
        /// 添加物流公司信息
        /// </summary>
        /// <param name="sSF_LogisticsCompany">需要添加的SSF_LogisticsCompany对象</param>
        /// <returns>添加后返回的对象</returns>
        public static SSF_LogisticsCompany AddSSF_LogisticsCompany(SSF_LogisticsCompany sSF_LogisticsCompany)
        {
            // Id is not in the column list because the table assigns it. The appended SELECT
            // @@IDENTITY returns the last identity value made in the session, and the int that
            // DBHelper.GetScalar gives back is used as the new record's Id.
            string safeSql = @"INSERT SSF_LogisticsCompany (Name, URL, Phone, Email, LinkMan, State, Deciption)VALUES (@Name, @URL, @Phone, @Email, @LinkMan, @State, @Deciption)";
            
            //数据库查询返回ID，--SELECT @@IDENTITY
            safeSql+=" ; SELECT @@IDENTITY";
            
            //创建参数数组
            try
            {
                // Each property goes in as a parameter, so text such as quotes in Name is sent as
                // data rather than joined into the SQL. After the insert the record is read back
                // through GetSSF_LogisticsCompanyById. The returned object therefore carries the
                // assigned Id and whatever the row now holds, while the passed-in instance is left
                // unchanged.
                SqlParameter[] values ={
                                   new SqlParameter("@Name",sSF_LogisticsCompany.Name),
                                   new SqlParameter("@URL",sSF_LogisticsCompany.URL),
                                   new SqlParameter("@Phone",sSF_LogisticsCompany.Phone),
                                   new SqlParameter("@Email",sSF_LogisticsCompany.Email),
                                   new SqlParameter("@LinkMan",sSF_LogisticsCompany.LinkMan),
                                   new SqlParameter("@State",sSF_LogisticsCompany.State),
                                   new SqlParameter("@Deciption",sSF_LogisticsCompany.Deciption)
                              };
                //执行添加操作，返回添加后的数据库中的ID
                int ID = DBHelper.GetScalar(safeSql, values);
                
                //返回添加后的对象
                return GetSSF_LogisticsCompanyById(ID);
            }
            catch(Exception ex)
            {
                // Only the message is written to the console, and then the same exception goes on
                // to the caller.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// 删除物流公司信息
        /// </summary>
        /// <param name="sSF_LogisticsCompany">需要删除的SSF_LogisticsCompany对象</param>
        public static void DeleteSSF_LogisticsCompany(SSF_LogisticsCompany sSF_LogisticsCompany)
        {
            //调用根据ID删除方法
            DeleteSSF_LogisticsCompanyById(sSF_LogisticsCompany.Id);
        }
        
        /// <summary>
        /// 根据ID删除物流公司信息
        /// </summary>
        /// <param name="id">需要删除的ID</param>
        public static void DeleteSSF_LogisticsCompanyById(int id)
        {
            // DeleteSSF_LogisticsCompany forwards here with nothing but the object's Id, so the
            // other fields it holds play no part in which row goes. An Id with no row matches zero
            // rows, and a DELETE that matches zero rows is not an error in SQL Server.
            string safeSql = @"DELETE SSF_LogisticsCompany WHERE Id = @Id";
            
            try
            {
                //创建参数数组
                SqlParameter[] values ={
                                   new SqlParameter("@Id",id)
                              };
                //执行删除操作
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// 修改物流公司信息
        /// </summary>
        /// <param name="sSF_LogisticsCompany">需要修改的SSF_LogisticsCompany对象</param>
        public static void ModifySSF_LogisticsCompany(SSF_LogisticsCompany sSF_LogisticsCompany)
        {
            // Every column except Id is overwritten from the object, so a caller changing one
            // field must start from a fully loaded record, for example from
            // GetSSF_LogisticsCompanyById, or the other columns take the object's current values.
            // Id is used only in WHERE, and an Id with no row updates zero rows.
            string safeSql = @"UPDATE SSF_LogisticsCompany SET Name = @Name, URL = @URL, Phone = @Phone, Email = @Email, LinkMan = @LinkMan, State = @State, Deciption = @Deciption WHERE Id = @Id";
            
            try
            {
                //创建参数数组
                SqlParameter[] values ={
                                   new SqlParameter("@Id",sSF_LogisticsCompany.Id),
                                   new SqlParameter("@Name",sSF_LogisticsCompany.Name),
                                   new SqlParameter("@URL",sSF_LogisticsCompany.URL),
                                   new SqlParameter("@Phone",sSF_LogisticsCompany.Phone),
                                   new SqlParameter("@Email",sSF_LogisticsCompany.Email),
                                   new SqlParameter("@LinkMan",sSF_LogisticsCompany.LinkMan),
                                   new SqlParameter("@State",sSF_LogisticsCompany.State),
                                   new SqlParameter("@Deciption",sSF_LogisticsCompany.Deciption)
                              };
                //执行修改操作
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// 获得全部物流公司信息
        /// </summary>
        /// <returns>返回SSF_LogisticsCompany泛型集合</returns>
        public static IList<SSF_LogisticsCompany> GetAllSSF_LogisticsCompanies()
        {
            // There is no ORDER BY, so the order of the rows is whatever SQL Server returns.
            string safeSql =@"SELECT * FROM SSF_LogisticsCompany";
            
            // This call binds to the one-argument overload and not to the params one, because C#
            // prefers a candidate that applies without expanding params.
            return GetSSF_LogisticsCompaniesBySql(safeSql);
        }
        
        /// <summary>
        /// 获取物流公司列表数据（对于结果集数较大的查询请不要使用该方法）
        /// </summary>
        /// <returns>返回SSF_LogisticsCompany泛型集合</returns>
        public static IList<SSF_LogisticsCompany> GetSSF_LogisticsCompanies()
        {
            // Runs the same query and the same row copying as GetAllSSF_LogisticsCompanies,
            // written inline; the whole table is loaded into one DataTable before any object is
            // made.
            string safeSql ="SELECT * FROM SSF_LogisticsCompany";
            List<SSF_LogisticsCompany> sSF_LogisticsCompanyList = new List<SSF_LogisticsCompany>();
            
            try
            { 
            DataTable dt = DBHelper.GetDataSet(safeSql);
                
                // One object is made per row, in DataTable order; an empty table gives an empty
                // list, never null.
                foreach (DataRow row in dt.Rows)
                {
                    SSF_LogisticsCompany sSF_LogisticsCompany = new SSF_LogisticsCompany();
                    
                    //判断字段是否允许为空，不允许为空可以不加此判断
                    //建议使用此方法而不使用【row["字段"].ToString()】的原因是当字段为小数或整数并且允许为空时，row["字段"]==DBNull.value -> true，所以会出现ToString方法报错
                    if (row["Id"] != DBNull.Value) sSF_LogisticsCompany.Id = (int) row["Id"];
                    // Only DBNull leaves a property at its default, and empty strings are copied
                    // as they are. The direct casts need the DataTable column types to be int for
                    // Id and State and string for the rest; any other type makes unboxing throw
                    // InvalidCastException inside the try.
                    if (row["Name"] != DBNull.Value) sSF_LogisticsCompany.Name = (string) row["Name"];
                    if (row["URL"] != DBNull.Value) sSF_LogisticsCompany.URL = (string) row["URL"];
                    if (row["Phone"] != DBNull.Value) sSF_LogisticsCompany.Phone = (string) row["Phone"];
                    if (row["Email"] != DBNull.Value) sSF_LogisticsCompany.Email = (string) row["Email"];
                    if (row["LinkMan"] != DBNull.Value) sSF_LogisticsCompany.LinkMan = (string) row["LinkMan"];
                    if (row["State"] != DBNull.Value) sSF_LogisticsCompany.State = (int) row["State"];
                    if (row["Deciption"] != DBNull.Value) sSF_LogisticsCompany.Deciption = (string) row["Deciption"];

                    sSF_LogisticsCompanyList.Add(sSF_LogisticsCompany);
                }
                
                return sSF_LogisticsCompanyList;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }   

	    /// <summary>
        /// 根据ID获得物流公司信息
        /// </summary>
        /// <param name="id">所需数据库中的ID</param>
        /// <returns>返回SSF_LogisticsCompany对象，如果没有将返回null</returns>
	    public static SSF_LogisticsCompany GetSSF_LogisticsCompanyById(int id)
	    {
	        // Id identifies a single record, so at most one row is expected back.
	        string safeSql = @"SELECT * FROM SSF_LogisticsCompany WHERE Id = @Id";
	        
        	try
        	{	
        	    //调用与SQL链接的方法，返回查询的数据集，不用返回数据集使用：DBHelper.ExecuteCommand(sql语句)
        		DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id",id));
                
                // When no row matches, the method returns null rather than an empty object, and
                // AddSSF_LogisticsCompany passes that null on to its caller.
                if (dt.Rows.Count > 0)
                {
                    // One object is filled from every returned row, so with more than one row the
                    // later row's values overwrite the earlier ones.
                    SSF_LogisticsCompany sSF_LogisticsCompany = new SSF_LogisticsCompany();
                    //循环读取数据集中的每行数据
                    foreach (DataRow row in dt.Rows)
                    {
                        //判断字段是否允许为空，不允许为空可以不加此判断
                        //建议使用此方法而不使用【row["字段"].ToString()】的原因是当字段为小数或整数并且允许为空时，row["字段"]==DBNull.value -> true，所以会出现ToString方法报错
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_LogisticsCompany.Id = (int) row["Id"];
                        // A value is copied only when it is neither DBNull nor empty after
                        // ToString, so an empty Name leaves the property at the new object's
                        // default. For Id and State the ToString of an int is never empty, so only
                        // the DBNull test decides.
                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "") sSF_LogisticsCompany.Name = (string) row["Name"];
                        if (row["URL"] != DBNull.Value && row["URL"].ToString() != "") sSF_LogisticsCompany.URL = (string) row["URL"];
                        if (row["Phone"] != DBNull.Value && row["Phone"].ToString() != "") sSF_LogisticsCompany.Phone = (string) row["Phone"];
                        if (row["Email"] != DBNull.Value && row["Email"].ToString() != "") sSF_LogisticsCompany.Email = (string) row["Email"];
                        if (row["LinkMan"] != DBNull.Value && row["LinkMan"].ToString() != "") sSF_LogisticsCompany.LinkMan = (string) row["LinkMan"];
                        if (row["State"] != DBNull.Value && row["State"].ToString() != "") sSF_LogisticsCompany.State = (int) row["State"];
                        if (row["Deciption"] != DBNull.Value && row["Deciption"].ToString() != "") sSF_LogisticsCompany.Deciption = (string) row["Deciption"];
                    }
                    return sSF_LogisticsCompany;
                }
                else
                    return null;
        	}
        	catch(Exception ex)
        	{
        		Console.WriteLine(ex.Message);
        		throw ex;
        	}
        }
        
        /// <summary>
        /// 根据LinkMan获得物流公司信息
        /// </summary>
        /// <param name="link">所需数据库中的LinkMan</param>
        /// <returns>返回SSF_LogisticsCompany对象，如果没有将返回null</returns>
        public static SSF_LogisticsCompany GetSSF_LogisticsCompanyByLinkMan(string link)
        {
            //根据LinkMan查询
            string safeSql = @"SELECT * FROM SSF_LogisticsCompany WHERE LinkMan = @LinkMan";
            
            try
            {
                //调用与SQL链接的方法，返回查询的数据集，不用返回数据集使用：DBHelper.ExecuteCommand(sql语句)
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@LinkMan", link));
               
                // Several companies can share one LinkMan, and all of their rows come back to be
                // merged by the loop below.
                if (dt.Rows.Count > 0)
                {
                    SSF_LogisticsCompany sSF_LogisticsCompany = new SSF_LogisticsCompany();
                    //循环读取数据集中的每行数据
                    foreach (DataRow row in dt.Rows)
                    {
                        //判断字段是否允许为空，不允许为空可以不加此判断
                        //建议使用此方法而不使用【row["字段"].ToString()】的原因是当字段为小数或整数并且允许为空时，row["字段"]==DBNull.value -> true，所以会出现ToString方法报错
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_LogisticsCompany.Id = (int)row["Id"];
                        // Each row overwrites only the fields it has non-empty, so each field ends
                        // up with its value from the last row where it is non-empty. For example,
                        // row A (Phone p1, Email e1) followed by row B (Phone p2, Email empty)
                        // gives Phone p2 and Email e1.
                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "") sSF_LogisticsCompany.Name = (string)row["Name"];
                        if (row["URL"] != DBNull.Value && row["URL"].ToString() != "") sSF_LogisticsCompany.URL = (string)row["URL"];
                        if (row["Phone"] != DBNull.Value && row["Phone"].ToString() != "") sSF_LogisticsCompany.Phone = (string)row["Phone"];
                        if (row["Email"] != DBNull.Value && row["Email"].ToString() != "") sSF_LogisticsCompany.Email = (string)row["Email"];
                        if (row["LinkMan"] != DBNull.Value && row["LinkMan"].ToString() != "") sSF_LogisticsCompany.LinkMan = (string)row["LinkMan"];
                        if (row["State"] != DBNull.Value && row["State"].ToString() != "") sSF_LogisticsCompany.State = (int)row["State"];
                        if (row["Deciption"] != DBNull.Value && row["Deciption"].ToString() != "") sSF_LogisticsCompany.Deciption = (string)row["Deciption"];
                    }
                    return sSF_LogisticsCompany;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

	    /// <summary>
        /// 根据sql语句检索数据（可能会建立很多重载方法，供以后开发使用）--后面的方法都是一样的-- 【私有方法仅限于在参数链接数据库之前不方便检查参数时使用】
        /// </summary>
        /// <param name="safeSql">数据库查询语句</param>
        /// <returns>返回SSF_LogisticsCompany泛型集合</returns>
        private static IList<SSF_LogisticsCompany> GetSSF_LogisticsCompaniesBySql(string safeSql)
	    {
        	// This overload takes finished SQL with no parameters, so every value must already be
        	// written into the text; GetSSF_LogisticsCompanyByPage formats only integers into it.
        	try
        	{	
    		    List<SSF_LogisticsCompany>  sSF_LogisticsCompanyList = new List<SSF_LogisticsCompany>();
                //调用与SQL链接的方法，返回查询的数据集，不用返回数据集使用：DBHelper.ExecuteCommand(sql语句)
        		DataTable dt = DBHelper.GetDataSet(safeSql);
                
                foreach (DataRow row in dt.Rows)
                {
                    SSF_LogisticsCompany sSF_LogisticsCompany = new SSF_LogisticsCompany();

                    //判断字段是否允许为空，不允许为空可以不加此判断
                    //建议使用此方法而不使用【row["字段"].ToString()】的原因是当字段为小数或整数并且允许为空时，row["字段"]==DBNull.value -> true，所以会出现ToString方法报错

                    if (row["Id"] != DBNull.Value) sSF_LogisticsCompany.Id = (int) row["Id"];
                    if (row["Name"] != DBNull.Value) sSF_LogisticsCompany.Name = (string) row["Name"];
                    if (row["URL"] != DBNull.Value) sSF_LogisticsCompany.URL = (string) row["URL"];
                    if (row["Phone"] != DBNull.Value) sSF_LogisticsCompany.Phone = (string) row["Phone"];
                    if (row["Email"] != DBNull.Value) sSF_LogisticsCompany.Email = (string) row["Email"];
                    if (row["LinkMan"] != DBNull.Value) sSF_LogisticsCompany.LinkMan = (string) row["LinkMan"];
                    if (row["State"] != DBNull.Value) sSF_LogisticsCompany.State = (int) row["State"];
                    if (row["Deciption"] != DBNull.Value) sSF_LogisticsCompany.Deciption = (string) row["Deciption"];

                    sSF_LogisticsCompanyList.Add(sSF_LogisticsCompany);
                }
            
    		    return sSF_LogisticsCompanyList;
        	}
        	catch(Exception ex)
        	{
        		Console.WriteLine(ex.Message);
        		throw ex;
        	}
        }
        
        /// <summary>
        /// 根据sql语句检索数据（带参数的方法）
        /// </summary>
        /// <param name="sql">数据库查询语句</param>
        /// <param name="values">查询参数</param>
        /// <returns>返回SSF_LogisticsCompany泛型集合</returns>
        private static IList<SSF_LogisticsCompany> GetSSF_LogisticsCompaniesBySql(string sql, params SqlParameter[] values)
	    {
        	// For SQL with @-placeholders, values must hold one SqlParameter per placeholder.
        	// Because of params the call also compiles with no parameters, but a one-argument call
        	// still binds to the overload above.
        	try
        	{	
    		    List<SSF_LogisticsCompany>  sSF_LogisticsCompanyList = new List<SSF_LogisticsCompany>();
                //调用与SQL链接的方法，返回查询的数据集，不用返回数据集使用：DBHelper.ExecuteCommand(sql语句)
        		DataTable dt = DBHelper.GetDataSet(sql, values);
                
                foreach (DataRow row in dt.Rows)
                {
                    SSF_LogisticsCompany sSF_LogisticsCompany = new SSF_LogisticsCompany();

                    //判断字段是否允许为空，不允许为空可以不加此判断
                    //建议使用此方法而不使用【row["字段"].ToString()】的原因是当字段为小数或整数并且允许为空时，row["字段"]==DBNull.value -> true，所以会出现ToString方法报错

                    if (row["Id"] != DBNull.Value) sSF_LogisticsCompany.Id = (int) row["Id"];
                    // Every column named in this mapping must be in the query's result, or the
                    // DataRow indexer throws ArgumentException. Extra columns, such as row_number
                    // from the paging query, are ignored.
                    if (row["Name"] != DBNull.Value) sSF_LogisticsCompany.Name = (string) row["Name"];
                    if (row["URL"] != DBNull.Value) sSF_LogisticsCompany.URL = (string) row["URL"];
                    if (row["Phone"] != DBNull.Value) sSF_LogisticsCompany.Phone = (string) row["Phone"];
                    if (row["Email"] != DBNull.Value) sSF_LogisticsCompany.Email = (string) row["Email"];
                    if (row["LinkMan"] != DBNull.Value) sSF_LogisticsCompany.LinkMan = (string) row["LinkMan"];
                    if (row["State"] != DBNull.Value) sSF_LogisticsCompany.State = (int) row["State"];
                    if (row["Deciption"] != DBNull.Value) sSF_LogisticsCompany.Deciption = (string) row["Deciption"];

                    sSF_LogisticsCompanyList.Add(sSF_LogisticsCompany);
                }
            
    		    return sSF_LogisticsCompanyList;
        	}
        	catch(Exception ex)
        	{
        		Console.WriteLine(ex.Message);
        		throw ex;
        	}
        }
        #region 根据联系人查找物流公司名称
        /// <summary>
        /// Returns only the Name of the company with that LinkMan, or null when no row matches.
        /// With several matches, the Name of the last row whose Name is non-empty wins. If every
        /// matched Name is empty, the new object's default Name is returned.
        /// </summary>
        public static string GetSSF_LogisticsCompanyByLink(string LinkMan)
        {
           
                string safeSql = @"SELECT * FROM SSF_LogisticsCompany WHERE LinkMan = @LinkMan";
            

            try
            {
                //调用与SQL链接的方法，返回查询的数据集，不用返回数据集使用：DBHelper.ExecuteCommand(sql语句)
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@LinkMan", LinkMan));

                if (dt.Rows.Count > 0)
                {
                    SSF_LogisticsCompany sSF_LogisticsCompany = new SSF_LogisticsCompany();
                    //循环读取数据集中的每行数据
                    foreach (DataRow row in dt.Rows)
                    {
                        //判断字段是否允许为空，不允许为空可以不加此判断
                        //建议使用此方法而不使用【row["字段"].ToString()】的原因是当字段为小数或整数并且允许为空时，row["字段"]==DBNull.value -> true，所以会出现ToString方法报错
                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "") sSF_LogisticsCompany.Name = (string)row["Name"];
                    }
                    return sSF_LogisticsCompany.Name;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion


        #region 数据库多页
        /// <summary>
        /// 获取物流公司列表数据(每页30条数据，可参考数据库多页知识)
        /// </summary>
        /// <returns>返回SSF_LogisticsCompany泛型集合</returns>
        public static IList<SSF_LogisticsCompany> GetSSF_LogisticsCompanyByPage(int page)
        {
            #region sql
            // recode is the number of rows on earlier pages, so page 3 gives (3 - 1) * 30 = 60.
            // Page is expected to be 1 or more; page 0 gives -30.
            int recode = (page - 1) * 30;
            // Which query is built depends only on whether DBHelper.sqledition equals "2005"; any
            // other value takes the TOP form.
            string sql = "";
            //判断是不是2005数据库
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                // This is the last row number on the page, so page 3 gives 90.
                int s = 30 * page;//最后显示的行号
                // ROW_NUMBER counts from 1, so the first row of page 3 is 61. BETWEEN includes
                // both ends, so 61 to 90 takes exactly 30 rows.
                recode++;
                // ROW_NUMBER cannot be filtered in the WHERE of the same SELECT, so rows are
                // numbered by Id inside a derived table and the page is picked by the outer query.
                sql = string.Format("select * from(select *,row_number() over(order by Id) as row_number from SSF_LogisticsCompany) as d where row_number between {0} and {1}", recode, s);
            }
            else
            {
                //这种判断是根据id的,id是自增的方式,为了提高运率，当不相等的时候也可以使用
                if (page == 1)
                {
                    // The first page needs no offset, so it takes the 30 lowest Ids.
                    sql = string.Format("SELECT top 30 * FROM SSF_LogisticsCompany order by Id");
                }
                else
                {
                    // Skips earlier pages by finding the largest of the first recode Ids and
                    // reading the next 30 rows with a larger Id. For page 3 the inner query takes
                    // the 60 lowest Ids; if the 60th is 75, the page starts above Id 75. Because
                    // Id values are compared, not positions, gaps in Id do not shift pages. A page
                    // past the end gives an empty list.
                    sql = string.Format("select top 30 * from SSF_LogisticsCompany where (Id>(select Max(Id) from (select top {0} Id from SSF_LogisticsCompany order by Id) as A)) order by Id", recode);
                }
            }
            #endregion

            // Either branch returns at most 30 rows, ordered by Id.
            return GetSSF_LogisticsCompaniesBySql(sql);
        }

        /// <summary>
        /// 获得总页数
        /// </summary>
        /// <returns></returns>
        public static int GetPageCount()
        {
            // This query runs outside the try below, so a database failure here reaches the caller
            // without the console message.
            string safeSql = @"SELECT COUNT(*) FROM SSF_LogisticsCompany";
            // The row count is divided by 30 as a double and formatted with the invariant culture,
            // so a fraction always shows '.' as its separator. For example, 65 rows give
            // "2.1666666666666665", 60 rows give "2" and 0 rows give "0".
            string s = (Convert.ToDouble(DBHelper.GetScalar(safeSql)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // Whole results parse directly, so "2" returns 2 and "0" returns 0. A fractional
                // string makes Convert.ToInt32 throw FormatException, and the catch then keeps the
                // digits before '.' and adds one. So "2.1666666666666665" gives 2 + 1 = 3 pages.
                return Convert.ToInt32(s);
            }
            catch (Exception)
            {
                //表示转成整数类型的失败，失败说明有小数点存在
                return Convert.ToInt32(s.Substring(0, s.IndexOf('.'))) + 1;
            }
        }

        #endregion
    }
}
