/*
 * Reads and writes the SSF_City table through DBHelper, converting between rows and SSF_City
 * entities with Id, Code, Name and ProvinceId. AddSSF_City inserts a row, takes the new identity
 * from SELECT @@IDENTITY and reloads it through GetSSF_CityById. The single-row lookups differ on
 * a miss: GetSSF_CityById returns null, while GetSSF_CityByCode returns an entity with default
 * values. List queries go through the two GetSSF_CitiesBySql overloads, one running SQL as given
 * and one passing parameters. Every try block writes the exception's message to the console and
 * rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_City表数据库访问类
    /// </summary>
    public static class SSF_CityService
    {
        #region CUD操作
        /// <summary>
        /// 添加SSF_City表记录，返回添加成功的SSF_City表
        /// </summary>
        /// <param name="SSF_City">SSF_City类型实体</param>
        /// <returns>SSF_City类型实体</returns>
        public static SSF_City AddSSF_City(SSF_City sSF_City)
        {
            // Id is left out of the column list so the table generates it. The final SELECT
            // @@IDENTITY makes the batch's scalar result the generated key.
            string sql = "INSERT SSF_City " +
                            "(Code, Name, ProvinceId)" +
                     "VALUES (@Code, @Name, @ProvinceId)";
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] values ={	
					new SqlParameter("@Code",sSF_City.Code),
					new SqlParameter("@Name",sSF_City.Name),
					new SqlParameter("@ProvinceId",sSF_City.ProvinceId)			
                };
                // GetScalar hands back the new key as an int, which is used for the reload below.
                int id = DBHelper.GetScalar(sql, values);
                // The caller receives a newly read entity carrying the assigned Id;
                // GetSSF_CityById returns null if the row cannot be read back.
                return GetSSF_CityById(id);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 删除实体对应的SSF_City表记录
        /// </summary>
        public static void DeleteSSF_City(SSF_City sSF_City)
        {
            // Only Id decides which row is deleted; Code, Name and ProvinceId are not consulted.
            DeleteSSF_CityById(sSF_City.Id);
        }

        /// </summary>
        /// 根据主键删除SSF_City表记录
        /// </summary>
        /// <param name="id">要删除的id</param>
        public static void DeleteSSF_CityById(int id)
        {
            string sql = "DELETE SSF_City WHERE Id = @Id";

            try
            {
                SqlParameter[] values ={
                	new SqlParameter("@id",id)			
                };

                // No existence check is made first, so an unknown Id simply deletes nothing.
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// 更新SSF_City表记录
        /// </summary>
        /// <param name="SSF_City">SSF_City类型实体</param>
        public static void ModifySSF_City(SSF_City sSF_City)
        {
            // Code, Name and ProvinceId are all replaced from the entity, so each must hold its
            // intended value. Load the row first when changing only one field.
            string sql = "UPDATE SSF_City SET " +
                "Code = @Code, Name = @Name, ProvinceId = @ProvinceId " +
                "WHERE Id = @Id";
            try
            {
                SqlParameter[] values ={	
					new SqlParameter("@Id",sSF_City.Id),
					new SqlParameter("@Code",sSF_City.Code),
					new SqlParameter("@Name",sSF_City.Name),
					new SqlParameter("@ProvinceId",sSF_City.ProvinceId)			
                };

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
        /// 获取当前创建的SSF_City
        /// </summary>
        /// <returns>list集合类型</returns>
        public static IList<SSF_City> GetAllSSF_Cities()
        {
            // With no WHERE or ORDER BY, every city is returned in whatever order the server
            // produces.
            string sql = "SELECT * FROM SSF_City";
            return GetSSF_CitiesBySql(sql);
        }

        /// <summary>
        /// 获取当前创建的省市
        /// </summary>
        /// <returns>list集合类型</returns>
        public static IList<SSF_City> GetCitiesByProvince(string pid)
        {
            // ProvinceId is a string column and is compared as text.
            string sql = "SELECT * FROM SSF_City where ProvinceId=@ProvinceId";
            // A null pid becomes "", so the call returns only cities whose ProvinceId is an empty
            // string.
            return GetSSF_CitiesBySql(sql, new SqlParameter("@ProvinceId", pid ?? ""));
        }

        /// <summary>
        /// 根据主键获取唯一的SSF_City实体
        /// </summary>
        /// <param name="id">要获取的id</param>
        /// <returns>符合要求的id的SSF_City</returns>
        public static SSF_City GetSSF_CityById(int id)
        {
            string sql = "SELECT * FROM SSF_City WHERE Id = @Id";

            try
            {
                SqlParameter[] values ={
                	new SqlParameter("@Id",id)			
                };

                // The lookup is by Id, so at most one row is expected.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                // A miss returns null here, unlike GetSSF_CityByCode, which returns an entity with
                // default values.
                if (dt.Rows.Count > 0)
                {
                    //获取唯一的一条SSF_City表记录
                    SSF_City sSF_City = new SSF_City();
                    // The loop copies the matching row; fields whose column is DBNull or empty
                    // text keep their defaults.
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                            sSF_City.Id = (int)row["Id"];

                        if (row["Code"] != DBNull.Value && row["Code"].ToString() != "")
                            sSF_City.Code = (string)row["Code"];

                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
                            sSF_City.Name = (string)row["Name"];

                        if (row["ProvinceId"] != DBNull.Value && row["ProvinceId"].ToString() != "")
                            sSF_City.ProvinceId = (string)row["ProvinceId"];

                    }

                    return sSF_City;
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

        /// <summary>
        /// 根据编码获取唯一的SSF_City实体
        /// </summary>
        /// <param name="code">要获取的编码</param>
        /// <returns>符合要求的编码的SSF_City</returns>
        public static SSF_City GetSSF_CityByCode(string code)
        {
            // If several rows share a code, each one overwrites the entity in turn, and the last
            // row's values are returned.
            string sql = "SELECT * FROM SSF_City WHERE Code = @code";

            try
            {
                SqlParameter[] values ={
                	new SqlParameter("@code", code)			
                };

                DataTable dt = DBHelper.GetDataSet(sql, values);
                // The entity is created before the loop, so a code with no match yields an entity
                // with default values instead of null. Check Id or Code before using the result.
                SSF_City sSF_City = new SSF_City();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_City.Id = (int)row["Id"];

                    if (row["Code"] != DBNull.Value && row["Code"].ToString() != "")
                        sSF_City.Code = (string)row["Code"];

                    if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
                        sSF_City.Name = (string)row["Name"];

                    if (row["ProvinceId"] != DBNull.Value && row["ProvinceId"].ToString() != "")
                        sSF_City.ProvinceId = (string)row["ProvinceId"];

                }

                return sSF_City;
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
        /// <returns>SSF_City集合类型</returns>
        public static IList<SSF_City> GetSSF_CitiesBySql(string safeSql)
        {
            // Executes the text without parameters; GetAllSSF_Cities calls this overload with
            // fixed SQL.
            List<SSF_City> list = new List<SSF_City>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow row in dt.Rows)
                {
                    SSF_City sSF_City = new SSF_City();
                    // The casts unbox directly, so Id must be an int column and Code, Name and
                    // ProvinceId string columns in the result, or an InvalidCastException is
                    // thrown.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_City.Id = (int)row["Id"];

                    if (row["Code"] != DBNull.Value && row["Code"].ToString() != "")
                        sSF_City.Code = (string)row["Code"];

                    if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
                        sSF_City.Name = (string)row["Name"];

                    if (row["ProvinceId"] != DBNull.Value && row["ProvinceId"].ToString() != "")
                        sSF_City.ProvinceId = (string)row["ProvinceId"];


                    list.Add(sSF_City);
                }
                // A query with no rows yields an empty list, not null.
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
        /// <returns>SSF_City集合类型</returns>
        public static IList<SSF_City> GetSSF_CitiesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_City> list = new List<SSF_City>();

            try
            {
                // The values are passed through to DBHelper unchanged; GetCitiesByProvince
                // supplies its single @ProvinceId here.
                DataTable dt = DBHelper.GetDataSet(sql, values);

                foreach (DataRow row in dt.Rows)
                {
                    SSF_City sSF_City = new SSF_City();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_City.Id = (int)row["Id"];

                    if (row["Code"] != DBNull.Value && row["Code"].ToString() != "")
                        sSF_City.Code = (string)row["Code"];

                    if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
                        sSF_City.Name = (string)row["Name"];

                    if (row["ProvinceId"] != DBNull.Value && row["ProvinceId"].ToString() != "")
                        sSF_City.ProvinceId = (string)row["ProvinceId"];

                    // A new entity is created per row, so no two list items share an object.
                    list.Add(sSF_City);
                }
                return list;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        #endregion

    }//end SSF_City--
}
