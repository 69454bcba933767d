/*
 * Stores and loads SSF_TrustLogon rows (TLName, IsUse, OnLineId, OnLineKey, UserId, OnLineSecret)
 * through DBHelper. Reads copy a column onto the entity only when it is neither DBNull nor empty
 * text, and otherwise leave that property as the new entity had it. The single-argument list query
 * also seeds the table. When its statement returns no rows, it inserts three default rows and runs
 * the statement again, so GetAllSSF_TrustLogons yields those rows on an empty table. Most methods
 * print and rethrow exceptions, but that list query prints and returns null instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_TrustLogonService
    {
        /// <summary>
        /// 添加一个SSF_TrustLogon实体
        /// </summary>
        /// <param name="sSF_TrustLogon">SSF_TrustLogon实体</param>
        /// <returns>返回SSF_TrustLogon实体</returns>
        public static SSF_TrustLogon AddSSF_TrustLogon(SSF_TrustLogon sSF_TrustLogon)
	    {
            // Id is not in the column list, so the database generates it, and the batched SELECT
            // @@IDENTITY below returns that value.
            string sql = "INSERT SSF_TrustLogon (TLName, IsUse, OnLineId, OnLineKey, UserId, OnLineSecret)"
                      + "VALUES (@TLName, @IsUse, @OnLineId, @OnLineKey, @UserId, @OnLineSecret)";

			sql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
            	        	    new SqlParameter("@TLName", sSF_TrustLogon.TLName),
							    new SqlParameter("@IsUse", sSF_TrustLogon.IsUse),
							    new SqlParameter("@OnLineId", sSF_TrustLogon.OnLineId),
							    new SqlParameter("@OnLineKey", sSF_TrustLogon.OnLineKey),
							    new SqlParameter("@UserId", sSF_TrustLogon.UserId),
							    new SqlParameter("@OnLineSecret", sSF_TrustLogon.OnLineSecret)
            	        	    };
				int maxId = DBHelper.GetScalar(sql, values);
                // Reloads the stored row by the new Id; GetSSF_TrustLogonById either returns an
                // object or throws, so a successful insert never yields null here.
                return GetSSF_TrustLogonById(maxId);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据实体删除一个SSF_TrustLogon实体
        /// </summary>
        /// <param name="sSF_TrustLogon">SSF_TrustLogon实体</param>
        public static void DeleteSSF_TrustLogon(SSF_TrustLogon sSF_TrustLogon)
        {
            // Only Id is read from the entity, and a null entity throws before any SQL runs.
            DeleteSSF_TrustLogonById(sSF_TrustLogon.Id);
        }

        /// <summary>
        /// 根据主键删除一个SSF_TrustLogon实体
        /// </summary>
        /// <param name="id">主键</param>
        public static void DeleteSSF_TrustLogonById(int id)
        {
            // A nonexistent Id affects no rows and is not reported.
            string sql = "DELETE SSF_TrustLogon WHERE Id = @Id";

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
        /// 修改SSF_TrustLogon实体
        /// </summary>
        /// <param name="sSF_TrustLogon">SSF_TrustLogon实体</param>
        /// <returns></returns>
        public static int ModifySSF_TrustLogon(SSF_TrustLogon sSF_TrustLogon)
		{
			// All six data columns are overwritten from the entity, so any field not set on the
			// passed object is written as it stands on that object.
			string sql = "UPDATE SSF_TrustLogon SET TLName = @TLName, IsUse = @IsUse, OnLineId = @OnLineId, OnLineKey = @OnLineKey, UserId = @UserId, OnLineSecret = @OnLineSecret WHERE Id = @Id";

            try
            {
                SqlParameter[] values = new SqlParameter[]
            	        	    {
                                    new SqlParameter("@Id", sSF_TrustLogon.Id),
									new SqlParameter("@TLName", sSF_TrustLogon.TLName),
									new SqlParameter("@IsUse", sSF_TrustLogon.IsUse),
									new SqlParameter("@OnLineId", sSF_TrustLogon.OnLineId),
									new SqlParameter("@OnLineKey", sSF_TrustLogon.OnLineKey),
									new SqlParameter("@UserId", sSF_TrustLogon.UserId),
									new SqlParameter("@OnLineSecret", sSF_TrustLogon.OnLineSecret)
            	        	    };

                // Passes on the int DBHelper.ExecuteCommand returns for the update instead of
                // discarding it.
                return DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 取所有SSF_TrustLogon实体对象
        /// </summary>
        /// <returns>返回IList</returns>
        public static IList<SSF_TrustLogon> GetAllSSF_TrustLogons()
        {
            // Goes through the seeding overload, so on an empty table this call inserts three
            // default rows before returning them, and on a database error it returns null rather
            // than throwing.
            string sql = "SELECT * FROM SSF_TrustLogon";

            return GetSSF_TrustLogonsBySql(sql);
        }

        /// <summary>
        /// 根据主键id取一个SSF_TrustLogon实体对象
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns>返回IList</returns>
        public static SSF_TrustLogon GetSSF_TrustLogonById(int id)
        {
            string sql = "SELECT * FROM SSF_TrustLogon WHERE Id = @Id";

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));

                // The entity is created before the loop, so when no row matches the method returns
                // an object with default property values instead of null; with several rows the
                // last one wins.
                SSF_TrustLogon sSF_TrustLogon = new SSF_TrustLogon();
                foreach (DataRow dr in dt.Rows)
                {
                            // Each column is copied only when it is not DBNull and its text is not
                            // empty; otherwise the property keeps whatever the new entity started
                            // with.
                            if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                                sSF_TrustLogon.Id = (Int32)dr["Id"];
							if (dr["TLName"] != DBNull.Value && dr["TLName"].ToString() != "")
                                sSF_TrustLogon.TLName = (String)dr["TLName"];
							if (dr["IsUse"] != DBNull.Value && dr["IsUse"].ToString() != "")
                                sSF_TrustLogon.IsUse = (Int32)dr["IsUse"];
							if (dr["OnLineId"] != DBNull.Value && dr["OnLineId"].ToString() != "")
                                sSF_TrustLogon.OnLineId = (String)dr["OnLineId"];
							if (dr["OnLineKey"] != DBNull.Value && dr["OnLineKey"].ToString() != "")
                                sSF_TrustLogon.OnLineKey = (String)dr["OnLineKey"];
							if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                                sSF_TrustLogon.UserId = (String)dr["UserId"];
							if (dr["OnLineSecret"] != DBNull.Value && dr["OnLineSecret"].ToString() != "")
                                sSF_TrustLogon.OnLineSecret = (String)dr["OnLineSecret"];
                }
                return sSF_TrustLogon;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据sql语句取一组SSF_TrustLogon实体对象
        /// </summary>
        /// <param name="safeSql">完整sql语句</param>
        /// <returns>返回IList</returns>
        public static IList<SSF_TrustLogon> GetSSF_TrustLogonsBySql(string safeSql)
        {
            // Maps every row returned by a complete SQL statement into a new entity, in result
            // order.
            List<SSF_TrustLogon> sSF_TrustLogons = new List<SSF_TrustLogon>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                SSF_TrustLogon sSF_TrustLogon;
                foreach (DataRow dr in dt.Rows)
                {
                    sSF_TrustLogon = new SSF_TrustLogon();
							if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                                sSF_TrustLogon.Id = (Int32)dr["Id"];
							if (dr["TLName"] != DBNull.Value && dr["TLName"].ToString() != "")
                                sSF_TrustLogon.TLName = (String)dr["TLName"];
							if (dr["IsUse"] != DBNull.Value && dr["IsUse"].ToString() != "")
                                sSF_TrustLogon.IsUse = (Int32)dr["IsUse"];
							if (dr["OnLineId"] != DBNull.Value && dr["OnLineId"].ToString() != "")
                                sSF_TrustLogon.OnLineId = (String)dr["OnLineId"];
							if (dr["OnLineKey"] != DBNull.Value && dr["OnLineKey"].ToString() != "")
                                sSF_TrustLogon.OnLineKey = (String)dr["OnLineKey"];
							if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                                sSF_TrustLogon.UserId = (String)dr["UserId"];
							if (dr["OnLineSecret"] != DBNull.Value && dr["OnLineSecret"].ToString() != "")
                                sSF_TrustLogon.OnLineSecret = (String)dr["OnLineSecret"];
                    sSF_TrustLogons.Add(sSF_TrustLogon);
                }
				// An empty result triggers seeding for any statement passed in, including a
				// filtered one that merely matched nothing, so each such call inserts three more
				// rows.
				if(sSF_TrustLogons.Count == 0)
				{
					string idName = "";
					// Each of the three passes picks one fixed name: pass 0 the first, pass 1 the
					// second, and pass 2 the one in the final else branch.
					for(int i = 0;i<3;i++)
					{
						if(i==0)
						{
							idName = "淘宝";
						}
						else
						if(i==1)
						{
							idName = "支付宝";
						}
						else
						{
							idName = "qq";
						}
						// Each seed row is stored with IsUse 0, empty OnLineId and OnLineKey, and
						// NULL UserId and OnLineSecret.
						DBHelper.ExecuteCommand("Insert into "+"SSF_TrustLogon"+" (TLName,IsUse,OnLineId,OnLineKey,UserId,OnLineSecret) values ('"+idName+"', 0, '', '', NULL, NULL )");
					}
					// The same statement is run again so the list holds the rows as the database
					// now has them, including their generated Ids; if the statement filters them
					// out, the list stays empty.
					DataTable dt2 = DBHelper.GetDataSet(safeSql); 
					foreach (DataRow dr in dt2.Rows)
					{
						sSF_TrustLogon = new SSF_TrustLogon();
							// Same DBNull-and-empty check as above, so the seeded NULL and empty
							// columns leave those properties at their defaults.
							if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
								sSF_TrustLogon.Id = (Int32)dr["Id"];
							if (dr["TLName"] != DBNull.Value && dr["TLName"].ToString() != "")
								sSF_TrustLogon.TLName = (String)dr["TLName"];
							if (dr["IsUse"] != DBNull.Value && dr["IsUse"].ToString() != "")
								sSF_TrustLogon.IsUse = (Int32)dr["IsUse"];
							if (dr["OnLineId"] != DBNull.Value && dr["OnLineId"].ToString() != "")
								sSF_TrustLogon.OnLineId = (String)dr["OnLineId"];
							if (dr["OnLineKey"] != DBNull.Value && dr["OnLineKey"].ToString() != "")
								sSF_TrustLogon.OnLineKey = (String)dr["OnLineKey"];
							if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
								sSF_TrustLogon.UserId = (String)dr["UserId"];
							if (dr["OnLineSecret"] != DBNull.Value && dr["OnLineSecret"].ToString() != "")
								sSF_TrustLogon.OnLineSecret = (String)dr["OnLineSecret"];
						sSF_TrustLogons.Add(sSF_TrustLogon);
					}
				}
                return sSF_TrustLogons;
            }
            catch (Exception e)
            {
                // Unlike the other methods, a failure here is printed and turned into a null
                // return, so callers must check for null; seed rows inserted before a failure
                // remain in the table.
                Console.WriteLine(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 根据Sql语句取一组SSF_TrustLogon实体对象
        /// </summary>
        /// <param name="sql">带@参数的sql语句</param>
        /// <param name="values">存储过程的参数</param>
        /// <returns>返回IList</returns>
        public static IList<SSF_TrustLogon> GetSSF_TrustLogonsBySql(string sql, params SqlParameter[] values)
        {
            // Parameterized variant with the same per-column mapping but no seeding: an empty
            // result gives an empty list, and errors are rethrown.
            List<SSF_TrustLogon> sSF_TrustLogons = new List<SSF_TrustLogon>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);

                SSF_TrustLogon sSF_TrustLogon;
                foreach (DataRow dr in dt.Rows)
                {
                    sSF_TrustLogon = new SSF_TrustLogon();
							if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                                sSF_TrustLogon.Id = (Int32)dr["Id"];
							if (dr["TLName"] != DBNull.Value && dr["TLName"].ToString() != "")
                                sSF_TrustLogon.TLName = (String)dr["TLName"];
							if (dr["IsUse"] != DBNull.Value && dr["IsUse"].ToString() != "")
                                sSF_TrustLogon.IsUse = (Int32)dr["IsUse"];
							if (dr["OnLineId"] != DBNull.Value && dr["OnLineId"].ToString() != "")
                                sSF_TrustLogon.OnLineId = (String)dr["OnLineId"];
							if (dr["OnLineKey"] != DBNull.Value && dr["OnLineKey"].ToString() != "")
                                sSF_TrustLogon.OnLineKey = (String)dr["OnLineKey"];
							if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                                sSF_TrustLogon.UserId = (String)dr["UserId"];
							if (dr["OnLineSecret"] != DBNull.Value && dr["OnLineSecret"].ToString() != "")
                                sSF_TrustLogon.OnLineSecret = (String)dr["OnLineSecret"];
                    sSF_TrustLogons.Add(sSF_TrustLogon);
                }
                return sSF_TrustLogons;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
    }
}
