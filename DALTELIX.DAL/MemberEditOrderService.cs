/*
 * Loads one order record by its form id and turns the matching database row into an SSF_OrderForm.
 * The query goes through DBHelper.GetDataSet with a bound parameter, and each column that is
 * neither DBNull nor empty text is copied into the model. Columns that are skipped keep the
 * model's default values. If nothing matches, null is returned. Errors are written to the console
 * and then thrown again to the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// Summary description for MemberEditOrderService
    /// </summary>
    public static class MemberEditOrderService
    {
        /// <summary>
        /// 获取订单资料
        /// </summary>
        /// <param name="formid"></param>
        /// <returns></returns>
        public static SSF_OrderForm GetSSF_OrderFormByFormId(string formid)
        {
            // The mapping below reads every column by name, so each of those columns must be in
            // this result; a missing one makes the row indexer throw.
            string sql = "SELECT * FROM SSF_OrderForm WHERE FormId = @FormId";
            try
            {
                // The form id is passed as a parameter value rather than joined into the SQL text.
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@FormId", formid));
                if (dt.Rows.Count > 0)
                {
                    SSF_OrderForm item = new SSF_OrderForm();
                    // Every matching row is copied into the same item. Values from a later row
                    // overwrite earlier ones, but a field that is empty in the later row keeps the
                    // earlier value.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // These casts unbox the stored value and need the exact CLR type. For
                        // example, an Id column holding a boxed Int32 would fail the (long) cast
                        // with InvalidCastException and would not be converted. For string
                        // columns, the empty-text check means an empty string is left at the
                        // model's default.
                        if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") item.Id = (long)dr["Id"];
                        if (dr["FormId"] != DBNull.Value && dr["FormId"].ToString() != "") item.FormId = (string)dr["FormId"];
                        if (dr["State"] != DBNull.Value && dr["State"].ToString() != "") item.State = (int)dr["State"];
                        if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "") item.UserId = (string)dr["UserId"];
                        if (dr["PayType"] != DBNull.Value && dr["PayType"].ToString() != "") item.PayType = (int)dr["PayType"];
                        if (dr["PostType"] != DBNull.Value && dr["PostType"].ToString() != "") item.PostType = (int)dr["PostType"];
                        if (dr["ProPrice"] != DBNull.Value && dr["ProPrice"].ToString() != "") item.ProPrice = (decimal)dr["ProPrice"];
                        if (dr["PostPrice"] != DBNull.Value && dr["PostPrice"].ToString() != "") item.PostPrice = (decimal)dr["PostPrice"];
                        if (dr["Price"] != DBNull.Value && dr["Price"].ToString() != "") item.Price = (decimal)dr["Price"];
                        if (dr["GatherName"] != DBNull.Value && dr["GatherName"].ToString() != "") item.GatherName = (string)dr["GatherName"];
                        if (dr["Telphone"] != DBNull.Value && dr["Telphone"].ToString() != "") item.Telphone = (string)dr["Telphone"];
                        if (dr["Mobile"] != DBNull.Value && dr["Mobile"].ToString() != "") item.Mobile = (string)dr["Mobile"];
                        if (dr["Email"] != DBNull.Value && dr["Email"].ToString() != "") item.Email = (string)dr["Email"];
                        if (dr["Address"] != DBNull.Value && dr["Address"].ToString() != "") item.Address = (string)dr["Address"];
                        if (dr["PostCode"] != DBNull.Value && dr["PostCode"].ToString() != "") item.PostCode = (string)dr["PostCode"];
                        if (dr["Introduction"] != DBNull.Value && dr["Introduction"].ToString() != "") item.Introduction = (string)dr["Introduction"];
                        if (dr["AddDate"] != DBNull.Value && dr["AddDate"].ToString() != "") item.AddDate = (DateTime)dr["AddDate"];
                        if (dr["Junk"] != DBNull.Value && dr["Junk"].ToString() != "") item.Junk = (int)dr["Junk"];
                        if (dr["DeliveryCom"] != DBNull.Value && dr["DeliveryCom"].ToString() != "") item.DeliveryCom = (string)dr["DeliveryCom"];
                        if (dr["DeliveryNum"] != DBNull.Value && dr["DeliveryNum"].ToString() != "") item.DeliveryNum = (string)dr["DeliveryNum"];
                        if (dr["DeliveryPrice"] != DBNull.Value && dr["DeliveryPrice"].ToString() != "") item.DeliveryPrice = (decimal)dr["DeliveryPrice"];
                        if (dr["PostTime"] != DBNull.Value && dr["PostTime"].ToString() != "") item.PostTime = (DateTime)dr["PostTime"];
                        if (dr["Manager"] != DBNull.Value && dr["Manager"].ToString() != "") item.Manager = (string)dr["Manager"];
                        if (dr["UsIntroduction"] != DBNull.Value && dr["UsIntroduction"].ToString() != "") item.UsIntroduction = (string)dr["UsIntroduction"];
                        if (dr["CompanyId"] != DBNull.Value && dr["CompanyId"].ToString() != "") item.CompanyId = (int)dr["CompanyId"];
                        if (dr["Ip"] != DBNull.Value && dr["Ip"].ToString() != "") item.Ip = (string)dr["Ip"];
                    }
                    // The item is returned only after all rows have been applied, so it holds the
                    // values merged from every match.
                    return item;
                }
                return null;
            }
            catch (Exception e)
            {
                // Only the message is printed, and the exception still reaches the caller through
                // the throw below.
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }

    }
}
