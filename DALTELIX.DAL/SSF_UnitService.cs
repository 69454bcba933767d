/*
 * Stores and fetches SSF_Unit rows, each carrying an Id and a UnitName, through DBHelper. Adding
 * runs the INSERT and an identity query in one batch and rereads the row by that id.
 * GetSSF_UnitById and GetSSF_UnitByName return null when nothing matches, so callers must test the
 * result, unlike the attribute-value and points services, which return an empty object. The list
 * readers are private and reached from outside only through GetAllSSF_Units. Errors are printed to
 * the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;
using System.Transactions;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_Unit数据层
    /// </summary>
    public static class SSF_UnitService
    {
        /// <summary>
        /// 添加SSF_Unit
        /// </summary>
        /// <param name="sSF_Unit">添加的SSF_Unit</param>
        /// <returns>返回有标识的SSF_Unit实体</returns>
        public static SSF_Unit AddSSF_Unit(SSF_Unit sSF_Unit)
        {
            string safeSql = "INSERT SSF_Unit (UnitName)" +
                "VALUES (@UnitName)";
            // The identity query runs in the same batch, so GetScalar returns the Id this insert
            // generated.
            safeSql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] safeParameters = {
                     new SqlParameter("@UnitName", sSF_Unit.UnitName)
                                           };
                int ssF_UnitId = DBHelper.GetScalar(safeSql, safeParameters);
                // Because GetSSF_UnitById returns null for a missing row, a failed reread surfaces
                // here as null rather than an empty object.
                return GetSSF_UnitById(ssF_UnitId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 删除一个SSF_Unit
        /// </summary>
        /// <param name="sSF_Unit">被删除的SSF_Unit</param>
        public static void DeleteSSF_Unit(SSF_Unit sSF_Unit)
        {
            // Only Id is read; a null argument throws before any SQL runs, and the count from
            // DeleteSSF_UnitById is dropped.
            DeleteSSF_UnitById(sSF_Unit.Id);
        }


        /// <summary>
        /// 删除一个SSF_Unit
        /// </summary>
        /// <param name="id">被删除的SSF_UnitId</param>
        public static int DeleteSSF_UnitById(int id)
        {
            string safeSql = "DELETE SSF_Unit WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters ={
                    new SqlParameter("@Id",id)
                                                 };
                // The ExecuteCommand result goes straight back to the caller, the only feedback on
                // whether a row was removed.
                return DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 修改一个SSF_Unit信息
        /// </summary>
        /// <param name="sSF_Unit">修改的SSF_Unit</param>
        public static void ModifySSF_Unit(SSF_Unit sSF_Unit)
        {
            // UnitName is the only data column written and the row is chosen by Id, so an unset
            // UnitName on the object replaces the stored name.
            string safeSql = "UPDATE SSF_Unit SET UnitName = @UnitName WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = {
                    new SqlParameter("@Id",sSF_Unit.Id),
                     new SqlParameter("@UnitName", sSF_Unit.UnitName)
                                           };
                // No result is checked, so an Id with no row is not reported.
                DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
       /// 获得所有SSF_Unit列表
       /// </summary>
       /// <returns>所有SSF_Unit</returns>
        public static IList<SSF_Unit> GetAllSSF_Units()
        {
            string safeSql = "SELECT * FROM SSF_Unit";
            return GetSSF_UnitsBySql(safeSql);
        }


        /// <summary>
        /// 获取SSF_UnitById获取SSF_Unit
        /// </summary>
        /// <param name="id">查询SSF_UnitId</param>
        /// <returns>指定的SSF_Unit</returns>
        public static SSF_Unit GetSSF_UnitById(int id)
        {
            string safeSql = "SELECT * FROM SSF_Unit WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = {
                    new SqlParameter("@Id",id)
                                           };
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                // Zero rows returns null; with several rows the loop keeps the last one's values.
                if (dt.Rows.Count > 0)
                {
                    SSF_Unit sSF_Unit = new SSF_Unit();
                    foreach (DataRow row in dt.Rows)
                    {
                        // Only DBNull is skipped, so an empty UnitName is copied as ""; the cast
                        // needs Id to be an int column.
                        if (row["Id"] != DBNull.Value)
                            sSF_Unit.Id = (int)row["Id"];
                        if (row["UnitName"] != DBNull.Value)
                            sSF_Unit.UnitName = (string)row["UnitName"];
                    }
                    return sSF_Unit;
                }
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据SQL安全查询语句获得SSF_Unit列表
        /// </summary>
        /// <param name="safeSql">安全的Sql语句</param>
        /// <returns>所有SSF_Unit</returns>
        private static IList<SSF_Unit> GetSSF_UnitsBySql(string safeSql)
        {
            List<SSF_Unit> lstSSF_Units = new List<SSF_Unit>();
            try
            {
                // The SQL runs with no parameters; each row must carry Id and UnitName columns or
                // the lookups throw.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_Unit sSF_Unit = new SSF_Unit();
                    if (row["Id"] != DBNull.Value)
                        sSF_Unit.Id = (int)row["Id"];
                    if (row["UnitName"] != DBNull.Value)
                        sSF_Unit.UnitName = (string)row["UnitName"];
                    lstSSF_Units.Add(sSF_Unit);
                }
                // An empty table gives an empty list, not null.
                return lstSSF_Units;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 根据SQL参数化语句获得SSF_Unit列表
        /// </summary>
        /// <param name="sql">参数化Sql语句</param>
        /// <param name="values">参数列表</param>
        /// <returns>SSF_Units</returns>
        private static IList<SSF_Unit> GetSSF_UnitsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Unit> lstSSF_Units = new List<SSF_Unit>();
            try
            {
                // Same mapping as the overload above, with values passed to GetDataSet so the SQL
                // can use @ placeholders; calls with only a SQL string bind to the other overload.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_Unit sSF_Unit = new SSF_Unit();
                    if (row["Id"] != DBNull.Value)
                        sSF_Unit.Id = (int)row["Id"];
                    if (row["UnitName"] != DBNull.Value)
                        sSF_Unit.UnitName = (string)row["UnitName"];
                    lstSSF_Units.Add(sSF_Unit);
                }
                return lstSSF_Units;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 根据名称获取SSF_Unit
        /// </summary>
        /// <param name="name">单位名称</param>
        /// <returns>指定的SSF_Unit，不存在时为null</returns>
        public static SSF_Unit GetSSF_UnitByName(string name)
        {
             // The whole UnitName is compared through a parameter, so matching follows the
             // column's collation, e.g. whether "kg" also matches "KG".
             string safeSql = "SELECT * FROM SSF_Unit WHERE UnitName = @name";
            try
            {
                SqlParameter[] safeParameters = {
                    new SqlParameter("@name",name)
                                           };
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                // No match returns null. With duplicate names the last row's Id and UnitName are
                // kept, so a caller checking whether a name exists learns only that at least one
                // unit has it.
                if (dt.Rows.Count > 0)
                {
                    SSF_Unit sSF_Unit = new SSF_Unit();
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["Id"] != DBNull.Value)
                            sSF_Unit.Id = (int)row["Id"];
                        if (row["UnitName"] != DBNull.Value)
                            sSF_Unit.UnitName = (string)row["UnitName"];
                    }
                    return sSF_Unit;
                }
                // Returning null here is how callers tell that no unit with this name exists
                // before adding one.
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
