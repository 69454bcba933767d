/*
 * Provides static create, read, update and delete operations for rows of the SSF_ShopCart table,
 * mapping each DataRow onto an SSF_ShopCart model. Most queries send their values as named
 * SqlParameters through DBHelper. The list readers all funnel into the private GetSSF_ShopCartsBy…
 * mappers, and the insert re-reads the stored row by its new identity. The order-level count,
 * price and paging helpers instead format the order id into the SQL text after SqlText escaping
 * and run it through SQLHelper. The methods keep no shared state; each call opens its own round
 * trip, and failures are written to the console and rethrown.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 数据库访问类:SSF_ShopCart
    ///</summary>
    public static class SSF_ShopCartService
    {
        /// <summary>
        /// Inserts the cart row and returns it as stored, read back by the identity value the
        /// database generated, so the caller gets the new Id rather than the unchanged input
        /// object.
        /// </summary>
        public static SSF_ShopCart AddSSF_ShopCart(SSF_ShopCart sSF_ShopCart)
        {
            // Id is left out of the column list because the table generates it; every other mapped
            // column is written from the model as given.
            string strSql = "INSERT SSF_ShopCart (OderFormId,IsGift, State, UserId, ProNumber, ProCount, UnitPrice, TotalPrice, UnitWeight, TotalWeight, AddDate, AddIp, ProStandardValue, JF)" +
                            "VALUES (@OderFormId,@IsGift, @State, @UserId, @ProNumber, @ProCount, @UnitPrice, @TotalPrice, @UnitWeight, @TotalWeight, @AddDate, @AddIp, @ProStandardValue, @JF)";
             // Appending SELECT @@IDENTITY to the same batch makes the scalar result the identity
             // value just created in this session, so no second round trip is needed to learn the
             // new Id.
             strSql += " ; SELECT @@IDENTITY";
            try
            {
                // SqlClient binds parameters by name, so the array order differing from the column
                // order in the INSERT has no effect.
                SqlParameter[] paramters = {
					new SqlParameter("@OderFormId", sSF_ShopCart.OderFormId),
					new SqlParameter("@State", sSF_ShopCart.State),
					new SqlParameter("@UserId", sSF_ShopCart.UserId),
					new SqlParameter("@ProNumber", sSF_ShopCart.ProNumber),
					new SqlParameter("@ProCount", sSF_ShopCart.ProCount),
					new SqlParameter("@UnitPrice", sSF_ShopCart.UnitPrice),
					new SqlParameter("@TotalPrice", sSF_ShopCart.TotalPrice),
					new SqlParameter("@UnitWeight", sSF_ShopCart.UnitWeight),
					new SqlParameter("@TotalWeight", sSF_ShopCart.TotalWeight),
					new SqlParameter("@AddDate", sSF_ShopCart.AddDate),
					new SqlParameter("@AddIp", sSF_ShopCart.AddIp),
					new SqlParameter("@ProStandardValue", sSF_ShopCart.ProStandardValue),
					new SqlParameter("@JF", sSF_ShopCart.JF),
                    new SqlParameter("@IsGift",sSF_ShopCart.IsGift)
                                        };

                // GetScalar's result is held as an int and widened to long when passed to
                // GetSSF_ShopCartById.
                int id = DBHelper.GetScalar(strSql, paramters);
                // If the read-back finds no row, this returns null rather than the inserted
                // object.
                return GetSSF_ShopCartById(id);
            }
            catch (Exception E)
            {
                // Every catch in this class follows this pattern: the message goes to the console
                // and the same exception is thrown again, so callers still see the failure.
                Console.WriteLine(E.Message);
                throw E;
            }
        }

        /// <summary>
        /// Only the Id of the passed model is used; the other fields are ignored.
        /// </summary>
        public static void DeleteSSF_ShopCart(SSF_ShopCart sSF_ShopCart)
        {
            DeleteSSF_ShopCartById(sSF_ShopCart.Id);
        }

        public static bool DeleteSSF_ShopCartById(long id)
        {
            string strSql = @"DELETE SSF_ShopCart WHERE Id = @Id";
            try
            {
                SqlParameter[] paramters = {
					new SqlParameter("@Id", id)					};
                // The affected row count from ExecuteCommand is not checked, so deleting an Id
                // that does not exist still returns true.
                DBHelper.ExecuteCommand(strSql, paramters);
                // The method never returns false; a failed delete surfaces as the rethrown
                // exception instead.
                return true;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }
        /// <summary>
        /// Overwrites every mapped column of the row whose Id matches, so the model must be fully
        /// populated; any field left at its default is written back as that default.
        /// </summary>
        public static void ModifySSF_ShopCart(SSF_ShopCart sSF_ShopCart)
        {
            string strSql = @"UPDATE SSF_ShopCart SET OderFormId = @OderFormId, State = @State, UserId = @UserId, ProNumber = @ProNumber, ProCount = @ProCount, UnitPrice = @UnitPrice, TotalPrice = @TotalPrice, UnitWeight = @UnitWeight, TotalWeight = @TotalWeight, AddDate = @AddDate, AddIp = @AddIp, JF = @JF, ProStandardValue = @ProStandardValue, IsGift = @IsGift WHERE Id = @Id";
            try
            {
                SqlParameter[] paramters = {
					new SqlParameter("@Id", sSF_ShopCart.Id),
					new SqlParameter("@OderFormId", sSF_ShopCart.OderFormId),
					new SqlParameter("@State", sSF_ShopCart.State),
					new SqlParameter("@UserId", sSF_ShopCart.UserId),
					new SqlParameter("@ProNumber", sSF_ShopCart.ProNumber),
					new SqlParameter("@ProCount", sSF_ShopCart.ProCount),
					new SqlParameter("@UnitPrice", sSF_ShopCart.UnitPrice),
					new SqlParameter("@TotalPrice", sSF_ShopCart.TotalPrice),
					new SqlParameter("@UnitWeight", sSF_ShopCart.UnitWeight),
					new SqlParameter("@TotalWeight", sSF_ShopCart.TotalWeight),
					new SqlParameter("@AddDate", sSF_ShopCart.AddDate),
					new SqlParameter("@AddIp", sSF_ShopCart.AddIp),
                    new SqlParameter("@JF", sSF_ShopCart.JF),
					new SqlParameter("@ProStandardValue", sSF_ShopCart.ProStandardValue),
                    new SqlParameter("@IsGift",sSF_ShopCart.IsGift)
                                        };

                DBHelper.ExecuteCommand(strSql, paramters);
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }

        /// <summary>
        /// Changes only quantity and prices on an existing row, leaving order, user, state and the
        /// other columns untouched.
        /// </summary>
        public static bool ModifySSF_ShopCartEditOrderForm(SSF_ShopCart sSF_ShopCart)
        {
            // TotalPrice is stored as supplied and is not derived here from ProCount × UnitPrice,
            // so the caller must keep the three values consistent.
            string strSql = @"UPDATE SSF_ShopCart SET ProCount = @ProCount, UnitPrice = @UnitPrice, TotalPrice = @TotalPrice WHERE Id = @Id";
            try
            {
                SqlParameter[] paramters = {
					new SqlParameter("@Id", sSF_ShopCart.Id),
					new SqlParameter("@ProCount", sSF_ShopCart.ProCount),
					new SqlParameter("@UnitPrice", sSF_ShopCart.UnitPrice),
					new SqlParameter("@TotalPrice", sSF_ShopCart.TotalPrice)
                                        };

                DBHelper.ExecuteCommand(strSql, paramters);
                return true;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }
        /// <summary>
        ///加载所有
        /// </summary>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCarts(string formid)
        {
            // Returns every cart row belonging to one order id, not the whole table.
            string safeSql = "SELECT * FROM SSF_ShopCart where OderFormId=@OderFormId";
            // A null formid becomes an empty string, so it matches rows whose OderFormId is empty
            // instead of sending a null parameter.
            return GetSSF_ShopCartsBySql(safeSql, new SqlParameter("@OderFormId", formid ?? string.Empty));
        }

        public static List<SSF_ShopCart> GetAllSSF_ShopCartsByProNumber(string proNumber)
        {
               string safeSql = "SELECT * FROM SSF_ShopCart where ProNumber=@ProNumber";
                // Wrapping the helper's IList in a new List gives callers the concrete List type
                // this method declares.
                return new List<SSF_ShopCart>(GetSSF_ShopCartsBySql(safeSql, new SqlParameter("@ProNumber", proNumber ?? string.Empty)));
            
        }

        public static IList<SSF_ShopCart> GetAllSSF_ShopCartsByUserId(string UserId)
        {
            string safeSql = "SELECT * FROM SSF_ShopCart where UserId=@UserId";
            return GetSSF_ShopCartsBySql(safeSql, new SqlParameter("@UserId", UserId ?? string.Empty));
        }

        public static IList<SSF_ShopCart> GetAllSSF_ShopCart()
        {
            string safeSql = "SELECT * FROM SSF_ShopCart";
            // With one string argument the compiler picks the non-params GetSSF_ShopCartsBySql
            // overload, which runs the text without parameters.
            return GetSSF_ShopCartsBySql(safeSql);
        }

         public static List<SSF_ShopCart> GetAllSSF_ShopCartFormid(string id)
        {
            string strSql = "SELECT * FROM SSF_ShopCart where OderFormId=@OderFormId";
            // Same query and mapping as GetAllSSF_ShopCarts, but copied into a List for callers
            // that need the concrete type.
            return new List<SSF_ShopCart>(GetSSF_ShopCartsBySql(strSql, new SqlParameter("@OderFormId", id ?? string.Empty)));
        }

        /// <summary>
        /// Loads one cart row by primary key, or returns null when no row has that Id.
        /// </summary>
        public static SSF_ShopCart GetSSF_ShopCartById(long id)
        {
            string strSql = "SELECT * FROM SSF_ShopCart WHERE Id = @Id";
            try
            {
                // DBHelper.GetDataSet returns the result as a single DataTable here.
                DataTable dt = DBHelper.GetDataSet(strSql, new SqlParameter("@Id", id));
                SSF_ShopCart model = new SSF_ShopCart();
                // An empty result yields null rather than an empty model, so callers must
                // null-check.
                if (dt.Rows.Count > 0)
                {
                    // The loop writes every matching row into the same model; with Id as key there
                    // is at most one row, but later rows would overwrite earlier values.
                    foreach (DataRow row in dt.Rows)
                    {
                        // These unboxing casts need the column's CLR type to match exactly: Id
                        // must arrive as long (bigint), State as int, prices as decimal; any other
                        // type throws InvalidCastException. Empty-string values are skipped as
                        // well as NULLs, so such fields keep the model's defaults.
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") model.Id = (long)row["Id"];
                        if (row["OderFormId"] != DBNull.Value && row["OderFormId"].ToString() != "") model.OderFormId = (string)row["OderFormId"];
                        if (row["State"] != DBNull.Value && row["State"].ToString() != "") model.State = (int)row["State"];
                        if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "") model.UserId = (string)row["UserId"];
                        if (row["ProNumber"] != DBNull.Value && row["ProNumber"].ToString() != "") model.ProNumber = (string)row["ProNumber"];
                        if (row["ProCount"] != DBNull.Value && row["ProCount"].ToString() != "") model.ProCount = (int)row["ProCount"];
                        if (row["UnitPrice"] != DBNull.Value && row["UnitPrice"].ToString() != "") model.UnitPrice = (decimal)row["UnitPrice"];
                        if (row["TotalPrice"] != DBNull.Value && row["TotalPrice"].ToString() != "") model.TotalPrice = (decimal)row["TotalPrice"];
                        if (row["UnitWeight"] != DBNull.Value && row["UnitWeight"].ToString() != "") model.UnitWeight = (decimal)row["UnitWeight"];
                        if (row["TotalWeight"] != DBNull.Value && row["TotalWeight"].ToString() != "") model.TotalWeight = (decimal)row["TotalWeight"];
                        if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "") model.AddDate = (DateTime)row["AddDate"];
                        if (row["AddIp"] != DBNull.Value && row["AddIp"].ToString() != "") model.AddIp = (string)row["AddIp"];
                        // The last three columns are checked only for NULL, so an empty
                        // ProStandardValue is copied through as an empty string.
                        if (row["ProStandardValue"] != DBNull.Value) model.ProStandardValue = (string)row["ProStandardValue"];
                        if (row["IsGift"] != DBNull.Value) model.IsGift = (int)row["IsGift"];
                        if (row["JF"] != DBNull.Value) model.JF = (int)row["JF"];
                    }
                    return model;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }

        }


        /// <summary>
        /// Builds one model from every row of the given order. When an order has several cart rows,
        /// each row overwrites the fields it has a value for, so the result mostly reflects the
        /// last row returned. For example, rows A then B leave B's Id and prices, but keep A's
        /// value in any column where B holds NULL or an empty string.
        /// </summary>
        public static SSF_ShopCart GetSSF_ShopCartByformId(string id)
        {
            string strSql = "SELECT * FROM SSF_ShopCart WHERE OderFormId = @OderFormId";
            try
            {
                // Unlike the list readers, a null id is passed through here without being turned
                // into an empty string.
                DataTable dt = DBHelper.GetDataSet(strSql, new SqlParameter("@OderFormId", id));
                SSF_ShopCart model = new SSF_ShopCart();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") model.Id = (long)row["Id"];
                        if (row["OderFormId"] != DBNull.Value && row["OderFormId"].ToString() != "") model.OderFormId = (string)row["OderFormId"];
                        if (row["State"] != DBNull.Value && row["State"].ToString() != "") model.State = (int)row["State"];
                        if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "") model.UserId = (string)row["UserId"];
                        if (row["ProNumber"] != DBNull.Value && row["ProNumber"].ToString() != "") model.ProNumber = (string)row["ProNumber"];
                        if (row["ProCount"] != DBNull.Value && row["ProCount"].ToString() != "") model.ProCount = (int)row["ProCount"];
                        if (row["UnitPrice"] != DBNull.Value && row["UnitPrice"].ToString() != "") model.UnitPrice = (decimal)row["UnitPrice"];
                        if (row["TotalPrice"] != DBNull.Value && row["TotalPrice"].ToString() != "") model.TotalPrice = (decimal)row["TotalPrice"];
                        if (row["UnitWeight"] != DBNull.Value && row["UnitWeight"].ToString() != "") model.UnitWeight = (decimal)row["UnitWeight"];
                        if (row["TotalWeight"] != DBNull.Value && row["TotalWeight"].ToString() != "") model.TotalWeight = (decimal)row["TotalWeight"];
                        if (row["AddDate"] != DBNull.Value && row["AddDate"].ToString() != "") model.AddDate = (DateTime)row["AddDate"];
                        if (row["AddIp"] != DBNull.Value && row["AddIp"].ToString() != "") model.AddIp = (string)row["AddIp"];
                        if (row["ProStandardValue"] != DBNull.Value) model.ProStandardValue = (string)row["ProStandardValue"];
                        if (row["IsGift"] != DBNull.Value) model.IsGift = (int)row["IsGift"];
                        if (row["JF"] != DBNull.Value) model.JF = (int)row["JF"];
                    }
                    return model;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }

        }


        /// <summary>
        /// Runs a complete SQL text without parameters and maps each returned row into its own new
        /// model, returning a concrete List.
        /// </summary>
        private static List<SSF_ShopCart> GetSSF_ShopCartsBySql2(string safeSql)
        {
            List<SSF_ShopCart> list = new List<SSF_ShopCart>();
            try
            {
                // The SQL text is executed exactly as given, so it must already contain any filter
                // values.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    // A fresh model per row keeps rows independent, unlike the single-object
                    // readers that reuse one model.
                    SSF_ShopCart model = new SSF_ShopCart();
                    // Only NULL is skipped here; empty strings are copied, and the same exact-type
                    // unboxing rule as in GetSSF_ShopCartById applies.
                    if (row["Id"] != DBNull.Value) model.Id = (long)row["Id"];
                    if (row["OderFormId"] != DBNull.Value) model.OderFormId = (string)row["OderFormId"];
                    if (row["State"] != DBNull.Value) model.State = (int)row["State"];
                    if (row["UserId"] != DBNull.Value) model.UserId = (string)row["UserId"];
                    if (row["ProNumber"] != DBNull.Value) model.ProNumber = (string)row["ProNumber"];
                    if (row["ProCount"] != DBNull.Value) model.ProCount = (int)row["ProCount"];
                    if (row["UnitPrice"] != DBNull.Value) model.UnitPrice = (decimal)row["UnitPrice"];
                    if (row["TotalPrice"] != DBNull.Value) model.TotalPrice = (decimal)row["TotalPrice"];
                    if (row["UnitWeight"] != DBNull.Value) model.UnitWeight = (decimal)row["UnitWeight"];
                    if (row["TotalWeight"] != DBNull.Value) model.TotalWeight = (decimal)row["TotalWeight"];
                    if (row["AddDate"] != DBNull.Value) model.AddDate = (DateTime)row["AddDate"];
                    if (row["AddIp"] != DBNull.Value) model.AddIp = (string)row["AddIp"];
                    if (row["ProStandardValue"] != DBNull.Value) model.ProStandardValue = (string)row["ProStandardValue"];
                    if (row["JF"] != DBNull.Value) model.JF = (int)row["JF"];
                    if (row["IsGift"] != DBNull.Value) model.IsGift = (int)row["IsGift"];
                    list.Add(model);
                }
                return list;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }

        /// <summary>
        /// Unparameterized list reader used by GetAllSSF_ShopCart and GetAllSSF_ShopCartsListBySql;
        /// the query must return every column read below, or the DataRow indexer throws
        /// ArgumentException for the missing name.
        /// </summary>
        private static IList<SSF_ShopCart> GetSSF_ShopCartsBySql(string safeSql)
        {
            List<SSF_ShopCart> list = new List<SSF_ShopCart>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_ShopCart model = new SSF_ShopCart();
                    if (row["Id"] != DBNull.Value) model.Id = (long)row["Id"];
                    if (row["OderFormId"] != DBNull.Value) model.OderFormId = (string)row["OderFormId"];
                    if (row["State"] != DBNull.Value) model.State = (int)row["State"];
                    if (row["UserId"] != DBNull.Value) model.UserId = (string)row["UserId"];
                    if (row["ProNumber"] != DBNull.Value) model.ProNumber = (string)row["ProNumber"];
                    if (row["ProCount"] != DBNull.Value) model.ProCount = (int)row["ProCount"];
                    if (row["UnitPrice"] != DBNull.Value) model.UnitPrice = (decimal)row["UnitPrice"];
                    if (row["TotalPrice"] != DBNull.Value) model.TotalPrice = (decimal)row["TotalPrice"];
                    if (row["UnitWeight"] != DBNull.Value) model.UnitWeight = (decimal)row["UnitWeight"];
                    if (row["TotalWeight"] != DBNull.Value) model.TotalWeight = (decimal)row["TotalWeight"];
                    if (row["AddDate"] != DBNull.Value) model.AddDate = (DateTime)row["AddDate"];
                    if (row["AddIp"] != DBNull.Value) model.AddIp = (string)row["AddIp"];
                    if (row["ProStandardValue"] != DBNull.Value) model.ProStandardValue = (string)row["ProStandardValue"];
                    if (row["JF"] != DBNull.Value) model.JF = (int)row["JF"];
                    if (row["IsGift"] != DBNull.Value) model.IsGift = (int)row["IsGift"];
                    list.Add(model);
                }
                return list;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }

        /// <summary>
        /// Shared parameterized list reader behind most public queries: the params array lets
        /// callers pass zero, one or two SqlParameters directly after the SQL text.
        /// </summary>
        private static IList<SSF_ShopCart> GetSSF_ShopCartsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_ShopCart> list = new List<SSF_ShopCart>();
            try
            {
                // The SqlParameter instances are handed straight to DBHelper, so each call builds
                // new ones rather than reusing them across commands.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_ShopCart model = new SSF_ShopCart();
                    // Each column is copied only when not NULL, so an empty table gives an empty
                    // list rather than null.
                    if (row["Id"] != DBNull.Value) model.Id = (long)row["Id"];
                    if (row["OderFormId"] != DBNull.Value) model.OderFormId = (string)row["OderFormId"];
                    if (row["State"] != DBNull.Value) model.State = (int)row["State"];
                    if (row["UserId"] != DBNull.Value) model.UserId = (string)row["UserId"];
                    if (row["ProNumber"] != DBNull.Value) model.ProNumber = (string)row["ProNumber"];
                    if (row["ProCount"] != DBNull.Value) model.ProCount = (int)row["ProCount"];
                    if (row["UnitPrice"] != DBNull.Value) model.UnitPrice = (decimal)row["UnitPrice"];
                    if (row["TotalPrice"] != DBNull.Value) model.TotalPrice = (decimal)row["TotalPrice"];
                    if (row["UnitWeight"] != DBNull.Value) model.UnitWeight = (decimal)row["UnitWeight"];
                    if (row["TotalWeight"] != DBNull.Value) model.TotalWeight = (decimal)row["TotalWeight"];
                    if (row["AddDate"] != DBNull.Value) model.AddDate = (DateTime)row["AddDate"];
                    if (row["AddIp"] != DBNull.Value) model.AddIp = (string)row["AddIp"];
                    if (row["ProStandardValue"] != DBNull.Value) model.ProStandardValue = (string)row["ProStandardValue"];
                    if (row["JF"] != DBNull.Value) model.JF = (int)row["JF"];
                    if (row["IsGift"] != DBNull.Value) model.IsGift = (int)row["IsGift"];
                    list.Add(model);
                }
                return list;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each apostrophe: "O'Neil"
        /// becomes "O''Neil", and null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }


        /// <summary>
        /// 根据订单编号加载列表
        /// </summary>
        /// <param name="formid"></param>
        public static System.Web.UI.WebControls.PagedDataSource GetAllSSF_ShopCartsList(string formid)
        {
            // The order id is placed inside quotes in the SQL text after SqlText escaping, rather
            // than being sent as a parameter.
            string strSql =string.Format("SELECT * FROM SSF_ShopCart where OderFormId='{0}'",SqlText(formid));
            System.Web.UI.WebControls.PagedDataSource PageDataSet = new System.Web.UI.WebControls.PagedDataSource();
            // SQLHelper.ExecuteDataset returns a DataSet; the first table's DefaultView becomes
            // the bindable source.
            DataSet ds = SQLHelper.ExecuteDataset(strSql);
            PageDataSet.DataSource = ds.Tables[0].DefaultView;
            // With paging off, a control bound to this source shows every row of the order at
            // once.
            PageDataSet.AllowPaging = false;
            return PageDataSet;
        }


        /// <summary>
        ///根据订单编号求出商品件数
        /// </summary>
        public static string GetSSF_ShopCartsCount(string  formid)
        { string str = "0";
            // SUM adds ProCount across the order's rows: quantities 2 and 3 give "5".
            string strSql = string.Format("select sum(ProCount) from SSF_ShopCart where OderFormId='{0}'", SqlText(formid));
            DataSet ds = SQLHelper.ExecuteDataset(strSql);
            // SUM over no matching rows still returns one row holding NULL, so the DBNull test is
            // what keeps the "0" default.
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0] != DBNull.Value)
            {
                str = ds.Tables[0].Rows[0][0].ToString(); 
            }
            return str;
        }

        /// <summary>
        ///根据订单编号求出商品金额
        /// </summary>
        public static string GetSSF_ShopCartsPrice(string formid)
        {
            string str = "0";
            // Adds the stored TotalPrice of each row; line totals 10.50 and 4.00 give 14.50,
            // turned into a string with the current culture's decimal formatting.
            string strSql = string.Format("select sum(TotalPrice) from SSF_ShopCart where OderFormId='{0}'", SqlText(formid));
            DataSet ds = SQLHelper.ExecuteDataset(strSql);
            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[0].Rows[0][0] != DBNull.Value)
            {
                str = ds.Tables[0].Rows[0][0].ToString();
            }
            
            return str;
        }

        /// <summary>
        /// 根据产品编号查询订单购物车
        /// </summary>
        /// <param name="num"></param>
        public static IList<SSF_ShopCart> GetSSF_ShopCartByProNum(string num)
        {  string safeSql = "SELECT * FROM SSF_ShopCart where ProNumber=@ProNumber";
            // Same query as GetAllSSF_ShopCartsByProNumber, returned as IList instead of a List
            // copy.
            return GetSSF_ShopCartsBySql(safeSql, new SqlParameter("@ProNumber", num ?? string.Empty));
        }
        /// <summary>
        /// 修改积分状态
        /// </summary>
        /// <param name="id"></param>
        public static bool ModifySSF_ShopCartJF1(long id)
        {
            // Sets JF to 1 on one row. A literal 1 cannot convert to SqlDbType, so new
            // SqlParameter("@JF", 1) already picks the value overload.
            string strSql = @"UPDATE SSF_ShopCart SET JF = @JF WHERE Id = @Id";
            try
            {
                SqlParameter[] paramters = {
					new SqlParameter("@Id", id),
					new SqlParameter("@JF", 1)
                                        };

                 DBHelper.ExecuteCommand(strSql, paramters);
                 // As with the delete, an Id that matches no row still returns true.
                 return true;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }

        /// <summary>
        /// 修改积分状态
        /// </summary>
        /// <param name="id"></param>
        public static bool ModifySSF_ShopCartJF0(int id)
        {
            // Sets JF back to 0 on one row; this overload takes an int Id where
            // ModifySSF_ShopCartJF1 takes a long.
            string strSql = @"UPDATE SSF_ShopCart SET JF = @JF WHERE Id = @Id";
            try
            {
                SqlParameter[] paramters = {
					new SqlParameter("@Id", id),
					new SqlParameter("@JF", (object)0)
                                        };

                DBHelper.ExecuteCommand(strSql, paramters);
                return true;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }

        /// <summary>
        /// 根据订单编号查找购物车
        /// </summary>
        /// <param name="formid"></param>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCartsListByOrder(string formid)
        {
            string safeSql = "SELECT * FROM SSF_ShopCart where OderFormId=@OderFormId";
            // Same query as GetAllSSF_ShopCarts under another name.
            return GetSSF_ShopCartsBySql(safeSql, new SqlParameter("@OderFormId", formid ?? string.Empty));
        }

        /// <summary>
        /// 根据SQL 查找购物车
        /// </summary>
        /// <param name="sql"></param>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCartsListBySql(string sql)
        {
            // Runs caller-supplied SQL text unchanged; it must select all mapped columns with
            // matching types, as GetSSF_ShopCartsBySql(string) reads each by name.
            return GetSSF_ShopCartsBySql(sql);
        }

        /// <summary>
        /// 根据会员编号 订单编号查找购物车 
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="FormOrderId"></param>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCartsByUserId(string userid, string FormOrderId)
        {
            // Both filters must match, so this returns only that user's rows within the given
            // order.
            string safeSql = "SELECT * FROM SSF_ShopCart where UserId=@UserId and OderFormId=@OderFormId";
            // Only userid is coalesced; a null FormOrderId throws NullReferenceException from
            // ToString before any query runs.
            return GetSSF_ShopCartsBySql(safeSql, new SqlParameter("@UserId", userid ?? string.Empty), new SqlParameter("@OderFormId", FormOrderId.ToString()));
        }

        // 根据会员编号 产品编号查找产品的单价
        public static string GetAllSSF_ShopCartsBypus(string userid, string proNum)
        {
            // Restricts to rows with State 0, IsGift 0 and the literal OderFormId '0', which is
            // compared as text.
            string strSql = "SELECT UnitPrice FROM SSF_ShopCart where UserId=@UserId and ProNumber=@ProNumber and State=0 and OderFormId='0' and IsGift=0";
            try
            {
                DataTable dt = DBHelper.GetDataSet(strSql, new SqlParameter("@UserId", userid ?? string.Empty), new SqlParameter("@ProNumber", proNum ?? string.Empty));
                SSF_ShopCart model = new SSF_ShopCart();
                // If several rows match, the last one's UnitPrice is the one kept.
                foreach (DataRow row in dt.Rows)
                {
                    if (row["UnitPrice"] != DBNull.Value) model.UnitPrice = (decimal)row["UnitPrice"];
                }
                // With no matching row the result is the string form of the new model's default
                // UnitPrice.
                return model.UnitPrice.ToString();
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }

        // 根据会员编号 产品编号查找产品的数量
        public static int GetAllSSF_ShopCartsBypusa(string userid, string proNum)
        {
            // Same filter as GetAllSSF_ShopCartsBypus, reading ProCount instead of UnitPrice.
            string strSql = "SELECT ProCount FROM SSF_ShopCart where UserId=@UserId and ProNumber=@ProNumber and State=0 and OderFormId='0' and IsGift=0";
            try
            {
                DataTable dt = DBHelper.GetDataSet(strSql, new SqlParameter("@UserId", userid ?? string.Empty), new SqlParameter("@ProNumber", proNum ?? string.Empty));
                SSF_ShopCart model = new SSF_ShopCart();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["ProCount"] != DBNull.Value) model.ProCount = (int)row["ProCount"];
                }
                // Returns 0 when no row matches, since ProCount then keeps the int default; with
                // several matches, the last row's count wins.
                return model.ProCount;
            }
            catch (Exception E)
            {
                Console.WriteLine(E.Message);
                throw E;
            }
        }

        /// <summary>
        /// 根据订单编号查找购物车
        /// </summary>
        /// <param name="id"></param>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCartFormids(string id,string price)
        {
            string safeSql = "SELECT * FROM SSF_ShopCart where OderFormId=@OderFormId";
            // Selects by order id only, exactly like GetAllSSF_ShopCartFormid, and returns the
            // copied List through the IList return type.
            return new List<SSF_ShopCart>(GetSSF_ShopCartsBySql(safeSql, new SqlParameter("@OderFormId", id ?? string.Empty)));
        }
    }
}
