/*
 * Maps rows of the SSF_PostArea table to SSF_PostArea objects and back, sending every database
 * call through DBHelper. Writes use parameterized INSERT, UPDATE and DELETE statements. Reads run
 * a SELECT and copy each usable column of each row into a new entity. AddSSF_PostArea ends by
 * calling GetSSF_PostAreaById, so callers get the stored row back, and the list lookups pass
 * through the two GetSSF_PostAreasBySql overloads. Each method with a catch block writes the
 * message to the console and throws the exception again, so the caller still sees the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_PostAreaService
    {
        #region 基本方法

          /// <summary>
        /// 新增一个SSF_PostArea。
        /// </summary>
        public static SSF_PostArea AddSSF_PostArea(SSF_PostArea sSF_PostArea)
       {
            // Every column except Id is supplied, so Id is left for the database to generate.
            // SqlParameter binds by name, not by position, so the three parameter names must match
            // these placeholders exactly.
            string sql = "INSERT SSF_PostArea (AreaMoneyId, TypeId, Area)VALUES (@AreaMoneyId, @TypeId, @Area)";
            // Appending SELECT @@IDENTITY to the same batch makes the batch's scalar result the
            // identity value this insert just produced.
            sql += " ; SELECT @@IDENTITY";
            try
          {
               SqlParameter[] sqlParameters = new SqlParameter[]
               {
                   new SqlParameter("@AreaMoneyId", sSF_PostArea.AreaMoneyId),
                    new SqlParameter("@TypeId", sSF_PostArea.TypeId),
                    new SqlParameter("@Area", sSF_PostArea.Area)
               };
                // The scalar comes back as an int and is used directly as the key for the
                // read-back.
                int newId = DBHelper.GetScalar(sql, sqlParameters);
                // Rereading by id returns what the table actually stored instead of echoing the
                // input. For example, inserting AreaMoneyId 5, TypeId 2 and Area "A1" yields an
                // entity with those values plus the generated Id.
                return GetSSF_PostAreaById(newId);
           }
            catch (Exception ex)
           {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 删除一个SSF_PostArea。
        /// </summary>
        public static void DeleteSSF_PostArea(SSF_PostArea sSF_PostArea)
      {
           // Only the Id of the passed object is used, and its other fields are ignored.
           DeleteSSF_PostAreaById(sSF_PostArea.Id);  
        }

        /// <summary>
        ///  根据主键删除一个SSF_PostArea。
        ///</summary>
        public static void DeleteSSF_PostAreaById(int id)
       {
           // The row is chosen only by Id, and an id that matches nothing deletes nothing.
           string sql = "DELETE SSF_PostArea WHERE Id = @Id";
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
        /// 更新一个SSF_PostArea。
        /// </summary>
        public static void ModifySSF_PostArea(SSF_PostArea sSF_PostArea)
		{
			// All three data columns are overwritten from the object, so a caller changing one
			// field must pass an entity whose other fields already hold the current values. The
			// target row is chosen only by Id.
			string sql = "UPDATE SSF_PostArea SET AreaMoneyId = @AreaMoneyId, TypeId = @TypeId, Area = @Area WHERE Id = @Id";
			try
			{
				SqlParameter[] sqlParameters = new SqlParameter[]
				{
					new SqlParameter("@Id", sSF_PostArea.Id),
                    new SqlParameter("@AreaMoneyId", sSF_PostArea.AreaMoneyId),
                    new SqlParameter("@TypeId", sSF_PostArea.TypeId),
                    new SqlParameter("@Area", sSF_PostArea.Area)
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
        /// 得到所有SSF_PostArea。
        /// </summary>
        public static IList<SSF_PostArea> GetAllSSF_PostAreas()
        {
             string sql = "SELECT * FROM SSF_PostArea";
             // This reuses the unparameterized overload, so its mapping rules apply to every row,
             // and an empty table gives an empty list.
             return GetSSF_PostAreasBySql(sql);
        }  

        /// <summary>
        /// 根据主键获取一个SSF_PostArea。
        /// </summary>
        public static SSF_PostArea GetSSF_PostAreaById(int id)
        {
            string sql = @"SELECT * FROM SSF_PostArea WHERE Id = @Id";
            try
            {
                DataTable dataTable = DBHelper.GetDataSet(sql,
                    new SqlParameter("@Id",id)                    );
                // The entity is created before the loop, so when no row matches, the caller gets
                // an object with default field values rather than null.
                SSF_PostArea entity = new SSF_PostArea();
                // If more than one row came back, each pass overwrites the fields, and the last
                // row's values remain.
                foreach (DataRow dr in dataTable.Rows)
                {
                    // The empty-text test only has an effect on Area: an Area of "" is skipped and
                    // the property keeps its default, while an int never formats as empty. The
                    // casts unbox directly, so each column must already hold the exact CLR type
                    // named, or an InvalidCastException is thrown and rethrown.
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString()!="")
                        entity.Id = (int)dr["Id"];
                    if (dr["AreaMoneyId"] != DBNull.Value && dr["AreaMoneyId"].ToString()!="")
                        entity.AreaMoneyId = (int)dr["AreaMoneyId"];
                    if (dr["TypeId"] != DBNull.Value && dr["TypeId"].ToString()!="")
                        entity.TypeId = (int)dr["TypeId"];
                    if (dr["Area"] != DBNull.Value && dr["Area"].ToString() != "")
                        entity.Area = (string)dr["Area"];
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
        /// 据sql得到SSF_PostArea。
        /// WARN:sql的关键值部分要进行安全检查,防止sql注入攻击!
        /// </summary>
        public static IList<SSF_PostArea> GetSSF_PostAreasBySql(string safeSql)
        {
            List<SSF_PostArea> entities = new List<SSF_PostArea>();
            try
            {
                // The raw text goes to DBHelper with no parameters.
                DataTable dataTable = DBHelper.GetDataSet(safeSql);

                foreach (DataRow dr in dataTable.Rows)
                {
                    // Each row gets its own entity, so list items never share one object. The
                    // column rules match GetSSF_PostAreaById and must be kept in step with it.
                    SSF_PostArea entity = new SSF_PostArea();
                            if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                                entity.Id = (int)dr["Id"];
                            if (dr["AreaMoneyId"] != DBNull.Value && dr["AreaMoneyId"].ToString() != "")
                                entity.AreaMoneyId = (int)dr["AreaMoneyId"];
                            if (dr["TypeId"] != DBNull.Value && dr["TypeId"].ToString() != "")
                                entity.TypeId = (int)dr["TypeId"];
                            if (dr["Area"] != DBNull.Value && dr["Area"].ToString() != "")
                                entity.Area = (string)dr["Area"];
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
        /// 据sql得到SSF_PostArea。
        /// </summary>
        public static IList<SSF_PostArea> GetSSF_PostAreasBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_PostArea> entities = new List<SSF_PostArea>();
            try
            {
                // The caller's parameters are forwarded unchanged, so the placeholders in sql must
                // match their names.
                DataTable dataTable = DBHelper.GetDataSet(sql, values);

                foreach (DataRow dr in dataTable.Rows)
                {
                    SSF_PostArea entity = new SSF_PostArea();
                            if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                                entity.Id = (int)dr["Id"];
                            if (dr["AreaMoneyId"] != DBNull.Value && dr["AreaMoneyId"].ToString() != "")
                                entity.AreaMoneyId = (int)dr["AreaMoneyId"];
                            if (dr["TypeId"] != DBNull.Value && dr["TypeId"].ToString() != "")
                                entity.TypeId = (int)dr["TypeId"];
                            if (dr["Area"] != DBNull.Value && dr["Area"].ToString() != "")
                                entity.Area = (string)dr["Area"];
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

        public static IList<SSF_PostArea> GetPostAreaListByMoneyId(int moneyId) {
            // moneyId is an int, so the query text only ever holds its number, for example 12
            // gives "...AreaMoneyId=12". The result is every area for that money id, or an empty
            // list.
            string sql = string.Format("select * from SSF_PostArea where AreaMoneyId={0}", moneyId);
            return GetSSF_PostAreasBySql(sql);
        }

        public static SSF_PostArea GetPostAreaByCodeandType(string code,int type) {
            string sql = @"SELECT * FROM SSF_PostArea WHERE Area = @Area and TypeId = @TypeId";
            try
            {
                // Parameters bind by name, so listing @TypeId before @Area does not matter. Unlike
                // the list variant, code is passed as given.
                DataTable dataTable = DBHelper.GetDataSet(sql,new SqlParameter("@TypeId",type),new SqlParameter("@Area",code));
                // As in GetSSF_PostAreaById, no match yields a default-valued entity, and several
                // matches leave the last row's values.
                SSF_PostArea entity = new SSF_PostArea();
                foreach (DataRow dr in dataTable.Rows)
                {
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                        entity.Id = (int)dr["Id"];
                    if (dr["AreaMoneyId"] != DBNull.Value && dr["AreaMoneyId"].ToString() != "")
                        entity.AreaMoneyId = (int)dr["AreaMoneyId"];
                    if (dr["TypeId"] != DBNull.Value && dr["TypeId"].ToString() != "")
                        entity.TypeId = (int)dr["TypeId"];
                    if (dr["Area"] != DBNull.Value && dr["Area"].ToString() != "")
                        entity.Area = (string)dr["Area"];
                }

                return entity;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static IList<SSF_PostArea> GetPostAreaListByCodeandType(string code, int type) {
            string sql = @"SELECT * FROM SSF_PostArea WHERE Area = @Area and TypeId = @TypeId";
            // A null code is replaced by an empty string, so the query then looks for rows whose
            // Area is empty.
            return GetSSF_PostAreasBySql(sql, new SqlParameter("@Area", code ?? ""), new SqlParameter("@TypeId", type));
        }

        public static void DeleteSSF_PostAreaByMId(int id) {
            // This deletes every row attached to the given AreaMoneyId, not one row by its own
            // key. For example, id 7 removes all areas whose AreaMoneyId is 7, and nothing if
            // there are none.
            string sql = "DELETE SSF_PostArea WHERE AreaMoneyId = @Id";
            try {
                SqlParameter[] sqlParameters = new SqlParameter[]
               {
                         new SqlParameter("@Id", id)
               };
                DBHelper.ExecuteCommand(sql, sqlParameters);
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


    }
}
