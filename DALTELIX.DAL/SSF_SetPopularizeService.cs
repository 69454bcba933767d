/*
 * Reads and writes the SSF_SetPopularize table as SSF_SetPopularize objects through DBHelper.
 * Inserts, updates and deletes are parameterized and keyed by Id. Each SELECT copies its rows
 * column by column into new entities. AddSSF_SetPopularize reads the new row back with
 * GetSSF_SetPopularizeById, and GetAllSSF_SetPopularizes goes through the single-argument
 * GetSSF_SetPopularizesBySql. Three read methods repeat the same column mapping, so a column added
 * to the table has to be added to all three as well as to the insert and update. Caught exceptions
 * are written to the console and thrown again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_SetPopularizeService
    {
        #region 基本方法

          /// <summary>
        /// 新增一个SSF_SetPopularize。
        /// </summary>
        public static SSF_SetPopularize AddSSF_SetPopularize(SSF_SetPopularize sSF_SetPopularize)
       {
            // Eight columns are written and Id is left to the database. Parameters bind by name,
            // so @TiCheng and the others must match these placeholders exactly.
            string sql = "INSERT SSF_SetPopularize (IsTime, IsMemDj, EndTime, MemDj, IsJf, Jf, Content,TiCheng)VALUES (@IsTime, @IsMemDj, @EndTime, @MemDj, @IsJf, @Jf, @Content,@TiCheng)";
            // The trailing SELECT @@IDENTITY makes the batch's scalar result the identity value
            // this insert produced.
            sql += " ; SELECT @@IDENTITY";
            try
          {
               SqlParameter[] sqlParameters = new SqlParameter[]
               {
                   new SqlParameter("@IsTime", sSF_SetPopularize.IsTime),
                    new SqlParameter("@IsMemDj", sSF_SetPopularize.IsMemDj),
                    new SqlParameter("@EndTime", sSF_SetPopularize.EndTime),
                    new SqlParameter("@MemDj", sSF_SetPopularize.MemDj),
                    new SqlParameter("@IsJf", sSF_SetPopularize.IsJf),
                    new SqlParameter("@Jf", sSF_SetPopularize.Jf),
                    new SqlParameter("@Content", sSF_SetPopularize.Content),
                    new SqlParameter("@TiCheng",sSF_SetPopularize.TiCheng)
               };
                // The returned int is used directly as the key for the read-back.
                int newId = DBHelper.GetScalar(sql, sqlParameters);
                // The new row is fetched back, so the returned object carries the generated Id
                // along with the stored values.
                return GetSSF_SetPopularizeById(newId);
           }
            catch (Exception ex)
           {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 删除一个SSF_SetPopularize。
        /// </summary>
        public static void DeleteSSF_SetPopularize(SSF_SetPopularize sSF_SetPopularize)
      {
           // Only Id is read from the argument.
           DeleteSSF_SetPopularizeById(sSF_SetPopularize.Id);  
        }

        /// <summary>
        ///  根据主键删除一个SSF_SetPopularize。
        ///</summary>
        public static void DeleteSSF_SetPopularizeById(int id)
       {
           // An id that matches no row deletes nothing.
           string sql = "DELETE SSF_SetPopularize WHERE Id = @Id";
            try
          {
               SqlParameter[] sqlParameters = new SqlParameter[]
               {
                         new SqlParameter("@Id", id)
               };
                DBHelper.ExecuteCommand(sql, sqlParameters);
           }
            catch (Exception ex)
           {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

         /// <summary>
        /// 更新一个SSF_SetPopularize。
        /// </summary>
        public static void ModifySSF_SetPopularize(SSF_SetPopularize sSF_SetPopularize)
		{
			// Every data column, including EndTime and TiCheng, is overwritten from the object,
			// and the row is chosen only by Id. The object passed in must therefore hold current
			// values even for the fields the caller is not changing.
			string sql = "UPDATE SSF_SetPopularize SET IsTime = @IsTime, IsMemDj = @IsMemDj, EndTime = @EndTime, MemDj = @MemDj, IsJf = @IsJf, Jf = @Jf, Content = @Content, TiCheng=@TiCheng WHERE Id = @Id";
			try
			{
				SqlParameter[] sqlParameters = new SqlParameter[]
				{
					new SqlParameter("@Id", sSF_SetPopularize.Id),
                    new SqlParameter("@IsTime", sSF_SetPopularize.IsTime),
                    new SqlParameter("@IsMemDj", sSF_SetPopularize.IsMemDj),
                    new SqlParameter("@EndTime", sSF_SetPopularize.EndTime),
                    new SqlParameter("@MemDj", sSF_SetPopularize.MemDj),
                    new SqlParameter("@IsJf", sSF_SetPopularize.IsJf),
                    new SqlParameter("@Jf", sSF_SetPopularize.Jf),
                    new SqlParameter("@Content", sSF_SetPopularize.Content),
                    new SqlParameter("@TiCheng",sSF_SetPopularize.TiCheng)
				};
				DBHelper.ExecuteCommand(sql, sqlParameters);
			}
			catch (Exception ex)
			{
				 Console.WriteLine(ex.Message);
                throw ex;
			}
		}

        /// <summary>
        /// 得到所有SSF_SetPopularize。
        /// </summary>
        public static IList<SSF_SetPopularize> GetAllSSF_SetPopularizes()
        {
             string sql = "SELECT * FROM SSF_SetPopularize";
             // Returns one entity per row, or an empty list when the table has no rows.
             return GetSSF_SetPopularizesBySql(sql);
        }  

        /// <summary>
        /// 根据主键获取一个SSF_SetPopularize。
        /// </summary>
        public static SSF_SetPopularize GetSSF_SetPopularizeById(int id)
        {
            string sql = @"SELECT * FROM SSF_SetPopularize WHERE Id = @Id";
            try
            {
                DataTable dataTable = DBHelper.GetDataSet(sql,
                    new SqlParameter("@Id",id)                    );
                // The entity is created before the loop, so a missing id yields an entity with
                // default values, not null. With several rows, the last one wins.
                SSF_SetPopularize entity = new SSF_SetPopularize();
                foreach (DataRow dr in dataTable.Rows)
                {
                    // These columns are checked only for DBNull, and a null column leaves its
                    // property at the default. The direct casts need exact CLR types: for example,
                    // EndTime must come back as DateTime and TiCheng as decimal, otherwise an
                    // InvalidCastException is raised and rethrown.
                    if (dr["Id"] != DBNull.Value)
                        entity.Id = (int)dr["Id"];
                    if (dr["IsTime"] != DBNull.Value)
                        entity.IsTime = (int)dr["IsTime"];
                    if (dr["IsMemDj"] != DBNull.Value)
                        entity.IsMemDj = (int)dr["IsMemDj"];
                    if (dr["EndTime"] != DBNull.Value)
                        entity.EndTime = (DateTime)dr["EndTime"];
                    if (dr["MemDj"] != DBNull.Value)
                        entity.MemDj = (int)dr["MemDj"];
                    if (dr["IsJf"] != DBNull.Value)
                        entity.IsJf = (int)dr["IsJf"];
                    if (dr["Jf"] != DBNull.Value)
                        entity.Jf = (int)dr["Jf"];
                    if (dr["Content"] != DBNull.Value)
                        entity.Content = (string)dr["Content"];
                    // Only TiCheng also gets the empty-text test, but a decimal never formats as
                    // empty, so in practice only DBNull skips it.
                    if (dr["TiCheng"] != DBNull.Value && dr["TiCheng"].ToString() != "")
                        entity.TiCheng = (decimal)dr["TiCheng"];
                }
            
                return entity;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 据sql得到SSF_SetPopularize。
        /// WARN:sql的关键值部分要进行安全检查,防止sql注入攻击!
        /// </summary>
        public static IList<SSF_SetPopularize> GetSSF_SetPopularizesBySql(string safeSql)
        {
            List<SSF_SetPopularize> entities = new List<SSF_SetPopularize>();
            try
            {
                // The text goes straight to DBHelper with no parameters.
                DataTable dataTable = DBHelper.GetDataSet(safeSql);

                foreach (DataRow dr in dataTable.Rows)
                {
                    // Each row gets its own entity. The column rules match
                    // GetSSF_SetPopularizeById and the parameterized overload, so a change to one
                    // mapping should be mirrored in the other two.
                    SSF_SetPopularize entity = new SSF_SetPopularize();
                            if (dr["Id"] != DBNull.Value)
                                entity.Id = (int)dr["Id"];
                            if (dr["IsTime"] != DBNull.Value)
                                entity.IsTime = (int)dr["IsTime"];
                            if (dr["IsMemDj"] != DBNull.Value)
                                entity.IsMemDj = (int)dr["IsMemDj"];
                            if (dr["EndTime"] != DBNull.Value)
                                entity.EndTime = (DateTime)dr["EndTime"];
                            if (dr["MemDj"] != DBNull.Value)
                                entity.MemDj = (int)dr["MemDj"];
                            if (dr["IsJf"] != DBNull.Value)
                                entity.IsJf = (int)dr["IsJf"];
                            if (dr["Jf"] != DBNull.Value)
                                entity.Jf = (int)dr["Jf"];
                            if (dr["Content"] != DBNull.Value)
                                entity.Content = (string)dr["Content"];
                            if (dr["TiCheng"] != DBNull.Value && dr["TiCheng"].ToString()!="")
                                entity.TiCheng = (decimal)dr["TiCheng"];
                    entities.Add(entity);
                }
            
                // An empty result set gives an empty list, never null.
                return entities;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 据sql得到SSF_SetPopularize。
        /// </summary>
        public static IList<SSF_SetPopularize> GetSSF_SetPopularizesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_SetPopularize> entities = new List<SSF_SetPopularize>();
            try
            {
                // Parameters are forwarded unchanged, so their names must match the placeholders
                // in sql.
                DataTable dataTable = DBHelper.GetDataSet(sql, values);

                foreach (DataRow dr in dataTable.Rows)
                {
                    // The mapping is the same as in the single-argument overload, including the
                    // extra empty-text test on TiCheng.
                    SSF_SetPopularize entity = new SSF_SetPopularize();
                            if (dr["Id"] != DBNull.Value)
                                entity.Id = (int)dr["Id"];
                            if (dr["IsTime"] != DBNull.Value)
                                entity.IsTime = (int)dr["IsTime"];
                            if (dr["IsMemDj"] != DBNull.Value)
                                entity.IsMemDj = (int)dr["IsMemDj"];
                            if (dr["EndTime"] != DBNull.Value)
                                entity.EndTime = (DateTime)dr["EndTime"];
                            if (dr["MemDj"] != DBNull.Value)
                                entity.MemDj = (int)dr["MemDj"];
                            if (dr["IsJf"] != DBNull.Value)
                                entity.IsJf = (int)dr["IsJf"];
                            if (dr["Jf"] != DBNull.Value)
                                entity.Jf = (int)dr["Jf"];
                            if (dr["Content"] != DBNull.Value)
                                entity.Content = (string)dr["Content"];
                            if (dr["TiCheng"] != DBNull.Value && dr["TiCheng"].ToString() != "")
                                entity.TiCheng = (decimal)dr["TiCheng"];
                    entities.Add(entity);
                }
            
                // The list follows the row order the query returns.
                return entities;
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
