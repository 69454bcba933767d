/*
 * Reads and writes SSF_OtherPic rows, which pair a ProNumber with a Pic and a NormalPic value,
 * through DBHelper and parameterized SQL. Entity lookups map DataRows to SSF_OtherPic objects, and
 * Id is unboxed as Int64. GetSSF_OtherPicsByProNumbers returns plain string lists through
 * GetSSF_OtherPicsBySqls, which first reads the column named Pic. If reading that column fails, it
 * runs the query again and reads NormalPic, and this is how one helper serves both single-column
 * queries. Rows can be deleted either by Id or in bulk by ProNumber.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Data.Common;

namespace DALTELIX.DAL
{
	/// <summary>
	/// SSF_OtherPic数据访问操作类
	/// </summary>
	public static class SSF_OtherPicService
	{
		#region 新增方法

        /// <summary>
        /// 添加记录到SSF_OtherPic表
        /// </summary>
        /// <param name="sSF_OtherPic">SSF_OtherPic实体</param>
        /// <returns>新添加的SSF_OtherPic实体</returns>
        public static SSF_OtherPic AddSSF_OtherPic(SSF_OtherPic sSF_OtherPic)
        {
            //创建预处理语句
            string safeSql = @"INSERT SSF_OtherPic (ProNumber, Pic,NormalPic)VALUES (@ProNumber, @Pic,@NormalPic)";

            //构造查询新添加对象的语句
            safeSql += @" ; SELECT @@IDENTITY";

            // The inserted row is read back by the id that SELECT @@IDENTITY returns.
            // GetSSF_OtherPicById returns a default-filled object rather than null when no row is
            // found.
            try
            {
                //构造参数集合
                SqlParameter[] sqlParam = new SqlParameter[]{
				    new SqlParameter("@ProNumber", sSF_OtherPic.ProNumber),
				    new SqlParameter("@Pic", sSF_OtherPic.Pic),
				    new SqlParameter("@NormalPic", sSF_OtherPic.NormalPic),};
                int Id = DBHelper.GetScalar(safeSql, sqlParam);
                return SSF_OtherPicService.GetSSF_OtherPicById(Id);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

		#region 删除方法

        /// <summary>
        /// 删除SSF_OtherPic表中的一条记录
        /// </summary>
        /// <param name="sSF_OtherPic">SSF_OtherPic实体</param>
        public static void DeleteSSF_OtherPic(SSF_OtherPic sSF_OtherPic)
        {
            // The entity's Id is passed on as Int64. A null entity throws NullReferenceException.
            SSF_OtherPicService.DeleteSSF_OtherPicById(sSF_OtherPic.Id);
        }

        /// <summary>
        /// 删除SSF_OtherPic表中的一条记录
        /// </summary>
        /// <param name="Id">编号</param>
        public static void DeleteSSF_OtherPicById(Int64 Id)
        {
            //构造预处理语句
            string safeSql = @"DELETE SSF_OtherPic WHERE Id = @Id";

            try
            {
                //构造参数
                SqlParameter[] sqlParam = new SqlParameter[]{              
				    new SqlParameter("@Id", Id)
                };
                // An Id that matches no row deletes nothing, and no count is returned.
                DBHelper.ExecuteCommand(safeSql, sqlParam);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

		#region 修改方法

        /// <summary>
        /// 修改SSF_OtherPic表中的一条记录
        /// </summary>
        /// <param name="sSF_OtherPic">SSF_OtherPic实体</param>
        public static void ModifySSF_OtherPic(SSF_OtherPic sSF_OtherPic)
        {

            //构造预处理语句
            string safeSql = @"UPDATE SSF_OtherPic SET ProNumber = @ProNumber, Pic = @Pic, NormalPic = @NormalPic WHERE Id = @Id";

            // Id picks the row, and ProNumber, Pic and NormalPic are all overwritten from the
            // entity.
            try
            {
                //构造参数
                SqlParameter[] sqlParam = new SqlParameter[]{
				    new SqlParameter("@Id", sSF_OtherPic.Id),
				    new SqlParameter("@ProNumber", sSF_OtherPic.ProNumber),
				    new SqlParameter("@Pic", sSF_OtherPic.Pic),
				    new SqlParameter("@NormalPic", sSF_OtherPic.NormalPic)};
                DBHelper.ExecuteCommand(safeSql, sqlParam);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

		#region 查询方法

        /// <summary>
        /// 查询SSF_OtherPic表中的全部记录
        /// </summary>
        /// <returns>IList<SSF_OtherPic></returns>
        public static IList<SSF_OtherPic> GetAllSSF_OtherPics()
        {
            string safeSql = @"SELECT * FROM SSF_OtherPic";
            return GetSSF_OtherPicsBySql(safeSql);
        }

        /// <summary>
        /// 根据产品编号查询SSF_OtherPic表中的记录
        /// </summary>
        /// <returns>IList<SSF_OtherPic></returns>
        public static IList<SSF_OtherPic> GetSSF_OtherPicsByProNumber(string pronumber)
        {
            string safeSql = @"SELECT * FROM SSF_OtherPic where ProNumber=@ProNumber";
            // A null pronumber is sent as an empty string, so it matches rows whose ProNumber is
            // empty.
            return GetSSF_OtherPicsBySql(safeSql, new SqlParameter("@ProNumber", (object)pronumber ?? string.Empty));
        }

        public static List<string> GetSSF_OtherPicsByProNumbers(string pronumber,out List<string> noPic)
        {
            string safeSql = @"SELECT Pic FROM SSF_OtherPic where ProNumber=@ProNumber";

            string safeSqls = @"SELECT NormalPic FROM SSF_OtherPic where ProNumber=@ProNumber";

            // The out list is filled first from the NormalPic query, then the return value comes
            // from the Pic query. These are two separate queries with no ORDER BY.
            noPic = GetSSF_OtherPicsBySqls(safeSqls, pronumber);
            return GetSSF_OtherPicsBySqls(safeSql, pronumber);
        }


        /// <summary>
        /// 查询SSF_OtherPic表中的指定记录
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>SSF_OtherPic</returns>
        public static SSF_OtherPic GetSSF_OtherPicById(Int64 Id)
        {
            string safeSql = @"SELECT * FROM SSF_OtherPic WHERE Id = @Id";

            try
            {
                // The entity is created before the loop, so a missing Id gives default values
                // rather than null. If more than one row came back, the last one would win.
                DataTable table = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", Id));
                SSF_OtherPic sSF_OtherPic = new SSF_OtherPic();

                foreach (DataRow row in table.Rows)
                {
                    // Id is unboxed as Int64, so the stored value must be a 64-bit integer.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_OtherPic.Id = (Int64)row["Id"];
                    if (row["ProNumber"] != DBNull.Value && row["ProNumber"].ToString() != "") sSF_OtherPic.ProNumber = (string)row["ProNumber"];
                    if (row["Pic"] != DBNull.Value && row["Pic"].ToString() != "") sSF_OtherPic.Pic = (string)row["Pic"];
                    if (row["NormalPic"] != DBNull.Value && row["NormalPic"].ToString() != "") sSF_OtherPic.NormalPic = (string)row["NormalPic"];
                }

                return sSF_OtherPic;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据自定义sql查询SSF_OtherPic表中的图片路径
        /// </summary>
        /// <param name="safeSql"> Sql语句</param>
        /// <param name="pronumber">产品编号</param>
        /// <returns>List<string></returns>
        private static List<string> GetSSF_OtherPicsBySqls(string safeSql, string pronumber)
        {
            // Takes a query that selects one column, either Pic or NormalPic. The catch block
            // decides which one is read.
            List<string> items = new List<string>();
           
            
            try
            {
                DataTable table = DBHelper.GetDataSet(safeSql, new SqlParameter("@ProNumber", (object)pronumber ?? string.Empty));
               
                foreach (DataRow row in table.Rows)
                {
                    SSF_OtherPic sSF_OtherPic = new SSF_OtherPic();
                    // For the NormalPic query, the Pic column is missing, so this indexer throws
                    // on the first row and the catch block takes over with the list still empty.
                    // If the query returns no rows, nothing throws and an empty list is returned.
                    if (row["Pic"] != DBNull.Value) items.Add((string)row["Pic"]) ;
                }

                return items;
            }
            catch (Exception)
            {
                // The same SQL runs again here, and the NormalPic column is read instead. Unlike
                // the other catch blocks, this one neither writes to the console nor rethrows.
                DataTable table = DBHelper.GetDataSet(safeSql, new SqlParameter("@ProNumber", (object)pronumber ?? string.Empty));

                foreach (DataRow row in table.Rows)
                {
                    SSF_OtherPic sSF_OtherPic = new SSF_OtherPic();
                    if (row["NormalPic"] != DBNull.Value) items.Add((string)row["NormalPic"]);
                }

                return items;
            }
        }
        /// <summary>
        /// 根据自定义sql查询SSF_OtherPic表中的记录
        /// </summary>
        /// <param name="safeSql">预处理sql语句</param>
        /// <returns>IList<SSF_OtherPic></returns>
        private static IList<SSF_OtherPic> GetSSF_OtherPicsBySql(string safeSql)
        {
            List<SSF_OtherPic> items = new List<SSF_OtherPic>();
            try
            {
                DataTable table = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in table.Rows)
                {
                    SSF_OtherPic sSF_OtherPic = new SSF_OtherPic();
                    // Only DBNull is checked here, so empty strings are copied into the entity as
                    // they are.
                    if (row["Id"] != DBNull.Value) sSF_OtherPic.Id = (Int64)row["Id"];
                    if (row["ProNumber"] != DBNull.Value) sSF_OtherPic.ProNumber = (string)row["ProNumber"];
                    if (row["Pic"] != DBNull.Value) sSF_OtherPic.Pic = (string)row["Pic"];
                    if (row["NormalPic"] != DBNull.Value) sSF_OtherPic.NormalPic = (string)row["NormalPic"];

                    items.Add(sSF_OtherPic);
                }

                return items;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据自定义sql查询SSF_OtherPic表中的记录
        /// </summary>
        /// <param name="sql">带参数的预处理sql语句</param>
        /// <param name="values">参数列表，将根据该参数查询</param>
        /// <returns>IList<SSF_OtherPic></returns>
        private static IList<SSF_OtherPic> GetSSF_OtherPicsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_OtherPic> items = new List<SSF_OtherPic>();
            try
            {
                // Same row mapping as the parameterless helper, with the parameters passed on to
                // DBHelper.
                DataTable table = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in table.Rows)
                {
                    SSF_OtherPic sSF_OtherPic = new SSF_OtherPic();
                    if (row["Id"] != DBNull.Value) sSF_OtherPic.Id = (Int64)row["Id"];
                    if (row["ProNumber"] != DBNull.Value) sSF_OtherPic.ProNumber = (string)row["ProNumber"];
                    if (row["Pic"] != DBNull.Value) sSF_OtherPic.Pic = (string)row["Pic"];
                    if (row["NormalPic"] != DBNull.Value) sSF_OtherPic.NormalPic = (string)row["NormalPic"];

                    items.Add(sSF_OtherPic);
                }

                return items;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
         /// <summary>
        /// 删除SSF_OtherPic表中的一条记录
        /// </summary>
        /// <param name="id">产品编号</param>
        public static void DeleteSSF_OtherPicByProId(string id)
        {
            //构造预处理语句
            string safeSql = @"DELETE SSF_OtherPic WHERE ProNumber = @Id";

            // The parameter is named @Id but is matched against ProNumber, so every row with that
            // ProNumber is deleted, not just one.
            try
            {
                //构造参数
                SqlParameter[] sqlParam = new SqlParameter[]{              
				    new SqlParameter("@Id", id)
                };
                DBHelper.ExecuteCommand(safeSql, sqlParam);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion

	}
}
