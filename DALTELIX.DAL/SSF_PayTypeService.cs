/*
 * Stores and looks up SSF_PayType rows through parameterized SQL run by DBHelper; each row has a
 * name, an OrderId used for sorting, IsOnline and Show flags, online id and key strings, ShuoMing,
 * UserId and IfType. The public list getters filter by Show and IsOnline, sort by OrderId, and
 * leave row mapping to a private helper. The single-row lookups by Id or by name map rows
 * themselves and return null when nothing matches. Adding inserts a row and rereads it by its new
 * identity through GetSSF_PayTypeById, two helpers resolve the Id of a row with a fixed
 * PayTypeName literal, and GetIfType reads one column by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.SqlClient;


using System.Security.Cryptography;
using DALTELIX.Models;


namespace DALTELIX.DAL
{
	/// <summary>
	/// Holds no fields; every call runs its own SQL, so the methods can be called in any order.
	/// </summary>
	public static class SSF_PayTypeService
	{


        /// <summary>    
        /// 添加SSF_PayType  
        /// </summary>    
        public static SSF_PayType AddSSF_PayType(SSF_PayType sSF_PayType)
        {
            // 预编译安全SQL语句     
             string safeSql =
                @"INSERT SSF_PayType (PayTypeName, OrderId, IsOnline, OnLineId, OnLineKey, ShuoMing, Show,UserId, IfType)
                VALUES (@PayTypeName, @OrderId, @IsOnline, @OnLineId, @OnLineKey, @ShuoMing, @Show,@UserId,@IfType)";

            // The trailing SELECT @@IDENTITY makes the batch's scalar result the identity value of
            // the inserted row, which becomes the id passed to GetSSF_PayTypeById.
            safeSql += " ; SELECT @@IDENTITY"; //返回插入自增列值的sql   

            // All nine columns are bound, so the insert writes the whole object. ADO.NET leaves
            // out a parameter whose Value is null, so a null string property here makes the server
            // report that parameter as not supplied.
            try
            {
				// 参数化列表
                SqlParameter[] paras =
                {  
                     new SqlParameter("@PayTypeName",sSF_PayType.PayTypeName), 
                     new SqlParameter("@OrderId",sSF_PayType.OrderId), 
                     new SqlParameter("@IsOnline",sSF_PayType.IsOnline), 
                     new SqlParameter("@OnLineId",sSF_PayType.OnLineId), 
                     new SqlParameter("@OnLineKey",sSF_PayType.OnLineKey), 
                     new SqlParameter("@ShuoMing",sSF_PayType.ShuoMing), 
                     new SqlParameter("@Show",sSF_PayType.Show),
                     new SqlParameter("@UserId",sSF_PayType.UserId),
                     new SqlParameter("@IfType",sSF_PayType.IfType)
                   };
                
                // 返回添加实体的id   
                int id = DBHelper.GetScalar(safeSql, paras);

                // 通过id获取这个实体   
                return GetSSF_PayTypeById(id);
            }
            catch (Exception err)
            {
                // The error message is logged and the same exception rethrown, so a failed insert
                // returns nothing.
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>     
        /// 删除SSF_PayType    
        /// </summary>    
        public static void DeleteSSF_PayType(SSF_PayType sSF_PayType)
        {
            // Only Id selects the row to delete.
            DeleteSSF_PayTypeById(sSF_PayType.Id);
        }

        /// <summary>     
        /// 根据id删除SSF_PayType    
        /// </summary>    
        public static void DeleteSSF_PayTypeById(int id)
        {
            // 预编译安全SQL语句   
            string safeSql = @"DELETE SSF_PayType WHERE Id = @Id";

            try
            {
				// 参数化添加表单值   
                SqlParameter[] paras =
                { 
                      new SqlParameter("@Id",id)
                   };
                // 返回受影响的行数   
                DBHelper.ExecuteCommand(safeSql, paras);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>     
        /// 修改SSF_PayType    
        /// </summary>    
        public static bool ModifySSF_PayType(SSF_PayType sSF_PayType)
        {
            // 预编译安全SQL语句   
            string safeSql =
                @"UPDATE SSF_PayType SET
                PayTypeName = @PayTypeName, 
                OrderId = @OrderId, 
                IsOnline = @IsOnline, 
                OnLineId = @OnLineId, 
                OnLineKey = @OnLineKey, 
                ShuoMing = @ShuoMing, 
                Show = @Show,
                UserId=@UserId,
                IfType=@IfType
                WHERE Id = @Id";

            // All columns are rewritten from the object, so a partial edit must start from a
            // stored copy.
            try
            {
				// 参数化添加表单值   
                SqlParameter[] paras =
                { 
                     new SqlParameter("@Id",sSF_PayType.Id), 
                     new SqlParameter("@PayTypeName",sSF_PayType.PayTypeName), 
                     new SqlParameter("@OrderId",sSF_PayType.OrderId), 
                     new SqlParameter("@IsOnline",sSF_PayType.IsOnline), 
                     new SqlParameter("@OnLineId",sSF_PayType.OnLineId), 
                     new SqlParameter("@OnLineKey",sSF_PayType.OnLineKey), 
                     new SqlParameter("@ShuoMing",sSF_PayType.ShuoMing), 
                     new SqlParameter("@Show",sSF_PayType.Show),
                     new SqlParameter("@UserId", sSF_PayType.UserId),
                     new SqlParameter("@IfType", sSF_PayType.IfType)
                   };
                // 返回受影响的行数   
                DBHelper.ExecuteCommand(safeSql, paras);
                
                // Returns true whenever ExecuteCommand does not throw, whether or not a row with
                // that Id existed; the result only signals that no exception occurred.
                return true;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>     
        /// 获取所有SSF_PayTypes    
        /// </summary>    
        public static IList<SSF_PayType> GetAllSSF_PayTypes()
        {
            // Sorting by OrderId ascending sets the order; for example, rows with OrderId 3, 1, 2
            // come back as 1, 2, 3.
            string safeSql = @"SELECT * FROM SSF_PayType order by OrderId asc";
            return GetSSF_PayTypesBySql(safeSql);
        }

        /// <summary>     
        /// 获取所有SSF_PayTypes    
        /// </summary>    
        public static IList<SSF_PayType> GetAllSSF_PayTypesShow()
        {
            // Only rows whose Show equals 1 are returned; any other value, NULL included, is
            // excluded.
            string safeSql = @"SELECT * FROM SSF_PayType where Show=1 order by OrderId asc";
            return GetSSF_PayTypesBySql(safeSql);
        }

        /// <summary>     
        /// 根据id获取SSF_PayType    
        /// </summary>    
        public static SSF_PayType GetSSF_PayTypeById(int id)
        {
            // 预编译安全SQL语句   
            string safeSql = @"SELECT * FROM SSF_PayType WHERE Id = @Id";

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id",id));

                // An empty result returns null here, unlike the by-id getters of the other
                // services. AddSSF_PayType passes this result straight back, so its caller gets
                // null if the reread finds no row.
                if (dt.Rows.Count > 0)
                {
                    SSF_PayType sSF_PayType = new SSF_PayType();

                    // If several rows matched, later rows overwrite earlier ones field by field.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Besides DBNull, a value whose text is empty is skipped, so an empty
                        // string column leaves its property at the default (null for strings).
                        // Numeric values never format as empty, so for them the test reduces to
                        // the DBNull check.
                        if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                            sSF_PayType.Id = (int)dr["Id"];
                        if (dr["PayTypeName"] != DBNull.Value && dr["PayTypeName"].ToString() != "")
                            sSF_PayType.PayTypeName = (string)dr["PayTypeName"];
                        if (dr["OrderId"] != DBNull.Value && dr["OrderId"].ToString() != "")
                            sSF_PayType.OrderId = (int)dr["OrderId"];
                        // IsOnline and Show are unboxed as int, so those columns must hold int
                        // values; any other stored type throws InvalidCastException.
                        if (dr["IsOnline"] != DBNull.Value && dr["IsOnline"].ToString() != "")
                            sSF_PayType.IsOnline = (int)dr["IsOnline"];
                        if (dr["OnLineId"] != DBNull.Value && dr["OnLineId"].ToString() != "")
                            sSF_PayType.OnLineId = (string)dr["OnLineId"];
                        if (dr["OnLineKey"] != DBNull.Value && dr["OnLineKey"].ToString() != "")
                            sSF_PayType.OnLineKey = (string)dr["OnLineKey"];
                        if (dr["ShuoMing"] != DBNull.Value && dr["ShuoMing"].ToString() != "")
                            sSF_PayType.ShuoMing = (string)dr["ShuoMing"];
                        if (dr["Show"] != DBNull.Value && dr["Show"].ToString() != "")
                            sSF_PayType.Show = (int)dr["Show"];
                        if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                            sSF_PayType.UserId = (string)dr["UserId"];
                        if (dr["IfType"] != DBNull.Value && dr["IfType"].ToString() != "")
                            sSF_PayType.IfType = (int)dr["IfType"];
                    }

                    return sSF_PayType;
                }
                return null;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// Uses the same mapping as GetSSF_PayTypeById but matches on PayTypeName. With duplicate
        /// names, the fields of the last row returned win, and no match gives null.
        /// </summary>
        public static SSF_PayType GetSSF_PayTypeByName(string name)
        {
            // 预编译安全SQL语句   
            string safeSql = @"SELECT * FROM SSF_PayType WHERE PayTypeName = @PayTypeName";

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@PayTypeName", name));

                if (dt.Rows.Count > 0)
                {
                    SSF_PayType sSF_PayType = new SSF_PayType();

                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                            sSF_PayType.Id = (int)dr["Id"];
                        if (dr["PayTypeName"] != DBNull.Value && dr["PayTypeName"].ToString() != "")
                            sSF_PayType.PayTypeName = (string)dr["PayTypeName"];
                        if (dr["OrderId"] != DBNull.Value && dr["OrderId"].ToString() != "")
                            sSF_PayType.OrderId = (int)dr["OrderId"];
                        if (dr["IsOnline"] != DBNull.Value && dr["IsOnline"].ToString() != "")
                            sSF_PayType.IsOnline = (int)dr["IsOnline"];
                        if (dr["OnLineId"] != DBNull.Value && dr["OnLineId"].ToString() != "")
                            sSF_PayType.OnLineId = (string)dr["OnLineId"];
                        if (dr["OnLineKey"] != DBNull.Value && dr["OnLineKey"].ToString() != "")
                            sSF_PayType.OnLineKey = (string)dr["OnLineKey"];
                        if (dr["ShuoMing"] != DBNull.Value && dr["ShuoMing"].ToString() != "")
                            sSF_PayType.ShuoMing = (string)dr["ShuoMing"];
                        if (dr["Show"] != DBNull.Value && dr["Show"].ToString() != "")
                            sSF_PayType.Show = (int)dr["Show"];
                        if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                            sSF_PayType.UserId = (string)dr["UserId"];
                        if (dr["IfType"] != DBNull.Value && dr["IfType"].ToString() != "")
                            sSF_PayType.IfType = (int)dr["IfType"];
                    }

                    return sSF_PayType;
                }
                return null;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        public static int GetSSF_PayTypeHDFK()
        {
            // 预编译安全SQL语句   
            string safeSql = @"SELECT * FROM SSF_PayType WHERE PayTypeName = @PayTypeName";

            try
            {
                // The name is a fixed literal bound as a parameter; the result depends on a row
                // with exactly that PayTypeName existing.
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@PayTypeName", "货到付款"));

                // Returns 0 when no row has that name; if several rows share it, the Id of the
                // last one read wins.
                int payTypeId = 0;

                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                        payTypeId = (int)dr["Id"];
                }

                return payTypeId;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>
        /// The same lookup as GetSSF_PayTypeHDFK with a different fixed name; this literal is the
        /// one GetAllSSF_PayTypesOnlinea excludes.
        /// </summary>
        public static int GetSSF_PayTypeYFK()
        {
            // 预编译安全SQL语句   
            string safeSql = @"SELECT * FROM SSF_PayType WHERE PayTypeName = @PayTypeName";

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@PayTypeName", "预存款支付"));

                int payTypeId = 0;

                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                        payTypeId = (int)dr["Id"];
                }

                return payTypeId;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>   
        /// 执行传入进来的预编译SQL语句返回实体列表   
        /// </summary>   
        /// <param name="safeSql">预编译SQL语句</param>   
        /// <returns>SSF_PayType列表</returns>   
        private static IList<SSF_PayType> GetSSF_PayTypesBySql(string safeSql)
        {
            // An empty result yields an empty list.
            IList<SSF_PayType> list=new List<SSF_PayType>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                SSF_PayType sSF_PayType ;

                foreach (DataRow dr in dt.Rows)
                {
                    // A new object for each row, so list entries stay distinct.
                    sSF_PayType= new SSF_PayType();

                    // Unlike the single-row getters, only DBNull is skipped here, so an empty text
                    // value is copied as is rather than left null.
                    if (dr["Id"] != DBNull.Value)
                        sSF_PayType.Id = (int)dr["Id"];
                    if (dr["PayTypeName"] != DBNull.Value)
                        sSF_PayType.PayTypeName = (string)dr["PayTypeName"];
                    if (dr["OrderId"] != DBNull.Value)
                        sSF_PayType.OrderId = (int)dr["OrderId"];
                    if (dr["IsOnline"] != DBNull.Value)
                        sSF_PayType.IsOnline = (int)dr["IsOnline"];
                    if (dr["OnLineId"] != DBNull.Value)
                        sSF_PayType.OnLineId = (string)dr["OnLineId"];
                    if (dr["OnLineKey"] != DBNull.Value)
                        sSF_PayType.OnLineKey = (string)dr["OnLineKey"];
                    if (dr["ShuoMing"] != DBNull.Value)
                        sSF_PayType.ShuoMing = (string)dr["ShuoMing"];
                    if (dr["Show"] != DBNull.Value)
                        sSF_PayType.Show = (int)dr["Show"];
                    if (dr["UserId"] != DBNull.Value)
                        sSF_PayType.UserId = (string)dr["UserId"];

                    // IfType is the one field here that also skips empty text; for an int column
                    // this acts the same as the DBNull test.
                    if (dr["IfType"] != DBNull.Value && dr["IfType"].ToString() != "")
                        sSF_PayType.IfType = (int)dr["IfType"];

                    list.Add(sSF_PayType);
                }

                return list;
            }
            catch (Exception err)
            {
                // Logged and then rethrown, so callers still see the exception from the failing
                // call.
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        /// <summary>   
        /// 执行传入进来的预编译SQL语句返回实体列表   
        /// </summary>   
        private static IList<SSF_PayType> GetSSF_PayTypesBySql(string sql,params SqlParameter[] values)
        {
            IList<SSF_PayType> list = new List<SSF_PayType>();
            try
            {
                // values go to DBHelper unchanged; the mapping matches the parameterless overload.
                DataTable dt = DBHelper.GetDataSet(sql, values);

                SSF_PayType sSF_PayType;

                foreach (DataRow dr in dt.Rows)
                {
                    sSF_PayType = new SSF_PayType();

                    if (dr["Id"] != DBNull.Value)
                        sSF_PayType.Id = (int)dr["Id"];
                    if (dr["PayTypeName"] != DBNull.Value)
                        sSF_PayType.PayTypeName = (string)dr["PayTypeName"];
                    if (dr["OrderId"] != DBNull.Value)
                        sSF_PayType.OrderId = (int)dr["OrderId"];
                    if (dr["IsOnline"] != DBNull.Value)
                        sSF_PayType.IsOnline = (int)dr["IsOnline"];
                    if (dr["OnLineId"] != DBNull.Value)
                        sSF_PayType.OnLineId = (string)dr["OnLineId"];
                    if (dr["OnLineKey"] != DBNull.Value)
                        sSF_PayType.OnLineKey = (string)dr["OnLineKey"];
                    if (dr["ShuoMing"] != DBNull.Value)
                        sSF_PayType.ShuoMing = (string)dr["ShuoMing"];
                    if (dr["Show"] != DBNull.Value)
                        sSF_PayType.Show = (int)dr["Show"];
                    if (dr["UserId"] != DBNull.Value)
                        sSF_PayType.UserId = (string)dr["UserId"];

                    if (dr["IfType"] != DBNull.Value && dr["IfType"].ToString() != "")
                        sSF_PayType.IfType = (int)dr["IfType"];

                    list.Add(sSF_PayType);
                }
                return list;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }

        public static IList<SSF_PayType> GetAllSSF_PayTypesOnline()
        {
            // Filters on IsOnline alone, so rows whose Show is not 1 are still included.
            string safeSql = @"SELECT * FROM SSF_PayType where IsOnline=1 order by OrderId asc";
            return GetSSF_PayTypesBySql(safeSql);
        }

        public static IList<SSF_PayType> GetAllSSF_PayTypesOnlinea()
        {
            // Requires Show=1 and IsOnline=1, and excludes the row whose name is the literal
            // GetSSF_PayTypeYFK looks up; here that literal is inline SQL text, not a parameter.
            string safeSql = @"SELECT * FROM SSF_PayType where Show=1 and IsOnline=1 and PayTypeName<>'预存款支付' order by OrderId asc";
            return GetSSF_PayTypesBySql(safeSql);
        }

        public static int GetIfType(int Id)
        {
            // string.Format has no format items here, so the text passes through unchanged and @Id
            // is bound as a parameter.
            string safeSql = string.Format(@"select IfType from SSF_PayType where Id=@Id");
            // The single IfType value that GetScalar reads is returned as the method's int result.
            return DBHelper.GetScalar(safeSql, new SqlParameter("@Id", Id));
        }
	}
}
