/*
 * Maps the SSF_Brand table to SSF_Brand models through static methods that build SQL text, pass it
 * with SqlParameter arrays to DBHelper, and copy each DataRow's non-null columns onto a new model.
 * Adding a brand runs the INSERT and then re-reads the row by its generated key, so the caller
 * gets the stored values. Most list queries delegate to one of two GetSSF_BrandsBySql overloads
 * that share the same twelve-column mapping, while GetSSF_BrandById, GetSSF_Brands and
 * GetAllSSF_BrandsDefault repeat it inline. Methods with a try block write the exception message
 * to the console and rethrow it. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 品牌服务
    /// </summary>
    public static class SSF_BrandService
    {
        /// <summary>
        ///	 添加一条数据
        /// </summary>
        public static SSF_Brand AddSSF_Brand(SSF_Brand sSF_Brand)
        {
            // The column list and the VALUES list on the next line must keep the same count and
            // order; Id is left out so the database supplies it.
            string safeSql = "INSERT SSF_Brand (BrandName, OrderId, Introduction, Logo, Keyword, Description, AreaId, KindId, SelfDefKind, Trait, FY_Big)";
            // The VALUES clause is appended straight after the closing parenthesis; T-SQL accepts
            // this without a separating space.
            safeSql += "VALUES (@BrandName, @OrderId, @Introduction, @Logo, @Keyword, @Description, @AreaId, @KindId, @SelfDefKind, @Trait,@FY_Big)";
            // 获取插入后自动生成的ID
            safeSql += " ; SELECT @@IDENTITY";

            // A failure while building parameters, running the batch or re-reading the row is
            // logged and rethrown, so callers still receive the exception.
            try
            {
                // Each parameter name must match a placeholder in the SQL above; the order here
                // does not matter because binding is by name.
                SqlParameter[] prams = 
				{
					new SqlParameter("@BrandName", sSF_Brand.BrandName), 
					new SqlParameter("@OrderId", sSF_Brand.OrderId), 
					new SqlParameter("@Introduction", sSF_Brand.Introduction), 
					new SqlParameter("@Logo", sSF_Brand.Logo), 
					new SqlParameter("@Keyword", sSF_Brand.Keyword), 
					new SqlParameter("@Description", sSF_Brand.Description), 
					new SqlParameter("@AreaId", sSF_Brand.AreaId), 
					new SqlParameter("@KindId", sSF_Brand.KindId), 
					new SqlParameter("@SelfDefKind", sSF_Brand.SelfDefKind), 
					new SqlParameter("@Trait", sSF_Brand.Trait),
                    new SqlParameter("@FY_Big",sSF_Brand.FY_Big)
				};

                // 执行添加返回ID
                int Id = DBHelper.GetScalar(safeSql, prams);

                //根据主键取得新添加的记录
                return GetSSF_BrandById(Id);
            }
            catch (Exception ex)
            {
                // Logging only goes to the console; the exception is rethrown right after.
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 删除数据
        /// </summary>
        public static void DeleteSSF_Brand(SSF_Brand sSF_Brand)
        {
            // Only the model's Id is used, so the other fields may hold anything; a null model
            // throws NullReferenceException here.
            DeleteSSF_BrandById(sSF_Brand.Id);
        }

        /// <summary>
        ///	 根据主键删除记录
        /// </summary>
        public static void DeleteSSF_BrandById(int id)
        {
            // Deletes by Id alone; the value returned by DBHelper.ExecuteCommand is not used here.
            string safeSql = "DELETE SSF_Brand WHERE Id = @Id";

            // Errors from the delete are logged to the console and rethrown.
            try
            {
                // The id is passed as a parameter rather than spliced into the SQL text.
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", id)
				};

                DBHelper.ExecuteCommand(safeSql, prams);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 修改数据
        /// </summary>
        public static int ModifySSF_Brand(SSF_Brand sSF_Brand)
        {
            // Id is used only in the WHERE clause, so every other column is overwritten with the
            // model's current values, including properties the caller left at their defaults.
            string safeSql = "UPDATE SSF_Brand SET BrandName = @BrandName, OrderId = @OrderId, Introduction = @Introduction, Logo = @Logo, Keyword = @Keyword, Description = @Description, AreaId = @AreaId, KindId = @KindId, SelfDefKind = @SelfDefKind, Trait = @Trait,FY_Big=@FY_Big WHERE Id = @Id";

            try
            {
                // @Id comes first here, but binding is by name, so its position is irrelevant.
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", sSF_Brand.Id), 
					new SqlParameter("@BrandName", sSF_Brand.BrandName), 
					new SqlParameter("@OrderId", sSF_Brand.OrderId), 
					new SqlParameter("@Introduction", sSF_Brand.Introduction), 
					new SqlParameter("@Logo", sSF_Brand.Logo), 
					new SqlParameter("@Keyword", sSF_Brand.Keyword), 
					new SqlParameter("@Description", sSF_Brand.Description), 
					new SqlParameter("@AreaId", sSF_Brand.AreaId), 
					new SqlParameter("@KindId", sSF_Brand.KindId), 
					new SqlParameter("@SelfDefKind", sSF_Brand.SelfDefKind), 
					new SqlParameter("@Trait", sSF_Brand.Trait),
                    new SqlParameter("@FY_Big",sSF_Brand.FY_Big)
				};

                // Returns whatever int DBHelper.ExecuteCommand yields for this UPDATE.
                return DBHelper.ExecuteCommand(safeSql, prams);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 取得SSF_Brand表全部数据
        /// </summary>
        public static IList<SSF_Brand> GetAllSSF_Brands()
        {
            // Sorted by OrderId ascending; rows are mapped through the parameterless
            // GetSSF_BrandsBySql.
            string safeSql = "SELECT * FROM SSF_Brand order by OrderId";
            return GetSSF_BrandsBySql(safeSql);
        }
        /// <summary>
        /// Returns the first top brands by ascending OrderId.
        /// </summary>
        public static IList<SSF_Brand> GetAllSSF_BrandsToTop(int top)
        {
            // The integer is written into the SQL text, e.g. top = 5 gives "SELECT top 5 * FROM
            // SSF_Brand order by OrderId "; 0 yields an empty list, while SQL Server rejects a
            // negative TOP and the error surfaces from the mapping method.
            string safeSql = "SELECT top " + top + " * FROM SSF_Brand order by OrderId ";
            return GetSSF_BrandsBySql(safeSql);
        }
        /// <summary>
        /// 获取品牌表Id,BrandName,OrderId,Logo 数据
        /// </summary>
        /// <returns>品牌列表</returns>
        public static IList<SSF_Brand> GetAllSSF_BrandsDefault()
        {
            // Only four columns are selected, so this cannot use the shared mapper, which reads
            // all twelve; there is no ORDER BY, so the row order is left to the database.
            string safeSql = "SELECT Id,BrandName,OrderId,Logo FROM SSF_Brand";
            List<SSF_Brand> list = new List<SSF_Brand>();
            try
            {
                // The single-argument GetDataSet is used because the query has no parameters.
                DataTable data = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in data.Rows)
                {
                    SSF_Brand model = new SSF_Brand();
                    // The casts require Id and OrderId to be int columns and the name and logo to
                    // be strings; any other type throws InvalidCastException, which is logged and
                    // rethrown below.
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];

                    if (row["BrandName"] != DBNull.Value) model.BrandName = (string)row["BrandName"];

                    if (row["OrderId"] != DBNull.Value) model.OrderId = (int)row["OrderId"];


                    if (row["Logo"] != DBNull.Value) model.Logo = (string)row["Logo"];
                    // The properties that are not selected keep their default values on each
                    // model.
                    list.Add(model);
                }
                return list;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 根据主键获取记录
        /// </summary>
        public static SSF_Brand GetSSF_BrandById(int id)
        {
            // AddSSF_Brand relies on this lookup to return the row it has just inserted.
            string safeSql = "SELECT * FROM SSF_Brand WHERE Id = @Id";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@Id", id)
				};

                DataTable data = DBHelper.GetDataSet(safeSql, prams);
                // No matching row leads to the null return below instead of an empty model.
                if (data.Rows.Count > 0)
                {
                    SSF_Brand model = new SSF_Brand();
                    // A single model is filled from every row returned; if several matched, later
                    // rows would overwrite earlier values, except where a later column is null.
                    foreach (DataRow row in data.Rows)
                    {
                        if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];

                        if (row["BrandName"] != DBNull.Value) model.BrandName = (string)row["BrandName"];

                        if (row["OrderId"] != DBNull.Value) model.OrderId = (int)row["OrderId"];

                        if (row["Introduction"] != DBNull.Value) model.Introduction = (string)row["Introduction"];

                        if (row["Logo"] != DBNull.Value) model.Logo = (string)row["Logo"];

                        if (row["Keyword"] != DBNull.Value) model.Keyword = (string)row["Keyword"];

                        if (row["Description"] != DBNull.Value) model.Description = (string)row["Description"];

                        if (row["AreaId"] != DBNull.Value) model.AreaId = (int)row["AreaId"];

                        if (row["KindId"] != DBNull.Value) model.KindId = (int)row["KindId"];

                        if (row["SelfDefKind"] != DBNull.Value) model.SelfDefKind = (int)row["SelfDefKind"];

                        if (row["Trait"] != DBNull.Value) model.Trait = (string)row["Trait"];

                        if (row["FY_Big"] != DBNull.Value) model.FY_Big = (string)row["FY_Big"];
                    }
                    return model;
                }
                // Callers, including AddSSF_Brand, receive null when the Id does not exist.
                return null;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 取得全部品牌 首项为"请选择品牌"
        /// </summary>
        public static IList<SSF_Brand> GetSSF_Brands()
        {
            // There is no ORDER BY, so the brands after the placeholder appear in the database's
            // order.
            string safeSql = "SELECT * FROM SSF_Brand";
            List<SSF_Brand> list = new List<SSF_Brand>();
            // The placeholder is created before the query runs, so the list always has one more
            // item than the table has rows, e.g. three brands give four items.
            SSF_Brand model0 = new SSF_Brand();
            model0.Id = 0;
            // Only Id and BrandName are set on the placeholder; its other properties keep their
            // defaults.
            model0.BrandName = "请选择品牌";

            // Inserted at index 0 so it comes before every real brand.
            list.Add(model0);
            try
            {
                DataTable data = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in data.Rows)
                {
                    SSF_Brand model = new SSF_Brand();
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];

                    if (row["BrandName"] != DBNull.Value) model.BrandName = (string)row["BrandName"];

                    if (row["OrderId"] != DBNull.Value) model.OrderId = (int)row["OrderId"];

                    if (row["Introduction"] != DBNull.Value) model.Introduction = (string)row["Introduction"];

                    if (row["Logo"] != DBNull.Value) model.Logo = (string)row["Logo"];

                    if (row["Keyword"] != DBNull.Value) model.Keyword = (string)row["Keyword"];

                    if (row["Description"] != DBNull.Value) model.Description = (string)row["Description"];

                    if (row["AreaId"] != DBNull.Value) model.AreaId = (int)row["AreaId"];

                    if (row["KindId"] != DBNull.Value) model.KindId = (int)row["KindId"];

                    if (row["SelfDefKind"] != DBNull.Value) model.SelfDefKind = (int)row["SelfDefKind"];

                    if (row["Trait"] != DBNull.Value) model.Trait = (string)row["Trait"];

                    if (row["FY_Big"] != DBNull.Value) model.FY_Big = (string)row["FY_Big"];
                    list.Add(model);
                }
                return list;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 按照SQL语句查询
        /// </summary>
        public static IList<SSF_Brand> GetSSF_BrandsBySql(string safeSql)
        {
            // Runs the SQL text exactly as given without parameters; GetAllSSF_Brands,
            // GetAllSSF_BrandsToTop and GetBrandByOrderId use this overload.
            List<SSF_Brand> list = new List<SSF_Brand>();
            try
            {
                // The query must return all twelve columns read below, because the DataRow indexer
                // throws ArgumentException for a missing column name.
                DataTable data = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in data.Rows)
                {
                    SSF_Brand model = new SSF_Brand();
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];

                    if (row["BrandName"] != DBNull.Value) model.BrandName = (string)row["BrandName"];

                    if (row["OrderId"] != DBNull.Value) model.OrderId = (int)row["OrderId"];

                    if (row["Introduction"] != DBNull.Value) model.Introduction = (string)row["Introduction"];

                    if (row["Logo"] != DBNull.Value) model.Logo = (string)row["Logo"];

                    if (row["Keyword"] != DBNull.Value) model.Keyword = (string)row["Keyword"];

                    if (row["Description"] != DBNull.Value) model.Description = (string)row["Description"];

                    if (row["AreaId"] != DBNull.Value) model.AreaId = (int)row["AreaId"];

                    if (row["KindId"] != DBNull.Value) model.KindId = (int)row["KindId"];

                    if (row["SelfDefKind"] != DBNull.Value) model.SelfDefKind = (int)row["SelfDefKind"];

                    if (row["Trait"] != DBNull.Value) model.Trait = (string)row["Trait"];

                    if (row["FY_Big"] != DBNull.Value) model.FY_Big = (string)row["FY_Big"];
                    // Each row becomes its own model; null columns leave that property at its
                    // default.
                    list.Add(model);
                }
                return list;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 按照SQL语句查询
        /// </summary>
        private static IList<SSF_Brand> GetSSF_BrandsBySql(string sql, params SqlParameter[] values)
        {
            // Same mapping as the public overload, but the values are bound as parameters; in this
            // class only GetShowAllSSF_BankInId calls it, because calls without extra arguments
            // resolve to the non-params overload.
            List<SSF_Brand> list = new List<SSF_Brand>();
            try
            {
                // The params array is passed straight to DBHelper; an empty array means the query
                // has no parameters.
                DataTable data = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in data.Rows)
                {
                    SSF_Brand model = new SSF_Brand();
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];

                    if (row["BrandName"] != DBNull.Value) model.BrandName = (string)row["BrandName"];

                    if (row["OrderId"] != DBNull.Value) model.OrderId = (int)row["OrderId"];

                    if (row["Introduction"] != DBNull.Value) model.Introduction = (string)row["Introduction"];

                    if (row["Logo"] != DBNull.Value) model.Logo = (string)row["Logo"];

                    if (row["Keyword"] != DBNull.Value) model.Keyword = (string)row["Keyword"];

                    if (row["Description"] != DBNull.Value) model.Description = (string)row["Description"];

                    if (row["AreaId"] != DBNull.Value) model.AreaId = (int)row["AreaId"];

                    if (row["KindId"] != DBNull.Value) model.KindId = (int)row["KindId"];

                    if (row["SelfDefKind"] != DBNull.Value) model.SelfDefKind = (int)row["SelfDefKind"];

                    if (row["Trait"] != DBNull.Value) model.Trait = (string)row["Trait"];

                    if (row["FY_Big"] != DBNull.Value) model.FY_Big = (string)row["FY_Big"];
                    list.Add(model);
                }
                return list;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 取得排序号的最大值
        /// </summary>
        /// <returns>最大排序号</returns>
        public static int GetMaxOrderId()
        {
            // No try block here, so any error propagates without console logging.
            string safeSql = "SELECT Max(OrderId) FROM SSF_Brand ";
            // Returns whatever int DBHelper.GetScalar produces from the MAX result.
            int max = DBHelper.GetScalar(safeSql);
            return max;
        }

        /// <summary>
        /// 取得品牌排序号大的品牌
        /// </summary>
        /// <param name="orderId">排序号</param>
        /// <returns>品牌列表</returns>
        public static IList<SSF_Brand> GetBrandByOrderId(int orderId)
        {

            // Strictly greater than, e.g. orderId = 3 returns rows with OrderId 4, 5 and so on;
            // there is no ORDER BY, and the rows go through the shared mapper.
            string safeSql = string.Format("select * from SSF_Brand where OrderId>{0}", orderId);
            return GetSSF_BrandsBySql(safeSql);
        }

        /// <summary>
        /// 修改品牌排序号 根据主键
        /// </summary>
        /// <param name="id">主键</param>
        public static void UpdateBrandById(int id)
        {
            // Lowers the OrderId of the single row with this Id by one, e.g. 5 becomes 4; an Id
            // with no row changes nothing.
            string safeSql = string.Format("update SSF_Brand set OrderId=OrderId-1 where Id={0}", id);
            try
            {
                DBHelper.ExecuteCommand(safeSql);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 取得品牌Id 根据名字
        /// </summary>
        public static int GetBrandIdByName(string name)
        {
            // Stays 0 when no brand has this name, and that 0 is returned.
            int Id = 0;
            string safeSql = "SELECT Id FROM SSF_Brand WHERE BrandName = @BrandName";

            try
            {
                SqlParameter[] prams = 
				{
					new SqlParameter("@BrandName", name)
				};

                // The match is on BrandName equality, compared as the database's collation
                // decides.
                DataTable data = DBHelper.GetDataSet(safeSql, prams);
                if (data.Rows.Count > 0)
                {
                    // If several brands share the name, the loop leaves the Id of the last row
                    // returned.
                    foreach (DataRow row in data.Rows)
                    {
                        // There is no DBNull check here, so a null Id would throw
                        // InvalidCastException, which is logged and rethrown.
                        Id = (int)row["Id"];
                    }
                    return Id;
                }
                return Id;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 取得前台优秀品牌显示
        /// </summary>
        /// <returns>品牌实体</returns>
        public static IList<SSF_Brand> GetShowAllSSF_BankInId(string id)
        {
            // Turns a comma-separated id string into one parameter per parsed integer.
            List<SqlParameter> prams = new List<SqlParameter>();
            List<string> names = new List<string>();
            // A null input becomes an empty string, which splits into one empty part that fails to
            // parse.
            foreach (string part in (id ?? string.Empty).Split(','))
            {
                int value;
                // Parts that are not integers are skipped; int.TryParse accepts surrounding
                // spaces, so "3,x, 7" yields 3 and 7.
                if (int.TryParse(part, out value))
                {
                    // Names come from the running count, so each is unique: @Id0, @Id1 and so on.
                    string name = "@Id" + names.Count;
                    names.Add(name);
                    prams.Add(new SqlParameter(name, value));
                }
            }
            // With nothing parsed, "IN ()" would be invalid SQL, so an empty list is returned
            // instead.
            if (names.Count == 0)
            {
                return new List<SSF_Brand>();
            }
            // For "3,x, 7" this builds "SELECT * FROM SSF_Brand where Id in(@Id0,@Id1)"; repeated
            // ids still return each row only once, in the database's order.
            string safeSql = "SELECT * FROM SSF_Brand where Id in(" + string.Join(",", names) + ")";
            // The private overload is needed so the parameters are bound.
            return GetSSF_BrandsBySql(safeSql, prams.ToArray());
        }
    }

}
