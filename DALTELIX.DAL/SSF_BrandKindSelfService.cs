/*
 * Reads and writes rows of the SSF_BrandKindSelf table, with columns Id, KindName and OrderId,
 * through DBHelper. Each row is mapped into an SSF_BrandKindSelf model. An insert returns the
 * stored row by reading the new identity from the same batch and then reloading it by Id.
 * GetMaxOrderInSSF_BrandKindSelf proposes the next OrderId, GetSSF_BrandKindSelfByOrderId lists
 * rows above a given OrderId, and UpdateSSF_BrandKindSelfById lowers one row's OrderId by one.
 * Errors are logged to the console and rethrown.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_BrandKindSelfService
    {
		
		//获取商品排序自增量
		public static SSF_BrandKindSelf GetMaxOrderInSSF_BrandKindSelf()
		{
			// On an empty table max() still returns one row holding NULL, and ToString turns that
			// into "". That case and a missing row both yield 1; otherwise the result is max + 1,
			// so a max of 7 gives 8.
			string sql = "select max(OrderId) from SSF_BrandKindSelf";
			try
			{
				SSF_BrandKindSelf ssf_BrandKindSelf = new SSF_BrandKindSelf();
				DataTable dt = DBHelper.GetDataSet(sql);
				if(dt.Rows.Count > 0)
				{
					if(dt.Rows[0][0].ToString() != "")
					{
						ssf_BrandKindSelf.OrderId = Convert.ToInt32(dt.Rows[0][0]) + 1;
					}
					else
					{
						ssf_BrandKindSelf.OrderId = 1;
					}
				}
				else
				{
					ssf_BrandKindSelf.OrderId = 1;
				}
				return ssf_BrandKindSelf;
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
				throw e;
			}
		}
     	#region 增删改操作及实体化
        public static SSF_BrandKindSelf AddSSF_BrandKindSelf(SSF_BrandKindSelf sSF_BrandKindSelf)
        {
            string sql = "INSERT SSF_BrandKindSelf (KindName, OrderId)VALUES (@KindName, @OrderId)";
		             // SELECT @@IDENTITY in the same batch returns the new Id as the scalar
		             // result, and that Id is used to reload the inserted row.
		             sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] values = { new SqlParameter("@KindName", sSF_BrandKindSelf.KindName), new SqlParameter("@OrderId", sSF_BrandKindSelf.OrderId) };
                int ssf_BrandKindSelfId = DBHelper.GetScalar(sql, values);
                
                
                // The returned object comes from a fresh read, not from the argument, so it
                // carries the Id the database assigned.
                return GetSSF_BrandKindSelfById(ssf_BrandKindSelfId);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Only the model's Id is used; every other field is ignored.
        /// </summary>
        public static void  DeleteSSF_BrandKindSelf(SSF_BrandKindSelf sSF_BrandKindSelf)
        {
            DeleteSSF_BrandKindSelfById(sSF_BrandKindSelf.Id);
        }
        
        public static void  DeleteSSF_BrandKindSelfById(int id)
        {
            string sql = "DELETE SSF_BrandKindSelf WHERE Id = @Id";
            try
            {
                SqlParameter[] values = { new SqlParameter("@Id", id) };
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static void ModifySSF_BrandKindSelf(SSF_BrandKindSelf sSF_BrandKindSelf)
        {
            string sql = "UPDATE SSF_BrandKindSelf SET KindName = @KindName, OrderId = @OrderId WHERE Id = @Id";
            try
            {
                SqlParameter[] values = { new SqlParameter("@Id", sSF_BrandKindSelf.Id),  
                new SqlParameter("@KindName", sSF_BrandKindSelf.KindName), new SqlParameter("@OrderId", sSF_BrandKindSelf.OrderId)
                };
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion
		
		#region 查询列表和实体
		public static IList<SSF_BrandKindSelf> GetAllSSF_BrandKindSelfs()
		{
			string sqlSafe = "SELECT * FROM SSF_BrandKindSelf";
			return GetSSF_BrandKindSelfsBySql(sqlSafe);
		}
		
		public static SSF_BrandKindSelf GetSSF_BrandKindSelfById(int id)
		{
			string sqlSafe = "SELECT * FROM SSF_BrandKindSelf WHERE Id = @Id";
			
			try
			{
				DataTable dt = DBHelper.GetDataSet(sqlSafe, new SqlParameter("@Id", id));
				// Returns null when no row has that Id. The foreach writes every row into the same
				// object, so if several rows came back the last one would win.
				if( dt.Rows.Count > 0 )
				{
					SSF_BrandKindSelf ssf_BrandKindSelf = new SSF_BrandKindSelf();
					
					foreach( DataRow row in dt.Rows )
					{
						// Direct casts require Id and OrderId to be SQL int and KindName to be
						// text; any other column type throws InvalidCastException.
						if(row["Id"] != DBNull.Value) ssf_BrandKindSelf.Id = (int)row["Id"];
							if(row["KindName"] != DBNull.Value) ssf_BrandKindSelf.KindName = (string)row["KindName"];
							if(row["OrderId"] != DBNull.Value) ssf_BrandKindSelf.OrderId = (int)row["OrderId"];
					}
					return ssf_BrandKindSelf;
				}
				return null;
			}
			catch ( Exception e )
			{
				Console.WriteLine(e.Message);
				throw e;
			}
		}

        /// <summary>
        /// Of the two overloads, a call with only a string binds here. GetAllSSF_BrandKindSelfs and
        /// GetSSF_BrandKindSelfByOrderId both reach this one and run their SQL text with no
        /// parameters.
        /// </summary>
        private static IList<SSF_BrandKindSelf> GetSSF_BrandKindSelfsBySql(string safeSql)
        {
            IList<SSF_BrandKindSelf> ssf_BrandKindSelfList = new List<SSF_BrandKindSelf>();

            try
            {
               DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_BrandKindSelf ssf_BrandKindSelf = new SSF_BrandKindSelf();
                    if (row["Id"] != DBNull.Value) ssf_BrandKindSelf.Id = (int)row["Id"];
                    if (row["KindName"] != DBNull.Value) ssf_BrandKindSelf.KindName = (string)row["KindName"];
                    if (row["OrderId"] != DBNull.Value) ssf_BrandKindSelf.OrderId = (int)row["OrderId"];
                    ssf_BrandKindSelfList.Add(ssf_BrandKindSelf);
                }
                return ssf_BrandKindSelfList;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

		private static IList<SSF_BrandKindSelf> GetSSF_BrandKindSelfsBySql(string sql, params SqlParameter[] values)
        {
            IList<SSF_BrandKindSelf> ssf_BrandKindSelfs = new List<SSF_BrandKindSelf>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {                    
					SSF_BrandKindSelf ssf_BrandKindSelf = new SSF_BrandKindSelf();
					if(row["Id"] != DBNull.Value) ssf_BrandKindSelf.Id = (int)row["Id"];
							if(row["KindName"] != DBNull.Value) ssf_BrandKindSelf.KindName = (string)row["KindName"];
							if(row["OrderId"] != DBNull.Value) ssf_BrandKindSelf.OrderId = (int)row["OrderId"];
					ssf_BrandKindSelfs.Add(ssf_BrandKindSelf);
                }
                return ssf_BrandKindSelfs;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion
		
		//获取OrderId大于指定值的品牌分类列表
		public static IList<SSF_BrandKindSelf> GetSSF_BrandKindSelfByOrderId(int orderId) {
			// orderId is an int, so Format writes plain digits. The comparison is strict: 3
			// returns rows with OrderId 4 and above.
			string sql = string.Format("select * from SSF_BrandKindSelf where OrderId>{0}",orderId);
			return GetSSF_BrandKindSelfsBySql(sql);
		}
		//将指定Id的OrderId减1
		public static void UpdateSSF_BrandKindSelfById(int id) {
			// The decrement runs on the server in one statement, so OrderId 5 becomes 4. An Id
			// with no row changes nothing and does not throw.
			string sql = string.Format("update SSF_BrandKindSelf set OrderId=OrderId-1 where Id={0}",id);
			try
			{
				DBHelper.ExecuteCommand(sql);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				throw e;
			}
		}
    }
}
