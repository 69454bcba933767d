/*
 * Stores and loads product categories in the LANNETRA_ProKind table through DBHelper, mapping each
 * row onto the model that LANNETRA_ProKind aliases here. A new category usually takes its OrderId
 * from GetMaxOrderInLANNETRA_ProKind and is inserted by AddLANNETRA_ProKind. It is then read back
 * through GetLANNETRA_ProKindById using the identity the insert returns. Every query shares one
 * mapping rule: a column is copied onto the entity only when it is not DBNull, so null columns
 * leave the model's defaults. Database failures are written to the console and rethrown, so
 * callers still receive them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DALTELIX.Models;
using LANNETRA_ProKind = DALTELIX.Models.SSF_ProKind;

namespace DALTELIX.DAL
{
    /// <summary>
    /// Data access for LANNETRA_ProKind categories. OrderId sets the display position, and listings
    /// sort by it in descending order.
    /// </summary>
    public static class LANNETRA_ProKindService
    {

        /// <summary>
        /// 获取SSF_ProKind的OrderId最大值
        /// </summary>
        public static LANNETRA_ProKind GetMaxOrderInLANNETRA_ProKind()
        {
            // MAX over an empty table still yields one row whose value is NULL, so the empty-table
            // case normally reaches the inner else rather than the Rows.Count check.
            string safeSql = "select max(OrderId) from LANNETRA_ProKind";
            try
            {
                // Only OrderId is set on the returned entity; it carries the next position and is
                // not a stored row.
                LANNETRA_ProKind lanneTra_ProKind = new LANNETRA_ProKind();
                DataTable dataTable = DBHelper.GetDataSet(safeSql);
                if (dataTable.Rows.Count > 0)
                {
                    // A DBNull cell turns into an empty string here. Example: if the highest
                    // OrderId is 7 the new value is 8; with no categories it is 1.
                    if (dataTable.Rows[0][0].ToString() != "")
                    {
                        lanneTra_ProKind.OrderId = Convert.ToInt32(dataTable.Rows[0][0]) + 1;
                    }
                    else
                    {
                        lanneTra_ProKind.OrderId = 1;
                    }
                }
                else
                {
                    // An empty result set also starts numbering at 1, the same as a NULL maximum.
                    lanneTra_ProKind.OrderId = 1;
                }
                return lanneTra_ProKind;
            }
            catch (Exception ex)
            {
                // The message is logged and the exception rethrown, so the method does not return
                // a partial result.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 添加一个SSF_ProKind实体
        /// </summary>
        public static LANNETRA_ProKind AddLANNETRA_ProKind(LANNETRA_ProKind lanneTra_ProKind)
        {
            // OrderId is stored as given. Uniqueness is not checked here, so the caller supplies
            // it, for example from GetMaxOrderInLANNETRA_ProKind.
            string safeSql = "INSERT LANNETRA_ProKind (KindName, OrderId,DefaultInfo,BrandId)"
                + "VALUES (@KindName, @OrderId,@DefaultInfo,@BrandId)";
            // The identity query runs in the same batch as the insert, so GetScalar receives the
            // new row's Id as its single value.
            safeSql += " ; SELECT @@IDENTITY";
            try
            {
                // Values are bound as parameters, so KindName and DefaultInfo text reaches the
                // database as data and is not spliced into the SQL.
                SqlParameter[] values = {
				new SqlParameter("@KindName",  lanneTra_ProKind.KindName),
				new SqlParameter("@OrderId",  lanneTra_ProKind.OrderId),
                new SqlParameter("@DefaultInfo",  lanneTra_ProKind.DefaultInfo),
                new SqlParameter("@BrandId",  lanneTra_ProKind.BrandId)};
                int id = DBHelper.GetScalar(safeSql, values);
                // The row is reread instead of echoing the argument, so the returned entity shows
                // what the database stored, including the assigned Id.
                return GetLANNETRA_ProKindById(id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }



        /// <summary>
        /// 删除一个SSF_ProKind实体
        /// </summary>
        /// <param name="lanneTra_ProKind">实体对象</param>
        public static void DeleteLANNETRA_ProKind(LANNETRA_ProKind lanneTra_ProKind)
        {
            // Only Id is read from the entity; the other fields play no part in the delete, and
            // the value returned by DeleteLANNETRA_ProKindById is discarded.
            DeleteLANNETRA_ProKindById(lanneTra_ProKind.Id);
        }



        /// <summary>
        /// 删除一个SSF_ProKind实体
        /// </summary>
        /// <param name="id">LANNETRA_ProKind编号</param>
        public static int DeleteLANNETRA_ProKindById(int id)
        {
            string safeSql = "DELETE LANNETRA_ProKind WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
				new SqlParameter("@Id",  id)};
                // An Id with no matching row runs without error; the outcome is visible only
                // through this returned value.
                return DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }



        /// <summary>
        ///修改一个SSF_ProKind实体
        /// </summary>
        /// <param name="lanneTra_ProKind">LANNETRA_ProKind实体对象</param>
        public static void ModifyLANNETRA_ProKind(LANNETRA_ProKind lanneTra_ProKind)
        {
            // Every column is overwritten from the entity, so a caller should start from a loaded
            // entity and change only the fields it means to; an Id with no row updates nothing and
            // raises no error.
            string safeSql = "UPDATE LANNETRA_ProKind SET KindName = @KindName, OrderId = @OrderId, DefaultInfo = @DefaultInfo, BrandId = @BrandId"
                + " WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
				new SqlParameter("@Id",  lanneTra_ProKind.Id),
				new SqlParameter("@KindName",  lanneTra_ProKind.KindName),
				new SqlParameter("@OrderId",  lanneTra_ProKind.OrderId),
                new SqlParameter("@DefaultInfo",  lanneTra_ProKind.DefaultInfo),
                new SqlParameter("@BrandId",  lanneTra_ProKind.BrandId)};
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        #region 以下为公共方法

        /// <summary>
        /// 获取所有的SSF_ProKind实体
        /// </summary>
        /// <returns>LANNETRA_ProKind实体集</returns>
        public static IList<LANNETRA_ProKind> GetAllLANNETRA_ProKinds()
        {
            // The column list matches what the shared mapper reads; a column dropped here would
            // make the dr[...] lookups throw.
            string safeSql = "SELECT Id,KindName,OrderId,DefaultInfo,BrandId FROM LANNETRA_ProKind order by OrderId desc";
            return GetLANNETRA_ProKindsBySql(safeSql);
        }

        /// <summary>
        /// 根据编号获取一个SSF_ProKind实体
        /// </summary>
        /// <param name="id">LANNETRA_ProKind编号</param>
        /// <returns>LANNETRA_ProKind</returns>
        public static LANNETRA_ProKind GetLANNETRA_ProKindById(int id)
        {
            string safeSql = "SELECT Id,KindName,OrderId,DefaultInfo,BrandId FROM LANNETRA_ProKind WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
				new SqlParameter("@Id", id)};
                DataTable dataTable = DBHelper.GetDataSet(safeSql, values);
                if (dataTable.Rows.Count > 0)
                {
                    LANNETRA_ProKind lanneTra_ProKind = new LANNETRA_ProKind();

                    // The loop reads every returned row into one entity, so if several rows came
                    // back each non-null column would end up holding the last row's value.
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        // These are unboxing casts, so each column must come back as exactly the
                        // cast type (int or string); another type raises InvalidCastException,
                        // which the catch logs and rethrows.
                        if (dr["Id"] != System.DBNull.Value) lanneTra_ProKind.Id = (int)dr["Id"];

                        if (dr["KindName"] != System.DBNull.Value) lanneTra_ProKind.KindName = (string)dr["KindName"];

                        if (dr["DefaultInfo"] != System.DBNull.Value) lanneTra_ProKind.DefaultInfo = (string)dr["DefaultInfo"];

                        if (dr["OrderId"] != System.DBNull.Value) lanneTra_ProKind.OrderId = (int)dr["OrderId"];

                        if (dr["BrandId"] != System.DBNull.Value) lanneTra_ProKind.BrandId = (string)dr["BrandId"];

                    }
                    return lanneTra_ProKind;
                }
                // When no row matches, this returns an empty entity rather than null, unlike
                // GetLANNETRA_ProKindByName. Callers detect a miss by its default field values.
                return new LANNETRA_ProKind();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL查询语句获取SSF_ProKind对象集
        /// </summary>
        /// <param name="safeSql">SQL查询语句</param>
        /// <returns>LANNETRA_ProKind实体集</returns>
        private static IList<LANNETRA_ProKind> GetLANNETRA_ProKindsBySql(string safeSql)
        {
            // The list is created before the query, so a result set with no rows yields an empty
            // list, not null.
            List<LANNETRA_ProKind> lanneTra_ProKinds = new List<LANNETRA_ProKind>();
            try
            {
                DataTable dataTable = DBHelper.GetDataSet(safeSql);
                LANNETRA_ProKind lanneTra_ProKind;
                foreach (DataRow dr in dataTable.Rows)
                {
                    // A fresh entity per row keeps the list items independent of one another.
                    lanneTra_ProKind = new LANNETRA_ProKind();
                    if (dr["Id"] != System.DBNull.Value) lanneTra_ProKind.Id = (int)dr["Id"];

                    if (dr["KindName"] != System.DBNull.Value) lanneTra_ProKind.KindName = (string)dr["KindName"];

                    if (dr["DefaultInfo"] != System.DBNull.Value) lanneTra_ProKind.DefaultInfo = (string)dr["DefaultInfo"];

                    if (dr["OrderId"] != System.DBNull.Value) lanneTra_ProKind.OrderId = (int)dr["OrderId"];

                    if (dr["BrandId"] != System.DBNull.Value) lanneTra_ProKind.BrandId = (string)dr["BrandId"];

                    lanneTra_ProKinds.Add(lanneTra_ProKind);
                }
                return lanneTra_ProKinds;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL查询语句获取SSF_ProKind实体集
        /// </summary>
        /// <param name="sql">SQL查询语句，类似于select * from Admin where name=@name</param>
        /// <param name="values">Sql语句中的占位符的值所组成的对象数组</param>
        /// <returns>LANNETRA_ProKind实体集</returns>
        private static IList<LANNETRA_ProKind> GetLANNETRA_ProKindsBySql(string sql, params SqlParameter[] values)
        {
            // Same mapping as the overload above; the parameters go to DBHelper.GetDataSet with
            // the query so placeholders like @name are bound by value.
            List<LANNETRA_ProKind> lanneTra_ProKinds = new List<LANNETRA_ProKind>();
            try
            {
                DataTable dataTable = DBHelper.GetDataSet(sql, values);
                LANNETRA_ProKind lanneTra_ProKind;
                foreach (DataRow dr in dataTable.Rows)
                {
                    lanneTra_ProKind = new LANNETRA_ProKind();
                    if (dr["Id"] != System.DBNull.Value) lanneTra_ProKind.Id = (int)dr["Id"];

                    if (dr["KindName"] != System.DBNull.Value) lanneTra_ProKind.KindName = (string)dr["KindName"];

                    if (dr["DefaultInfo"] != System.DBNull.Value) lanneTra_ProKind.DefaultInfo = (string)dr["DefaultInfo"];

                    if (dr["OrderId"] != System.DBNull.Value) lanneTra_ProKind.OrderId = (int)dr["OrderId"];

                    if (dr["BrandId"] != System.DBNull.Value) lanneTra_ProKind.BrandId = (string)dr["BrandId"];

                    lanneTra_ProKinds.Add(lanneTra_ProKind);
                }
                return lanneTra_ProKinds;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 获取OrderId大于指定值的SSF_ProKind
        /// </summary>
        /// <param name="orderId"></param>
        public static IList<LANNETRA_ProKind> GetLANNETRA_ProKindByOrderId(int orderId)
        {
            // OrderId is an int, so it is formatted straight into the text. The comparison is
            // strict and the query has no ORDER BY, so rows after position orderId come back in no
            // guaranteed order.
            string safeSql = string.Format("select Id,KindName,OrderId,DefaultInfo,BrandId from LANNETRA_ProKind where OrderId>{0}", orderId);
            return GetLANNETRA_ProKindsBySql(safeSql);
        }
        /// <summary>
        /// 将指定记录的OrderID减一
        /// </summary>
        /// <param name="id"></param>
        public static void UpdateLANNETRA_ProKindById(int id)
        {
            // Each call lowers one category's OrderId by one; moving several categories takes one
            // call per Id. The value can go to zero or below, since nothing here bounds it.
            string sql = string.Format("update LANNETRA_ProKind set OrderId=OrderId-1 where Id={0}", id);
            try
            {
                DBHelper.ExecuteCommand(sql);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }



        /// <summary>
        /// 根据类别名称获取一个SSF_ProKind实体
        /// </summary>
        /// <param name="name">LANNETRA_ProKind名称</param>
        /// <returns>LANNETRA_ProKind</returns>
        public static LANNETRA_ProKind GetLANNETRA_ProKindByName(string name)
        {
            // KindName is compared under the database column's collation, so case sensitivity
            // depends on that setting.
            string safeSql = "SELECT Id,KindName,OrderId,DefaultInfo,BrandId FROM LANNETRA_ProKind WHERE KindName = @name";
            try
            {
                SqlParameter[] values = {
				new SqlParameter("@name", name)};
                DataTable dataTable = DBHelper.GetDataSet(safeSql, values);
                if (dataTable.Rows.Count > 0)
                {
                    LANNETRA_ProKind lanneTra_ProKind = new LANNETRA_ProKind();

                    // Nothing here keeps KindName unique; with several matches, each non-null
                    // field comes from the last row that has it.
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        if (dr["Id"] != System.DBNull.Value) lanneTra_ProKind.Id = (int)dr["Id"];

                        if (dr["KindName"] != System.DBNull.Value) lanneTra_ProKind.KindName = (string)dr["KindName"];

                        if (dr["DefaultInfo"] != System.DBNull.Value) lanneTra_ProKind.DefaultInfo = (string)dr["DefaultInfo"];

                        if (dr["OrderId"] != System.DBNull.Value) lanneTra_ProKind.OrderId = (int)dr["OrderId"];

                        if (dr["BrandId"] != System.DBNull.Value) lanneTra_ProKind.BrandId = (string)dr["BrandId"];

                    }
                    return lanneTra_ProKind;
                }
                // null means no category has this name. This differs from GetLANNETRA_ProKindById,
                // which returns an empty entity on a miss.
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

    }
}
