/*
 * Maps rows of the SSF_GroupPrice table to SSF_GroupPrice objects and back, using parameterized
 * SQL run by DBHelper. An insert runs the INSERT and an identity select as one batch. It then
 * reads the stored row back through GetSSF_GroupPriceById, so the caller gets the database's
 * values. Every reader copies the Id, GId, MinCount and Price columns, and skips DBNull so those
 * properties keep their defaults. Deletes by Id or by GId each issue one DELETE, and every
 * database step writes an exception's message to the console and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;


using System.Security.Cryptography;
using DALTELIX.Models;


namespace DALTELIX.DAL
{
    /// <summary>
    /// Holds no state: every method builds its own SQL and parameters, so calls share nothing but
    /// the database and do not depend on an earlier call.
    /// </summary>
    public static class SSF_GroupPriceService
    {


        /// <summary>      
        /// 添加SSF_GroupPrice  
        /// </summary>    
        public static SSF_GroupPrice AddSSF_GroupPrice(SSF_GroupPrice sSF_GroupPrice)
        {
            // 预编译安全SQL语句     
            string safeSql =
               @"INSERT SSF_GroupPrice (GId, MinCount, Price)
                VALUES (@GId, @MinCount, @Price)";

            // The appended SELECT @@IDENTITY makes the batch's scalar result the identity value
            // produced by the insert. GetScalar hands that value back as the new Id; without it
            // there would be no id to reload the row by.
            safeSql += " ; SELECT @@IDENTITY"; //返回插入自增列值的sql   

            try
            {
                // 参数化列表
                SqlParameter[] paras =
                {  
                     new SqlParameter("@GId",sSF_GroupPrice.GId), 
                     new SqlParameter("@MinCount",sSF_GroupPrice.MinCount), 
                     new SqlParameter("@Price",sSF_GroupPrice.Price)
                   };

                // 返回添加实体的id   
                int id = DBHelper.GetScalar(safeSql, paras);

                // 通过id获取这个实体   
                return GetSSF_GroupPriceById(id);
            }
            catch (Exception err)
            {
                // The message goes to the console and the same exception is rethrown, so a failed
                // insert never returns a partial entity.
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>     
        /// 删除SSF_GroupPrice    
        /// </summary>    
        public static void DeleteSSF_GroupPrice(SSF_GroupPrice sSF_GroupPrice)
        {
            // Only the entity's Id is used; its other properties play no part in which row is
            // removed.
            DeleteSSF_GroupPriceById(sSF_GroupPrice.Id);
        }

        /// <summary>     
        /// 根据id删除SSF_GroupPrice    
        /// </summary>    
        public static void DeleteSSF_GroupPriceById(int id)
        {
            // 预编译安全SQL语句   
            string safeSql = @"DELETE SSF_GroupPrice WHERE Id = @Id";

            try
            {
                // 参数化添加表单值   
                SqlParameter[] paras =
                { 
                      new SqlParameter("@Id",id)
                   };
                // 返回受影响的行数   
                DBHelper.ExecuteCommand(safeSql, paras);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>     
        /// 修改SSF_GroupPrice    
        /// </summary>    
        public static void ModifySSF_GroupPrice(SSF_GroupPrice sSF_GroupPrice)
        {
            // 预编译安全SQL语句   
            string safeSql =
                @"UPDATE SSF_GroupPrice SET
                GId = @GId, 
                MinCount = @MinCount, 
                Price = @Price
                WHERE Id = @Id";

            // Every column is overwritten from the object, so a caller changing one field must
            // pass an object whose other properties already hold the stored values, for example
            // one loaded by GetSSF_GroupPriceById.
            try
            {
                // 参数化添加表单值   
                SqlParameter[] paras =
                { 
                     new SqlParameter("@Id",sSF_GroupPrice.Id), 
                     new SqlParameter("@GId",sSF_GroupPrice.GId), 
                     new SqlParameter("@MinCount",sSF_GroupPrice.MinCount), 
                     new SqlParameter("@Price",sSF_GroupPrice.Price)
                   };
                // 返回受影响的行数   
                DBHelper.ExecuteCommand(safeSql, paras);

            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>     
        /// 获取所有SSF_GroupPrices    
        /// </summary>    
        public static IList<SSF_GroupPrice> GetAllSSF_GroupPrices()
        {
            // There is no ORDER BY, so the list follows whatever order the database returns.
            string safeSql = @"SELECT * FROM SSF_GroupPrice";
            return GetSSF_GroupPricesBySql(safeSql);
        }

        /// <summary>     
        /// 根据id获取SSF_GroupPrice    
        /// </summary>    
        public static SSF_GroupPrice GetSSF_GroupPriceById(int id)
        {
            // 预编译安全SQL语句   
            string safeSql = @"SELECT * FROM SSF_GroupPrice WHERE Id = @Id";

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", id));

                // The entity is created before the loop, so when no row matches, the method
                // returns an object with default property values rather than null; a null check
                // cannot detect a missing row. If several rows matched, later rows would overwrite
                // earlier ones.
                SSF_GroupPrice sSF_GroupPrice = new SSF_GroupPrice();

                foreach (DataRow dr in dt.Rows)
                {
                    // Each cast unboxes, so the column must hold exactly an int (a decimal for
                    // Price). Any other stored type throws InvalidCastException, which the catch
                    // logs and rethrows.
                    if (dr["Id"] != DBNull.Value)
                        sSF_GroupPrice.Id = (int)dr["Id"];
                    if (dr["GId"] != DBNull.Value)
                        sSF_GroupPrice.GId = (int)dr["GId"];
                    if (dr["MinCount"] != DBNull.Value)
                        sSF_GroupPrice.MinCount = (int)dr["MinCount"];
                    if (dr["Price"] != DBNull.Value)
                        sSF_GroupPrice.Price = (decimal)dr["Price"];
                }
                return sSF_GroupPrice;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>     
        /// 执行传入进来的预编译SQL语句返回实体列表   
        /// </summary>   
        /// <param name="safeSql">预编译SQL语句</param>   
        /// <returns>SSF_GroupPrice列表</returns>   
        public static IList<SSF_GroupPrice> GetSSF_GroupPricesBySql(string safeSql)
        {
            // The list is created empty up front, so a query that returns no rows gives an empty
            // list, not null.
            IList<SSF_GroupPrice> list = new List<SSF_GroupPrice>();
            try
            {
                // safeSql runs with no parameters, so it must be complete text, and its result
                // must include the Id, GId, MinCount and Price columns or the DataRow indexer
                // throws.
                DataTable dt = DBHelper.GetDataSet(safeSql);

                SSF_GroupPrice sSF_GroupPrice;

                foreach (DataRow dr in dt.Rows)
                {
                    // A fresh object for each row keeps list entries independent, so each element
                    // reflects only its own row.
                    sSF_GroupPrice = new SSF_GroupPrice();

                    if (dr["Id"] != DBNull.Value)
                        sSF_GroupPrice.Id = (int)dr["Id"];
                    if (dr["GId"] != DBNull.Value)
                        sSF_GroupPrice.GId = (int)dr["GId"];
                    if (dr["MinCount"] != DBNull.Value)
                        sSF_GroupPrice.MinCount = (int)dr["MinCount"];
                    if (dr["Price"] != DBNull.Value)
                        sSF_GroupPrice.Price = (decimal)dr["Price"];
                    list.Add(sSF_GroupPrice);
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
        /// 执行传入进来的预编译SQL语句返回实体列表   
        /// </summary>   
        public static IList<SSF_GroupPrice> GetSSF_GroupPricesBySql(string sql, params SqlParameter[] values)
        {
            IList<SSF_GroupPrice> list = new List<SSF_GroupPrice>();
            try
            {
                // values are passed to DBHelper unchanged; the result needs the same column set as
                // the parameterless overload.
                DataTable dt = DBHelper.GetDataSet(sql, values);

                SSF_GroupPrice sSF_GroupPrice;

                foreach (DataRow dr in dt.Rows)
                {
                    sSF_GroupPrice = new SSF_GroupPrice();

                    if (dr["Id"] != DBNull.Value)
                        sSF_GroupPrice.Id = (int)dr["Id"];
                    if (dr["GId"] != DBNull.Value)
                        sSF_GroupPrice.GId = (int)dr["GId"];
                    if (dr["MinCount"] != DBNull.Value)
                        sSF_GroupPrice.MinCount = (int)dr["MinCount"];
                    if (dr["Price"] != DBNull.Value)
                        sSF_GroupPrice.Price = (decimal)dr["Price"];
                    list.Add(sSF_GroupPrice);
                }
                return list;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        public static IList<SSF_GroupPrice> GetGroupPricesByGId(int gid)
        {
            // Rows for one GId come back highest Price first; for example, prices 8, 12.5 and 10
            // arrive as 12.5, 10, 8.
            string safeSql = @"select * from SSF_GroupPrice where GId=@GId order by Price desc";
            return GetSSF_GroupPricesBySql(safeSql, new SqlParameter("@GId", gid));
        }

        public static void DeleteGroupPriceBuGid(int gid)
        {
            // Removes every price row for the given GId in one statement; this method does not
            // treat zero matching rows as an error.
            string safeSql = @"delete from SSF_GroupPrice where GId=@GId";

            try
            {
                // 参数化添加表单值   
                SqlParameter[] paras =
                { 
                      new SqlParameter("@GId",gid)
                   };
                // 返回受影响的行数   
                DBHelper.ExecuteCommand(safeSql, paras);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }
    }
}
