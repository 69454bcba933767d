/*
 * Reads and writes rows of the SSF_ModelType table through DBHelper, mapping the Id, ModelName,
 * Show, Mr and MUrl columns onto SSF_ModelType objects. Inserts and updates bind all four data
 * columns as parameters, and an insert returns the stored row by reading it back by its new Id.
 * Single-row lookups return null when nothing matches and keep the last row when several match.
 * List queries go through a private mapper. Each method with a try/catch writes the exception
 * message to the console and then rethrows it, so callers still see database failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_ModelTypeService
    {
        /// <summary>
        /// 添加一个SSF_ModelType实体
        /// </summary>
        /// <param name="sSF_ModelType">SSF_ModelType实体</param>
        /// <returns>返回SSF_ModelType实体</returns>
        public static SSF_ModelType AddSSF_ModelType(SSF_ModelType sSF_ModelType)
	    {
            // Id is not in the column list, so the database must generate it; the insert and the
            // identity query below run as one batch so the value read back comes from this insert.
            string sql = "INSERT SSF_ModelType (ModelName, Show, Mr, MUrl)"
                      + "VALUES (@ModelName, @Show, @Mr, @MUrl)";

			// Appending SELECT @@IDENTITY makes the batch return the identity value produced by
			// the insert, and GetScalar hands it back as an int.
			sql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
            	        	    new SqlParameter("@ModelName", sSF_ModelType.ModelName),
							    new SqlParameter("@Show", sSF_ModelType.Show),
							    new SqlParameter("@Mr", sSF_ModelType.Mr),
							    new SqlParameter("@MUrl", sSF_ModelType.MUrl),
            	        	    };
				// The returned value is used as the new row's Id and reloaded, so the caller gets
				// the row as stored rather than the object it passed in; if the reload finds no
				// row the method returns null.
				int maxId = DBHelper.GetScalar(sql, values);
                return GetSSF_ModelTypeById(maxId);
            }
            catch (Exception e)
            {
                // The error is printed and rethrown, so a failed insert never returns a result.
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据实体删除一个SSF_ModelType实体
        /// </summary>
        /// <param name="sSF_ModelType">SSF_ModelType实体</param>
        public static void DeleteSSF_ModelType(SSF_ModelType sSF_ModelType)
        {
            // Only the Id of the passed entity is used and its other fields are ignored; a null
            // entity throws before any SQL runs.
            DeleteSSF_ModelTypeById(sSF_ModelType.Id);
        }

        /// <summary>
        /// 根据主键删除一个SSF_ModelType实体
        /// </summary>
        /// <param name="id">主键</param>
        public static void DeleteSSF_ModelTypeById(int id)
        {
            // Deleting an Id that does not exist affects no rows and raises no error here.
            string sql = "DELETE SSF_ModelType WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[] { new SqlParameter("@Id", id) };
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 修改SSF_ModelType实体
        /// </summary>
        /// <param name="sSF_ModelType">SSF_ModelType实体</param>
        public static void ModifySSF_ModelType(SSF_ModelType sSF_ModelType)
        {
			// Every data column is overwritten from the entity, so a caller changing one field
			// must pass an object whose other fields already hold the stored values, for example
			// one loaded by GetSSF_ModelTypeById.
			string sql = "UPDATE SSF_ModelType SET ModelName = @ModelName, Show = @Show, Mr = @Mr, MUrl = @MUrl WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]
            	        	    {
                                    new SqlParameter("@Id", sSF_ModelType.Id),
									new SqlParameter("@ModelName", sSF_ModelType.ModelName),
									new SqlParameter("@Show", sSF_ModelType.Show),
									new SqlParameter("@Mr", sSF_ModelType.Mr),
									new SqlParameter("@MUrl", sSF_ModelType.MUrl),
            	        	    };

                // The result of ExecuteCommand is discarded, so an Id that matches no row goes
                // unreported.
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 取所有SSF_ModelType实体对象
        /// </summary>
        /// <returns>返回IList</returns>
        public static IList<SSF_ModelType> GetAllSSF_ModelTypes()
        {
            // The with(nolock) hint lets this read proceed without waiting on locks held by other
            // transactions, so it can see uncommitted changes.
            string sql = "SELECT * FROM SSF_ModelType with(nolock)";

            return GetSSF_ModelTypesBySql(sql);
        }

        /// <summary>
        /// 根据主键id取一个SSF_ModelType实体对象
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>返回IList</returns>
        public static SSF_ModelType GetSSF_ModelTypeById(int id)
        {
            string sql = "SELECT * FROM SSF_ModelType with(nolock) WHERE Id = @Id";

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));
				
				// Zero rows gives null; with several rows the loop below overwrites the same
				// object, so the last row returned wins.
				if( dt.Rows.Count > 0)
				{
					SSF_ModelType sSF_ModelType = new SSF_ModelType();
					foreach (DataRow dr in dt.Rows)
					{
								// Each direct cast expects a non-null value of exactly that type,
								// so a DBNull in any column fails the cast and the error is
								// rethrown to the caller.
								sSF_ModelType.Id = (Int32)dr["Id"];
								sSF_ModelType.ModelName = (String)dr["ModelName"];
								sSF_ModelType.Show = (Int32)dr["Show"];
								sSF_ModelType.Mr = (Int32)dr["Mr"];
								sSF_ModelType.MUrl = (String)dr["MUrl"];
					}
					return sSF_ModelType;
				}
				else
				{
					return null;
				}
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据sql语句取一组SSF_ModelType实体对象
        /// </summary>
        /// <param name="safeSql">完整sql语句</param>
        /// <returns>返回IList</returns>
        private static IList<SSF_ModelType> GetSSF_ModelTypesBySql(string safeSql)
        {
            // A new object is built per row, so the list has one entry per returned row in result
            // order and is empty, not null, when the query matches nothing.
            List<SSF_ModelType> sSF_ModelTypes = new List<SSF_ModelType>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                SSF_ModelType sSF_ModelType;
                foreach (DataRow dr in dt.Rows)
                {
                    sSF_ModelType = new SSF_ModelType();
							sSF_ModelType.Id = (Int32)dr["Id"];
							sSF_ModelType.ModelName = (String)dr["ModelName"];
							sSF_ModelType.Show = (Int32)dr["Show"];
							sSF_ModelType.Mr = (Int32)dr["Mr"];
							sSF_ModelType.MUrl = (String)dr["MUrl"];
                    sSF_ModelTypes.Add(sSF_ModelType);
                }
                return sSF_ModelTypes;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据Sql语句取一组SSF_ModelType实体对象
        /// </summary>
        /// <param name="sql">带@参数的sql语句</param>
        /// <param name="values">存储过程的参数</param>
        /// <returns>返回IList</returns>
        private static IList<SSF_ModelType> GetSSF_ModelTypesBySql(string sql, params SqlParameter[] values)
        {
            // Same mapping as the overload above, but the statement can carry @ placeholders that
            // are bound from values.
            List<SSF_ModelType> sSF_ModelTypes = new List<SSF_ModelType>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);

                SSF_ModelType sSF_ModelType;
                foreach (DataRow dr in dt.Rows)
                {
                    sSF_ModelType = new SSF_ModelType();
							sSF_ModelType.Id = (Int32)dr["Id"];
							sSF_ModelType.ModelName = (String)dr["ModelName"];
							sSF_ModelType.Show = (Int32)dr["Show"];
							sSF_ModelType.Mr = (Int32)dr["Mr"];
							sSF_ModelType.MUrl = (String)dr["MUrl"];
                    sSF_ModelTypes.Add(sSF_ModelType);
                }
                return sSF_ModelTypes;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Looks for rows flagged with Mr = 1; returns null when none is flagged and the last of
        /// several flagged rows when more than one is.
        /// </summary>
        public static SSF_ModelType GetSSF_ModelTypeByMr()
        {
            string sql = "SELECT * FROM SSF_ModelType with(nolock) WHERE Mr = 1";

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql);
				
				if( dt.Rows.Count > 0)
				{
					SSF_ModelType sSF_ModelType = new SSF_ModelType();
					foreach (DataRow dr in dt.Rows)
					{
								sSF_ModelType.Id = (Int32)dr["Id"];
								sSF_ModelType.ModelName = (String)dr["ModelName"];
								sSF_ModelType.Show = (Int32)dr["Show"];
								sSF_ModelType.Mr = (Int32)dr["Mr"];
								sSF_ModelType.MUrl = (String)dr["MUrl"];
					}
					return sSF_ModelType;
				}
				else
				{
					return null;
				}
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static IList<SSF_ModelType> GetSSF_ModelTypesByNoMr()
        {
            // string.Format with no arguments returns the text unchanged; rows whose Mr is NULL
            // are also excluded, because Mr<>1 is not true for NULL in SQL.
            string sql = string.Format("select * from SSF_ModelType with(nolock) where Mr<>1");

            return GetSSF_ModelTypesBySql(sql);
        }


        /// <summary>
        /// Exact match on ModelName bound as a parameter; null when no row matches, and the last
        /// row when several share the name.
        /// </summary>
        public static SSF_ModelType GetSSF_ModelTypeByName(string p)
        {
            string sql = "SELECT * FROM SSF_ModelType with(nolock) WHERE ModelName = @ModelName";

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@ModelName", p));

                if (dt.Rows.Count > 0)
                {
                    SSF_ModelType sSF_ModelType = new SSF_ModelType();
                    foreach (DataRow dr in dt.Rows)
                    {
                        sSF_ModelType.Id = (Int32)dr["Id"];
                        sSF_ModelType.ModelName = (String)dr["ModelName"];
                        sSF_ModelType.Show = (Int32)dr["Show"];
                        sSF_ModelType.Mr = (Int32)dr["Mr"];
                        sSF_ModelType.MUrl = (String)dr["MUrl"];
                    }
                    return sSF_ModelType;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }


        /// <summary>
        /// Counts rows whose MUrl equals md, so two matches give 2 and return true while zero gives
        /// false; there is no try/catch, so errors pass straight to the caller.
        /// </summary>
        public static bool getExistHTMLModel(string md)
        {
            string sql = "select count(*) from SSF_ModelType with(nolock) WHERE MUrl = @MUrl";
            SqlParameter[] values = new SqlParameter[] { new SqlParameter("@MUrl", md) };
            return DBHelper.GetScalar(sql, values) > 0 ? true : false;
        }
    }
}
