/*
 * Stores and loads SSF_ProCount rows through DBHelper; each row pairs a ProId and a
 * ProStandardValue string with an Int64 ProCount. Writes use parameterized statements, and
 * AddSSF_ProCount reads the new identity and reloads that row by Id. Reads map DataRows to models
 * and skip null columns, either for one Id or for every row of a query the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;
namespace DALTELIX.DAL
{
    /// <summary>
    /// 业务类：SSF_ProCount
    /// </summary>
    public static class SSF_ProCountService
    {
        /// <summary>
        /// 添加新SSF_ProCount
        /// </summary>
        /// <param name="sSF_ProCount">业务实体类</param>
        public static SSF_ProCount AddSSF_ProCount(SSF_ProCount sSF_ProCount)
        {
            string strSql = "INSERT SSF_ProCount (ProId, ProStandardValue, ProCount)VALUES (@ProId, @ProStandardValue, @ProCount)";
            // Runs in the same batch as the INSERT so @@IDENTITY returns the identity value just
            // generated.
            strSql+=" ; SELECT @@IDENTITY";//返回刚才增加的Id值
            try
            {
                SqlParameter[] sp = new SqlParameter[3];
                sp[0] = new SqlParameter("@ProId", sSF_ProCount.ProId);
                sp[1] = new SqlParameter("@ProStandardValue", sSF_ProCount.ProStandardValue);
                sp[2] = new SqlParameter("@ProCount", sSF_ProCount.ProCount);
                int newId = DBHelper.GetScalar(strSql, sp);
                // Reloading by the new Id returns the row as the table stored it.
                return SSF_ProCountService.GetSSF_ProCountById(newId);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Logs the message to the console, then rethrows so the caller still sees the
                // failure.
                throw ex;
            }
        }

        /// <summary>
        /// 删除数据实体类 SSF_ProCount
        /// </summary>
        /// <param name="sSF_ProCount">业务实体类</param>
        public static void DeleteSSF_ProCount(SSF_ProCount sSF_ProCount)
        {
            // Only the entity's Id matters; its other fields are ignored.
            SSF_ProCountService.DeleteSSF_ProCountById(sSF_ProCount.Id);
        }
        /// <summary>
        /// 根据ID删除数据表 SSF_ProCount 中的一条记录
        /// </summary>
        /// <param name="id">ID</param>
        public static void DeleteSSF_ProCountById(int id)
        {
            string safeSql = "DELETE SSF_ProCount WHERE Id = @Id";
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
        /// 更新数据实体类 SSF_ProCount
        /// </summary>
        /// <param name="sSF_ProCount">业务实体类 sSF_ProCount</param>
        public static void ModifySSF_ProCount(SSF_ProCount sSF_ProCount)
        {
            // All three columns are replaced from the entity; if no row has the Id, nothing
            // changes.
            string strSql = "UPDATE SSF_ProCount SET ProId = @ProId, ProStandardValue = @ProStandardValue, ProCount = @ProCount WHERE Id = @Id";
            try
            {
                SqlParameter[] sp = new SqlParameter[4];
                sp[0] = new SqlParameter("@Id", sSF_ProCount.Id);
                sp[1] = new SqlParameter("@ProId", sSF_ProCount.ProId);
                sp[2] = new SqlParameter("@ProStandardValue", sSF_ProCount.ProStandardValue);
                sp[3] = new SqlParameter("@ProCount", sSF_ProCount.ProCount);
            
                DBHelper.ExecuteCommand(strSql, sp);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }         
        }
        /// <summary>
        /// 获取数据表 SSF_ProCount 的全部记录
        /// </summary>
        /// <returns>业务实体列表</returns>
        public static IList<SSF_ProCount> GetAllSSF_ProCounts()
        {
            // There is no ORDER BY, so the row order is whatever the database returns.
            string strSql = "SELECT * FROM SSF_ProCount";    
            return SSF_ProCountService.GetSSF_ProCountsBySql(strSql);
        }
        /// <summary>
        /// 根据ID值获取业务实体类 SSF_ProCount 的记录
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>业务实体列表</returns>
        public static SSF_ProCount GetSSF_ProCountById(int id)
        {
            string safeSql = "SELECT * FROM SSF_ProCount WHERE Id = @Id";
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", id));
                // The model is created before the loop, so an unknown Id returns a model with
                // default values instead of null; callers cannot get null from this method.
                SSF_ProCount model = new SSF_ProCount();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != DBNull.Value) model.Id = (Int32)dr["Id"];
                    if (dr["ProId"] != DBNull.Value) model.ProId = (Int32)dr["ProId"];
                    if (dr["ProStandardValue"] != DBNull.Value) model.ProStandardValue = (String)dr["ProStandardValue"];
                    // The value is unboxed as Int64, so the column must come back as bigint or the
                    // cast throws InvalidCastException.
                    if (dr["ProCount"] != DBNull.Value) model.ProCount = (Int64)dr["ProCount"];
                }
                return model;
            }
            catch(Exception ex)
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
        public static IList<SSF_ProCount> GetSSF_ProCountsBySql(string safeSql)
        {
            // Each row becomes a new model in result order; an empty result gives an empty list,
            // not null.
            List<SSF_ProCount> listSSF_ProCount = new List<SSF_ProCount>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                SSF_ProCount model = null;
                foreach (DataRow dr in dt.Rows)
                {
                    model = new SSF_ProCount();
                    if (dr["Id"] != DBNull.Value)
                        model.Id = (Int32)dr["Id"];
                    if (dr["ProId"] != DBNull.Value)
                        model.ProId = (Int32)dr["ProId"];
                    if (dr["ProStandardValue"] != DBNull.Value)
                        model.ProStandardValue = (String)dr["ProStandardValue"];
                    if (dr["ProCount"] != DBNull.Value)
                        model.ProCount = (Int64)dr["ProCount"];
                    listSSF_ProCount.Add(model);
                }
                return listSSF_ProCount;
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
        public static IList<SSF_ProCount> GetSSF_ProCountsBySql(string sql, params SqlParameter[] values )
        {
            List<SSF_ProCount> listSSF_ProCount = new List<SSF_ProCount>();
            try
            {
                // The values are bound as parameters of sql; the row mapping is the same as in the
                // overload above.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                SSF_ProCount model = null;
                foreach (DataRow dr in dt.Rows)
                { 
                    model = new SSF_ProCount();
                    if (dr["Id"] != DBNull.Value)
                        model.Id = (Int32)dr["Id"];
                    if (dr["ProId"] != DBNull.Value)
                        model.ProId = (Int32)dr["ProId"];
                    if (dr["ProStandardValue"] != DBNull.Value)
                        model.ProStandardValue = (String)dr["ProStandardValue"];
                    if (dr["ProCount"] != DBNull.Value)
                        model.ProCount = (Int64)dr["ProCount"];
                    listSSF_ProCount.Add(model);
                } 
                return listSSF_ProCount;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }           
        }
    }
}
