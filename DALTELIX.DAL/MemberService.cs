/*
 * Loads SSF_Member records by user id or by email through parameterized queries, and reads a
 * member's activation flag on its own. Both record loaders copy a column into a new SSF_Member
 * only when it holds a value, and both return null when no row matches. They differ on errors: the
 * user-id loader logs and rethrows, while the email loader turns any error into null. The email
 * loader also fills fewer fields, stopping at MyCount.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Security.Cryptography;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static partial class SSF_MemberService
    {
        
        /// <summary>
        /// Returns the IsActivation value as text for the given user id.
        /// </summary>
        public static string GetSSF_MemberIsActivationByUid(string userid)
        {
            string isa = string.Empty;
            try
            {
                string sql = "SELECT IsActivation FROM SSF_Member WHERE UserId = @UserId";
                SqlParameter[] values = { new SqlParameter("@UserId", userid) };
                isa = DBHelper.GetScalar(sql, values).ToString();
            }
            catch (Exception)
            { 
                // Any failure in the lookup or in ToString falls back to "1", so callers see "1"
                // both when that is the stored value and when the read failed.
                isa = "1"; 
            }
            return isa;
        }

        /// <summary>
        /// 根据主键获取记录
        /// </summary>
        public static SSF_Member GetSSF_MemberByUserId(string userid)
        {
            // @是SQL中的参数标识符
            string sql = "SELECT * FROM SSF_Member WHERE UserId = @UserId";
            try
            {
                // The user id goes in as a parameter, so its text never becomes part of the SQL
                // statement.
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@UserId", userid));
                SSF_Member dbObject = new SSF_Member();

                // With no row the method returns null; with several rows each later row overwrites
                // the fields set by earlier ones, so the last row wins.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // The fields from Id to IsActivation are copied only when the value is
                        // both non-NULL and non-empty as text; from DJ on, only NULL is checked.
                        // The direct casts require each column type to match its property, for
                        // example JF must be a 64-bit integer and MyCount a decimal. Any other
                        // type throws InvalidCastException, which is logged and rethrown below.
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") dbObject.Id = (int)row["Id"];
                        if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "") dbObject.UserId = (string)row["UserId"];
                        if (row["PassWord"] != DBNull.Value && row["PassWord"].ToString() != "") dbObject.PassWord = (string)row["PassWord"];
                        if (row["Email"] != DBNull.Value && row["Email"].ToString() != "") dbObject.Email = (string)row["Email"];
                        if (row["JF"] != DBNull.Value && row["JF"].ToString() != "") dbObject.JF = (long)row["JF"];
                        if (row["RegDate"] != DBNull.Value && row["RegDate"].ToString() != "") dbObject.RegDate = (DateTime)row["RegDate"];
                        if (row["RegIp"] != DBNull.Value && row["RegIp"].ToString() != "") dbObject.RegIp = (string)row["RegIp"];
                        if (row["TrueName"] != DBNull.Value && row["TrueName"].ToString() != "") dbObject.TrueName = (string)row["TrueName"];
                        if (row["Phone"] != DBNull.Value && row["Phone"].ToString() != "") dbObject.Phone = (string)row["Phone"];
                        if (row["Mobile"] != DBNull.Value && row["Mobile"].ToString() != "") dbObject.Mobile = (string)row["Mobile"];
                        if (row["Province"] != DBNull.Value && row["Province"].ToString() != "") dbObject.Province = (string)row["Province"];
                        if (row["City"] != DBNull.Value && row["City"].ToString() != "") dbObject.City = (string)row["City"];
                        if (row["Area"] != DBNull.Value && row["Area"].ToString() != "") dbObject.Area = (string)row["Area"];
                        if (row["Code"] != DBNull.Value && row["Code"].ToString() != "") dbObject.Code = (string)row["Code"];
                        if (row["Address"] != DBNull.Value && row["Address"].ToString() != "") dbObject.Address = (string)row["Address"];
                        if (row["Pass"] != DBNull.Value && row["Pass"].ToString() != "") dbObject.Pass = (int)row["Pass"];
                        if (row["MyCount"] != DBNull.Value && row["MyCount"].ToString() != "") dbObject.MyCount = (decimal)row["MyCount"];
                        if (row["IsActivation"] != DBNull.Value && row["IsActivation"].ToString() != "") dbObject.IsActivation = (string)row["IsActivation"];
                        // DJ through QQFigureUrl are filled only by this loader;
                        // GetSSF_MemberByEmail leaves them at their defaults.
                        if (row["DJ"] != DBNull.Value) dbObject.DJ = (int)row["DJ"];
                        if (row["Sex"] != DBNull.Value) dbObject.Sex = (int)row["Sex"];
                        if (row["IDCard"] != DBNull.Value) dbObject.IDCard = (string)row["IDCard"];
                        if (row["BirthDate"] != DBNull.Value) dbObject.BirthDate = (DateTime)row["BirthDate"];
                        if (row["LogonType"] != DBNull.Value) dbObject.LogonType = (int)row["LogonType"];
                        if (row["PayCount"] != DBNull.Value) dbObject.PayCount = (int)row["PayCount"];
                        if (row["QQFigureUrl"] != DBNull.Value) dbObject.QQFigureUrl = (string)row["QQFigureUrl"];
                    }
                    return dbObject;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                // The message goes to the console and the exception is rethrown, so callers still
                // see the failure.
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据Email获取记录
        /// </summary>
        public static SSF_Member GetSSF_MemberByEmail(string Email)
        {
            //SSF_Member会员表
            // @是SQL中的参数标识符
            string sql = "SELECT * FROM SSF_Member WHERE Email=@Email";
            try
            {
                // Email is passed as a parameter and matched with =, not with a pattern.
                SqlParameter[] values = {new SqlParameter("@Email", Email)};
                DataTable dt = DBHelper.GetDataSet(sql, values);
                SSF_Member sSF_Member = new SSF_Member();

                if (dt.Rows.Count > 0)
                {
                    
                    // If several members share the email, the last row's non-empty values win.
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                            sSF_Member.Id = (int)row["Id"];
                        if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "")
                            sSF_Member.UserId = (string)row["UserId"];
                        if (row["PassWord"] != DBNull.Value && row["PassWord"].ToString() != "")
                            sSF_Member.PassWord = (string)row["PassWord"];
                        if (row["Email"] != DBNull.Value && row["Email"].ToString() != "")
                            sSF_Member.Email = (string)row["Email"];
                        if (row["JF"] != DBNull.Value && row["JF"].ToString() != "")
                            sSF_Member.JF = (long)row["JF"];
                        if (row["RegDate"] != DBNull.Value && row["RegDate"].ToString() != "")
                            sSF_Member.RegDate = (DateTime)row["RegDate"];
                        if (row["RegIp"] != DBNull.Value && row["RegIp"].ToString() != "")
                            sSF_Member.RegIp = (string)row["RegIp"];
                        if (row["TrueName"] != DBNull.Value && row["TrueName"].ToString() != "")
                            sSF_Member.TrueName = (string)row["TrueName"];
                        if (row["Phone"] != DBNull.Value && row["Phone"].ToString() != "")
                            sSF_Member.Phone = (string)row["Phone"];
                        if (row["Mobile"] != DBNull.Value && row["Mobile"].ToString() != "")
                            sSF_Member.Mobile = (string)row["Mobile"];
                        if (row["Province"] != DBNull.Value && row["Province"].ToString() != "")
                            sSF_Member.Province = (string)row["Province"];
                        if (row["City"] != DBNull.Value && row["City"].ToString() != "")
                            sSF_Member.City = (string)row["City"];
                        if (row["Area"] != DBNull.Value && row["Area"].ToString() != "")
                            sSF_Member.Area = (string)row["Area"];
                        if (row["Code"] != DBNull.Value && row["Code"].ToString() != "")
                            sSF_Member.Code = (string)row["Code"];
                        if (row["Address"] != DBNull.Value && row["Address"].ToString() != "")
                            sSF_Member.Address = (string)row["Address"];
                        // Pass and MyCount are cast directly, so Pass must be an int column and
                        // MyCount a decimal column, or the cast throws.
                        if (row["Pass"] != DBNull.Value && row["Pass"].ToString() != "")
                            sSF_Member.Pass = (int)row["Pass"];
                        if (row["MyCount"] != DBNull.Value && row["MyCount"].ToString() != "")
                            sSF_Member.MyCount = (decimal)row["MyCount"];
                    }

                    return sSF_Member;
                }
                else
                    return null;
            }
            catch (Exception)
            {
                // Any exception, including a failed cast or a database error, becomes null, so to
                // the caller it looks the same as no member with that email.
                return null;
            }
        }




    }
}
