/*
 * Reads and writes SSF_MemUseJf rows, each carrying an Id, a string UserId and an int UseJf,
 * through DBHelper. Adding runs the INSERT and an identity query in one batch and rereads the row
 * by the returned id. Row mapping copies each non-DBNull column and is repeated in
 * GetSSF_MemUseJfById and both GetSSF_MemUseJfsBySql overloads, so a column change must be made in
 * all three. GetAllSSF_MemUseJfs and GetMemUseJfListByUserId are thin wrappers over those
 * overloads, and errors are printed to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;
using System.Transactions;
namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_MemUseJf数据层
    /// </summary>
    public static class SSF_MemUseJfService
    {
        /// <summary>
        /// 添加SSF_MemUseJf
        /// </summary>
        /// <param name="sSF_MemUseJf">添加的SSF_MemUseJf</param>
        /// <returns>返回有标识的SSF_MemUseJf实体</returns>
        public static SSF_MemUseJf AddSSF_MemUseJf(SSF_MemUseJf sSF_MemUseJf)
        {
            string safeSql = "INSERT SSF_MemUseJf (UserId, UseJf)" +
                "VALUES (@UserId, @UseJf)";
            // The identity query shares the batch with the INSERT, so GetScalar returns the Id
            // generated by this insert's session.
            safeSql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] safeParameters = {
                     new SqlParameter("@UserId", sSF_MemUseJf.UserId),
                        new SqlParameter("@UseJf", sSF_MemUseJf.UseJf)
                                           };
                int ssF_MemUseJfId = DBHelper.GetScalar(safeSql, safeParameters);
                // Rereading returns the row as stored; since GetSSF_MemUseJfById never returns
                // null, a failed reread gives an object with unset fields.
                return GetSSF_MemUseJfById(ssF_MemUseJfId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 删除一个SSF_MemUseJf
        /// </summary>
        /// <param name="sSF_MemUseJf">被删除的SSF_MemUseJf</param>
        public static void DeleteSSF_MemUseJf(SSF_MemUseJf sSF_MemUseJf)
        {
            // Only Id is used, so a null argument throws NullReferenceException before any SQL
            // runs.
            DeleteSSF_MemUseJfById(sSF_MemUseJf.Id);
        }


        /// <summary>
        /// 删除一个SSF_MemUseJf
        /// </summary>
        /// <param name="id">被删除的SSF_MemUseJfId</param>
        public static void DeleteSSF_MemUseJfById(int id)
        {
            string safeSql = "DELETE SSF_MemUseJf WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters ={
                    new SqlParameter("@Id",id)
                                                 };
                // The ExecuteCommand result is discarded and the method returns void, so deleting
                // an Id with no row goes unnoticed.
                DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 修改一个SSF_MemUseJf信息
        /// </summary>
        /// <param name="sSF_MemUseJf">修改的SSF_MemUseJf</param>
        public static void ModifySSF_MemUseJf(SSF_MemUseJf sSF_MemUseJf)
        {
            // Both UserId and UseJf are overwritten from the object and the row is chosen by Id
            // alone; no change count is returned.
            string safeSql = "UPDATE SSF_MemUseJf SET UserId = @UserId, UseJf = @UseJf WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = {
                    new SqlParameter("@Id",sSF_MemUseJf.Id),
                     new SqlParameter("@UserId", sSF_MemUseJf.UserId),
                        new SqlParameter("@UseJf", sSF_MemUseJf.UseJf)
                                           };
                DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
       /// 获得所有SSF_MemUseJf列表
       /// </summary>
       /// <returns>所有SSF_MemUseJf</returns>
        public static IList<SSF_MemUseJf> GetAllSSF_MemUseJfs()
        {
            string safeSql = "SELECT * FROM SSF_MemUseJf";
            return GetSSF_MemUseJfsBySql(safeSql);
        }


        /// <summary>
        /// 获取SSF_MemUseJfById获取SSF_MemUseJf
        /// </summary>
        /// <param name="id">查询SSF_MemUseJfId</param>
        /// <returns>指定的SSF_MemUseJf</returns>
        public static SSF_MemUseJf GetSSF_MemUseJfById(int id)
        {
            string safeSql = "SELECT * FROM SSF_MemUseJf WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = {
                    new SqlParameter("@Id",id)
                                           };
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                // Created before the loop, so an unknown id returns an object with default fields
                // rather than null, and several rows would leave the last one's values.
                SSF_MemUseJf sSF_MemUseJf = new SSF_MemUseJf();
                foreach (DataRow row in dt.Rows)
                {
                    // Only DBNull is skipped, not empty text, so an empty UserId is copied as "";
                    // the casts need Id and UseJf to be int and UserId a string column.
                    if (row["Id"] != DBNull.Value)
                        sSF_MemUseJf.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value)
                        sSF_MemUseJf.UserId = (string)row["UserId"];
                    if (row["UseJf"] != DBNull.Value)
                        sSF_MemUseJf.UseJf = (int)row["UseJf"];
                }
                return sSF_MemUseJf;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据SQL安全查询语句获得SSF_MemUseJf列表
        /// </summary>
        /// <param name="safeSql">安全的Sql语句</param>
        /// <returns>所有SSF_MemUseJf</returns>
        public static IList<SSF_MemUseJf> GetSSF_MemUseJfsBySql(string safeSql)
        {
            List<SSF_MemUseJf> lstSSF_MemUseJfs = new List<SSF_MemUseJf>();
            try
            {
                // The SQL runs with no parameters; a result without Id, UserId or UseJf makes the
                // column lookups throw.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_MemUseJf sSF_MemUseJf = new SSF_MemUseJf();
                    if (row["Id"] != DBNull.Value)
                        sSF_MemUseJf.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value)
                        sSF_MemUseJf.UserId = (string)row["UserId"];
                    if (row["UseJf"] != DBNull.Value)
                        sSF_MemUseJf.UseJf = (int)row["UseJf"];
                    // An empty result returns the empty list built above, not null.
                    lstSSF_MemUseJfs.Add(sSF_MemUseJf);
                }
                return lstSSF_MemUseJfs;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL参数化语句获得SSF_MemUseJf列表
        /// </summary>
        /// <param name="sql">参数化Sql语句</param>
        /// <param name="values">参数列表</param>
        /// <returns>SSF_MemUseJfs</returns>
        public static IList<SSF_MemUseJf> GetSSF_MemUseJfsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_MemUseJf> lstSSF_MemUseJfs = new List<SSF_MemUseJf>();
            try
            {
                // Passing values lets the SQL use @ placeholders; calls with only a SQL string
                // bind to the overload above.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_MemUseJf sSF_MemUseJf = new SSF_MemUseJf();
                    if (row["Id"] != DBNull.Value)
                        sSF_MemUseJf.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value)
                        sSF_MemUseJf.UserId = (string)row["UserId"];
                    if (row["UseJf"] != DBNull.Value)
                        sSF_MemUseJf.UseJf = (int)row["UseJf"];
                    lstSSF_MemUseJfs.Add(sSF_MemUseJf);
                }
                return lstSSF_MemUseJfs;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 获取用户积分记录
        /// </summary>
        /// <param name="userid">用户id</param>
        /// <returns></returns>
        public static IList<SSF_MemUseJf> GetMemUseJfListByUserId(string userid)
        {
            string sql = "select * from SSF_MemUseJf where UserId=@UserId";
            // A null userid is sent as an empty string, so the parameter always has a value and
            // then matches only rows whose UserId is ""; an id with no rows returns an empty list.
            return GetSSF_MemUseJfsBySql(sql, new SqlParameter("@UserId", userid ?? string.Empty));
        }
    }
}
