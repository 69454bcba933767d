/*
 * Keeps the SSF_HelpType table of help categories, each with a TypeName and an OrderId position.
 * An insert runs an INSERT plus SELECT @@IDENTITY and reloads the new row through
 * GetSSF_HelpTypeById, which returns an empty object rather than null when no row matches. Lists
 * go through two public mapping methods, and the full lists sort by OrderId ascending.
 * GetMaxOrderId, GetHelpByOrderId and UpdateHelpById read the highest position, select the rows
 * after a position, and move a single row back by one. Failures are printed to the console and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using DALTELIX.Models;
namespace DALTELIX.DAL
{
    public static class SSF_HelpTypeService
    {
        /// <summary>
        /// 增加帮助菜单
        /// </summary>
        /// <param name="sSF_HelpType"></param>
        /// <returns></returns>
        public static SSF_HelpType AddSSF_HelpType(SSF_HelpType sSF_HelpType)
        {
            // Id is omitted because the database generates it. The SELECT appended next returns
            // that generated identity value.
            string safeSql = @"INSERT SSF_HelpType
								(TypeName,
								 OrderId)
						VALUES (@TypeName, @OrderId)";
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                    new SqlParameter("@TypeName", sSF_HelpType.TypeName),
                    new SqlParameter("@OrderId", sSF_HelpType.OrderId),
                };
                // GetScalar's int result becomes the Id used to re-read the inserted row.
                int ssF_HelpTypeId = DBHelper.GetScalar(safeSql, values);
                // The returned object is read back from the table, not the argument that was
                // passed in.
                return GetSSF_HelpTypeById(ssF_HelpTypeId);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 读取菜单根据OrderId
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static IList<SSF_HelpType> GetHelpByOrderId(int orderId)
        {
            // The int is formatted into the SQL. For example, 2 selects every category whose
            // OrderId is greater than 2, with no ORDER BY.
            string Sql = string.Format("select * from SSF_HelpType where OrderId>{0}", orderId);
            return GetSSF_HelpTypesBySql(Sql);
        }

        /// <summary>
        /// 删除帮助菜单
        /// </summary>
        /// <param name="sSF_HelpType"></param>
        public static void DeleteSSF_HelpType(SSF_HelpType sSF_HelpType)
        {
            // Only the Id is used, and the row count returned by DeleteSSF_HelpTypeById is
            // discarded here.
            DeleteSSF_HelpTypeById(sSF_HelpType.Id);
        }
        /// <summary>
        /// 修改顺序号
        /// </summary>
        /// <param name="id"></param>
        public static void UpdateHelpById(int id)
        {
            // Lowers the OrderId of the single row with this Id by one. For example, a category at
            // position 4 moves to 3, and a row at 0 would go to -1.
            string Sql = string.Format(@"update SSF_HelpType set OrderId=OrderId-1 where Id={0}",   id);
            try
            {
                DBHelper.ExecuteCommand(Sql);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 删除帮助菜单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int DeleteSSF_HelpTypeById(int id)
        {
            // Matches by Id alone. The int that DBHelper.ExecuteCommand returns is handed to the
            // caller unchanged.
            string safeSql = @"DELETE SSF_HelpType WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
						new SqlParameter("@Id", id)
			            };
                return DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }
        /// <summary>
        /// 修改帮助分类菜单
        /// </summary>
        /// <param name="sSF_HelpType"></param>
        public static void ModifySSF_HelpType(SSF_HelpType sSF_HelpType)
        {
            // Both TypeName and OrderId are overwritten, so the object must carry the category's
            // current position as well as its name.
            string safeSql = @"UPDATE SSF_HelpType SET
								    TypeName = @TypeName,
								    OrderId = @OrderId WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
						    new SqlParameter("@Id", sSF_HelpType.Id),
						    new SqlParameter("@TypeName", sSF_HelpType.TypeName),
						    new SqlParameter("@OrderId", sSF_HelpType.OrderId)
			            };
                 DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 读取所有帮助分类菜单
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_HelpType> GetAllSSF_HelpTypes()
        {
            // Ascending OrderId puts the category with the lowest position first.
            string safeSql = "SELECT * FROM SSF_HelpType order by OrderId asc";
            return GetSSF_HelpTypesBySql(safeSql);
        }

        /// <summary>
        /// 读取所有帮助分类菜单
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_HelpType> GetAllSSF_HelpTypesList()
        {
            // Runs the same query as GetAllSSF_HelpTypes, so both methods return the same list.
            string safeSql = "SELECT * FROM SSF_HelpType order by OrderId asc";
            return GetSSF_HelpTypesBySql(safeSql);
        }


        /// <summary>
        /// 根据ID读取菜单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_HelpType GetSSF_HelpTypeById(int id)
        {
            string safeSql = "SELECT * FROM SSF_HelpType WHERE Id = @Id";
            try
            {
                System.Data.DataTable dt =
            DBHelper.GetDataSet(safeSql, new SqlParameter[] { new SqlParameter("@Id", id) });
                // When no row matches, this unfilled object is returned as it is, not null.
                SSF_HelpType sSF_HelpType = new SSF_HelpType();
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    // Unlike the currency lookup, only DBNull is tested, so an empty TypeName is
                    // copied.
                    if (row["Id"] != DBNull.Value)
                        sSF_HelpType.Id = (int)(row["Id"]);
                    if (row["TypeName"] != DBNull.Value)
                        sSF_HelpType.TypeName = (string)(row["TypeName"]);
                    if (row["OrderId"] != DBNull.Value)
                        sSF_HelpType.OrderId = (int)(row["OrderId"]);
                }
                return sSF_HelpType;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 获取帮助菜单SQL
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        public static IList<SSF_HelpType> GetSSF_HelpTypesBySql(string safeSql)
        {
            List<SSF_HelpType> SSF_HelpTypes = new List<SSF_HelpType>();
            try
            {
                // The SQL runs without parameters. It must return Id, TypeName and OrderId, and Id
                // and OrderId must come back as int for the unboxing casts to succeed.
                System.Data.DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    SSF_HelpType sSF_HelpType = new SSF_HelpType();
                    if (row["Id"] != DBNull.Value)
                        sSF_HelpType.Id = (int)(row["Id"]);
                    if (row["TypeName"] != DBNull.Value)
                        sSF_HelpType.TypeName = (string)(row["TypeName"]);
                    if (row["OrderId"] != DBNull.Value)
                        sSF_HelpType.OrderId = (int)(row["OrderId"]);
                    // Each row is added as a separate object. An empty result gives an empty list.
                    SSF_HelpTypes.Add(sSF_HelpType);
                }
                return SSF_HelpTypes;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }
        /// <summary>
        /// 获取帮助菜单SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static IList<SSF_HelpType> GetSSF_HelpTypesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_HelpType> SSF_HelpTypes = new List<SSF_HelpType>();
            try
            {
                // Same mapping as the one-argument overload, but the caller's parameters are
                // passed to DBHelper with the SQL.
                System.Data.DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    SSF_HelpType sSF_HelpType = new SSF_HelpType();
                    if (row["Id"] != DBNull.Value)
                        sSF_HelpType.Id = (int)(row["Id"]);
                    if (row["TypeName"] != DBNull.Value)
                        sSF_HelpType.TypeName = (string)(row["TypeName"]);
                    if (row["OrderId"] != DBNull.Value)
                        sSF_HelpType.OrderId = (int)(row["OrderId"]);
                    SSF_HelpTypes.Add(sSF_HelpType);
                }
                return SSF_HelpTypes;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 获取帮助菜单最大OrderId
        /// </summary>
        /// <returns></returns>
        public static int GetMaxOrderId()
        {
            // Takes the highest OrderId. For example, with positions 1, 3 and 7 this returns 7, as
            // converted by DBHelper.GetScalar.
            string safeSql = "SELECT Max(OrderId) FROM SSF_HelpType ";
            int orderId = DBHelper.GetScalar(safeSql);
            return orderId;
        }
    }
}
