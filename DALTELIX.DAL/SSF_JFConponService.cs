/*
 * Reads and writes rows of the SSF_JFConpon table, each holding a CouponId, a Jf value and a
 * BegDate–EndDate range, using parameterized SQL run by DBHelper. Adding a row runs INSERT and
 * SELECT @@IDENTITY as one batch, then rereads the row by the returned id through
 * GetSSF_JFConponById. The query methods share one mapping rule: each non-DBNull column is unboxed
 * into the matching property, and DBNull leaves the default. Every database step writes an
 * exception's message to the console and rethrows it.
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
	/// Holds no fields; every method runs its own command through DBHelper, so no call depends on
	/// an earlier one.
	/// </summary>
	public static class SSF_JFConponService
	{


        /// <summary>    
        /// 添加SSF_JFConpon  
        /// </summary>    
        public static SSF_JFConpon AddSSF_JFConpon(SSF_JFConpon sSF_JFConpon)
        {
            // 预编译安全SQL语句     
             string safeSql =
                @"INSERT SSF_JFConpon (CouponId, Jf, BegDate, EndDate)
                VALUES (@CouponId, @Jf, @BegDate, @EndDate)";

            // SELECT @@IDENTITY after the INSERT makes the batch's scalar result the new row's
            // identity value, which is used just below as the id to reload.
            safeSql += " ; SELECT @@IDENTITY"; //返回插入自增列值的sql   

            try
            {
				// 参数化列表
                SqlParameter[] paras =
                {  
                     new SqlParameter("@CouponId",sSF_JFConpon.CouponId), 
                     new SqlParameter("@Jf",sSF_JFConpon.Jf), 
                     new SqlParameter("@BegDate",sSF_JFConpon.BegDate), 
                     new SqlParameter("@EndDate",sSF_JFConpon.EndDate)
                   };
                
                // 返回添加实体的id   
                int id = DBHelper.GetScalar(safeSql, paras);

                // 通过id获取这个实体   
                return GetSSF_JFConponById(id);
            }
            catch (Exception err)
            {
                // Logging and then rethrowing keeps the failure visible to the caller; a failed
                // insert returns nothing.
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>     
        /// 删除SSF_JFConpon    
        /// </summary>    
        public static void DeleteSSF_JFConpon(SSF_JFConpon sSF_JFConpon)
        {
            // Deletes by the object's Id alone; its other fields are ignored.
            DeleteSSF_JFConponById(sSF_JFConpon.Id);
        }

        /// <summary>     
        /// 根据id删除SSF_JFConpon    
        /// </summary>    
        public static void DeleteSSF_JFConponById(int id)
        {
            // 预编译安全SQL语句   
            string safeSql = @"DELETE SSF_JFConpon WHERE Id = @Id";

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
        /// 修改SSF_JFConpon    
        /// </summary>    
        public static int ModifySSF_JFConpon(SSF_JFConpon sSF_JFConpon)
        {
            // 预编译安全SQL语句   
            string safeSql =
                @"UPDATE SSF_JFConpon SET
                CouponId = @CouponId, 
                Jf = @Jf, 
                BegDate = @BegDate, 
                EndDate = @EndDate
                WHERE Id = @Id";

            // All four data columns are replaced from the object, so unchanged fields must carry
            // their stored values. ExecuteCommand's int result is passed straight back to the
            // caller.
            try
            {
				// 参数化添加表单值   
                SqlParameter[] paras =
                { 
                     new SqlParameter("@Id",sSF_JFConpon.Id), 
                     new SqlParameter("@CouponId",sSF_JFConpon.CouponId), 
                     new SqlParameter("@Jf",sSF_JFConpon.Jf), 
                     new SqlParameter("@BegDate",sSF_JFConpon.BegDate), 
                     new SqlParameter("@EndDate",sSF_JFConpon.EndDate)
                   };
                // 返回受影响的行数   
                return DBHelper.ExecuteCommand(safeSql, paras);

            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>     
        /// 获取所有SSF_JFConpons    
        /// </summary>    
        public static IList<SSF_JFConpon> GetAllSSF_JFConpons()
        {
            // There is no ORDER BY, so rows come in whatever order the database returns them.
            string safeSql = @"SELECT * FROM SSF_JFConpon";
            return GetSSF_JFConponsBySql(safeSql);
        }

        /// <summary>     
        /// 根据id获取SSF_JFConpon    
        /// </summary>    
        public static SSF_JFConpon GetSSF_JFConponById(int id)
        {
            // 预编译安全SQL语句   
            string safeSql = @"SELECT * FROM SSF_JFConpon WHERE Id = @Id";

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id",id));
        
                 // The object is created before the loop, so an id with no matching row yields an
                 // object holding only default values, never null. If several rows match, the last
                 // one wins.
                 SSF_JFConpon sSF_JFConpon = new SSF_JFConpon();

                 foreach (DataRow dr in dt.Rows)
                 {
                     if (dr["Id"] != DBNull.Value)
                         sSF_JFConpon.Id = (int)dr["Id"];
                     if (dr["CouponId"] != DBNull.Value)
                         sSF_JFConpon.CouponId = (int)dr["CouponId"];
                     if (dr["Jf"] != DBNull.Value)
                         sSF_JFConpon.Jf = (int)dr["Jf"];
                     // Unboxing requires the column to hold a DateTime value; a value of any other
                     // type throws InvalidCastException.
                     if (dr["BegDate"] != DBNull.Value)
                         sSF_JFConpon.BegDate = (DateTime)dr["BegDate"];
                     if (dr["EndDate"] != DBNull.Value)
                         sSF_JFConpon.EndDate = (DateTime)dr["EndDate"];
                 }
                return sSF_JFConpon;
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
        /// <returns>SSF_JFConpon列表</returns>   
        public static IList<SSF_JFConpon> GetSSF_JFConponsBySql(string safeSql)
        {
            // An empty result gives an empty list rather than null.
            IList<SSF_JFConpon> list=new List<SSF_JFConpon>();
            try
            {
                // The SQL runs without parameters, so its result must contain the Id, CouponId,
                // Jf, BegDate and EndDate columns; if any is missing, the DataRow indexer throws.
                DataTable dt = DBHelper.GetDataSet(safeSql);

                SSF_JFConpon sSF_JFConpon ;

                foreach (DataRow dr in dt.Rows)
                {
                    // A new object for each row, so each list entry reflects its own row.
                    sSF_JFConpon= new SSF_JFConpon();

                    if (dr["Id"] != DBNull.Value)
                        sSF_JFConpon.Id = (int)dr["Id"];
                    if (dr["CouponId"] != DBNull.Value)
                        sSF_JFConpon.CouponId = (int)dr["CouponId"];
                    if (dr["Jf"] != DBNull.Value)
                        sSF_JFConpon.Jf = (int)dr["Jf"];
                    if (dr["BegDate"] != DBNull.Value)
                        sSF_JFConpon.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value)
                        sSF_JFConpon.EndDate = (DateTime)dr["EndDate"];
                    list.Add(sSF_JFConpon);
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
        public static IList<SSF_JFConpon> GetSSF_JFConponsBySql(string sql,params SqlParameter[] values)
        {
            IList<SSF_JFConpon> list = new List<SSF_JFConpon>();
            try
            {
                // values go to DBHelper as given; the params array is empty when the caller passes
                // only sql.
                DataTable dt = DBHelper.GetDataSet(sql, values);

                SSF_JFConpon sSF_JFConpon;

                foreach (DataRow dr in dt.Rows)
                {
                    sSF_JFConpon = new SSF_JFConpon();

                    if (dr["Id"] != DBNull.Value)
                        sSF_JFConpon.Id = (int)dr["Id"];
                    if (dr["CouponId"] != DBNull.Value)
                        sSF_JFConpon.CouponId = (int)dr["CouponId"];
                    if (dr["Jf"] != DBNull.Value)
                        sSF_JFConpon.Jf = (int)dr["Jf"];
                    if (dr["BegDate"] != DBNull.Value)
                        sSF_JFConpon.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value)
                        sSF_JFConpon.EndDate = (DateTime)dr["EndDate"];
                    list.Add(sSF_JFConpon);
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
        /// Returns every SSF_JFConpon row for one CouponId. ToList copies the IList from the
        /// parameterized query into a new List, and no match gives an empty list.
        /// </summary>
        public static List<SSF_JFConpon> GetSSF_JFConponByCouponId(int CouponId)
        {
            // There is no ORDER BY, so the coupon's rows come back unordered.
            string safeSql = @"SELECT * FROM SSF_JFConpon where CouponId=@CouponId";
            return GetSSF_JFConponsBySql(safeSql, new SqlParameter("@CouponId", CouponId)).ToList();
        }
	}
}
