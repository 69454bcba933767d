/*
 * Maps the SSF_SideAd table to SSF_SideAd objects through DBHelper. It has parameterized insert,
 * update and delete, lookups by Id and by ClassId, and row-to-object copying repeated in several
 * read methods. Rows can be changed in two ways: ModifySSF_SideAd targets one row by Id, while
 * UpdateSSF_SideAd rewrites the picture, text and link of every row that shares a ClassId. The two
 * ClassId readers format the integer into the SQL text and return different shapes: one gives a
 * list, the other a single object or null. Caught exceptions are written to the console and thrown
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_SideAdService
    {
        #region 基本方法

          /// <summary>
        /// 新增一个SSF_SideAd。
        /// </summary>
        public static SSF_SideAd AddSSF_SideAd(SSF_SideAd sSF_SideAd)
       {
            // Four columns are written and Id is left to the database. The parameter names must
            // match these placeholders, since binding is by name.
            string sql = "INSERT SSF_SideAd (ClassId, AdPic, AdText, AdLinkUrl)VALUES (@ClassId, @AdPic, @AdText, @AdLinkUrl)";
            // The trailing SELECT @@IDENTITY makes the batch's scalar result the identity value
            // this insert produced.
            sql += " ; SELECT @@IDENTITY";
            try
          {
               SqlParameter[] sqlParameters = new SqlParameter[]
               {
                   new SqlParameter("@ClassId", sSF_SideAd.ClassId),
                    new SqlParameter("@AdPic", sSF_SideAd.AdPic),
                    new SqlParameter("@AdText", sSF_SideAd.AdText),
                    new SqlParameter("@AdLinkUrl", sSF_SideAd.AdLinkUrl)
               };
                int newId = DBHelper.GetScalar(sql, sqlParameters);
                // Reading the row back gives the caller the generated Id together with the values
                // actually stored.
                return GetSSF_SideAdById(newId);
           }
            catch (Exception ex)
           {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 删除一个SSF_SideAd。
        /// </summary>
        public static void DeleteSSF_SideAd(SSF_SideAd sSF_SideAd)
      {
           // Only Id is read from the argument.
           DeleteSSF_SideAdById(sSF_SideAd.Id);  
        }

        /// <summary>
        ///  根据主键删除一个SSF_SideAd。
        ///</summary>
        public static void DeleteSSF_SideAdById(int id)
       {
           // An id that matches no row deletes nothing.
           string sql = "DELETE SSF_SideAd WHERE Id = @Id";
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
        /// 更新一个SSF_SideAd。
        /// </summary>
        public static void ModifySSF_SideAd(SSF_SideAd sSF_SideAd)
		{
			// All four data columns, ClassId included, are overwritten from the object, and only
			// the row with this Id changes.
			string sql = "UPDATE SSF_SideAd SET ClassId = @ClassId, AdPic = @AdPic, AdText = @AdText, AdLinkUrl = @AdLinkUrl WHERE Id = @Id";
			try
			{
				SqlParameter[] sqlParameters = new SqlParameter[]
				{
					new SqlParameter("@Id", sSF_SideAd.Id),
                    new SqlParameter("@ClassId", sSF_SideAd.ClassId),
                    new SqlParameter("@AdPic", sSF_SideAd.AdPic),
                    new SqlParameter("@AdText", sSF_SideAd.AdText),
                    new SqlParameter("@AdLinkUrl", sSF_SideAd.AdLinkUrl)
				};
				DBHelper.ExecuteCommand(sql, sqlParameters);
			}
			catch (Exception ex)
			{
				 Console.WriteLine(ex.Message);
                throw ex;
			}
		}

        public static void UpdateSSF_SideAd(SSF_SideAd sSF_SideAd) {
            // This update is keyed by ClassId instead of Id, so every row with that ClassId
            // receives the same AdPic, AdText and AdLinkUrl. For example, three ads under ClassId
            // 4 all end up identical apart from Id. Neither Id nor ClassId changes, and nothing
            // changes if the ClassId has no rows.
            string sql = "UPDATE SSF_SideAd SET AdPic = @AdPic, AdText = @AdText, AdLinkUrl = @AdLinkUrl WHERE ClassId = @ClassId";
            try {
                SqlParameter[] sqlParameters = new SqlParameter[]
				{
                    new SqlParameter("@ClassId", sSF_SideAd.ClassId),
                    new SqlParameter("@AdPic", sSF_SideAd.AdPic),
                    new SqlParameter("@AdText", sSF_SideAd.AdText),
                    new SqlParameter("@AdLinkUrl", sSF_SideAd.AdLinkUrl)
				};
                DBHelper.ExecuteCommand(sql, sqlParameters);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 得到所有SSF_SideAd。
        /// </summary>
        public static IList<SSF_SideAd> GetAllSSF_SideAds()
        {
             string sql = "SELECT * FROM SSF_SideAd";
             // Runs through the unparameterized overload, so an empty table gives an empty list.
             return GetSSF_SideAdsBySql(sql);
        }  

        /// <summary>
        /// 根据主键获取一个SSF_SideAd。
        /// </summary>
        public static SSF_SideAd GetSSF_SideAdById(int id)
        {
            string sql = @"SELECT * FROM SSF_SideAd WHERE Id = @Id";
            try
            {
                DataTable dataTable = DBHelper.GetDataSet(sql,
                    new SqlParameter("@Id",id)                    );
                // The entity is created before the loop, so a missing id returns a default-valued
                // object rather than null. With several rows, the last one's values remain.
                SSF_SideAd entity = new SSF_SideAd();
                foreach (DataRow dr in dataTable.Rows)
                {
                    // Columns are checked only for DBNull. The casts unbox directly, so Id and
                    // ClassId must come back as int and the text columns as string.
                    if (dr["Id"] != DBNull.Value)
                        entity.Id = (int)dr["Id"];
                    if (dr["ClassId"] != DBNull.Value)
                        entity.ClassId = (int)dr["ClassId"];
                    if (dr["AdPic"] != DBNull.Value)
                        entity.AdPic = (string)dr["AdPic"];
                    if (dr["AdText"] != DBNull.Value)
                        entity.AdText = (string)dr["AdText"];
                    if (dr["AdLinkUrl"] != DBNull.Value)
                        entity.AdLinkUrl = (string)dr["AdLinkUrl"];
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
        /// 据sql得到SSF_SideAd。
        /// WARN:sql的关键值部分要进行安全检查,防止sql注入攻击!
        /// </summary>
        public static IList<SSF_SideAd> GetSSF_SideAdsBySql(string safeSql)
        {
            List<SSF_SideAd> entities = new List<SSF_SideAd>();
            try
            {
                // The text goes to DBHelper as given, with no parameters.
                DataTable dataTable = DBHelper.GetDataSet(safeSql);

                foreach (DataRow dr in dataTable.Rows)
                {
                    // Each row gets its own entity. This mapping is repeated in four other methods
                    // and must stay in step with them.
                    SSF_SideAd entity = new SSF_SideAd();
                            if (dr["Id"] != DBNull.Value)
                                entity.Id = (int)dr["Id"];
                            if (dr["ClassId"] != DBNull.Value)
                                entity.ClassId = (int)dr["ClassId"];
                            if (dr["AdPic"] != DBNull.Value)
                                entity.AdPic = (string)dr["AdPic"];
                            if (dr["AdText"] != DBNull.Value)
                                entity.AdText = (string)dr["AdText"];
                            if (dr["AdLinkUrl"] != DBNull.Value)
                                entity.AdLinkUrl = (string)dr["AdLinkUrl"];
                    entities.Add(entity);
                }
            
                return entities;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 据sql得到SSF_SideAd。
        /// </summary>
        public static IList<SSF_SideAd> GetSSF_SideAdsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_SideAd> entities = new List<SSF_SideAd>();
            try
            {
                // Parameters are forwarded unchanged, so their names must match the placeholders
                // in sql.
                DataTable dataTable = DBHelper.GetDataSet(sql, values);

                foreach (DataRow dr in dataTable.Rows)
                {
                    SSF_SideAd entity = new SSF_SideAd();
                            if (dr["Id"] != DBNull.Value)
                                entity.Id = (int)dr["Id"];
                            if (dr["ClassId"] != DBNull.Value)
                                entity.ClassId = (int)dr["ClassId"];
                            if (dr["AdPic"] != DBNull.Value)
                                entity.AdPic = (string)dr["AdPic"];
                            if (dr["AdText"] != DBNull.Value)
                                entity.AdText = (string)dr["AdText"];
                            if (dr["AdLinkUrl"] != DBNull.Value)
                                entity.AdLinkUrl = (string)dr["AdLinkUrl"];
                    entities.Add(entity);
                }
            
                return entities;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        public static SSF_SideAd GetSSF_SideAdByClassId(int cid) {
            // cid is an int, so the query text only ever holds its number, for example 3 gives
            // "...ClassId=3".
            string sql = string.Format("select * from SSF_SideAd where ClassId={0}", cid);
            try {
                DataTable dataTable = DBHelper.GetDataSet(sql);
                // The entity starts as null, so a ClassId with no rows returns null, unlike
                // GetSSF_SideAdById, which returns a default-valued object.
                SSF_SideAd entity = null;

                foreach (DataRow dr in dataTable.Rows) {
                    // A fresh object is made on each pass, so with several matches only the last
                    // row's values are returned.
                    entity = new SSF_SideAd();
                    if (dr["Id"] != DBNull.Value)
                        entity.Id = (int)dr["Id"];
                    if (dr["ClassId"] != DBNull.Value)
                        entity.ClassId = (int)dr["ClassId"];
                    if (dr["AdPic"] != DBNull.Value)
                        entity.AdPic = (string)dr["AdPic"];
                    if (dr["AdText"] != DBNull.Value)
                        entity.AdText = (string)dr["AdText"];
                    if (dr["AdLinkUrl"] != DBNull.Value)
                        entity.AdLinkUrl = (string)dr["AdLinkUrl"];
                }

                return entity;
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static IList<SSF_SideAd> GetSSF_SideAdListByClassId(int cid) {
            // This is the same query as GetSSF_SideAdByClassId, but every matching row is kept.
            // The mapping is written out here instead of reusing GetSSF_SideAdsBySql, so column
            // changes must be made here too.
            string sql = string.Format("select * from SSF_SideAd where ClassId={0}", cid);
            List<SSF_SideAd> entities = new List<SSF_SideAd>();
            try {
                DataTable dataTable = DBHelper.GetDataSet(sql);

                foreach (DataRow dr in dataTable.Rows) {
                    SSF_SideAd entity = new SSF_SideAd();
                    if (dr["Id"] != DBNull.Value)
                        entity.Id = (int)dr["Id"];
                    if (dr["ClassId"] != DBNull.Value)
                        entity.ClassId = (int)dr["ClassId"];
                    if (dr["AdPic"] != DBNull.Value)
                        entity.AdPic = (string)dr["AdPic"];
                    if (dr["AdText"] != DBNull.Value)
                        entity.AdText = (string)dr["AdText"];
                    if (dr["AdLinkUrl"] != DBNull.Value)
                        entity.AdLinkUrl = (string)dr["AdLinkUrl"];
                    // Each row becomes its own list entry, in the order the query returns them.
                    entities.Add(entity);
                }

                // A ClassId with no rows gives an empty list, not null.
                return entities;
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
       
    }
}
