/*
 * Maps rows of the SSF_Collect table to SSF_Collect entities and back through parameterized SQL
 * run by DBHelper. Each public method builds one statement with its SqlParameter array and hands
 * it to DBHelper (GetScalar, ExecuteCommand or GetDataSet). Rows are turned into entities field by
 * field, and values that are DBNull are skipped. Insert returns the stored record by reading it
 * back through GetSSF_CollectById. The list queries share the two private GetSSF_CollectsBySql
 * helpers. Every try block writes the exception message to the console and then rethrows, so
 * callers still see each database failure.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Data.Common;

namespace DALTELIX.DAL
{
	/// <summary>
	/// SSF_Collect数据访问操作类
	/// </summary>
	public static class SSF_CollectService
	{
		#region 新增方法

        /// <summary>
        /// 添加记录到SSF_Collect表
        /// </summary>
        /// <param name="sSF_Collect">SSF_Collect实体</param>
        /// <returns>新添加的SSF_Collect实体</returns>
        public static SSF_Collect AddSSF_Collect(SSF_Collect sSF_Collect)
        {
            //创建预处理语句
            string safeSql = @"INSERT SSF_Collect (UserId, ProNumber, AddDate)VALUES (@UserId, @ProNumber, @AddDate)";

            //构造查询新添加对象的语句
            safeSql += @" ; SELECT @@IDENTITY";

            // The batch runs the INSERT and then SELECT @@IDENTITY, so the scalar that comes back
            // is the identity value of the new row. That Id is then used to re-read the row, so
            // the caller gets what the database stored, including any values it set, rather than
            // the object that was passed in.
            try
            {
                //构造参数集合
                SqlParameter[] sqlParam = new SqlParameter[]{
				    new SqlParameter("@UserId", sSF_Collect.UserId),
				    new SqlParameter("@ProNumber", sSF_Collect.ProNumber),
				    new SqlParameter("@AddDate", sSF_Collect.AddDate),};
                int Id = DBHelper.GetScalar(safeSql, sqlParam);
                return SSF_CollectService.GetSSF_CollectById(Id);
            }
            catch (Exception e)
            {
                // The catch only writes the message to the console and then rethrows, so no
                // failure is swallowed here.
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

		#region 删除方法

        /// <summary>
        /// 删除SSF_Collect表中的一条记录
        /// </summary>
        /// <param name="sSF_Collect">SSF_Collect实体</param>
        public static void DeleteSSF_Collect(SSF_Collect sSF_Collect)
        {
            // Only the entity's Id is used. A null entity throws NullReferenceException before any
            // SQL runs.
            SSF_CollectService.DeleteSSF_CollectById(sSF_Collect.Id);
        }

        /// <summary>
        /// 删除SSF_Collect表中的一条记录
        /// </summary>
        /// <param name="Id">编号</param>
        public static void DeleteSSF_CollectById(int Id)
        {
            //构造预处理语句
            string safeSql = @"DELETE SSF_Collect WHERE Id = @Id";

            // An Id that matches no row deletes nothing, and this method returns no affected-row
            // count to show it.
            try
            {
                //构造参数
                SqlParameter[] sqlParam = new SqlParameter[]{              
				    new SqlParameter("@Id", Id)
                };
                DBHelper.ExecuteCommand(safeSql, sqlParam);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

		#region 修改方法

        /// <summary>
        /// 修改SSF_Collect表中的一条记录
        /// </summary>
        /// <param name="sSF_Collect">SSF_Collect实体</param>
        public static void ModifySSF_Collect(SSF_Collect sSF_Collect)
        {

            //构造预处理语句
            string safeSql = @"UPDATE SSF_Collect SET UserId = @UserId, ProNumber = @ProNumber, AddDate = @AddDate WHERE Id = @Id";

            // All three data columns are overwritten from the entity, and only Id picks the row.
            // An entity that was only partly filled therefore writes its default values over the
            // stored ones.
            try
            {
                //构造参数
                SqlParameter[] sqlParam = new SqlParameter[]{
				    new SqlParameter("@Id", sSF_Collect.Id),
				    new SqlParameter("@UserId", sSF_Collect.UserId),
				    new SqlParameter("@ProNumber", sSF_Collect.ProNumber),
				    new SqlParameter("@AddDate", sSF_Collect.AddDate)};
                DBHelper.ExecuteCommand(safeSql, sqlParam);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

		#region 查询方法

        /// <summary>
        /// 查询SSF_Collect表中的全部记录
        /// </summary>
        /// <returns>IList<SSF_Collect></returns>
        public static IList<SSF_Collect> GetAllSSF_Collects()
        {
            // There is no ORDER BY, so rows come back in whatever order the server returns them.
            string safeSql = @"SELECT * FROM SSF_Collect";
            return GetSSF_CollectsBySql(safeSql);
        }

        public static IList<SSF_Collect> GetAllSSF_CollectsByUserId(string UserId)
        {
            string safeSql = @"SELECT * FROM SSF_Collect where UserId=@UserId";
            // A null UserId is sent as an empty string, so the query matches rows whose UserId is
            // empty instead of comparing against NULL.
            return GetSSF_CollectsBySql(safeSql, new SqlParameter("@UserId", (object)UserId ?? string.Empty));
        }


        public static IList<SSF_Collect> GetAllSSF_CollectsByUserIdProNumber(string UserId, string ProNumber)
        {
            // Both conditions must hold. If no row matches, the helper returns an empty list, not
            // null.
            string safeSql = @"SELECT * FROM SSF_Collect where UserId=@UserId and ProNumber=@ProNumber";
            return GetSSF_CollectsBySql(safeSql,
                new SqlParameter("@UserId", (object)UserId ?? string.Empty),
                new SqlParameter("@ProNumber", (object)ProNumber ?? string.Empty));
        }

         public static IList<SSF_Collect> GetAllSSF_CollectsByProNumber(string pronumber)
        {
            // This can return several records for one ProNumber, while GetSSF_CollectByProNumber
            // folds all matches into a single object.
            string safeSql = @"SELECT * FROM SSF_Collect where ProNumber=@ProNumber";
            return GetSSF_CollectsBySql(safeSql, new SqlParameter("@ProNumber", (object)pronumber ?? string.Empty));
        }
        /// <summary>
        /// 查询SSF_Collect表中的指定记录
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>SSF_Collect</returns>
        public static SSF_Collect GetSSF_CollectById(int Id)
        {
            string safeSql = @"SELECT * FROM SSF_Collect WHERE Id = @Id";

            try
            {
                // The filter is the table's Id, so at most one matching row is expected.
                DataTable table = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", Id));

                // If no row matches, the method returns null instead of an empty entity.
                if (table.Rows.Count > 0)
                {
                    SSF_Collect sSF_Collect = new SSF_Collect();

                    // Every row is copied into the same object. A field that is DBNull, or whose
                    // text is empty, is skipped and keeps its default value. The casts unbox, so
                    // the stored types must match exactly, for example int for Id and DateTime for
                    // AddDate.
                    foreach (DataRow row in table.Rows)
                    {
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Collect.Id = (int)row["Id"];
                        if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "") sSF_Collect.UserId = (string)row["UserId"];
                        if (row["ProNumber"] != DBNull.Value && row["ProNumber"].ToString() != "") sSF_Collect.ProNumber = (string)row["ProNumber"];
                        if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "") sSF_Collect.AddDate = (DateTime)row["AddDate"];
                    }

                    return sSF_Collect;
                }
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 查询SSF_Collect表中的指定记录
        /// </summary>
        /// <param name="pronumber">产品编号</param>
        /// <returns>SSF_Collect</returns>
        public static SSF_Collect GetSSF_CollectByProNumber(string pronumber)
        {
            string safeSql = @"SELECT * FROM SSF_Collect WHERE ProNumber = @ProNumber";

            try
            {
                // pronumber is passed as given, without the empty-string substitution that the
                // list queries apply to null.
                DataTable table = DBHelper.GetDataSet(safeSql, new SqlParameter("@ProNumber", pronumber));

                if (table.Rows.Count > 0)
                {
                    SSF_Collect sSF_Collect = new SSF_Collect();

                    // When several rows share the ProNumber, each one overwrites the fields in
                    // turn, so the result holds the values of the last row returned.
                    foreach (DataRow row in table.Rows)
                    {
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Collect.Id = (int)row["Id"];
                        if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "") sSF_Collect.UserId = (string)row["UserId"];
                        if (row["ProNumber"] != DBNull.Value && row["ProNumber"].ToString() != "") sSF_Collect.ProNumber = (string)row["ProNumber"];
                        if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "") sSF_Collect.AddDate = (DateTime)row["AddDate"];
                    }

                    return sSF_Collect;
                }
                return null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据自定义sql查询SSF_Collect表中的记录
        /// </summary>
        /// <param name="safeSql">预处理sql语句</param>
        /// <returns>IList<SSF_Collect></returns>
        private static IList<SSF_Collect> GetSSF_CollectsBySql(string safeSql)
        {
            // Each row becomes a new entity. An empty table gives an empty list.
            List<SSF_Collect> items = new List<SSF_Collect>();
            try
            {
                DataTable table = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in table.Rows)
                {
                    SSF_Collect sSF_Collect = new SSF_Collect();
                    // Only DBNull is checked here, so empty strings are kept, unlike the
                    // single-record lookups, which also skip empty text.
                    if (row["Id"] != DBNull.Value) sSF_Collect.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value) sSF_Collect.UserId = (string)row["UserId"];
                    if (row["ProNumber"] != DBNull.Value) sSF_Collect.ProNumber = (string)row["ProNumber"];
                    if (row["AddDate"] != DBNull.Value) sSF_Collect.AddDate = (DateTime)row["AddDate"];

                    items.Add(sSF_Collect);
                }

                return items;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据自定义sql查询SSF_Collect表中的记录
        /// </summary>
        /// <param name="sql">带参数的预处理sql语句</param>
        /// <param name="values">参数列表，将根据该参数查询</param>
        /// <returns>IList<SSF_Collect></returns>
        private static IList<SSF_Collect> GetSSF_CollectsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Collect> items = new List<SSF_Collect>();
            try
            {
                // Same mapping as the parameterless helper, but the SqlParameter values are passed
                // on to DBHelper along with the statement.
                DataTable table = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in table.Rows)
                {
                    SSF_Collect sSF_Collect = new SSF_Collect();
                    if (row["Id"] != DBNull.Value) sSF_Collect.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value) sSF_Collect.UserId = (string)row["UserId"];
                    if (row["ProNumber"] != DBNull.Value) sSF_Collect.ProNumber = (string)row["ProNumber"];
                    if (row["AddDate"] != DBNull.Value) sSF_Collect.AddDate = (DateTime)row["AddDate"];

                    items.Add(sSF_Collect);
                }

                return items;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


		#endregion
	}
}
