/*
 * Keeps the SSF_FriendLink table, whose rows hold a name, address, icon, OrderId position and
 * IsDisplay flag. An insert reloads the new row by its identity value, a lookup by Id returns null
 * when nothing matches, and list reads go through two private mapping helpers. OrderId drives
 * ordering: the full list sorts it ascending, and the display list keeps only IsDisplay = 1 rows,
 * sorted descending. GetMaxOrderId reads the highest position, GetFriendLinkByOrderId selects the
 * rows after a position, and UpdateFriendLinkById moves one row back one place. Database errors
 * are printed to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using DALTELIX.Models;
namespace DALTELIX.DAL
{
    public static class SSF_FriendLinkService
    {
        /// <summary>
        /// 存储好友链接相关信息
        /// </summary>
        /// <param name="sSF_FriendLink"></param>
        /// <returns></returns>
        public static SSF_FriendLink AddSSF_FriendLink(SSF_FriendLink sSF_FriendLink)
        {
            // Id is left out of the column list, because the database generates it. The SELECT
            // @@IDENTITY appended next returns that generated value for this session.
            string safeSql = @"INSERT SSF_FriendLink
								(FName,
								 NetAddress,
								 Icon,
								 OrderId,
                                 IsDisplay)
						VALUES (@FName, @NetAddress, @Icon, @OrderId, @IsDisplay)";
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = new SqlParameter[]{
                    new SqlParameter("@FName", sSF_FriendLink.FName),
                    new SqlParameter("@NetAddress", sSF_FriendLink.NetAddress),
                    new SqlParameter("@Icon", sSF_FriendLink.Icon),
                    new SqlParameter("@OrderId", sSF_FriendLink.OrderId),
                    new SqlParameter("@IsDisplay", sSF_FriendLink.IsDisplay)
                };
                // GetScalar's int result is treated as the new Id.
                int ssF_FriendLinkId = DBHelper.GetScalar(safeSql, values);
                // The row is re-read so the caller gets the stored values. GetSSF_FriendLinkById
                // returns null if that read finds no row.
                return GetSSF_FriendLinkById(ssF_FriendLinkId);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }
        /// <summary>
        /// 删除好友链接相关信息
        /// </summary>
        /// <param name="sSF_FriendLink"></param>
        public static void DeleteSSF_FriendLink(SSF_FriendLink sSF_FriendLink)
        {
            // Only the Id of the passed object is used to pick the row to delete.
            DeleteSSF_FriendLinkById(sSF_FriendLink.Id);
        }

        /// <summary>
        /// 删除好友链接相关信息
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_FriendLinkById(int id)
        {
            // The match is by Id only. An Id that is not present deletes nothing, and the
            // statement raises no error for it.
            string safeSql = @"DELETE SSF_FriendLink WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
						new SqlParameter("@Id", id)
			            };
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 修改好友链接相关信息
        /// </summary>
        /// <param name="sSF_FriendLink"></param>
        public static void ModifySSF_FriendLink(SSF_FriendLink sSF_FriendLink)
        {
            // All five non-key columns are overwritten, including OrderId and IsDisplay, so
            // passing an object with a stale OrderId changes the link's position.
            string safeSql = @"UPDATE SSF_FriendLink SET
								    FName = @FName,
								    NetAddress = @NetAddress,
								    Icon = @Icon,
								    OrderId = @OrderId,
                                    IsDisplay = @IsDisplay WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
						    new SqlParameter("@Id", sSF_FriendLink.Id),
						    new SqlParameter("@FName", sSF_FriendLink.FName),
						    new SqlParameter("@NetAddress", sSF_FriendLink.NetAddress),
						    new SqlParameter("@Icon", sSF_FriendLink.Icon),
						    new SqlParameter("@OrderId", sSF_FriendLink.OrderId),
						    new SqlParameter("@IsDisplay", sSF_FriendLink.IsDisplay)
			            };
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 读取所有好友链接相关信息
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_FriendLink> GetAllSSF_FriendLinks()
        {
            // Sorts ascending by OrderId, so the link with the lowest position comes first.
            string safeSql = "SELECT * FROM SSF_FriendLink order by OrderId";
            return GetSSF_FriendLinksBySql(safeSql);
        }


        /// <summary>
        /// 读取所有好友链接相关信息
        /// </summary>
        /// <returns></returns>
        public static List<SSF_FriendLink> GetAllSSF_FriendLinksShow()
        {
            // Only rows whose IsDisplay equals 1 are kept, with the highest OrderId first. For
            // example, a link at 9 comes before a link at 3.
            string safeSql = "SELECT * FROM SSF_FriendLink where IsDisplay=1 order by OrderId desc";
            // ToList turns the helper's IList result into the List type this method declares.
            return GetSSF_FriendLinksBySql(safeSql).ToList();
        }
        /// <summary>
        /// 根据ID读取好友链接相关信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_FriendLink GetSSF_FriendLinkById(int id)
        {
            string safeSql = "SELECT * FROM SSF_FriendLink WHERE Id = @Id";
            try
            {
                System.Data.DataTable dt =
            DBHelper.GetDataSet(safeSql, new SqlParameter[] { new SqlParameter("@Id", id) });
                // With no matching row, this returns null, unlike the currency and help-type
                // lookups, which return an empty object.
                if (dt.Rows.Count > 0)
                {
                    SSF_FriendLink sSF_FriendLink = new SSF_FriendLink();
                    // If several rows came back, each would overwrite the same object, and the
                    // last row read would win.
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        // Both DBNull and empty text are skipped here. An empty FName therefore
                        // stays unset, while the list helpers below would copy it.
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                            sSF_FriendLink.Id = (int)(row["Id"]);
                        if (row["FName"] != DBNull.Value && row["FName"].ToString() != "")
                            sSF_FriendLink.FName = (string)(row["FName"]);
                        if (row["NetAddress"] != DBNull.Value && row["NetAddress"].ToString() != "")
                            sSF_FriendLink.NetAddress = (string)(row["NetAddress"]);
                        if (row["Icon"] != DBNull.Value && row["Icon"].ToString() != "")
                            sSF_FriendLink.Icon = (string)(row["Icon"]);
                        if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "")
                            sSF_FriendLink.OrderId = (int)(row["OrderId"]);
                        if (row["IsDisplay"] != DBNull.Value && row["IsDisplay"].ToString() != "")
                            sSF_FriendLink.IsDisplay = (int)(row["IsDisplay"]);
                    }
                    return sSF_FriendLink;
                }
                return null;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }


        /// <summary>
        /// 根据SQL读取好友链接相关信息
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        static IList<SSF_FriendLink> GetSSF_FriendLinksBySql(string safeSql)
        {
            // Private helper that runs the given SQL text without parameters. Only this class can
            // call it.
            List<SSF_FriendLink> SSF_FriendLinks = new List<SSF_FriendLink>();
            try
            {
                System.Data.DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    SSF_FriendLink sSF_FriendLink = new SSF_FriendLink();
                    // Only DBNull is tested, so empty strings are copied as they are.
                    if (row["Id"] != DBNull.Value)
                        sSF_FriendLink.Id = (int)(row["Id"]);
                    if (row["FName"] != DBNull.Value)
                        sSF_FriendLink.FName = (string)(row["FName"]);
                    if (row["NetAddress"] != DBNull.Value)
                        sSF_FriendLink.NetAddress = (string)(row["NetAddress"]);
                    if (row["Icon"] != DBNull.Value)
                        sSF_FriendLink.Icon = (string)(row["Icon"]);
                    // The (int) casts unbox the values, so OrderId and IsDisplay must come back as
                    // int columns. Any other column type throws InvalidCastException.
                    if (row["OrderId"] != DBNull.Value)
                        sSF_FriendLink.OrderId = (int)(row["OrderId"]);
                    if (row["IsDisplay"] != DBNull.Value)
                        sSF_FriendLink.IsDisplay = (int)(row["IsDisplay"]);
                    SSF_FriendLinks.Add(sSF_FriendLink);
                }
                return SSF_FriendLinks;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }

        /// <summary>
        /// 根据SQL读取好友链接相关信息
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        static IList<SSF_FriendLink> GetSSF_FriendLinksBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_FriendLink> SSF_FriendLinks = new List<SSF_FriendLink>();
            try
            {
                // Same mapping as the one-argument helper, with the parameters passed to DBHelper
                // along with the SQL.
                System.Data.DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    SSF_FriendLink sSF_FriendLink = new SSF_FriendLink();
                    if (row["Id"] != DBNull.Value)
                        sSF_FriendLink.Id = (int)(row["Id"]);
                    if (row["FName"] != DBNull.Value)
                        sSF_FriendLink.FName = (string)(row["FName"]);
                    if (row["NetAddress"] != DBNull.Value)
                        sSF_FriendLink.NetAddress = (string)(row["NetAddress"]);
                    if (row["Icon"] != DBNull.Value)
                        sSF_FriendLink.Icon = (string)(row["Icon"]);
                    if (row["OrderId"] != DBNull.Value)
                        sSF_FriendLink.OrderId = (int)(row["OrderId"]);
                    if (row["IsDisplay"] != DBNull.Value)
                        sSF_FriendLink.IsDisplay = (int)(row["IsDisplay"]);
                    SSF_FriendLinks.Add(sSF_FriendLink);
                }
                return SSF_FriendLinks;
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }


        /// <summary>
        /// 获取OrderID值
        /// </summary>
        /// <returns></returns>
        public static int GetMaxOrderId()
        {
            // Returns the single MAX value as an int through DBHelper.GetScalar. For example, with
            // OrderIds 1, 2 and 5 this gives 5.
            string safeSql = "SELECT Max(OrderId) FROM SSF_FriendLink ";
            int orderId = DBHelper.GetScalar(safeSql);
            return orderId;
        }
        /// <summary>
        /// 读取OrderID大于当前orerID的记录
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static IList<SSF_FriendLink> GetFriendLinkByOrderId(int orderId)
        {
            // The int is formatted into the SQL text, so 3 becomes "OrderId>3". Rows at or below
            // that position are excluded, and the list has no set order.
            string Sql = string.Format("select * from SSF_FriendLink where OrderId>{0}", orderId);
            return GetSSF_FriendLinksBySql(Sql);
        }

        /// <summary>
        /// 修改当前FriendLink
        /// </summary>
        /// <param name="id"></param>
        public static void UpdateFriendLinkById(int id)
        {
            // Lowers one row's OrderId by one, with no lower limit, so a row at 0 becomes -1.
            // Calling it for each row from GetFriendLinkByOrderId(3) turns positions 4, 5 and 6
            // into 3, 4 and 5.
            string Sql = string.Format(@"update SSF_FriendLink set OrderId=OrderId-1 where Id={0}",id);
            try
            {
                DBHelper.ExecuteCommand(Sql);
            }
            catch (Exception err) { Console.WriteLine(err.Message); throw err; }
        }
  }
}
