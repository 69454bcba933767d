/*
 * Reads and writes rows of the SSF_ReceiveAddress table through DBHelper, turning each row into an
 * SSF_ReceiveAddress model and each model into SQL parameters. Insert runs the INSERT with SELECT
 * @@IDENTITY in one batch and then re-reads the new row by Id. The lookup by Id skips both DBNull
 * and empty-string columns. The two private list mappers skip empty strings only for Email, ReDate
 * and the three code columns. Insert alone turns any failure into a null result. Every other
 * method that catches an error logs it to the console and rethrows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using DALTELIX.Models;
using System.Collections.Generic;
using System.Linq;

namespace DALTELIX.DAL
{
     public class SSF_ReceiveAddressService
     {
                 /// <summary>
                 /// Returns the stored address with its generated Id. It returns null either when
                 /// the insert or re-read throws, or when the re-read finds no row, so a null
                 /// result does not say which of these happened.
                 /// </summary>
                 public static SSF_ReceiveAddress AddSSF_ReceiveAddress(SSF_ReceiveAddress sSF_ReceiveAddress)
         {
            string sql = "INSERT SSF_ReceiveAddress (UserId, ReceiveName, Address, Phone, ZipCode, Email, ReDate, ProvinceCode, CityCode, AreaCode)VALUES (@UserId, @ReceiveName, @Address, @Phone, @ZipCode, @Email, @ReDate, @ProvinceCode, @CityCode, @AreaCode)";
            // SELECT @@IDENTITY in the same batch hands back the identity value created by the
            // INSERT. GetScalar returns it as the int passed to GetSSF_ReceiveAddressById.
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] parameters = {
                    new SqlParameter("@UserId",sSF_ReceiveAddress.UserId),
                    new SqlParameter("@ReceiveName",sSF_ReceiveAddress.ReceiveName),
                    new SqlParameter("@Address",sSF_ReceiveAddress.Address),
                    new SqlParameter("@Phone",sSF_ReceiveAddress.Phone),
                    new SqlParameter("@ZipCode",sSF_ReceiveAddress.ZipCode),
                    new SqlParameter("@Email",sSF_ReceiveAddress.Email),
                    new SqlParameter("@ReDate",sSF_ReceiveAddress.ReDate),
                    new SqlParameter("@ProvinceCode",sSF_ReceiveAddress.ProvinceCode),
                    new SqlParameter("@CityCode",sSF_ReceiveAddress.CityCode),
                    new SqlParameter("@AreaCode",sSF_ReceiveAddress.AreaCode)};
                int Id = DBHelper.GetScalar(sql, parameters);
                return GetSSF_ReceiveAddressById(Id);
            }
            catch
            {
                // Any exception is swallowed without logging. This is the one method here where
                // the caller gets null instead of an exception.
                return null;
            }
        }
        /// <summary>
        /// Calls the Id-based delete and drops its bool result. Only the object's Id is used.
        /// </summary>
        public static void DeleteSSF_ReceiveAddress(SSF_ReceiveAddress SSF_ReceiveAddress)
        {
            DeleteSSF_ReceiveAddressById(SSF_ReceiveAddress.Id);
        }

        /// <summary>
        /// Returns true after the command runs, even if no row matched. Any failure is rethrown, so
        /// this method never returns false.
        /// </summary>
        public static bool DeleteSSF_ReceiveAddressById(int id)
        {
            string sql = "DELETE SSF_ReceiveAddress WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = { new SqlParameter("@Id", id) };
                DBHelper.ExecuteCommand(sql,parameters);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Writes every column of the row matching Id from the object, including defaults the
        /// caller left unset. It reports true on completion and rethrows on error, so false is
        /// never returned.
        /// </summary>
        public static bool ModifySSF_ReceiveAddress(SSF_ReceiveAddress sSF_ReceiveAddress)
        {
            string sql = "UPDATE SSF_ReceiveAddress SET UserId = @UserId, ReceiveName = @ReceiveName, Address = @Address, Phone = @Phone, ZipCode = @ZipCode, Email = @Email, ReDate = @ReDate, ProvinceCode = @ProvinceCode, CityCode = @CityCode, AreaCode = @AreaCode WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = {
                new SqlParameter("@Id",sSF_ReceiveAddress.Id),
				    new SqlParameter("@UserId",sSF_ReceiveAddress.UserId),
				    new SqlParameter("@ReceiveName",sSF_ReceiveAddress.ReceiveName),
				    new SqlParameter("@Address",sSF_ReceiveAddress.Address),
				    new SqlParameter("@Phone",sSF_ReceiveAddress.Phone),
				    new SqlParameter("@ZipCode",sSF_ReceiveAddress.ZipCode),
				    new SqlParameter("@Email",sSF_ReceiveAddress.Email),
				    new SqlParameter("@ReDate",sSF_ReceiveAddress.ReDate),
				    new SqlParameter("@ProvinceCode",sSF_ReceiveAddress.ProvinceCode),
				    new SqlParameter("@CityCode",sSF_ReceiveAddress.CityCode),
				    new SqlParameter("@AreaCode",sSF_ReceiveAddress.AreaCode)};
                DBHelper.ExecuteCommand(sql,parameters);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Loads the whole table through the unparameterised mapper. An empty table yields an empty
        /// list.
        /// </summary>
        public static IList<SSF_ReceiveAddress> GetAllSSF_ReceiveAddresss()
        {
            string sql = "SELECT * FROM SSF_ReceiveAddress";
            return GetSSF_ReceiveAddresssBySql(sql);
        }

        /// <summary>
        /// Returns null when no row matches. Otherwise it returns one model built from the matching
        /// rows; if several matched, later rows overwrite earlier ones.
        /// </summary>
        public static SSF_ReceiveAddress GetSSF_ReceiveAddressById(int id)
        {
            string sql = "SELECT * FROM SSF_ReceiveAddress WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = { 
                        new SqlParameter("@Id",id)
                    };
                DataTable dt = DBHelper.GetDataSet(sql,parameters);
                if (dt.Rows.Count > 0)
                {
                    SSF_ReceiveAddress sSF_ReceiveAddress = new SSF_ReceiveAddress();
                    foreach (DataRow row in dt.Rows)
                    {
                        // Each column is copied only when it is neither DBNull nor an empty
                        // string, so an empty value in the table leaves the property at its
                        // default. For ReDate, a DateTime never formats to an empty string, so
                        // only the DBNull test matters there.
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                            sSF_ReceiveAddress.Id = (int)row["Id"];
                        if (row["UserId"] != DBNull.Value && row["UserId"].ToString() != "")
                            sSF_ReceiveAddress.UserId = (string)row["UserId"];
                        if (row["ReceiveName"] != DBNull.Value && row["ReceiveName"].ToString() != "")
                            sSF_ReceiveAddress.ReceiveName = (string)row["ReceiveName"];
                        if (row["Address"] != DBNull.Value && row["Address"].ToString() != "")
                            sSF_ReceiveAddress.Address = (string)row["Address"];
                        if (row["Phone"] != DBNull.Value && row["Phone"].ToString() != "")
                            sSF_ReceiveAddress.Phone = (string)row["Phone"];
                        if (row["ZipCode"] != DBNull.Value && row["ZipCode"].ToString() != "")
                            sSF_ReceiveAddress.ZipCode = (string)row["ZipCode"];
                        if (row["Email"] != DBNull.Value && row["Email"].ToString() != "")
                            sSF_ReceiveAddress.Email = (string)row["Email"];
                        if (row["ReDate"] != DBNull.Value && row["ReDate"].ToString() != "")
                            sSF_ReceiveAddress.ReDate = (DateTime)row["ReDate"];
                        if (row["CityCode"] != DBNull.Value && row["CityCode"].ToString() != "")
                            sSF_ReceiveAddress.CityCode = (string)row["CityCode"];
                        if (row["AreaCode"] != DBNull.Value && row["AreaCode"].ToString() != "")
                            sSF_ReceiveAddress.AreaCode = (string)row["AreaCode"];
                        if (row["ProvinceCode"] != DBNull.Value && row["ProvinceCode"].ToString() != "")
                            sSF_ReceiveAddress.ProvinceCode = (string)row["ProvinceCode"];
                    }
                    return sSF_ReceiveAddress;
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
        /// Maps every row of the given unparameterised query to a new model, keeping result order.
        /// Id, UserId, ReceiveName, Address, Phone and ZipCode are checked only for DBNull, so
        /// empty strings are copied through as is. For example, a Phone of "" becomes "" on the
        /// model, while an Email of "" stays at the property default.
        /// </summary>
        private static IList<SSF_ReceiveAddress> GetSSF_ReceiveAddresssBySql(string safeSql)
        {
            List<SSF_ReceiveAddress> sSF_ReceiveAddresss = new List<SSF_ReceiveAddress>();
            try
            {
                // The SQL must return every mapped column by name, or the row indexer throws and
                // the error is logged and rethrown.
                DataTable reader = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in reader.Rows)
                {
                    SSF_ReceiveAddress sSF_ReceiveAddress = new SSF_ReceiveAddress();
                    if (row["Id"] != DBNull.Value) sSF_ReceiveAddress.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value) sSF_ReceiveAddress.UserId = (string)row["UserId"];
                    if (row["ReceiveName"] != DBNull.Value) sSF_ReceiveAddress.ReceiveName = (string)row["ReceiveName"];
                    if (row["Address"] != DBNull.Value) sSF_ReceiveAddress.Address = (string)row["Address"];
                    if (row["Phone"] != DBNull.Value) sSF_ReceiveAddress.Phone = (string)row["Phone"];
                    if (row["ZipCode"] != DBNull.Value) sSF_ReceiveAddress.ZipCode = (string)row["ZipCode"];
                    if (row["Email"] != DBNull.Value && row["Email"].ToString() != "")
                        sSF_ReceiveAddress.Email = (string)row["Email"];
                    if (row["ReDate"] != DBNull.Value&&row["ReDate"].ToString()!="")
                        sSF_ReceiveAddress.ReDate = (DateTime)row["ReDate"];
                    if (row["ProvinceCode"] != DBNull.Value && row["ProvinceCode"].ToString() != "")
                        sSF_ReceiveAddress.ProvinceCode = (string)row["ProvinceCode"];
                    if (row["CityCode"] != DBNull.Value && row["CityCode"].ToString() != "")
                        sSF_ReceiveAddress.CityCode = (string)row["CityCode"];
                    if (row["AreaCode"] != DBNull.Value && row["AreaCode"].ToString() != "")
                        sSF_ReceiveAddress.AreaCode = (string)row["AreaCode"];
                    sSF_ReceiveAddresss.Add(sSF_ReceiveAddress);
                }
                return sSF_ReceiveAddresss;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        /// <summary>
        /// Parameterised twin of the mapper above, with the same per-column rules. It is private,
        /// so outside callers reach it only through GetSSF_ReceiveAddressByUserId.
        /// </summary>
        private static IList<SSF_ReceiveAddress> GetSSF_ReceiveAddresssBySql(string sql,params SqlParameter[] values)
        {
            List<SSF_ReceiveAddress> sSF_ReceiveAddresss = new List<SSF_ReceiveAddress>();
            try
            {
                DataTable reader = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in reader.Rows)
                {
                    SSF_ReceiveAddress sSF_ReceiveAddress = new SSF_ReceiveAddress();
                    if (row["Id"] != DBNull.Value) sSF_ReceiveAddress.Id = (int)row["Id"];
                    if (row["UserId"] != DBNull.Value) sSF_ReceiveAddress.UserId = (string)row["UserId"];
                    if (row["ReceiveName"] != DBNull.Value) sSF_ReceiveAddress.ReceiveName = (string)row["ReceiveName"];
                    if (row["Address"] != DBNull.Value) sSF_ReceiveAddress.Address = (string)row["Address"];
                    if (row["Phone"] != DBNull.Value) sSF_ReceiveAddress.Phone = (string)row["Phone"];
                    if (row["ZipCode"] != DBNull.Value) sSF_ReceiveAddress.ZipCode = (string)row["ZipCode"];
                    if (row["Email"] != DBNull.Value && row["Email"].ToString() != "")
                        sSF_ReceiveAddress.Email = (string)row["Email"];
                    if (row["ReDate"] != DBNull.Value && row["ReDate"].ToString() != "")
                        sSF_ReceiveAddress.ReDate = (DateTime)row["ReDate"];
                    if (row["ProvinceCode"] != DBNull.Value && row["ProvinceCode"].ToString() != "")
                        sSF_ReceiveAddress.ProvinceCode = (string)row["ProvinceCode"];
                    if (row["CityCode"] != DBNull.Value && row["CityCode"].ToString() != "")
                        sSF_ReceiveAddress.CityCode = (string)row["CityCode"];
                    if (row["AreaCode"] != DBNull.Value && row["AreaCode"].ToString() != "")
                        sSF_ReceiveAddress.AreaCode = (string)row["AreaCode"];
                    sSF_ReceiveAddresss.Add(sSF_ReceiveAddress);
                }
                return sSF_ReceiveAddresss;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据SQL语句获取收货地址数据表
        /// </summary>
        public static DataTable GetAllSSF_ReceiveAddresssBysSql(string sql)
        {
            // Hands back the raw DataTable with no mapping, so column names and types are whatever
            // the caller's SQL selects. There is no try/catch here, so DBHelper errors reach the
            // caller without being logged.
            DataTable reader = DBHelper.GetDataSet(sql);
            return reader;
        }

        /// <summary>
        /// 根据用户id返回用户收货地址集合
        /// </summary>
        public static List<SSF_ReceiveAddress> GetSSF_ReceiveAddressByUserId(string userId)
        {
            // UserId is passed as a parameter, not concatenated into the text, so the value is
            // never parsed as SQL.
            string sql = "select * from SSF_ReceiveAddress where UserId=@UserId";
            // A null userId is replaced by an empty string, so the query then matches only rows
            // whose UserId is empty, not rows with NULL. ToList turns the IList into the List type
            // this method promises.
            return GetSSF_ReceiveAddresssBySql(sql, new SqlParameter("@UserId", userId ?? "")).ToList();
        }
    }
}
