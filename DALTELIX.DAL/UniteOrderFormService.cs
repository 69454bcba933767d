/*
 * Gives read-only access to member records and to the cart lines of an order form. GetAllMembers
 * loads every SSF_Member row behind a fixed placeholder entry. GetShopCartByFormId binds the form
 * id as a parameter and passes it to a private mapper that turns each SSF_ShopCart row into an
 * object. Both map columns with direct casts, skip DBNull values, print errors to the console and
 * rethrow them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class UniteOrderFormService
    {
       
        public static IList<SSF_Member> GetAllMembers()
        {
            string safeSql = "SELECT * FROM SSF_Member";
            List<SSF_Member> list = new List<SSF_Member>();
            // The placeholder, with Id 0 and a fixed UserId text, is added before the query runs.
            // It always sits at index 0, so a successful call returns one more entry than the
            // table has rows.
            SSF_Member member = new SSF_Member();
            member.Id = 0;
            member.UserId = "请选择";
            list.Add(member);
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    // The member variable is reassigned for each row, so every list entry is a
                    // separate object and the placeholder is never overwritten.
                    member = new SSF_Member();
                    if (dr["Id"] != DBNull.Value) member.Id = (int)dr["Id"];
                    if (dr["UserId"] != DBNull.Value) member.UserId = (string)dr["UserId"];
                    if (dr["PassWord"] != DBNull.Value) member.PassWord = (string)dr["PassWord"];
                    if (dr["Email"] != DBNull.Value) member.Email = (string)dr["Email"];
                    // JF is unboxed as long, so the column must be a bigint. Province, City and
                    // Area below also skip empty strings and keep their defaults.
                    if (dr["JF"] != DBNull.Value) member.JF = (long)dr["JF"];
                    if (dr["RegDate"] != DBNull.Value) member.RegDate = (DateTime)dr["RegDate"];
                    if (dr["RegIp"] != DBNull.Value) member.RegIp = (string)dr["RegIp"];
                    if (dr["TrueName"] != DBNull.Value) member.TrueName = (string)dr["TrueName"];
                    if (dr["Phone"] != DBNull.Value) member.Phone = (string)dr["Phone"];
                    if (dr["Mobile"] != DBNull.Value) member.Mobile = (string)dr["Mobile"];
                    if (dr["Province"] != DBNull.Value && dr["Province"].ToString() != "") member.Province = (string)dr["Province"];
                    if (dr["City"] != DBNull.Value && dr["City"].ToString() != "") member.City = (string)dr["City"];
                    if (dr["Area"] != DBNull.Value && dr["Area"].ToString() != "") member.Area = (string)dr["Area"];
                    if (dr["Code"] != DBNull.Value) member.Code = (string)dr["Code"];
                    if (dr["Address"] != DBNull.Value) member.Address = (string)dr["Address"];
                    if (dr["Pass"] != DBNull.Value) member.Pass = (int)dr["Pass"];
                    list.Add(member);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static IList<SSF_ShopCart> GetShopCartByFormId(string formId)
        {
            string safeSql = "SELECT * FROM SSF_ShopCart where OderFormId=@OderFormId";
            // A null formId is bound as an empty string, so it matches only cart lines whose
            // OderFormId is empty. The column is spelled OderFormId in both the table and the
            // model.
            return GetSSF_ShopCartsBySql(safeSql, new SqlParameter("@OderFormId", formId ?? ""));
        }


        private static IList<SSF_ShopCart> GetSSF_ShopCartsBySql(string safeSql, params SqlParameter[] values)
        {
            List<SSF_ShopCart> list = new List<SSF_ShopCart>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_ShopCart ssf_ShopCart = new SSF_ShopCart();
                    // Id and the decimal columns are unboxed directly. Id must be bigint and the
                    // prices and weights must come back as decimal, or the cast throws
                    // InvalidCastException.
                    if (dr["Id"] != DBNull.Value) ssf_ShopCart.Id = (long)dr["Id"];
                    if (dr["OderFormId"] != DBNull.Value) ssf_ShopCart.OderFormId = (string)dr["OderFormId"];
                    if (dr["State"] != DBNull.Value) ssf_ShopCart.State = (int)dr["State"];
                    if (dr["UserId"] != DBNull.Value) ssf_ShopCart.UserId = (string)dr["UserId"];
                    if (dr["ProNumber"] != DBNull.Value) ssf_ShopCart.ProNumber = (string)dr["ProNumber"];
                    if (dr["ProCount"] != DBNull.Value) ssf_ShopCart.ProCount = (int)dr["ProCount"];
                    if (dr["UnitPrice"] != DBNull.Value) ssf_ShopCart.UnitPrice = (decimal)dr["UnitPrice"];
                    if (dr["TotalPrice"] != DBNull.Value) ssf_ShopCart.TotalPrice = (decimal)dr["TotalPrice"];
                    if (dr["UnitWeight"] != DBNull.Value) ssf_ShopCart.UnitWeight = (decimal)dr["UnitWeight"];
                    if (dr["TotalWeight"] != DBNull.Value) ssf_ShopCart.TotalWeight = (decimal)dr["TotalWeight"];
                    if (dr["AddDate"] != DBNull.Value) ssf_ShopCart.AddDate = (DateTime)dr["AddDate"];
                    if (dr["AddIp"] != DBNull.Value) ssf_ShopCart.AddIp = (string)dr["AddIp"];
                    if (dr["ProStandardValue"] != DBNull.Value) ssf_ShopCart.ProStandardValue = (string)dr["ProStandardValue"];
                    list.Add(ssf_ShopCart);
                }
                return list;
            }       
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
