/*
 * Maps rows of the SSF_AttributeValue table to and from SSF_AttributeValue objects through
 * DBHelper's GetScalar, ExecuteCommand and GetDataSet. Adding runs the INSERT and an identity
 * query as one batch, then rereads the new row by that id. Most single-object reads copy every
 * returned row's columns onto one new object, so no rows gives unset fields and several rows leave
 * the last row's values; GetSSF_AttributeMoreValueById instead concatenates the values. List reads
 * go through the two GetSSF_AttributeValuesBySql overloads, one object per row. Failures are
 * printed to the console and rethrown, except in DeleteSSF_AttributeValueByIdList, which returns
 * -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;
using System.Transactions;

namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_AttributeValue数据层
    /// </summary>
    public static class SSF_AttributeValueService
    {
        /// <summary>
        /// 添加SSF_AttributeValue
        /// </summary>
        /// <param name="sSF_AttributeValue">添加的SSF_AttributeValue</param>
        /// <returns>返回有标识的SSF_AttributeValue实体</returns>
        public static SSF_AttributeValue AddSSF_AttributeValue(SSF_AttributeValue sSF_AttributeValue)
        {
            string safeSql = "INSERT SSF_AttributeValue (AttributeId, AttributeValue)" +
                "VALUES (@AttributeId, @AttributeValue)";
            // Appending SELECT @@IDENTITY to the same batch makes it return the identity value the
            // INSERT just generated in this session, which GetScalar hands back as an int.
            safeSql += " ; SELECT @@IDENTITY";
            try
            {
                // AttributeId and AttributeValue are bound as parameters; Id is not sent because
                // the database assigns it.
                SqlParameter[] safeParameters = {
                     new SqlParameter("@AttributeId", sSF_AttributeValue.AttributeId),
                        new SqlParameter("@AttributeValue", sSF_AttributeValue.AttributeValue)
                                           };
                int ssF_AttributeValueId = DBHelper.GetScalar(safeSql, safeParameters);
                // The new Id is used to reload the row, so the returned object carries the stored
                // Id, AttributeId and AttributeValue rather than the caller's instance.
                return GetSSF_AttributeValueById(ssF_AttributeValueId);
            }
            catch (Exception ex)
            {
                // Only the message is logged; the exception still reaches the caller.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 删除一个SSF_AttributeValue
        /// </summary>
        /// <param name="sSF_AttributeValue">被删除的SSF_AttributeValue</param>
        public static void DeleteSSF_AttributeValue(SSF_AttributeValue sSF_AttributeValue)
        {
            // Only the Id of the passed object is used; its other fields are ignored and the count
            // from DeleteSSF_AttributeValueById is dropped.
            DeleteSSF_AttributeValueById(sSF_AttributeValue.Id);
        }


        /// <summary>
        /// 删除一个SSF_AttributeValue
        /// </summary>
        /// <param name="id">被删除的SSF_AttributeValueId</param>
        public static int DeleteSSF_AttributeValueById(int id)
        {
            // Rows are matched on their own Id; rows elsewhere that refer to this value are not
            // touched by this statement.
            string safeSql = "DELETE SSF_AttributeValue WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters ={
                    new SqlParameter("@Id",id)
                                                 };
                return DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 修改一个SSF_AttributeValue信息
        /// </summary>
        /// <param name="sSF_AttributeValue">修改的SSF_AttributeValue</param>
        public static void ModifySSF_AttributeValue(SSF_AttributeValue sSF_AttributeValue)
        {
            // Every data column is overwritten from the object and the row is chosen by Id alone,
            // so fields left unset on the object replace the stored ones.
            string safeSql = "UPDATE SSF_AttributeValue SET AttributeId = @AttributeId, AttributeValue = @AttributeValue WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = {
                    new SqlParameter("@Id",sSF_AttributeValue.Id),
                     new SqlParameter("@AttributeId", sSF_AttributeValue.AttributeId),
                        new SqlParameter("@AttributeValue", sSF_AttributeValue.AttributeValue)
                                           };
                // The ExecuteCommand result is not checked, so an Id with no row completes without
                // any signal.
                DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
       /// 获得所有SSF_AttributeValue列表
       /// </summary>
       /// <returns>所有SSF_AttributeValue</returns>
        public static IList<SSF_AttributeValue> GetAllSSF_AttributeValues()
        {
            // The row mapping reads Id, AttributeId and AttributeValue by name, so SELECT * works
            // only while the table has those columns.
            string safeSql = "SELECT * FROM SSF_AttributeValue";
            return GetSSF_AttributeValuesBySql(safeSql);
        }


        /// <summary>
        /// 获取SSF_AttributeValueById获取SSF_AttributeValue
        /// </summary>
        /// <param name="id">查询SSF_AttributeValueId</param>
        /// <returns>指定的SSF_AttributeValue</returns>
        public static SSF_AttributeValue GetSSF_AttributeValueById(int id)
        {
            string safeSql = "SELECT * FROM SSF_AttributeValue WHERE Id = @Id";
            try
            {
                SqlParameter[] safeParameters = {
                    new SqlParameter("@Id",id)
                                           };
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                // The object exists before any row is read, so an unknown id returns an object
                // with default fields, never null; callers detect a miss by its Id.
                SSF_AttributeValue sSF_AttributeValue = new SSF_AttributeValue();
                foreach (DataRow row in dt.Rows)
                {
                    // Each column is copied only when it is neither DBNull nor empty text; the
                    // casts need Id and AttributeId stored as int and AttributeValue as a string,
                    // or InvalidCastException is thrown.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_AttributeValue.Id = (int)row["Id"];
                    if (row["AttributeId"] != DBNull.Value && row["AttributeId"].ToString() != "")
                        sSF_AttributeValue.AttributeId = (int)row["AttributeId"];
                    if (row["AttributeValue"] != DBNull.Value && row["AttributeValue"].ToString() != "")
                        sSF_AttributeValue.AttributeValue = (string)row["AttributeValue"];
                }
                return sSF_AttributeValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据SQL安全查询语句获得SSF_AttributeValue列表
        /// </summary>
        /// <param name="safeSql">安全的Sql语句</param>
        /// <returns>所有SSF_AttributeValue</returns>
        public static IList<SSF_AttributeValue> GetSSF_AttributeValuesBySql(string safeSql)
        {
            // Created before the query, so an empty result returns an empty list rather than null.
            List<SSF_AttributeValue> lstSSF_AttributeValues = new List<SSF_AttributeValue>();
            try
            {
                // The statement runs exactly as passed with no parameters; a result lacking Id,
                // AttributeId or AttributeValue makes the column lookups below throw.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_AttributeValue sSF_AttributeValue = new SSF_AttributeValue();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_AttributeValue.Id = (int)row["Id"];
                    if (row["AttributeId"] != DBNull.Value && row["AttributeId"].ToString() != "")
                        sSF_AttributeValue.AttributeId = (int)row["AttributeId"];
                    if (row["AttributeValue"] != DBNull.Value && row["AttributeValue"].ToString() != "")
                        sSF_AttributeValue.AttributeValue = (string)row["AttributeValue"];
                    // One new object per row keeps the list in the order GetDataSet returns the
                    // rows.
                    lstSSF_AttributeValues.Add(sSF_AttributeValue);
                }
                return lstSSF_AttributeValues;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Looks up the value with the given text under attribute typeId, e.g. name "Red" and
        /// typeId 5. Only Id is selected, so AttributeId and AttributeValue stay unset on the
        /// result. No match leaves Id at its default, and with duplicates the last row's Id is
        /// kept.
        /// </summary>
        public static SSF_AttributeValue GetSSF_AttributeByNameAndType(string name,int typeId)
        {
            string safeSql = "SELECT Id FROM SSF_AttributeValue WHERE AttributeValue = @name and AttributeId=@typeId";
            try
            {
                SqlParameter[] safeParameters = {
                    new SqlParameter("@name",name),new SqlParameter("@typeId",typeId)
                                           };
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                SSF_AttributeValue sSF_AttributeValue = new SSF_AttributeValue();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_AttributeValue.Id = (int)row["Id"];
                }
                return sSF_AttributeValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 根据SQL参数化语句获得SSF_AttributeValue列表
        /// </summary>
        /// <param name="sql">参数化Sql语句</param>
        /// <param name="values">参数列表</param>
        /// <returns>SSF_AttributeValues</returns>
        public static IList<SSF_AttributeValue> GetSSF_AttributeValuesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_AttributeValue> lstSSF_AttributeValues = new List<SSF_AttributeValue>();
            try
            {
                // Same mapping as the unparameterised overload, but the values are passed to
                // GetDataSet so the SQL can use @ placeholders; calls with only a SQL string bind
                // to the other overload.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_AttributeValue sSF_AttributeValue = new SSF_AttributeValue();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_AttributeValue.Id = (int)row["Id"];
                    if (row["AttributeId"] != DBNull.Value && row["AttributeId"].ToString() != "")
                        sSF_AttributeValue.AttributeId = (int)row["AttributeId"];
                    if (row["AttributeValue"] != DBNull.Value && row["AttributeValue"].ToString() != "")
                        sSF_AttributeValue.AttributeValue = (string)row["AttributeValue"];
                    lstSSF_AttributeValues.Add(sSF_AttributeValue);
                }
                return lstSSF_AttributeValues;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// The int attId is formatted straight into the text, e.g. 12 gives "where AttributeId=12",
        /// then the rows go through the unparameterised list overload; no matching rows gives an
        /// empty list.
        /// </summary>
        public static IList<SSF_AttributeValue> GetSSF_AttributeValuesByAttId(int attId) 
        {
           string sql = string.Format("select Id,AttributeId,AttributeValue from SSF_AttributeValue where AttributeId={0}", attId);
           return GetSSF_AttributeValuesBySql(sql);
        }

        /// <summary>
        /// 根据商品信息获取自定义的属性信息
        /// </summary>
        /// <param name="AttId">属性Id</param>
        /// <param name="proId">商品Id</param>
        /// <returns></returns>
        public static SSF_AttributeValue GetSSF_AttributeValuesByProIdAndAttId(int AttId, int proId)
        {
            string safeSql = "SELECT a.Id,a.AttributeId,a.AttributeValue FROM SSF_AttributeValue as a ";
            // The join through SSF_ProAttributeValue on AttributeValueId finds which value of
            // attribute AttId is linked to product proId.
            safeSql+=" join SSF_ProAttributeValue as b on a.Id=b.AttributeValueId";
            safeSql += "  WHERE a.AttributeId = @AttributeId and b.ProId=@ProId";
            try
            {
                SqlParameter[] safeParameters = {
                      new SqlParameter("@AttributeId",AttId)
                    ,new SqlParameter("@ProId",proId)

                                           };
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                // A product with no value for that attribute yields an object with unset fields;
                // several linked values leave the last row's.
                SSF_AttributeValue sSF_AttributeValue = new SSF_AttributeValue();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_AttributeValue.Id = (int)row["Id"];
                    if (row["AttributeId"] != DBNull.Value && row["AttributeId"].ToString() != "")
                        sSF_AttributeValue.AttributeId = (int)row["AttributeId"];
                    if (row["AttributeValue"] != DBNull.Value && row["AttributeValue"].ToString() != "")
                        sSF_AttributeValue.AttributeValue = (string)row["AttributeValue"];
                }
                return sSF_AttributeValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 删除属性值根据属性ID，保留指定的属性值
        /// </summary>
        /// <param name="PId">属性Id</param>
        /// <param name="idlist">保留的属性值Id列表</param>
        /// <returns></returns>
        public static int DeleteSSF_AttributeValueByIdList(int PId, string idlist)
        {
            string safeSql = "DELETE SSF_AttributeValue WHERE AttributeId = @Id";
            List<SqlParameter> parameterList = new List<SqlParameter> { new SqlParameter("@Id", PId) };
            // An empty idlist deletes every value of attribute PId. Otherwise the last character
            // of idlist is dropped before splitting, so it must end with a separator. Example: PId
            // 7 and "3,8," give @KeepId0="3", @KeepId1="8" and "WHERE AttributeId = @Id and Id not
            // in(@KeepId0,@KeepId1)", removing attribute 7's values except 3 and 8. A null idlist
            // passes this test and throws at Substring, outside the try.
            if (idlist != "")
            {
                string[] ids = idlist.Substring(0, idlist.Length - 1).Split(',');
                string[] names = new string[ids.Length];
                for (int i = 0; i < ids.Length; i++)
                {
                    names[i] = "@KeepId" + i;
                    // Each kept id is trimmed and sent as a string, which SQL Server converts when
                    // comparing with the int Id column; a non-numeric entry makes the DELETE fail
                    // and the catch returns -1.
                    parameterList.Add(new SqlParameter(names[i], ids[i].Trim()));
                }
                // Only the generated placeholder names go into the SQL text; the ids themselves
                // travel as parameter values.
                safeSql += " and Id not in(" + string.Join(",", names) + ")";
            }
            try
            {
                SqlParameter[] safeParameters = parameterList.ToArray();
                return DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Errors here are not rethrown, so callers must treat -1 as failure.
                return -1;
            }
        }

        /// <summary>
        /// 根据id删除指定的属性
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int DeleteSSF_AttributeValueByAttId(int id)
        {
            // Removes every value of attribute id, the same statement
            // DeleteSSF_AttributeValueByIdList runs for an empty idlist, but errors are rethrown
            // rather than turned into -1.
            string safeSql = "DELETE SSF_AttributeValue WHERE AttributeId = @Id";
            try
            {
                SqlParameter[] safeParameters ={
                    new SqlParameter("@Id",id)
                                                 };
                return DBHelper.ExecuteCommand(safeSql, safeParameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 获取多个自定义属性值
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_AttributeValue GetSSF_AttributeMoreValueById(string id)
        {
            // A null id is treated as empty, and splitting "" gives one empty entry, so at least
            // one parameter is made and the IN list is never empty. Example: "4, 9" gives
            // @Id0="4", @Id1="9" and "WHERE Id in (@Id0,@Id1)".
            string[] ids = (id ?? string.Empty).Split(',');
            string[] names = new string[ids.Length];
            SqlParameter[] safeParameters = new SqlParameter[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                names[i] = "@Id" + i;
                safeParameters[i] = new SqlParameter(names[i], ids[i].Trim());
            }
            string safeSql = "SELECT * FROM SSF_AttributeValue WHERE Id in (" + string.Join(",", names) + ")";
            try
            {
               
                DataTable dt = DBHelper.GetDataSet(safeSql, safeParameters);
                // Id and AttributeId end up as the last row's values, while AttributeValue gathers
                // text from every matched row.
                SSF_AttributeValue sSF_AttributeValue = new SSF_AttributeValue();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_AttributeValue.Id = (int)row["Id"];
                    if (row["AttributeId"] != DBNull.Value && row["AttributeId"].ToString() != "")
                        sSF_AttributeValue.AttributeId = (int)row["AttributeId"];
                    // Values are appended with no separator to whatever AttributeValue a new
                    // object starts with, e.g. rows "Red" and "Blue" give "RedBlue"; the query has
                    // no ORDER BY, so the order is whatever the database returns.
                    if (row["AttributeValue"] != DBNull.Value && row["AttributeValue"].ToString() != "")
                        sSF_AttributeValue.AttributeValue += (string)row["AttributeValue"] ;
                }
                return sSF_AttributeValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
