/*
 * Maps SSF_RegSet rows to SSF_RegSet objects and back through DBHelper, using parameterized
 * insert, update and delete statements. Add inserts a row, then reloads it through
 * GetSSF_RegSetById using the identity value. Delete-by-object forwards only the Id to
 * delete-by-key. Reads go through GetSSF_RegSetById or one of two GetSSF_RegSetsBySql overloads;
 * all of them copy columns by name and skip any value that is DBNull or whose text is empty. Each
 * database call writes the exception message to the console and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_RegSet 数据操作
    /// </summary>
    public static class SSF_RegSetService
    {
        #region 增加一个新的SSF_RegSet对象
        /// <summary>
        /// 增加一个新的SSF_RegSet对象
        /// </summary>
        public static SSF_RegSet AddSSF_RegSet(SSF_RegSet sSF_RegSet)
        {
            // The INSERT and SELECT @@IDENTITY run as one batch, so the scalar returned is the
            // identity value this insert produced. That value is then used to reload the row.
            StringBuilder strSql = new StringBuilder("INSERT SSF_RegSet (");
            strSql.Append("RegName, IsShow, IsBT, Rules, NoNull, IsExist, Format, Through)");
            strSql.Append("VALUES (");
            strSql.Append("@RegName, @IsShow, @IsBT, @Rules, @NoNull, @IsExist, @Format, @Through)");
            strSql.Append(" ; SELECT @@IDENTITY");
            try
            {
                // Parameters are bound by name, so their order here does not matter, but every
                // placeholder needs one. Id is omitted because the database generates it.
                SqlParameter[] values ={	
                                            new SqlParameter("@RegName", sSF_RegSet.RegName),
					                        new SqlParameter("@IsShow", sSF_RegSet.IsShow),
					                        new SqlParameter("@IsBT", sSF_RegSet.IsBT),
					                        new SqlParameter("@Rules", sSF_RegSet.Rules),
					                        new SqlParameter("@NoNull", sSF_RegSet.NoNull),
					                        new SqlParameter("@IsExist", sSF_RegSet.IsExist),
					                        new SqlParameter("@Format", sSF_RegSet.Format),
					                        new SqlParameter("@Through", sSF_RegSet.Through)
					                    };
                int rowid = DBHelper.GetScalar(strSql.ToString(), values);
                // The caller receives the row as read back from the table, not the object it
                // passed in.
                return GetSSF_RegSetById(rowid);
            }
            catch (Exception ex)
            {
                // The exception is only logged here and then rethrown, so failures still reach the
                // caller.
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
        

        #region 删除 SSF_RegSet 对象
        /// <summary>
        /// 删除 SSF_RegSet 对象
        /// </summary>
        /// <param name="sSF_RegSet">删除对象时的参考对象</param>
        public static void DeleteSSF_RegSet(SSF_RegSet sSF_RegSet)
        {
            // Only Id is used; the argument's other fields are ignored.
            DeleteSSF_RegSetById(sSF_RegSet.Id);
        }
        #endregion
        
        #region 根据主键删除 SSF_RegSet 对象
        /// <summary>
        /// 根据主键删除 SSF_RegSet 对象
        /// </summary>
        /// <param name="id">主键</param>
        public static void DeleteSSF_RegSetById(int id)
        {
            // The DELETE matches on Id alone, so an Id with no row deletes nothing.
            string sql = "DELETE SSF_RegSet WHERE Id = @Id";
            try
            {
                SqlParameter[] values ={	new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
        
        #region 修改SSF_RegSet对象
        /// <summary>
        /// 修改SSF_RegSet对象
        /// </summary>
        public static void ModifySSF_RegSet(SSF_RegSet sSF_RegSet)
        {
            // All eight data columns are overwritten from the object, keyed by Id. Fields left
            // unset on the object replace the stored values with their defaults.
            string sql = "UPDATE SSF_RegSet SET RegName = @RegName, IsShow = @IsShow, IsBT = @IsBT, Rules = @Rules, NoNull = @NoNull, IsExist = @IsExist, Format = @Format, Through = @Through WHERE Id = @Id";
            try
            {
                SqlParameter[] values ={	
                                            new SqlParameter("@Id", sSF_RegSet.Id),
                                            new SqlParameter("@RegName", sSF_RegSet.RegName),
					                        new SqlParameter("@IsShow", sSF_RegSet.IsShow),
					                        new SqlParameter("@IsBT", sSF_RegSet.IsBT),
					                        new SqlParameter("@Rules", sSF_RegSet.Rules),
					                        new SqlParameter("@NoNull", sSF_RegSet.NoNull),
					                        new SqlParameter("@IsExist", sSF_RegSet.IsExist),
					                        new SqlParameter("@Format", sSF_RegSet.Format),
					                        new SqlParameter("@Through", sSF_RegSet.Through)
					                        };

                // The result of ExecuteCommand is discarded, so this method does not report
                // whether any row matched the Id. ModifySSF_Activity returns that value instead.
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
        
        #region 根据条件查询 SSF_RegSet

        #region 重载一
        /// <summary>
        /// 取得所有SSF_RegSet对象
        /// </summary>
        public static IList<SSF_RegSet> GetAllSSF_RegSets()
        {
            // Loads every row with no filter or ordering, so list order is whatever the server
            // returns.
            string safeSql = "SELECT * FROM SSF_RegSet";
            return GetSSF_RegSetsBySql(safeSql);
        }
        
        #region 取得SSF_RegSet对象根据主键
        /// <summary>
        /// 取得SSF_RegSet对象根据主键
        /// </summary>
        ///<returns>已经加载数据的SSF_RegSet对象。如果不存在则返回空对象</returns>
        public static SSF_RegSet GetSSF_RegSetById(int id)
        {
            string safeSql = "SELECT * FROM SSF_RegSet WHERE Id = @Id";
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id",id));
                // If no row has this Id, the object is returned still in its constructed state,
                // not as null.
                SSF_RegSet sSF_RegSet = new SSF_RegSet();
                foreach (DataRow dr in dt.Rows)
                {
                    // Besides DBNull, any value whose text form is empty is skipped, so an empty
                    // text column leaves the property at its constructed value. For the int
                    // columns this extra check never triggers, because a number's text is never
                    // empty. Casts are direct, so column types must match the property types.
                    if (dr["Id"] != System.DBNull.Value && dr["Id"].ToString() != "")sSF_RegSet.Id=(int)(dr["Id"]);
                    if (dr["RegName"] != System.DBNull.Value && dr["RegName"].ToString() != "")sSF_RegSet.RegName=(string)(dr["RegName"]);
                    if (dr["IsShow"] != System.DBNull.Value && dr["IsShow"].ToString() != "")sSF_RegSet.IsShow=(int)(dr["IsShow"]);
                    if (dr["IsBT"] != System.DBNull.Value && dr["IsBT"].ToString() != "")sSF_RegSet.IsBT=(int)(dr["IsBT"]);
                    if (dr["Rules"] != System.DBNull.Value && dr["Rules"].ToString() != "")sSF_RegSet.Rules=(string)(dr["Rules"]);
                    if (dr["NoNull"] != System.DBNull.Value && dr["NoNull"].ToString() != "")sSF_RegSet.NoNull=(string)(dr["NoNull"]);
                    if (dr["IsExist"] != System.DBNull.Value && dr["IsExist"].ToString() != "")sSF_RegSet.IsExist=(string)(dr["IsExist"]);
                    if (dr["Format"] != System.DBNull.Value && dr["Format"].ToString() != "")sSF_RegSet.Format=(string)(dr["Format"]);
                    if (dr["Through"] != System.DBNull.Value && dr["Through"].ToString() != "")sSF_RegSet.Through=(string)(dr["Through"]);
                }
                return sSF_RegSet;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
        #region 执行SQL语句返回SSF_RegSet列表
        /// <summary>
        /// 取得多个SSF_RegSet对象
        /// </summary>
        public static IList<SSF_RegSet> GetSSF_RegSetsBySql(string safeSql)
        {
            List<SSF_RegSet> SSF_RegSets = new List<SSF_RegSet>();
            try
            {
                // Executes the text unchanged without parameters, so any values must already be
                // part of it.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    // A new object is created per row, so entries share no state. The mapping
                    // rules are the same as in GetSSF_RegSetById.
                    SSF_RegSet sSF_RegSet = new SSF_RegSet(); 
                    if (dr["Id"] != System.DBNull.Value && dr["Id"].ToString() != "")sSF_RegSet.Id=(int)(dr["Id"]);
                    if (dr["RegName"] != System.DBNull.Value && dr["RegName"].ToString() != "")sSF_RegSet.RegName=(string)(dr["RegName"]);
                    if (dr["IsShow"] != System.DBNull.Value && dr["IsShow"].ToString() != "")sSF_RegSet.IsShow=(int)(dr["IsShow"]);
                    if (dr["IsBT"] != System.DBNull.Value && dr["IsBT"].ToString() != "")sSF_RegSet.IsBT=(int)(dr["IsBT"]);
                    if (dr["Rules"] != System.DBNull.Value && dr["Rules"].ToString() != "")sSF_RegSet.Rules=(string)(dr["Rules"]);
                    if (dr["NoNull"] != System.DBNull.Value && dr["NoNull"].ToString() != "")sSF_RegSet.NoNull=(string)(dr["NoNull"]);
                    if (dr["IsExist"] != System.DBNull.Value && dr["IsExist"].ToString() != "")sSF_RegSet.IsExist=(string)(dr["IsExist"]);
                    if (dr["Format"] != System.DBNull.Value && dr["Format"].ToString() != "")sSF_RegSet.Format=(string)(dr["Format"]);
                    if (dr["Through"] != System.DBNull.Value && dr["Through"].ToString() != "")sSF_RegSet.Through=(string)(dr["Through"]);
                    SSF_RegSets.Add(sSF_RegSet);
                }
                return SSF_RegSets;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        } 
        #endregion
        #endregion

        #region 重载二
        #region 执行SQL语句返回SSF_RegSet列表
        /// <summary>
        /// 取得多个SSF_RegSet对象
        /// </summary>
        public static IList<SSF_RegSet> GetSSF_RegSetsBySql(string sql, params SqlParameter[] values)
        {
            // Uses the same mapping as the one-argument overload. By C# overload resolution, a
            // call with only a string binds to that overload rather than to this params form.
            List<SSF_RegSet> SSF_RegSets = new List<SSF_RegSet>();
            try
            {
                // The parameters pass through to DBHelper.GetDataSet, so their names must match
                // the placeholders in sql.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_RegSet sSF_RegSet = new SSF_RegSet(); 
                    if (dr["Id"] != System.DBNull.Value && dr["Id"].ToString() != "")sSF_RegSet.Id=(int)(dr["Id"]);
                    if (dr["RegName"] != System.DBNull.Value && dr["RegName"].ToString() != "")sSF_RegSet.RegName=(string)(dr["RegName"]);
                    if (dr["IsShow"] != System.DBNull.Value && dr["IsShow"].ToString() != "")sSF_RegSet.IsShow=(int)(dr["IsShow"]);
                    if (dr["IsBT"] != System.DBNull.Value && dr["IsBT"].ToString() != "")sSF_RegSet.IsBT=(int)(dr["IsBT"]);
                    if (dr["Rules"] != System.DBNull.Value && dr["Rules"].ToString() != "")sSF_RegSet.Rules=(string)(dr["Rules"]);
                    if (dr["NoNull"] != System.DBNull.Value && dr["NoNull"].ToString() != "")sSF_RegSet.NoNull=(string)(dr["NoNull"]);
                    if (dr["IsExist"] != System.DBNull.Value && dr["IsExist"].ToString() != "")sSF_RegSet.IsExist=(string)(dr["IsExist"]);
                    if (dr["Format"] != System.DBNull.Value && dr["Format"].ToString() != "")sSF_RegSet.Format=(string)(dr["Format"]);
                    if (dr["Through"] != System.DBNull.Value && dr["Through"].ToString() != "")sSF_RegSet.Through=(string)(dr["Through"]);
                    SSF_RegSets.Add(sSF_RegSet);
                }
                return SSF_RegSets;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion 
        #endregion
        #endregion
    }
}
