/*
 * Reads and writes rows of the SSF_SetUpPlZx table, each holding Type, Show and TShow values,
 * through DBHelper. An insert returns the stored row, read back by its new Id. An update returns
 * DBHelper.ExecuteCommand's result. Lookups by Id or by Type return one object, or null when
 * nothing matches. The two private BySql helpers map every row of a query into a list, and the
 * unparameterized one backs GetAllSSF_SetUpPlZxes. Each database method prints an exception's
 * message to the console and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{	
    public static class SSF_SetUpPlZxService
    {
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sSF_SetUpPlZx">此参数内部 Id 值不起作用</param>
        /// <returns>新增成功后返回对应的 SSF_SetUpPlZx，失败则返回 null</returns>
        public static SSF_SetUpPlZx AddSSF_SetUpPlZx(SSF_SetUpPlZx sSF_SetUpPlZx)
        {
            // Id is left out of the column list so the database assigns it; any Id set on the
            // argument is ignored.
            string safeSql = "INSERT SSF_SetUpPlZx (Type, Show, TShow)VALUES (@Type, @Show, @TShow)";
            // The trailing SELECT @@IDENTITY makes the batch's scalar result the identity value
            // this insert created in the session.
            safeSql += " ; SELECT @@IDENTITY"; //增加该行代码可获取新增数据的系统自动编号
            try
            {
                SqlParameter[] safeParameters = new SqlParameter[] { 
							new SqlParameter("@Type",sSF_SetUpPlZx.Type),
							new SqlParameter("@Show",sSF_SetUpPlZx.Show),
							new SqlParameter("@TShow",sSF_SetUpPlZx.TShow)
						};
                int newId = DBHelper.GetScalar(safeSql, safeParameters);
                // Reading back by the new Id returns the row as stored. GetSSF_SetUpPlZxById
                // returns null only if that Id cannot be found.
                return GetSSF_SetUpPlZxById(newId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sSF_SetUpPlZx">要删除的对象</param>
        public static void DeleteSSF_SetUpPlZx(SSF_SetUpPlZx sSF_SetUpPlZx)
        {
            // Only the argument's Id is used. A null argument throws NullReferenceException before
            // the delete runs.
            DeleteSSF_SetUpPlZxById(sSF_SetUpPlZx.Id);
        }

        /// <summary>
        /// 根据 Id 删除
        /// </summary>
        /// <param name="id">要删除数据的 SSF_SetUpPlZx </param>
        public static void DeleteSSF_SetUpPlZxById(int id)
        {
            string safeSql = "DELETE SSF_SetUpPlZx WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = new SqlParameter[] { 
								new SqlParameter("@Id",id)};
                DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

 
        /// <summary>
        /// 按Id修改
        /// </summary>
        /// <param name="sSF_SetUpPlZx">要修改的对象</param>
        public static int ModifySSF_SetUpPlZx(SSF_SetUpPlZx sSF_SetUpPlZx)
        {
            // All three value columns are overwritten on the row with the matching Id.
            string safeSql = "UPDATE SSF_SetUpPlZx SET Type = @Type, Show = @Show, TShow = @TShow WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = new SqlParameter[] { 
							new SqlParameter("@Id",sSF_SetUpPlZx.Id),
							new SqlParameter("@Type",sSF_SetUpPlZx.Type),
							new SqlParameter("@Show",sSF_SetUpPlZx.Show),
							new SqlParameter("@TShow",sSF_SetUpPlZx.TShow)							
						};
                // Unlike the other writers here, this method passes ExecuteCommand's int result
                // back to the caller.
                return DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 获取全部 SSF_SetUpPlZx 数据的列表
        /// </summary>
        public static IList<SSF_SetUpPlZx> GetAllSSF_SetUpPlZxes()
        {
            string safeSql = "SELECT * FROM SSF_SetUpPlZx";
            return GetSSF_SetUpPlZxesBySql(safeSql);
        }


        /// <summary>
        /// 根据Id获取对应数据对象
        /// </summary>
        /// <param name="id">要获取数据的 SSF_SetUpPlZx 对象的 Id 值</param>
        public static SSF_SetUpPlZx GetSSF_SetUpPlZxById(int id)
        {
            string safeSql = "SELECT * FROM SSF_SetUpPlZx WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = new SqlParameter[] { 
					new SqlParameter("@Id",id)};
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                // An empty result returns null. The SSF_Popularize lookups behave differently and
                // return an unfilled object.
                if (dt.Rows.Count > 0)
                {
                    SSF_SetUpPlZx ssf_SetUpPlZx = new SSF_SetUpPlZx();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // The ToString() != "" test only matters for TShow. An int column never
                        // prints as empty, but an empty TShow string is skipped and the property
                        // keeps its default.
                        if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") ssf_SetUpPlZx.Id = (int)dr["Id"];
                        if (dr["Type"] != DBNull.Value && dr["Type"].ToString() != "") ssf_SetUpPlZx.Type = (int)dr["Type"];
                        if (dr["Show"] != DBNull.Value && dr["Show"].ToString() != "") ssf_SetUpPlZx.Show = (int)dr["Show"];
                        if (dr["TShow"] != DBNull.Value && dr["TShow"].ToString() != "") ssf_SetUpPlZx.TShow = (string)dr["TShow"];
                     
                    }
                    return ssf_SetUpPlZx;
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
        /// 根据条件进行查询
        /// </summary>
        private static IList<SSF_SetUpPlZx> GetSSF_SetUpPlZxesBySql(string safeSql) 
        {
            List<SSF_SetUpPlZx> list = new List<SSF_SetUpPlZx>();
            try
            {
                // Runs the SQL text as given. Each row must expose Id, Type, Show and TShow as
                // int, int, int and string, to suit the direct casts.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_SetUpPlZx ssf_SetUpPlZx = new SSF_SetUpPlZx();
                            // Unlike the Id and Type lookups, this copies an empty TShow, since
                            // only DBNull is tested.
                            if (dr["Id"] != DBNull.Value) ssf_SetUpPlZx.Id = (int)dr["Id"];
                            if (dr["Type"] != DBNull.Value) ssf_SetUpPlZx.Type = (int)dr["Type"];
                            if (dr["Show"] != DBNull.Value) ssf_SetUpPlZx.Show = (int)dr["Show"];
                            if (dr["TShow"] != DBNull.Value) ssf_SetUpPlZx.TShow = (string)dr["TShow"];

                    
                    list.Add(ssf_SetUpPlZx);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据条件进行查询
        /// </summary>
        private static IList<SSF_SetUpPlZx> GetSSF_SetUpPlZxesBySql(string sql,params SqlParameter[] values)
        {
            // Uses the same mapping as the overload above, with values bound as SqlParameters
            // instead of written into the text.
            List<SSF_SetUpPlZx> list = new List<SSF_SetUpPlZx>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_SetUpPlZx ssf_SetUpPlZx = new SSF_SetUpPlZx();
                    if (dr["Id"] != DBNull.Value) ssf_SetUpPlZx.Id = (int)dr["Id"];
                    if (dr["Type"] != DBNull.Value) ssf_SetUpPlZx.Type = (int)dr["Type"];
                    if (dr["Show"] != DBNull.Value) ssf_SetUpPlZx.Show = (int)dr["Show"];
                    if (dr["TShow"] != DBNull.Value) ssf_SetUpPlZx.TShow = (string)dr["TShow"];
                    list.Add(ssf_SetUpPlZx);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 根据Type获取对象
        /// </summary>
        /// <param name="type">评论类型</param>
        public static SSF_SetUpPlZx GetSSF_SetUpPlZxesByType(int type)
        {
            // The query is not limited to one row. If several rows share a Type, the loop copies
            // each in turn, and the last row's non-empty values win.
            string safeSql = "SELECT * FROM SSF_SetUpPlZx WHERE Type = @type";
            try
            {
                SqlParameter[] safeParameters = new SqlParameter[] { 
					new SqlParameter("@type",type)};
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                // If no row has this Type, the method returns null instead of an object.
                if (dt.Rows.Count > 0)
                {
                    
                    SSF_SetUpPlZx ssf_SetUpPlZx = new SSF_SetUpPlZx();
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") ssf_SetUpPlZx.Id = (int)dr["Id"];
                        if (dr["Type"] != DBNull.Value && dr["Type"].ToString() != "") ssf_SetUpPlZx.Type = (int)dr["Type"];
                        if (dr["Show"] != DBNull.Value && dr["Show"].ToString() != "") ssf_SetUpPlZx.Show = (int)dr["Show"];
                        if (dr["TShow"] != DBNull.Value && dr["TShow"].ToString() != "") ssf_SetUpPlZx.TShow = (string)dr["TShow"];

                    }
                    return ssf_SetUpPlZx;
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
      
    }
}
