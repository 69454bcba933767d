/*
 * Reads and writes SSF_ProDetailParaValue rows through DBHelper; each row ties a ProId and a
 * ProDetailParaId to a string value. Every query names the four columns explicitly and maps rows
 * the same way: a property keeps its default when its column is null or empty text. An insert
 * reads the new row back using the identity returned in the same batch. The lookups by ProId alone
 * or by ProDetailParaId alone put the int into the text and use the single-string overload. The
 * lookup by both ids binds parameters instead.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using DALTELIX.Models;
namespace DALTELIX.DAL
{
    public static class SSF_ProDetailParaValueService
    {
        ///<summary>
        ///Insert SSF_ProDetailParaValue into database and return SSF_ProDetailParaValue with identity
        ///</summary>
	    public static SSF_ProDetailParaValue AddSSF_ProDetailParaValue(SSF_ProDetailParaValue sSF_ProDetailParaValue)
        {
            // Id is left out of the column list, so the database assigns it.
            string sql = "INSERT SSF_ProDetailParaValue (ProId, ProDetailParaId, ProDetailParaValue)"
            + "VALUES (@ProId, @ProDetailParaId, @ProDetailParaValue)";
		    // SELECT @@IDENTITY in the same batch makes GetScalar return the new row's identity
		    // value rather than a row count.
		    sql+=" ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@ProId", sSF_ProDetailParaValue.ProId),
					new SqlParameter("@ProDetailParaId", sSF_ProDetailParaValue.ProDetailParaId),
					new SqlParameter("@ProDetailParaValue", sSF_ProDetailParaValue.ProDetailParaValue)};

                // The row is read back by its new id, so the caller gets the stored values,
                // including Id.
                int identity = DBHelper.GetScalar(sql, parms);
                return SSF_ProDetailParaValueService.GetSSF_ProDetailParaValueById(identity);
            }
            catch (Exception e)
            {
                // The message goes to the console and the exception is rethrown, so callers still
                // see every failure.
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        ///<summary>
        ///Delete SSF_ProDetailParaValue from database
        ///</summary>
        public static void DeleteSSF_ProDetailParaValue(SSF_ProDetailParaValue sSF_ProDetailParaValue)
        {
            // Only the model's Id is used to find the row.
            DeleteSSF_ProDetailParaValueById(sSF_ProDetailParaValue.Id);
        }
        public static void DeleteSSF_ProDetailParaValueById(int id)
        {
            // An id with no matching row deletes nothing and raises no error.
            string sql = "DELETE SSF_ProDetailParaValue WHERE Id = @Id";
            try
            {
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@Id", id)};

                DBHelper.ExecuteCommand(sql, parms);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        ///<summary>
        ///Update SSF_ProDetailParaValue
        ///</summary>
        public static void ModifySSF_ProDetailParaValue(SSF_ProDetailParaValue sSF_ProDetailParaValue)
        {
            // All three columns are overwritten from the model, so a null or default property is
            // written as it is.
            string sql = "UPDATE SSF_ProDetailParaValue SET ProId = @ProId, ProDetailParaId = @ProDetailParaId, "
            + "ProDetailParaValue = @ProDetailParaValue WHERE Id = @Id";
            try
            {
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@Id", sSF_ProDetailParaValue.Id),
                    new SqlParameter("@ProId", sSF_ProDetailParaValue.ProId),
					new SqlParameter("@ProDetailParaId", sSF_ProDetailParaValue.ProDetailParaId),
					new SqlParameter("@ProDetailParaValue", sSF_ProDetailParaValue.ProDetailParaValue)};
                DBHelper.ExecuteCommand(sql, parms);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        ///<summary>
        ///Get All SSF_ProDetailParaValue
        ///</summary>
        public static IList<SSF_ProDetailParaValue> GetAllSSF_ProDetailParaValues()
        {
            // Names the columns the mapping reads, so the shared mapping finds every field it
            // expects.
            string sql = "SELECT Id,ProId, ProDetailParaId, ProDetailParaValue FROM SSF_ProDetailParaValue";
            return GetSSF_ProDetailParaValuesBySql(sql);
        }

        ///<summary>
        ///Get SSF_ProDetailParaValue By Id
        ///</summary>
        public static SSF_ProDetailParaValue GetSSF_ProDetailParaValueById(int id)
        {
            string sql = "SELECT Id,ProId, ProDetailParaId, ProDetailParaValue FROM SSF_ProDetailParaValue WHERE Id = @Id";
            try
            {
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@Id", id)};

                DataTable dt = DBHelper.GetDataSet(sql, parms);
                // With no matching row, the caller gets a fresh model with Id 0 rather than null;
                // if several rows came back, the last one's values would win.
                SSF_ProDetailParaValue retSSF_ProDetailParaValue = new SSF_ProDetailParaValue();

                foreach(DataRow row in dt.Rows)
                {
                    // A column is copied only when it is neither DBNull nor empty text; the direct
                    // casts require the columns to hold exactly an int or a string, or an
                    // InvalidCastException is thrown.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                       retSSF_ProDetailParaValue.Id =(int)row["Id"];
                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "")
                       retSSF_ProDetailParaValue.ProId =(int)row["ProId"];
                    if(row["ProDetailParaId"] != DBNull.Value && row["ProDetailParaId"].ToString() != "")
                       retSSF_ProDetailParaValue.ProDetailParaId = (int)row["ProDetailParaId"];
                    if(row["ProDetailParaValue"] != DBNull.Value && row["ProDetailParaValue"].ToString() != "")
                       retSSF_ProDetailParaValue.ProDetailParaValue = (string)row["ProDetailParaValue"];
                }
                return retSSF_ProDetailParaValue;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        ///<summary>
        ///Get SSF_ProDetailParaValue By sql like "select * from SSF_ProDetailParaValue where ..."
        ///</summary>
        public static IList<SSF_ProDetailParaValue> GetSSF_ProDetailParaValuesBySql(string safeSql)
        {
            List<SSF_ProDetailParaValue> SSF_ProDetailParaValues = new List<SSF_ProDetailParaValue>();
            try
            {
                // The text is run as given with no parameters, so the caller must supply a
                // complete query; an empty result gives an empty list.
                DataTable dt = DBHelper.GetDataSet( safeSql );
                foreach (DataRow row in dt.Rows)
                {
					SSF_ProDetailParaValue sSF_ProDetailParaValue = new SSF_ProDetailParaValue();

                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                       sSF_ProDetailParaValue.Id =(int)row["Id"];
                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "")
                       sSF_ProDetailParaValue.ProId =(int)row["ProId"];
                    if(row["ProDetailParaId"] != DBNull.Value && row["ProDetailParaId"].ToString() != "")
                       sSF_ProDetailParaValue.ProDetailParaId = (int)row["ProDetailParaId"];
                    if(row["ProDetailParaValue"] != DBNull.Value && row["ProDetailParaValue"].ToString() != "")
                       sSF_ProDetailParaValue.ProDetailParaValue = (string)row["ProDetailParaValue"];
					SSF_ProDetailParaValues.Add(sSF_ProDetailParaValue);
                }
                return SSF_ProDetailParaValues;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        ///<summary>
        ///Get SSF_ProDetailParaValue By sql string and params
        ///</summary>
        public static IList<SSF_ProDetailParaValue> GetSSF_ProDetailParaValuesBySql(string sql, params  SqlParameter[] values)
        {
            List<SSF_ProDetailParaValue> SSF_ProDetailParaValues = new List<SSF_ProDetailParaValue>();
            try
            {
                // Every placeholder in sql needs a parameter of the same name in values, because
                // both are handed to DBHelper together.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {
					SSF_ProDetailParaValue sSF_ProDetailParaValue = new SSF_ProDetailParaValue();

                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                       sSF_ProDetailParaValue.Id =(int)row["Id"];
                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "")
                       sSF_ProDetailParaValue.ProId =(int)row["ProId"];
                    if(row["ProDetailParaId"] != DBNull.Value && row["ProDetailParaId"].ToString() != "")
                       sSF_ProDetailParaValue.ProDetailParaId = (int)row["ProDetailParaId"];
                    if(row["ProDetailParaValue"] != DBNull.Value && row["ProDetailParaValue"].ToString() != "")
                       sSF_ProDetailParaValue.ProDetailParaValue = (string)row["ProDetailParaValue"];					
                    SSF_ProDetailParaValues.Add(sSF_ProDetailParaValue);
                }
                return SSF_ProDetailParaValues;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static List<SSF_ProDetailParaValue> GetAllSSF_ProDetailParaValuesByProId(int ProId)
        {
            // ProId is an int, so only its digits go into the query text; it returns every
            // parameter value stored for that product.
            string sql = "select Id,ProId, ProDetailParaId, ProDetailParaValue from SSF_ProDetailParaValue where ProId=" + ProId;
            // The as cast succeeds because the overload it calls builds and returns a List.
            return GetSSF_ProDetailParaValuesBySql(sql) as List<SSF_ProDetailParaValue>;
        }

        public static SSF_ProDetailParaValue GetAllSSF_ProDetailParaValuesByProIdAnd(int ProId,int id)
        {
            // A row must match both the product and the parameter id; the second argument id is
            // the ProDetailParaId, not the row's Id.
            string sql = "SELECT Id,ProId, ProDetailParaId, ProDetailParaValue FROM SSF_ProDetailParaValue WHERE ProId = @ProId and ProDetailParaId=@ProDetailParaId";
            try
            {
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@ProId", ProId),new SqlParameter("@ProDetailParaId",id)};

                DataTable dt = DBHelper.GetDataSet(sql, parms);
                // With no match the caller gets a default model with Id 0, and with several
                // matches the last row's values win.
                SSF_ProDetailParaValue retSSF_ProDetailParaValue = new SSF_ProDetailParaValue();

                foreach (DataRow row in dt.Rows)
                {
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        retSSF_ProDetailParaValue.Id = (int)row["Id"];
                    if (row["ProId"] != DBNull.Value && row["ProId"].ToString() != "")
                        retSSF_ProDetailParaValue.ProId = (int)row["ProId"];
                    if (row["ProDetailParaId"] != DBNull.Value && row["ProDetailParaId"].ToString() != "")
                        retSSF_ProDetailParaValue.ProDetailParaId = (int)row["ProDetailParaId"];
                    if (row["ProDetailParaValue"] != DBNull.Value && row["ProDetailParaValue"].ToString() != "")
                        retSSF_ProDetailParaValue.ProDetailParaValue = (string)row["ProDetailParaValue"];
                }
                return retSSF_ProDetailParaValue;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static List<SSF_ProDetailParaValue> GetSSF_ProDetailParaValueBy(int SSF_DetaId)
        {
            // Returns every value stored for one parameter id across all products, possibly none.
            string sql = "select Id,ProId, ProDetailParaId, ProDetailParaValue from SSF_ProDetailParaValue where ProDetailParaId=" + SSF_DetaId;
            return GetSSF_ProDetailParaValuesBySql(sql) as List<SSF_ProDetailParaValue>;
        }
    }
}
