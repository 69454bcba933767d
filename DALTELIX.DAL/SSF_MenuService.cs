/*
 * Reads and writes rows of the SSF_Menu table through DBHelper, mapping the Id, TopMenuName,
 * LeftTopMenuName, LeftBodyMenuName, LinkUrl and OrderId columns onto SSF_Menu objects. Insert,
 * update and delete send parameterized commands, and an insert reads its new row back through
 * GetSSF_MenuById so the caller gets the stored values. Every list query except
 * GetAllSSF_MenusListDiv goes through the two private GetSSF_MenusBySql overloads, which share one
 * row-to-object mapping. Comma-separated id strings pass through ToIdList before they are placed
 * inside IN clauses, and caller-chosen column names pass through QuoteColumn. The class keeps no
 * state between calls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Collections.Generic;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_MenuService
    {

        #region Method

        /// <summary>
        /// Inserts the menu's five content columns and returns the row looked up by the value
        /// DBHelper.GetScalar yields for the batch. Any Id already set on the argument is ignored.
        /// On failure the message is printed to the console and the exception is rethrown.
        /// </summary>
        public static SSF_Menu AddSSF_Menu(SSF_Menu sSF_Menu)
        {
            string insertString = "INSERT SSF_Menu (TopMenuName, LeftTopMenuName, LeftBodyMenuName, LinkUrl, OrderId)"
                + "VALUES (@TopMenuName, @LeftTopMenuName, @LeftBodyMenuName, @LinkUrl, @OrderId)";
            insertString += " ; SELECT @@IDENTITY"; //获得刚添加的Id
            try
            {
                SqlParameter[] parameters ={
											  new SqlParameter("@TopMenuName", sSF_Menu.TopMenuName),
											  new SqlParameter("@LeftTopMenuName", sSF_Menu.LeftTopMenuName),
											  new SqlParameter("@LeftBodyMenuName", sSF_Menu.LeftBodyMenuName),
											  new SqlParameter("@LinkUrl", sSF_Menu.LinkUrl),
											  new SqlParameter("@OrderId", sSF_Menu.OrderId)};
                int result = DBHelper.GetScalar(insertString, parameters);
                // If the lookup finds no row, the caller gets null rather than an object.
                return GetSSF_MenuById(result);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }




        /// <summary>
        /// 删除一条数据
        /// </summary>
        public static void DeleteSSF_Menu(SSF_Menu sSF_Menu)
        {
            // Only the argument's Id is used; its other fields play no part in the delete.
            DeleteSSF_MenuById(sSF_Menu.Id);
        }
        /// <summary>
        /// Deleting an Id that does not exist raises no error here, because the DELETE simply
        /// matches no row.
        /// </summary>
        public static void DeleteSSF_MenuById(int id)
        {
            string query = "DELETE SSF_Menu WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters ={new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(query, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Overwrites all five content columns of the row matching sSF_Menu.Id, so the object must
        /// carry every intended value and not only the changed ones. The Show column is never
        /// touched.
        /// </summary>
        public static void ModifySSF_Menu(SSF_Menu sSF_Menu)
        {
            string updateString = "UPDATE SSF_Menu SET TopMenuName = @TopMenuName, LeftTopMenuName = @LeftTopMenuName, LeftBodyMenuName = @LeftBodyMenuName, LinkUrl = @LinkUrl, OrderId = @OrderId WHERE Id = @Id";

            try
            {
                SqlParameter[] parameters ={
											  new SqlParameter("@Id", sSF_Menu.Id),
											  new SqlParameter("@TopMenuName", sSF_Menu.TopMenuName),
											  new SqlParameter("@LeftTopMenuName", sSF_Menu.LeftTopMenuName),
											  new SqlParameter("@LeftBodyMenuName", sSF_Menu.LeftBodyMenuName),
											  new SqlParameter("@LinkUrl", sSF_Menu.LinkUrl),
											  new SqlParameter("@OrderId", sSF_Menu.OrderId)};
                DBHelper.ExecuteCommand(updateString, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns every row with no ORDER BY and no Show filter.
        /// </summary>
        public static IList<SSF_Menu> GetAllSSF_Menus()
        {
            string sql = "SELECT * FROM SSF_Menu";
            return GetSSF_MenusBySql(sql);
        }
        /// <summary>
        /// Limits the result to the Ids in limits. For example, " 4, 9" becomes IN (4,9). Null or
        /// empty limits, or any non-numeric part, makes ToIdList throw before the query runs.
        /// </summary>
        public static IList<SSF_Menu> GetAllSSF_MenusNo(string limits)
        {
            string sql = string.Format("SELECT * FROM SSF_Menu where Id in ({0})", ToIdList(limits));
            return GetSSF_MenusBySql(sql);
        }

        /// <summary>
        /// Returns only visible (Show=1) menus that match both names and have an Id in limits,
        /// sorted by OrderId. A null name is sent as an empty string, so it matches only rows whose
        /// name is empty.
        /// </summary>
        public static IList<SSF_Menu> GetSSF_MenusByTopName(string topmenuname, string lefttopname, string limits)
        {
            string sql = string.Format("SELECT * FROM SSF_Menu where TopMenuName=@TopMenuName and LeftTopMenuName=@LeftTopMenuName and Show=1 and Id in ({0}) order by OrderId asc", ToIdList(limits));
            SqlParameter[] parameters ={
										  new SqlParameter("@TopMenuName", topmenuname ?? ""),
										  new SqlParameter("@LeftTopMenuName", lefttopname ?? "")};

            return GetSSF_MenusBySql(sql, parameters);
        }
        /// <summary>
        /// Uses the same name match as the overload above but drops the Show and Id filters.
        /// </summary>
        public static IList<SSF_Menu> GetSSF_MenusByTopName(string topmenuname, string lefttopname)
        {
            string sql = "SELECT * FROM SSF_Menu where TopMenuName=@TopMenuName and LeftTopMenuName=@LeftTopMenuName order by OrderId asc";
            SqlParameter[] parameters ={
										  new SqlParameter("@TopMenuName", topmenuname ?? ""),
										  new SqlParameter("@LeftTopMenuName", lefttopname ?? "")};

            return GetSSF_MenusBySql(sql, parameters);
        }

        //根据Id获取一条记录
        public static SSF_Menu GetSSF_MenuById(int id)
        {
            // Returns null when no row has this Id. Unlike the list mapper, this one also skips
            // columns whose text is empty, so an empty LinkUrl leaves the property at its default.
            // If several rows matched, the last row's values would win.
            string sql = "SELECT * FROM SSF_Menu WHERE Id = @Id";
            try
            {
                string safeSql = sql;
                SqlParameter[] values ={
					new SqlParameter("@Id", id)};
                DataTable dr = DBHelper.GetDataSet(safeSql, values);
                if (dr.Rows.Count > 0)
                {
                    SSF_Menu sSF_Menu = new SSF_Menu();
                    foreach (DataRow rdr in dr.Rows)
                    {
                        // The (int) casts need integer columns; any other column type throws
                        // InvalidCastException, which the catch rethrows.
                        if (rdr["Id"] != DBNull.Value && rdr["Id"].ToString() != "") sSF_Menu.Id = (int)rdr["Id"];
                        if (rdr["TopMenuName"] != DBNull.Value && rdr["TopMenuName"].ToString() != "") sSF_Menu.TopMenuName = (string)rdr["TopMenuName"];
                        if (rdr["LeftTopMenuName"] != DBNull.Value && rdr["LeftTopMenuName"].ToString() != "") sSF_Menu.LeftTopMenuName = (string)rdr["LeftTopMenuName"];
                        if (rdr["LeftBodyMenuName"] != DBNull.Value && rdr["LeftBodyMenuName"].ToString() != "") sSF_Menu.LeftBodyMenuName = (string)rdr["LeftBodyMenuName"];
                        if (rdr["LinkUrl"] != DBNull.Value && rdr["LinkUrl"].ToString() != "") sSF_Menu.LinkUrl = (string)rdr["LinkUrl"];
                        if (rdr["OrderId"] != DBNull.Value && rdr["OrderId"].ToString() != "") sSF_Menu.OrderId = (int)rdr["OrderId"];
                    }
                    return sSF_Menu;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Runs SQL with no parameters, for callers whose values are already in the text (here
        /// constant SQL or ToIdList output). Each row becomes a new SSF_Menu, with DBNull columns
        /// left at their defaults. An empty result gives an empty list, not null.
        /// </summary>
        private static IList<SSF_Menu> GetSSF_MenusBySql(string safeSql)
        {
            List<SSF_Menu> sSF_MenuList = new List<SSF_Menu>();
            try
            {
                DataTable dr = DBHelper.GetDataSet(safeSql);
                SSF_Menu sSF_Menu;
                foreach (DataRow rdr in dr.Rows)
                {
                    sSF_Menu = new SSF_Menu();
                    if (rdr["Id"] != DBNull.Value) sSF_Menu.Id = (int)rdr["Id"];
                    if (rdr["TopMenuName"] != DBNull.Value) sSF_Menu.TopMenuName = (string)rdr["TopMenuName"];
                    if (rdr["LeftTopMenuName"] != DBNull.Value) sSF_Menu.LeftTopMenuName = (string)rdr["LeftTopMenuName"];
                    if (rdr["LeftBodyMenuName"] != DBNull.Value) sSF_Menu.LeftBodyMenuName = (string)rdr["LeftBodyMenuName"];
                    if (rdr["LinkUrl"] != DBNull.Value) sSF_Menu.LinkUrl = (string)rdr["LinkUrl"];
                    if (rdr["OrderId"] != DBNull.Value) sSF_Menu.OrderId = (int)rdr["OrderId"];
                    sSF_MenuList.Add(sSF_Menu);
                }
                return sSF_MenuList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// This is the parameterized twin of the overload above, with identical mapping. The
        /// concrete List it builds is what lets GetAllSSF_MenusFooterListDiv cast the result back
        /// to List&lt;SSF_Menu&gt;.
        /// </summary>
        private static IList<SSF_Menu> GetSSF_MenusBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_Menu> sSF_MenuList = new List<SSF_Menu>();
            try
            {
                DataTable dr = DBHelper.GetDataSet(sql, values);
                SSF_Menu sSF_Menu;
                foreach (DataRow rdr in dr.Rows)
                {
                    sSF_Menu = new SSF_Menu();
                    if (rdr["Id"] != DBNull.Value) sSF_Menu.Id = (int)rdr["Id"];
                    if (rdr["TopMenuName"] != DBNull.Value) sSF_Menu.TopMenuName = (string)rdr["TopMenuName"];
                    if (rdr["LeftTopMenuName"] != DBNull.Value) sSF_Menu.LeftTopMenuName = (string)rdr["LeftTopMenuName"];
                    if (rdr["LeftBodyMenuName"] != DBNull.Value) sSF_Menu.LeftBodyMenuName = (string)rdr["LeftBodyMenuName"];
                    if (rdr["LinkUrl"] != DBNull.Value) sSF_Menu.LinkUrl = (string)rdr["LinkUrl"];
                    if (rdr["OrderId"] != DBNull.Value) sSF_Menu.OrderId = (int)rdr["OrderId"];
                    sSF_MenuList.Add(sSF_Menu);
                }
                return sSF_MenuList;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns, as strings, the distinct values of the column named by type among menus
        /// filtered by Id list and/or TopMenuName. When content is non-empty, the values are
        /// ordered by their position in content.
        /// </summary>
        public static List<string> GetAllSSF_MenusListDiv(string type, string menus, string parent, List<string> content)
        {
            List<string> list = new List<string>();
            // When content is non-empty, a CASE on the grouped column ranks each listed value by
            // position. With content = ["A","B","C"], the loop appends when 'A' then 1 and when
            // 'B' then 2, then else 3 end as MyOrderCul. The last entry is never compared, so it
            // and every unlisted value share rank 3. String.Format below fills the {0} placeholder
            // with the quoted column.
            string addstr = content.Count == 0 ? "" : ", case {0} ";
            string orderstr = content.Count == 0 ? "" : "order by MyOrderCul";
            for (int i = 0; i < content.Count; i++)
            {
                if (i + 1 == content.Count)
                {
                    addstr += " else " + (i + 1) + " end as MyOrderCul ";
                }
                else
                {
                    addstr += " when '" + (content[i] ?? "").Replace("'", "''") + "' then  " + (i + 1);
                }
            }

            // The query takes one of three shapes. A parent that is exactly empty filters only by
            // the Id list. Otherwise, menus equal to "0" filters only by TopMenuName, and any
            // other menus filters by both. A null parent takes the TopMenuName branches and
            // matches ''.
            string safeParent = (parent ?? "").Replace("'", "''");
            string column = QuoteColumn(type);
            string sql = parent == "" ? String.Format(@"select {0}" + addstr + " from SSF_Menu where Id in ({1}) group by {0} " + orderstr, column, ToIdList(menus)) :
                (menus.Equals("0") ? String.Format(@"select {0}" + addstr + " from SSF_Menu where TopMenuName='{1}' group by {0}  " + orderstr, column, safeParent) :
                String.Format(@"select {0}" + addstr + " from SSF_Menu where Id in ({1}) and  TopMenuName='{2}' group by {0}  " + orderstr, column, ToIdList(menus), safeParent));
            // Only the first column of each row is read, which is the grouped column; the rank
            // column only drives ORDER BY.
            using (SqlConnection conn = new SqlConnection(DBHelper.connectionString))
            using (SqlDataReader re = DBHelper.GetReader(sql, conn))
            {
                while (re.Read())
                {
                    list.Add(re[0].ToString());
                }
                re.Close();
                conn.Close();
            }
            return list;
        }
        /// <summary>
        /// Returns menus under LeftTopMenuName = parent whose Id is in menus, sorted by OrderId,
        /// with LinkUrl prefixed by a folder chosen from TopMenuName.
        /// </summary>
        public static List<SSF_Menu> GetAllSSF_MenusFooterListDiv(string menus, string parent, string toget)
        {
            // Only the literal "masterRoot" adds the Show=1 filter. Any other value, null
            // included, becomes the always-true 1=1, so only these two fixed strings ever reach
            // the SQL.
            toget = toget == "masterRoot" ? "Show=1" : "1=1";
            // Prefixes LinkUrl with a folder chosen by the top menu name, e.g. a row under '订单管理'
            // with LinkUrl "List.aspx" yields "alvedor_Order/List.aspx". Unmatched names get no
            // prefix.
            string sql = String.Format(@"select Id,LeftTopMenuName,OrderId,LeftBodyMenuName,TopMenuName,LinkUrl=(case when  TopMenuName='商品管理' then 'alvedor_Product/' when TopMenuName='订单管理' then 'alvedor_Order/' when TopMenuName='会员管理' then 'alvedor_Member/' when TopMenuName='信息管理' then 'alvedor_Content/' when TopMenuName='优惠促销' then 'alvedor_Promotion/' when TopMenuName='系统管理' then 'alvedor_System/' else '' end)+LinkUrl from SSF_Menu where Id in ({0}) and LeftTopMenuName = @LeftTopMenuName and {1} order by OrderId", ToIdList(menus), toget);
            SqlParameter[] parameters = { new SqlParameter("@LeftTopMenuName", parent ?? "") };

            // If a row's LinkUrl is NULL, the concatenation yields NULL under SQL Server's default
            // setting, and the mapper then leaves LinkUrl unset.
            return GetSSF_MenusBySql(sql, parameters) as List<SSF_Menu>;
        }

        /// <summary>
        /// Rebuilds a comma-separated id string by parsing each trimmed part as an int and joining
        /// the results with commas; for example, " 3, 07,12" gives "3,7,12". Null or empty input,
        /// an empty part as in "3,,4", or a non-number throws FormatException, and a number out of
        /// int range throws OverflowException, so only integers reach the IN clauses.
        /// </summary>
        private static string ToIdList(string ids)
        {
            List<string> list = new List<string>();
            foreach (string part in (ids ?? "").Split(','))
            {
                list.Add(int.Parse(part.Trim()).ToString());
            }
            return string.Join(",", list.ToArray());
        }

        /// <summary>
        /// Wraps the name in square brackets and doubles every ], so a]b becomes [a]]b] and null
        /// becomes [].
        /// </summary>
        private static string QuoteColumn(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
        #endregion
    }
}
