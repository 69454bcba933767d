/*
 * Reads and writes shopping-cart lines in the SSF_ShopCart table, and reads one order header from
 * SSF_OrderForm, all through DBHelper with parameterized SQL. A cart line moves through State
 * values. Lines with State=0 form the open cart that the listing and total methods read.
 * ModifySSF_ShopCartEditOrderForm stamps every such line of a user with an order id and State=1,
 * after which the lines are found by order id. Single-record readers copy a DataTable row into a
 * model field by field, while GetSSF_ShopCartsBySql builds one object per row for list results.
 * Methods with a try block write the exception message to the console and rethrow, except
 * ModifySSF_ShopCartEditShopcart, which returns false instead.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Web.UI.WebControls;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 购物车管理
    /// </summary>
    public static class SSF_ShopService
    {
        /// <summary>
        /// 取 出指定用户的购物车记录
        /// </summary>
        public static PagedDataSource GetAllSSF_ShopCartsByMember(string UserId)
        {
            // Only open (State=0), non-gift lines of the user are returned. A null UserId is sent
            // as an empty string, so it matches only rows whose UserId is empty text.
            string sql = "select * from SSF_ShopCart where State=0 and UserId=@UserId and IsGift=0";
            PagedDataSource pagedDataSource = new PagedDataSource();
            DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@UserId", UserId ?? ""));
            pagedDataSource.DataSource = dt.DefaultView;
            // Paging is off, so a control bound to the result shows every row of the DataView at
            // once instead of one page.
            pagedDataSource.AllowPaging = false;
            return pagedDataSource;
        }
        /// <summary>
        /// 取 出指定用户的购物车记录
        /// </summary>
        public static PagedDataSource GetShopCartsByMember(string UserId, int IsGift)
        {
            // IsGift is an int, so formatting it into the text yields only digits. Passing 0 gives
            // the same rows as GetAllSSF_ShopCartsByMember, and passing 1 lists the lines stored
            // with IsGift=1.
            string sql = string.Format("select * from SSF_ShopCart where State=0 and UserId=@UserId and IsGift={0}", IsGift);
            PagedDataSource pagedDataSource = new PagedDataSource();
            DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@UserId", UserId ?? ""));
            pagedDataSource.DataSource = dt.DefaultView;
            pagedDataSource.AllowPaging = false;
            return pagedDataSource;
        }
        
        /// <summary>
        /// 取 出指定在订单内的购物车记录
        /// </summary>
        /// <param name="FormId">订单编号</param>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_ShopCartsByFormId(string FormId)
        {
            // Lines are matched by order id alone, with no State or IsGift filter, so after
            // checkout every line stamped with this id comes back, gift lines included.
            string sql = "select * from SSF_ShopCart where OderFormId=@FormId";
            PagedDataSource pagedDataSource = new PagedDataSource();
            DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@FormId", FormId ?? ""));
            pagedDataSource.DataSource = dt.DefaultView;
            pagedDataSource.AllowPaging = false;
            return pagedDataSource;
        }
        /// <summary>
        /// 取 出指定在订单内的购物车记录
        /// </summary>
        /// <param name="FormId">订单编号</param>
        /// <returns></returns>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCarts(string FormId)
        {
            // Same query as GetAllSSF_ShopCartsByFormId, but each row becomes an SSF_ShopCart
            // object. The mapper does not read JF or IsGift, so those properties keep their
            // defaults in the returned list.
            string sql = "select * from SSF_ShopCart where OderFormId=@FormId";
            return GetSSF_ShopCartsBySql(sql, new SqlParameter("@FormId", FormId ?? ""));
        }
        
        /// <summary>
        /// 添加一个新的SSF_ShopCart
        /// </summary>
        public static SSF_ShopCart AddSSF_ShopCart(SSF_ShopCart sSF_ShopCart)
        {
            // IsGift and JF are not in the column list, so a new row gets their
            // table defaults. The cart totals filter on IsGift=0 and sum JF, so those defaults
            // decide whether the line counts.
            const string sql = @"INSERT SSF_ShopCart (OderFormId, State, UserId, ProNumber, ProCount, UnitPrice, TotalPrice, UnitWeight, TotalWeight, AddDate, AddIp, ProStandardValue)VALUES (@OderFormId, @State, @UserId, @ProNumber, @ProCount, @UnitPrice, @TotalPrice, @UnitWeight, @TotalWeight, @AddDate, @AddIp, @ProStandardValue)"
            +" ; SELECT @@IDENTITY";
            try
            {
                // ProStandardValue is the only value turned into DBNull when null. The other
                // properties are passed to SqlParameter as they are.
                SqlParameter[] parameters =
                {
                    new SqlParameter("@OderFormId", sSF_ShopCart.OderFormId)
					,
                    new SqlParameter("@State", sSF_ShopCart.State)
					,
                    new SqlParameter("@UserId", sSF_ShopCart.UserId)
					,
                    new SqlParameter("@ProNumber", sSF_ShopCart.ProNumber)
					,
                    new SqlParameter("@ProCount", sSF_ShopCart.ProCount)
					,
                    new SqlParameter("@UnitPrice", sSF_ShopCart.UnitPrice)
					,
                    new SqlParameter("@TotalPrice", sSF_ShopCart.TotalPrice)
					,
                    new SqlParameter("@UnitWeight", sSF_ShopCart.UnitWeight)
					,
                    new SqlParameter("@TotalWeight", sSF_ShopCart.TotalWeight)
					,
                    new SqlParameter("@AddDate", sSF_ShopCart.AddDate)
					,
                    new SqlParameter("@AddIp", sSF_ShopCart.AddIp)
					,
                    new SqlParameter("@ProStandardValue", (object)sSF_ShopCart.ProStandardValue ?? DBNull.Value)
                 };
                // The batch's second statement returns the identity generated by the insert. The
                // line is then reloaded by that id, so the caller gets a new object filled from
                // the stored row, not the instance passed in.
                int id = (int)DBHelper.GetScalar(sql, parameters);
                return GetSSF_ShopCartById(id);
            }
            catch (Exception ex)
            {
                // The message goes to the console and the exception is rethrown, so callers still
                // see the failure. The same pattern repeats in the other catch blocks of this
                // class that rethrow.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// 依据主键获得一个SSF_ShopCart
        /// </summary>
        public static SSF_ShopCart GetSSF_ShopCartById(long id)
        {
            const string sql = "SELECT * FROM SSF_ShopCart WHERE Id = @Id";
            try
            {
                // Id is treated as the primary key, so at most one row is expected and the loop
                // below runs once.
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@Id", id));
                if (dt.Rows.Count > 0)
                {
                    SSF_ShopCart sSF_ShopCart = new SSF_ShopCart();
                    
                    // A field stays at its default when the column is NULL or, except for
                    // ProStandardValue, its text is empty.
                    foreach (DataRow row in dt.Rows)
                    {
                        
                        // Each cast unboxes the cell, so the column's stored type must match the
                        // C# type exactly: bigint for Id, int for State and ProCount, decimal for
                        // prices and weights, datetime for AddDate. Otherwise InvalidCastException
                        // is thrown, logged and rethrown by the catch block.
                        if (row["Id"] != System.DBNull.Value && row["Id"].ToString()!= "") sSF_ShopCart.Id = (long)row["Id"];
                        if (row["OderFormId"] != System.DBNull.Value && row["OderFormId"].ToString()!= "") sSF_ShopCart.OderFormId = (string)row["OderFormId"];
                        if (row["State"] != System.DBNull.Value && row["State"].ToString()!= "") sSF_ShopCart.State = (int)row["State"];
                        if (row["UserId"] != System.DBNull.Value && row["UserId"].ToString()!= "") sSF_ShopCart.UserId = (string)row["UserId"];
                        if (row["ProNumber"] != System.DBNull.Value && row["ProNumber"].ToString()!= "") sSF_ShopCart.ProNumber = (string)row["ProNumber"];
                        if (row["ProCount"] != System.DBNull.Value && row["ProCount"].ToString()!= "") sSF_ShopCart.ProCount = (int)row["ProCount"];
                        if (row["UnitPrice"] != System.DBNull.Value && row["UnitPrice"].ToString() != "") sSF_ShopCart.UnitPrice = (decimal)row["UnitPrice"];
                        if (row["TotalPrice"] != System.DBNull.Value && row["TotalPrice"].ToString()!= "") sSF_ShopCart.TotalPrice = (decimal)row["TotalPrice"];
                        if (row["UnitWeight"] != System.DBNull.Value && row["UnitWeight"].ToString()!= "") sSF_ShopCart.UnitWeight = (decimal)row["UnitWeight"];
                        if (row["TotalWeight"] != System.DBNull.Value && row["TotalWeight"].ToString()!= "") sSF_ShopCart.TotalWeight = (decimal)row["TotalWeight"];
                        if (row["AddDate"] != System.DBNull.Value && row["AddDate"].ToString()!= "") sSF_ShopCart.AddDate = (DateTime)row["AddDate"];
                        if (row["AddIp"] != System.DBNull.Value && row["AddIp"].ToString()!= "") sSF_ShopCart.AddIp = (string)row["AddIp"];
                        if (row["ProStandardValue"] != System.DBNull.Value) sSF_ShopCart.ProStandardValue = (string)row["ProStandardValue"];
                    }
                    // Returned only when a row was found; with no row for the id the method
                    // returns null, so callers such as AddSSF_ShopCart may pass that null on.
                    return sSF_ShopCart;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// 修改SSF_ShopCart
        /// </summary>
        public static void ModifySSF_ShopCart(SSF_ShopCart sSF_ShopCart)
        {
            // Every column except JF and IsGift is overwritten from the object. Callers should
            // load the line first, for example with GetSSF_ShopCartById, and change only what they
            // need. A partly filled object writes whatever defaults it holds over the stored
            // values.
            const string sql = @"UPDATE SSF_ShopCart SET OderFormId = @OderFormId, State = @State, UserId = @UserId, ProNumber = @ProNumber, ProCount = @ProCount, UnitPrice = @UnitPrice, TotalPrice = @TotalPrice, UnitWeight = @UnitWeight, TotalWeight = @TotalWeight, AddDate = @AddDate, AddIp = @AddIp, ProStandardValue = @ProStandardValue WHERE Id = @Id";
            
            try
            {
                // Unlike AddSSF_ShopCart, ProStandardValue is passed here without a DBNull
                // conversion.
                SqlParameter[] parameters =
				{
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
				    new SqlParameter("@ProStandardValue", sSF_ShopCart.ProStandardValue)
				};
				DBHelper.ExecuteCommand(sql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the user's line for one product and spec value whose State is not 1. A non-null
        /// result means that product and spec already sit in the user's open cart.
        /// </summary>
        public static SSF_ShopCart GetSSF_ShopCart(string ProNumber, string UserId, string ProStandardValue, string ProSize)
        {
            // State!=1 also matches any State other than 0 and 1, while the listing and total
            // methods require State=0 exactly.
            const string sql = "SELECT * FROM SSF_ShopCart WHERE ProNumber = @ProNumber and UserId=@UserId and ProStandardValue=@ProStandardValue and State!=1";
            try
            {
                SqlParameter[] parameters =
                {
                    new SqlParameter("@ProNumber", ProNumber),
                    new SqlParameter("@UserId", UserId),
                    new SqlParameter("@ProStandardValue", ProStandardValue)
                };
                DataTable dt = DBHelper.GetDataSet(sql, parameters);
                if (dt.Rows.Count > 0)
                {
                    SSF_ShopCart sSF_ShopCart = new SSF_ShopCart();

                    // If several rows match, each one in turn overwrites the fields for which it
                    // has values. The object ends up with the last row's values, plus earlier
                    // values wherever the last row had NULL or empty text.
                    foreach (DataRow row in dt.Rows)
                    {

                        if (row["Id"] != System.DBNull.Value && row["Id"].ToString() != "") sSF_ShopCart.Id = (long)row["Id"];
                        if (row["OderFormId"] != System.DBNull.Value && row["OderFormId"].ToString() != "") sSF_ShopCart.OderFormId = (string)row["OderFormId"];
                        if (row["State"] != System.DBNull.Value && row["State"].ToString() != "") sSF_ShopCart.State = (int)row["State"];
                        if (row["UserId"] != System.DBNull.Value && row["UserId"].ToString() != "") sSF_ShopCart.UserId = (string)row["UserId"];
                        if (row["ProNumber"] != System.DBNull.Value && row["ProNumber"].ToString() != "") sSF_ShopCart.ProNumber = (string)row["ProNumber"];
                        if (row["ProCount"] != System.DBNull.Value && row["ProCount"].ToString() != "") sSF_ShopCart.ProCount = (int)row["ProCount"];
                        if (row["UnitPrice"] != System.DBNull.Value && row["UnitPrice"].ToString() != "") sSF_ShopCart.UnitPrice = (decimal)row["UnitPrice"];
                        if (row["TotalPrice"] != System.DBNull.Value && row["TotalPrice"].ToString() != "") sSF_ShopCart.TotalPrice = (decimal)row["TotalPrice"];
                        if (row["UnitWeight"] != System.DBNull.Value && row["UnitWeight"].ToString() != "") sSF_ShopCart.UnitWeight = (decimal)row["UnitWeight"];
                        if (row["TotalWeight"] != System.DBNull.Value && row["TotalWeight"].ToString() != "") sSF_ShopCart.TotalWeight = (decimal)row["TotalWeight"];
                        if (row["AddDate"] != System.DBNull.Value && row["AddDate"].ToString() != "") sSF_ShopCart.AddDate = (DateTime)row["AddDate"];
                        if (row["AddIp"] != System.DBNull.Value && row["AddIp"].ToString() != "") sSF_ShopCart.AddIp = (string)row["AddIp"];
                        if (row["ProStandardValue"] != System.DBNull.Value) sSF_ShopCart.ProStandardValue = (string)row["ProStandardValue"];
                    }
                    return sSF_ShopCart;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Same lookup as GetSSF_ShopCart, but restricted to State=1, the state
        /// ModifySSF_ShopCartEditOrderForm gives lines once they are attached to an order.
        /// </summary>
        public static SSF_ShopCart GetSSF_ShopCartAdd(string ProNumber, string UserId, string ProStandardValue)
        {
            const string sql = "SELECT * FROM SSF_ShopCart WHERE ProNumber = @ProNumber and UserId=@UserId and ProStandardValue=@ProStandardValue and State=1";
            try
            {
                SqlParameter[] parameters =
                {
                    new SqlParameter("@ProNumber", ProNumber),
                    new SqlParameter("@UserId", UserId),
                    new SqlParameter("@ProStandardValue", ProStandardValue)
                };
                DataTable dt = DBHelper.GetDataSet(sql, parameters);
                // The object is created before the row check, but it is returned only when a row
                // exists; with no rows the method returns null.
                SSF_ShopCart sSF_ShopCart = new SSF_ShopCart();
                if (dt.Rows.Count > 0)
                {
                    
                    // As in GetSSF_ShopCart, several matching rows merge into one object, and the
                    // last row's non-empty values win.
                    foreach (DataRow row in dt.Rows)
                    {

                        if (row["Id"] != System.DBNull.Value && row["Id"].ToString() != "") sSF_ShopCart.Id = (long)row["Id"];
                        if (row["OderFormId"] != System.DBNull.Value && row["OderFormId"].ToString() != "") sSF_ShopCart.OderFormId = (string)row["OderFormId"];
                        if (row["State"] != System.DBNull.Value && row["State"].ToString() != "") sSF_ShopCart.State = (int)row["State"];
                        if (row["UserId"] != System.DBNull.Value && row["UserId"].ToString() != "") sSF_ShopCart.UserId = (string)row["UserId"];
                        if (row["ProNumber"] != System.DBNull.Value && row["ProNumber"].ToString() != "") sSF_ShopCart.ProNumber = (string)row["ProNumber"];
                        if (row["ProCount"] != System.DBNull.Value && row["ProCount"].ToString() != "") sSF_ShopCart.ProCount = (int)row["ProCount"];
                        if (row["UnitPrice"] != System.DBNull.Value && row["UnitPrice"].ToString() != "") sSF_ShopCart.UnitPrice = (decimal)row["UnitPrice"];
                        if (row["TotalPrice"] != System.DBNull.Value && row["TotalPrice"].ToString() != "") sSF_ShopCart.TotalPrice = (decimal)row["TotalPrice"];
                        if (row["UnitWeight"] != System.DBNull.Value && row["UnitWeight"].ToString() != "") sSF_ShopCart.UnitWeight = (decimal)row["UnitWeight"];
                        if (row["TotalWeight"] != System.DBNull.Value && row["TotalWeight"].ToString() != "") sSF_ShopCart.TotalWeight = (decimal)row["TotalWeight"];
                        if (row["AddDate"] != System.DBNull.Value && row["AddDate"].ToString() != "") sSF_ShopCart.AddDate = (DateTime)row["AddDate"];
                        if (row["AddIp"] != System.DBNull.Value && row["AddIp"].ToString() != "") sSF_ShopCart.AddIp = (string)row["AddIp"];
                        // ProStandardValue is copied even when its text is empty; only NULL leaves
                        // it at the model's default.
                        if (row["ProStandardValue"] != System.DBNull.Value) sSF_ShopCart.ProStandardValue = (string)row["ProStandardValue"];
                    }
                    return sSF_ShopCart;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// 修改购物车中的商品数量
        /// </summary>
        public static bool ModifySSF_ShopCartEditShopcart(SSF_ShopCart sSF_ShopCart)
        {
            // Only quantity, totals, JF and spec are written. Nothing here multiplies values, so
            // the caller must compute the totals first: ProCount 3 with UnitPrice 12.50 must
            // arrive as TotalPrice 37.50. This is the only write in the class that sets JF.
            const string sql = @"UPDATE SSF_ShopCart SET ProCount = @ProCount, TotalPrice = @TotalPrice, TotalWeight = @TotalWeight, JF = @JF, ProStandardValue = @ProStandardValue WHERE Id = @Id";

            try
            {
                SqlParameter[] parameters =
				{
				    new SqlParameter("@Id", sSF_ShopCart.Id),
				    new SqlParameter("@ProCount", sSF_ShopCart.ProCount),
				    new SqlParameter("@TotalPrice", sSF_ShopCart.TotalPrice),
				    new SqlParameter("@TotalWeight", sSF_ShopCart.TotalWeight),
                    new SqlParameter("@JF", sSF_ShopCart.JF),
				    new SqlParameter("@ProStandardValue", sSF_ShopCart.ProStandardValue)
				};
                DBHelper.ExecuteCommand(sql, parameters);
                // The result of ExecuteCommand is not used, so true is returned whenever no
                // exception occurs, even if no row had this Id.
                return true;
            }
            catch (Exception)
            {
                // Any exception is swallowed and reported only as false, with nothing written to
                // the console, so callers must check the return value to detect a failure.
                return false;
            }
        }

        /// <summary>
        /// 修改购物车中的order状态
        /// 当前状态为 0
        /// </summary>
        public static bool ModifySSF_ShopCartEditOrderForm(string UserId, string OderFormId)
        {
            // All of the user's open lines get the order id and State=1 in one statement. Gift
            // lines are included because IsGift is not filtered. Afterwards they drop out of the
            // State=0 cart queries and are found by order id instead.
            const string sql = @"UPDATE SSF_ShopCart SET OderFormId = @OderFormId, State = @State WHERE state=0 and UserId = @UserId";

            try
            {
                // @State is always 1 here; the order of the parameters in the array does not
                // matter, since they are bound by name.
                SqlParameter[] parameters =
				{
				    new SqlParameter("@UserId", UserId),
				    new SqlParameter("@OderFormId", OderFormId),
				    new SqlParameter("@State", 1)
				};
                DBHelper.ExecuteCommand(sql, parameters);
                // True only means no exception occurred; a user with no open lines still gets
                // true, because the number of affected rows is not checked.
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 统计所有购物车订单的商品数量
        /// </summary>
        public static string GetSSF_ShopCartsCount(string UserId)
        {
            // Besides State=0 and IsGift=0, the line's OderFormId must be the text '0'. This count
            // can therefore differ from what GetAllSSF_ShopCartsByMember lists when an open line
            // carries any other order id.
            string sql = "select sum(ProCount) from SSF_ShopCart where State=0 and UserId=@UserId and OderFormId='0' and IsGift=0";
            DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@UserId", UserId ?? ""));
            // SUM over no matching rows yields one row holding NULL, whose text is empty, so the
            // method returns "0". With lines of 2 and 3 items it returns "5".
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                return dt.Rows[0][0].ToString();
            }
            return "0";
        }

        /// <summary>
        /// 统计所有购物车订单的总价格
        /// </summary>
        public static string GetSSF_ShopCartsPrice(string UserId)
        {
            // The sum comes back as the decimal's ToString text, so its format follows the stored
            // scale and the current culture. An empty cart again gives "0" through the empty-text
            // check.
            string sql = "select sum(TotalPrice) from SSF_ShopCart where State=0 and UserId=@UserId and OderFormId='0' and IsGift=0";
            DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@UserId", UserId ?? ""));
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                return dt.Rows[0][0].ToString();
            }
            return "0";
        }

        /// <summary>
        /// 统计所有购物车订单的总积分
        /// </summary>
        public static string GetSSF_ShopCartsJF(string UserId)
        {
            // Uses the same filters as the count and price totals. SUM ignores NULL values of JF
            // in single lines, and if every matching JF is NULL, or no line matches, the method
            // returns "0".
            string sql = "select sum(JF) from SSF_ShopCart where State=0 and UserId=@UserId and OderFormId='0' and IsGift=0";
            DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@UserId", UserId ?? ""));
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
            {
                return dt.Rows[0][0].ToString();
            }
            return "0";
        }
        /// <summary>
        /// 取订单信息
        /// </summary>
        public static SSF_OrderForm GetSSF_OrderFormByFormId(string FormId)
        {
            // Reads the order header by its FormId text, the same kind of value
            // GetAllSSF_ShopCartsByFormId matches against OderFormId in cart lines.
            const string sql = "SELECT * FROM SSF_OrderForm WHERE FormId = @FormId";
            try
            {
                // FormId is passed as it is here, without the empty-string substitution the cart
                // queries use for null.
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@FormId", FormId));
                if (dt.Rows.Count > 0)
                {
                    SSF_OrderForm sSF_OrderForm = new SSF_OrderForm();

                    foreach (DataRow row in dt.Rows)
                    {

                        // The same unboxing rule applies: money columns must come back as decimal,
                        // PostTime and AddDate as DateTime, and PayType, PostType and Junk as int.
                        // If FormId matched several rows, the later rows' non-empty values win.
                        if (row["Id"] != System.DBNull.Value && row["Id"].ToString() != "") sSF_OrderForm.Id = (long)row["Id"];
                        if (row["FormId"] != System.DBNull.Value && row["FormId"].ToString() != "") sSF_OrderForm.FormId = (string)row["FormId"];
                        if (row["State"] != System.DBNull.Value && row["State"].ToString() != "") sSF_OrderForm.State = (int)row["State"];
                        if (row["UserId"] != System.DBNull.Value && row["UserId"].ToString() != "") sSF_OrderForm.UserId = (string)row["UserId"];
                        if (row["PayType"] != System.DBNull.Value && row["PayType"].ToString() != "") sSF_OrderForm.PayType = (int)row["PayType"];
                        if (row["PostType"] != System.DBNull.Value && row["PostType"].ToString() != "") sSF_OrderForm.PostType = (int)row["PostType"];
                        if (row["ProPrice"] != System.DBNull.Value && row["ProPrice"].ToString() != "") sSF_OrderForm.ProPrice = (decimal)row["ProPrice"];
                        if (row["PostPrice"] != System.DBNull.Value && row["PostPrice"].ToString() != "") sSF_OrderForm.PostPrice = (decimal)row["PostPrice"];
                        if (row["Price"] != System.DBNull.Value && row["Price"].ToString() != "") sSF_OrderForm.Price = (decimal)row["Price"];
                        if (row["GatherName"] != System.DBNull.Value && row["GatherName"].ToString() != "") sSF_OrderForm.GatherName = (string)row["GatherName"];
                        if (row["Telphone"] != System.DBNull.Value && row["Telphone"].ToString() != "") sSF_OrderForm.Telphone = (string)row["Telphone"];
                        if (row["Mobile"] != System.DBNull.Value && row["Mobile"].ToString() != "") sSF_OrderForm.Mobile = (string)row["Mobile"];
                        if (row["Email"] != System.DBNull.Value && row["Email"].ToString() != "") sSF_OrderForm.Email = (string)row["Email"];
                        if (row["Address"] != System.DBNull.Value && row["Address"].ToString() != "") sSF_OrderForm.Address = (string)row["Address"];
                        if (row["PostCode"] != System.DBNull.Value && row["PostCode"].ToString() != "") sSF_OrderForm.PostCode = (string)row["PostCode"];
                        if (row["Introduction"] != System.DBNull.Value && row["Introduction"].ToString() != "") sSF_OrderForm.Introduction = (string)row["Introduction"];
                        if (row["AddDate"] != System.DBNull.Value && row["AddDate"].ToString() != "") sSF_OrderForm.AddDate = (DateTime)row["AddDate"];
                        if (row["Junk"] != System.DBNull.Value && row["Junk"].ToString() != "") sSF_OrderForm.Junk = (int)row["Junk"];
                        if (row["DeliveryCom"] != System.DBNull.Value && row["DeliveryCom"].ToString() != "") sSF_OrderForm.DeliveryCom = (string)row["DeliveryCom"];
                        if (row["DeliveryNum"] != System.DBNull.Value && row["DeliveryNum"].ToString() != "") sSF_OrderForm.DeliveryNum = (string)row["DeliveryNum"];
                        if (row["DeliveryPrice"] != System.DBNull.Value && row["DeliveryPrice"].ToString() != "") sSF_OrderForm.DeliveryPrice = (decimal)row["DeliveryPrice"];
                        if (row["PostTime"] != System.DBNull.Value && row["PostTime"].ToString() != "") sSF_OrderForm.PostTime = (DateTime)row["PostTime"];
                        if (row["Manager"] != System.DBNull.Value && row["Manager"].ToString() != "") sSF_OrderForm.Manager = (string)row["Manager"];
                        if (row["UsIntroduction"] != System.DBNull.Value && row["UsIntroduction"].ToString() != "") sSF_OrderForm.UsIntroduction = (string)row["UsIntroduction"];
                    }
                    // Returns the filled header, or null below when no order has this FormId.
                    return sSF_OrderForm;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// 根据SQL取SSF_ShopCart集合
        /// </summary>
        private static IList<SSF_ShopCart> GetSSF_ShopCartsBySql(string safeSql, params SqlParameter[] parameters)
        {
            // The list is empty, not null, when no row matches; failures from the query still
            // throw after being logged.
            List<SSF_ShopCart> result = new List<SSF_ShopCart>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, parameters);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_ShopCart sSF_ShopCart = new SSF_ShopCart();
                    // Only DBNull is checked here, so empty strings are copied as they are, unlike
                    // the single-record readers, which also skip empty text.
                    if (row["Id"] != System.DBNull.Value)
                        sSF_ShopCart.Id = (long)row["Id"];
                    if (row["OderFormId"] != System.DBNull.Value)
                        sSF_ShopCart.OderFormId = (string)row["OderFormId"];
                    if (row["State"] != System.DBNull.Value)
                        sSF_ShopCart.State = (int)row["State"];
                    if (row["UserId"] != System.DBNull.Value)
                        sSF_ShopCart.UserId = (string)row["UserId"];
                    if (row["ProNumber"] != System.DBNull.Value)
                        sSF_ShopCart.ProNumber = (string)row["ProNumber"];
                    if (row["ProCount"] != System.DBNull.Value)
                        sSF_ShopCart.ProCount = (int)row["ProCount"];
                    if (row["UnitPrice"] != System.DBNull.Value)
                        sSF_ShopCart.UnitPrice = (decimal)row["UnitPrice"];
                    if (row["TotalPrice"] != System.DBNull.Value)
                        sSF_ShopCart.TotalPrice = (decimal)row["TotalPrice"];
                    if (row["UnitWeight"] != System.DBNull.Value)
                        sSF_ShopCart.UnitWeight = (decimal)row["UnitWeight"];
                    if (row["TotalWeight"] != System.DBNull.Value)
                        sSF_ShopCart.TotalWeight = (decimal)row["TotalWeight"];
                    if (row["AddDate"] != System.DBNull.Value)
                        sSF_ShopCart.AddDate = (DateTime)row["AddDate"];
                    if (row["AddIp"] != System.DBNull.Value)
                        sSF_ShopCart.AddIp = (string)row["AddIp"];
                    if (row["ProStandardValue"] != System.DBNull.Value)
                        sSF_ShopCart.ProStandardValue = (string)row["ProStandardValue"];
                    // One object per row, added in the order the DataTable holds the rows; the
                    // query has no ORDER BY clause.
                    result.Add(sSF_ShopCart);
                }
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
