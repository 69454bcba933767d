/*
 * Stores and reads SSF_DefaultFlash rows, with the columns Id, Type, TypeId, OutLink,
 * OutLinkBigPic, OutLinkSmallPic, Title and ShuoMing, through DBHelper. Unlike SSF_BuyRecord and
 * SSF_City, the caller supplies Id on insert, and the insert returns that same Id to reload the
 * row via GetSSF_DefaultFlashById. Full rows are read through two private
 * GetSSF_DefaultFlashesBySql overloads. A four-column projection is mapped by its own loop, and
 * GetAllSSF_DefaultFlashesAD issues a TOP 2 query. Every try block writes the exception's message
 * to the console and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_DefaultFlash表数据库访问类
    /// </summary>
    public static class SSF_DefaultFlashService
    {
        #region CUD操作
        /// <summary>
        /// 添加SSF_DefaultFlash表记录，返回添加成功的SSF_DefaultFlash表
        /// </summary>
        /// <param name="SSF_DefaultFlash">SSF_DefaultFlash类型实体</param>
        /// <returns>SSF_DefaultFlash类型实体</returns>
        public static SSF_DefaultFlash AddSSF_DefaultFlash(SSF_DefaultFlash sSF_DefaultFlash)
        {
            // Id comes from the entity rather than from the database, so the caller must set it
            // before calling.
            string sql = "INSERT SSF_DefaultFlash " +
                            "(Id,Type, TypeId, OutLink, OutLinkBigPic, OutLinkSmallPic, Title, ShuoMing)" +
                     "VALUES (@Id,@Type, @TypeId, @OutLink, @OutLinkBigPic, @OutLinkSmallPic, @Title, @ShuoMing)";
            // The trailing SELECT @Id makes the batch return the inserted Id as its
            // scalar result, which GetScalar hands back as the key to reload.
            sql += " ; SELECT @Id";
            try
            {
                // Parameters are matched to the SQL by name, so their order need not follow the
                // column list.
                SqlParameter[] values ={	
					new SqlParameter("@Id",sSF_DefaultFlash.Id),
                	new SqlParameter("@Type",sSF_DefaultFlash.Type),
					new SqlParameter("@TypeId",sSF_DefaultFlash.TypeId),
					new SqlParameter("@OutLink",sSF_DefaultFlash.OutLink),
					new SqlParameter("@OutLinkBigPic",sSF_DefaultFlash.OutLinkBigPic),
					new SqlParameter("@OutLinkSmallPic",sSF_DefaultFlash.OutLinkSmallPic),
					new SqlParameter("@Title",sSF_DefaultFlash.Title),
					new SqlParameter("@ShuoMing",sSF_DefaultFlash.ShuoMing)			
                };
                // The scalar is the caller's own Id echoed back. The reload returns null if no row
                // with that Id can be read.
                int id = DBHelper.GetScalar(sql, values);
                return GetSSF_DefaultFlashById(id);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 删除实体对应的SSF_DefaultFlash表记录
        /// </summary>
        public static void DeleteSSF_DefaultFlash(SSF_DefaultFlash sSF_DefaultFlash)
        {
            // Only the entity's Id selects the row to delete.
            DeleteSSF_DefaultFlashById(sSF_DefaultFlash.Id);
        }

        /// </summary>
        /// 根据主键删除SSF_DefaultFlash表记录
        /// </summary>
        /// <param name="id">要删除的id</param>
        public static void DeleteSSF_DefaultFlashById(int id)
        {
            string sql = "DELETE SSF_DefaultFlash WHERE Id = @Id";

            try
            {
                SqlParameter[] values ={
                	new SqlParameter("@Id",id)			
                };

                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 更新SSF_DefaultFlash表记录
        /// </summary>
        /// <param name="SSF_DefaultFlash">SSF_DefaultFlash类型实体</param>
        public static void ModifySSF_DefaultFlash(SSF_DefaultFlash sSF_DefaultFlash)
        {
            // Id appears only in the WHERE clause and cannot be changed through this method; the
            // seven other columns are all replaced from the entity.
            string sql = "UPDATE SSF_DefaultFlash SET " +
                "Type = @Type, TypeId = @TypeId, OutLink = @OutLink, OutLinkBigPic = @OutLinkBigPic, OutLinkSmallPic = @OutLinkSmallPic, Title = @Title, ShuoMing = @ShuoMing " +
                "WHERE Id = @Id";
            try
            {
                SqlParameter[] values ={	
					new SqlParameter("@Id",sSF_DefaultFlash.Id),
                	new SqlParameter("@Type",sSF_DefaultFlash.Type),
					new SqlParameter("@TypeId",sSF_DefaultFlash.TypeId),
					new SqlParameter("@OutLink",sSF_DefaultFlash.OutLink),
					new SqlParameter("@OutLinkBigPic",sSF_DefaultFlash.OutLinkBigPic),
					new SqlParameter("@OutLinkSmallPic",sSF_DefaultFlash.OutLinkSmallPic),
					new SqlParameter("@Title",sSF_DefaultFlash.Title),
					new SqlParameter("@ShuoMing",sSF_DefaultFlash.ShuoMing)			
                };

                // If no row has the entity's Id, nothing is updated and the statement raises no
                // error.
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }
        #endregion

        #region 查询操作

        /// <summary>
        /// 获取当前创建的SSF_DefaultFlash
        /// </summary>
        /// <returns>list集合类型</returns>
        public static IList<SSF_DefaultFlash> GetAllSSF_DefaultFlashes()
        {
            // Returns every row with all eight columns mapped, in the order the server produces.
            string sql = "SELECT  * FROM SSF_DefaultFlash";
            return GetSSF_DefaultFlashesBySql(sql);
        }

        /// <summary>
        /// Selects only OutLink, OutLinkBigPic, Title and ShuoMing. The shared mapper cannot be
        /// used, because it reads Id, Type, TypeId and OutLinkSmallPic by name and would throw when
        /// they are absent.
        /// </summary>
        public static IList<SSF_DefaultFlash> GetAllSSF_DefaultFlashesByDefault()
        {
            string sql = "SELECT  OutLink,OutLinkBigPic,Title,ShuoMing FROM SSF_DefaultFlash";
            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql);

                foreach (DataRow row in dt.Rows)
                {
                        // Id, Type, TypeId and OutLinkSmallPic stay at their defaults on every
                        // entity returned here.
                        SSF_DefaultFlash sSF_DefaultFlash = new SSF_DefaultFlash();
                        if (row["OutLink"] != DBNull.Value && row["OutLink"].ToString() != "")
                            sSF_DefaultFlash.OutLink = (string)row["OutLink"];

                        if (row["OutLinkBigPic"] != DBNull.Value && row["OutLinkBigPic"].ToString() != "")
                            sSF_DefaultFlash.OutLinkBigPic = (string)row["OutLinkBigPic"];

                        if (row["Title"] != DBNull.Value && row["Title"].ToString() != "")
                            sSF_DefaultFlash.Title = (string)row["Title"];

                        if (row["ShuoMing"] != DBNull.Value && row["ShuoMing"].ToString() != "")
                            sSF_DefaultFlash.ShuoMing = (string)row["ShuoMing"];

                        list.Add(sSF_DefaultFlash);
                }
                // An empty table gives an empty list.
                return list;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// TOP 2 has no ORDER BY, so which two rows come back is left to the server, and a table
        /// with fewer rows gives a shorter list.
        /// </summary>
        public static IList<SSF_DefaultFlash> GetAllSSF_DefaultFlashesAD()
        {
            string sql = "SELECT  top 2 * FROM SSF_DefaultFlash";
            return GetSSF_DefaultFlashesBySql(sql);
        }

        /// <summary>
        /// 根据主键获取唯一的SSF_DefaultFlash实体
        /// </summary>
        /// <param name="id">要获取的id</param>
        /// <returns>符合要求的id的SSF_DefaultFlash</returns>
        public static SSF_DefaultFlash GetSSF_DefaultFlashById(int id)
        {
            string sql = "SELECT * FROM SSF_DefaultFlash WHERE Id = @Id";

            try
            {
                SqlParameter[] values ={
                	new SqlParameter("@Id",id)			
                };

                DataTable dt = DBHelper.GetDataSet(sql, values);
                // A miss returns null, which AddSSF_DefaultFlash passes on to its own caller.
                if (dt.Rows.Count > 0)
                {
                    //获取唯一的一条SSF_DefaultFlash表记录
                    SSF_DefaultFlash sSF_DefaultFlash = new SSF_DefaultFlash();
                    foreach (DataRow row in dt.Rows)
                    {
                        // Id, Type and TypeId are checked only for DBNull, because an int never
                        // formats as empty text. The string columns also skip empty values,
                        // leaving those properties at their defaults.
                        if (row["Id"] != DBNull.Value)
                            sSF_DefaultFlash.Id = (int)row["Id"];

                        if (row["Type"] != DBNull.Value)
                            sSF_DefaultFlash.Type = (int)row["Type"];

                        if (row["TypeId"] != DBNull.Value)
                            sSF_DefaultFlash.TypeId = (int)row["TypeId"];

                        if (row["OutLink"] != DBNull.Value && row["OutLink"].ToString() != "")
                            sSF_DefaultFlash.OutLink = (string)row["OutLink"];

                        if (row["OutLinkBigPic"] != DBNull.Value && row["OutLinkBigPic"].ToString() != "")
                            sSF_DefaultFlash.OutLinkBigPic = (string)row["OutLinkBigPic"];

                        if (row["OutLinkSmallPic"] != DBNull.Value && row["OutLinkSmallPic"].ToString() != "")
                            sSF_DefaultFlash.OutLinkSmallPic = (string)row["OutLinkSmallPic"];

                        if (row["Title"] != DBNull.Value && row["Title"].ToString() != "")
                            sSF_DefaultFlash.Title = (string)row["Title"];

                        if (row["ShuoMing"] != DBNull.Value && row["ShuoMing"].ToString() != "")
                            sSF_DefaultFlash.ShuoMing = (string)row["ShuoMing"];

                    }

                    // When several rows share the Id, the last one's values are returned, because
                    // each row overwrites the same entity.
                    return sSF_DefaultFlash;
                }
                else
                    return null;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        #endregion

        #region 辅助方法
        /// <summary>
        /// 根据安全的sql语句获取实体集合
        /// </summary>
        /// <param name="sql">参数化的sql语句，参数格式@param</param>
        /// <returns>SSF_DefaultFlash集合类型</returns>
        private static IList<SSF_DefaultFlash> GetSSF_DefaultFlashesBySql(string safeSql)
        {
            // This overload is private to the class; GetAllSSF_DefaultFlashes and
            // GetAllSSF_DefaultFlashesAD pass it fixed SQL text.
            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow row in dt.Rows)
                {
                    SSF_DefaultFlash sSF_DefaultFlash = new SSF_DefaultFlash();
                    // Every result handed in must contain all eight columns, because each is read
                    // by name; a missing one throws before the row is added. The int casts unbox
                    // directly and need int-typed columns.
                    if (row["Id"] != DBNull.Value)
                        sSF_DefaultFlash.Id = (int)row["Id"];

                    if (row["Type"] != DBNull.Value)
                        sSF_DefaultFlash.Type = (int)row["Type"];

                    if (row["TypeId"] != DBNull.Value)
                        sSF_DefaultFlash.TypeId = (int)row["TypeId"];

                    if (row["OutLink"] != DBNull.Value && row["OutLink"].ToString() != "")
                        sSF_DefaultFlash.OutLink = (string)row["OutLink"];

                    if (row["OutLinkBigPic"] != DBNull.Value && row["OutLinkBigPic"].ToString() != "")
                        sSF_DefaultFlash.OutLinkBigPic = (string)row["OutLinkBigPic"];

                    if (row["OutLinkSmallPic"] != DBNull.Value && row["OutLinkSmallPic"].ToString() != "")
                        sSF_DefaultFlash.OutLinkSmallPic = (string)row["OutLinkSmallPic"];

                    if (row["Title"] != DBNull.Value && row["Title"].ToString() != "")
                        sSF_DefaultFlash.Title = (string)row["Title"];

                    if (row["ShuoMing"] != DBNull.Value && row["ShuoMing"].ToString() != "")
                        sSF_DefaultFlash.ShuoMing = (string)row["ShuoMing"];


                    list.Add(sSF_DefaultFlash);
                }
                // No rows give an empty list rather than null.
                return list;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 根据参数化的sql语句获取实体集合
        /// </summary>
        /// <param name="sql">参数化的sql语句，参数格式@param</param>
        /// <param name="values">参数表</param>
        /// <returns>SSF_DefaultFlash集合类型</returns>
        private static IList<SSF_DefaultFlash> GetSSF_DefaultFlashesBySql(string sql, params SqlParameter[] values)
        {
            // Takes SQL with @name placeholders and passes the matching parameters to DBHelper
            // unchanged.
            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);

                foreach (DataRow row in dt.Rows)
                {
                    // The mapping matches the other overload: a fresh entity per row, DBNull-only
                    // checks for the int columns, and DBNull-or-empty checks for the string
                    // columns.
                    SSF_DefaultFlash sSF_DefaultFlash = new SSF_DefaultFlash();
                    if (row["Id"] != DBNull.Value)
                        sSF_DefaultFlash.Id = (int)row["Id"];

                    if (row["Type"] != DBNull.Value)
                        sSF_DefaultFlash.Type = (int)row["Type"];

                    if (row["TypeId"] != DBNull.Value)
                        sSF_DefaultFlash.TypeId = (int)row["TypeId"];

                    if (row["OutLink"] != DBNull.Value && row["OutLink"].ToString() != "")
                        sSF_DefaultFlash.OutLink = (string)row["OutLink"];

                    if (row["OutLinkBigPic"] != DBNull.Value && row["OutLinkBigPic"].ToString() != "")
                        sSF_DefaultFlash.OutLinkBigPic = (string)row["OutLinkBigPic"];

                    if (row["OutLinkSmallPic"] != DBNull.Value && row["OutLinkSmallPic"].ToString() != "")
                        sSF_DefaultFlash.OutLinkSmallPic = (string)row["OutLinkSmallPic"];

                    if (row["Title"] != DBNull.Value && row["Title"].ToString() != "")
                        sSF_DefaultFlash.Title = (string)row["Title"];

                    if (row["ShuoMing"] != DBNull.Value && row["ShuoMing"].ToString() != "")
                        sSF_DefaultFlash.ShuoMing = (string)row["ShuoMing"];

                    list.Add(sSF_DefaultFlash);
                }
                // The list keeps the row order DBHelper returns.
                return list;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        #endregion

    }//end SSF_DefaultFlash--
}
