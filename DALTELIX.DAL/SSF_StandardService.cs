/*
 * Reads and writes SSF_Standard rows through the shared DBHelper, turning each result row into a
 * DALTELIX.Models.SSF_Standard object. Most reads go through one of several row-mapping methods
 * that differ in which columns they copy and whether they also load the child SSF_StandardValue
 * list. Deletes check for or remove related SSF_StandardValue rows before touching SSF_Standard.
 * Failures are written to the console and rethrown, except in DeleteSSF_StandardByIdList, which
 * returns -1 instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace DALTELIX.DAL
{
    public static class SSF_StandardService
    {
        public static DALTELIX.Models.SSF_Standard AddSSF_Standard(DALTELIX.Models.SSF_Standard sSF_Standard)
        {
            // The insert and the identity query run as one batch, so DBHelper.GetScalar returns
            // the new row's Id, which is then used to re-read the row and return its stored
            // values.
            string sql = "INSERT SSF_Standard (TypeId, StandardName,OrderId,DisPlayMethod)" +
                         "VALUES (@TypeId, @StandardName,@OrderId,@DisPlayMethod)";

            sql = sql + " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = 
                {
                    new SqlParameter("@TypeId", sSF_Standard.TypeId),
					new SqlParameter("@StandardName", sSF_Standard.StandardName),
					new SqlParameter("@OrderId", sSF_Standard.OrderId),
                    new SqlParameter("@DisPlayMethod", sSF_Standard.DisPlayMethod)
                };

                int id = DBHelper.GetScalar(sql, values);

                return SSF_StandardService.GetSSF_StandardById(id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static void DeleteSSF_Standard(DALTELIX.Models.SSF_Standard sSF_Standard)
        {
            // Only the Id of the passed object is used, and the count returned by
            // DeleteSSF_StandardById is discarded, so callers cannot tell whether the delete was
            // refused.
            SSF_StandardService.DeleteSSF_StandardById(sSF_Standard.Id);
        }

        public static int DeleteSSF_StandardById(int id)
        {
            //0--有关联 1--没有关联
            string valueSql = "select Id from SSF_StandardValue where StandardId = " + id;
            // Each related SSF_StandardValue Id is stored wrapped in commas, so Id 7 becomes
            // ",7,", and that form is what GetCheckUseState receives.
            List<string> idlist = new List<string>();
            string idstr = "";
            int inUseCount = 0;
            try
            {
                DataTable dt = DBHelper.GetDataSet(valueSql);
                foreach (DataRow row in dt.Rows)
                {
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") idstr = row["Id"].ToString();
                    idlist.Add("," + idstr + ",");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
            // Every value Id for which GetCheckUseState returns false adds one to inUseCount, and
            // a single such value is enough to block the delete.
            foreach (string item in idlist)
            {
                if (!SSF_StandardValueService.GetCheckUseState(item))
                {
                    inUseCount = inUseCount + 1;
                }
            }

            // When the count is zero, only the SSF_Standard row is deleted and the affected-row
            // count is returned; its SSF_StandardValue rows are not removed here. Otherwise 0 is
            // returned without running any delete.
            if (inUseCount == 0)
            {
                string sql = "DELETE SSF_Standard WHERE Id = @Id";
                try
                {
                    SqlParameter[] values = { new SqlParameter("@Id", id) };
                    return DBHelper.ExecuteCommand(sql, values);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    throw ex;
                }
            }
            else
            {
                return 0;
            }
        }

        public static int DeleteSSF_StandardByTypeId(int id)
        {
            // Values are deleted first because the subquery finds them through SSF_Standard rows
            // with this TypeId; if the standards were deleted first, the subquery would match
            // nothing and the values would stay.
            string sql1 = "DELETE SSF_StandardValue WHERE StandardId in(select Id from SSF_Standard where  TypeId = @TypeId)";
            try
            {
                SqlParameter[] values = { new SqlParameter("@TypeId", id) };
                DBHelper.ExecuteCommand(sql1, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

            // Runs as a separate command after the value delete, and the returned count covers
            // only SSF_Standard rows.
            string sql = "DELETE SSF_Standard WHERE TypeId = @TypeId";
            try
            {
                SqlParameter[] values = { new SqlParameter("@TypeId", id) };
                return DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        public static void ModifySSF_Standard(DALTELIX.Models.SSF_Standard sSF_Standard)
        {
            // All four data columns are overwritten from the object, so fields the caller left at
            // default values are saved as those defaults. If no row has the Id, nothing changes
            // and no error is raised.
            string sql = "UPDATE SSF_Standard SET TypeId = @TypeId, StandardName = @StandardName, OrderId = @OrderId, DisPlayMethod = @DisPlayMethod WHERE Id = @Id";
            try
            {
                SqlParameter[] values =
                {
					new SqlParameter("@Id", sSF_Standard.Id),
					new SqlParameter("@TypeId", sSF_Standard.TypeId),
					new SqlParameter("@StandardName", sSF_Standard.StandardName),
					new SqlParameter("@OrderId", sSF_Standard.OrderId),
                    new SqlParameter("@DisPlayMethod", sSF_Standard.DisPlayMethod)
                };
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        //获取所有类型Id
        public static string getByTypeId()
        {

            // Reads Ids from SSF_ProKind, not SSF_Standard, and joins them with commas. For
            // example, rows 1, 4 and 9 give "1,4,9".
            DataTable dt = DBHelper.GetDataSet("select Id from SSF_ProKind");
            string str = "";
            foreach (DataRow row in dt.Rows)
            {
                str = str + row["Id"].ToString() + ",";
            }
            // Removes the trailing comma; an empty table skips this and returns "".
            if (str != "")
            {
                str = str.Substring(0, str.Length - 1);
            }
            return str;
        }

        public static IList<DALTELIX.Models.SSF_Standard> GetAllSSF_Standards()
        {
            string safeSql = "SELECT * FROM SSF_Standard";
            return SSF_StandardService.GetSSF_StandardsBySql(safeSql);
        }

        /// <summary>
        /// Always returns an object. If no row matches, its fields keep their default values, so
        /// callers must check Id rather than null.
        /// </summary>
        public static DALTELIX.Models.SSF_Standard GetSSF_StandardById(int id)
        {
            string sql = "SELECT * FROM SSF_Standard WHERE Id = @Id";
            try
            {
                SqlParameter[] values = { new SqlParameter("@Id", id) };

                DataTable dt = DBHelper.GetDataSet(sql, values);
                DALTELIX.Models.SSF_Standard sSF_Standard = new DALTELIX.Models.SSF_Standard();
		        // Every matching row is copied into the same object, so if several rows matched,
		        // the last row's values would win.
		        foreach (DataRow row in dt.Rows)
                {
					if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Standard.Id = (int)row["Id"];
					if (row["TypeId"] != DBNull.Value && row["TypeId"].ToString() != "") sSF_Standard.TypeId = (int)row["TypeId"];
					if (row["StandardName"] != DBNull.Value && row["StandardName"].ToString() != "") sSF_Standard.StandardName = (string)row["StandardName"];
					if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "") sSF_Standard.OrderId = (int)row["OrderId"];
                    if (row["DisPlayMethod"] != DBNull.Value && row["DisPlayMethod"].ToString() != "") sSF_Standard.DisPlayMethod = (int)row["DisPlayMethod"];
                }

                return sSF_Standard;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Runs the given text as is, with no parameters, so callers must build the whole statement
        /// themselves. The result must include the Id, TypeId, StandardName, OrderId and
        /// DisPlayMethod columns, because the indexers throw if any is missing.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Standard> GetSSF_StandardsBySql(string safeSql)
        {
            List<DALTELIX.Models.SSF_Standard> sSF_Standards = new List<DALTELIX.Models.SSF_Standard>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                DALTELIX.Models.SSF_Standard sSF_Standard;
		        // Each field is copied only when it is neither DBNull nor empty text, so null
		        // columns leave the model's default value.
		        foreach (DataRow row in dt.Rows)
		        {
        			sSF_Standard = new DALTELIX.Models.SSF_Standard();
					if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Standard.Id = (int)row["Id"];
					if (row["TypeId"] != DBNull.Value && row["TypeId"].ToString() != "") sSF_Standard.TypeId = (int)row["TypeId"];
					if (row["StandardName"] != DBNull.Value && row["StandardName"].ToString() != "") sSF_Standard.StandardName = (string)row["StandardName"];
					if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "") sSF_Standard.OrderId = (int)row["OrderId"];
					if (row["DisPlayMethod"] != DBNull.Value && row["DisPlayMethod"].ToString() != "") sSF_Standard.DisPlayMethod = (int)row["DisPlayMethod"];
					
                	sSF_Standards.Add(sSF_Standard);
		        }
                

                return sSF_Standards;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Same mapping as GetSSF_StandardsBySql but without DisPlayMethod, so the query needs no
        /// DisPlayMethod column and that property keeps its default.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Standard> GetSSF_StandardsBySqlth(string safeSql)
        {
            List<DALTELIX.Models.SSF_Standard> sSF_Standards = new List<DALTELIX.Models.SSF_Standard>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                DALTELIX.Models.SSF_Standard sSF_Standard;
                foreach (DataRow row in dt.Rows)
                {
                    sSF_Standard = new DALTELIX.Models.SSF_Standard();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Standard.Id = (int)row["Id"];
                    if (row["TypeId"] != DBNull.Value && row["TypeId"].ToString() != "") sSF_Standard.TypeId = (int)row["TypeId"];
                    if (row["StandardName"] != DBNull.Value && row["StandardName"].ToString() != "") sSF_Standard.StandardName = (string)row["StandardName"];
                    if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "") sSF_Standard.OrderId = (int)row["OrderId"];
                    sSF_Standards.Add(sSF_Standard);
                }


                return sSF_Standards;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Parameterised form that also skips DisPlayMethod. It always builds a List, which is why
        /// GetAllSSF_StandardsByProId can cast its result with as.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Standard> GetSSF_StandardsBySql(string sql, params SqlParameter[] values)
        {
    		List<DALTELIX.Models.SSF_Standard> sSF_Standards = new List<DALTELIX.Models.SSF_Standard>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);

                DALTELIX.Models.SSF_Standard sSF_Standard;
		        foreach (DataRow row in dt.Rows)
		        {
        			sSF_Standard = new DALTELIX.Models.SSF_Standard();
					if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Standard.Id = (int)row["Id"];
					if (row["TypeId"] != DBNull.Value && row["TypeId"].ToString() != "") sSF_Standard.TypeId = (int)row["TypeId"];
					if (row["StandardName"] != DBNull.Value && row["StandardName"].ToString() != "") sSF_Standard.StandardName = (string)row["StandardName"];
					if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "") sSF_Standard.OrderId = (int)row["OrderId"];
					
                	sSF_Standards.Add(sSF_Standard);
		        }
                
                return sSF_Standards;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Like the parameterised mapper, but it also copies DisPlayMethod and loads each
        /// standard's SSF_StandardValue list, running one extra query per row returned.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Standard> GetSSF_StandardsBySqls(string sql, params SqlParameter[] values)
        {
            List<DALTELIX.Models.SSF_Standard> sSF_Standards = new List<DALTELIX.Models.SSF_Standard>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);

                DALTELIX.Models.SSF_Standard sSF_Standard;
                foreach (DataRow row in dt.Rows)
                {
                    sSF_Standard = new DALTELIX.Models.SSF_Standard();
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Standard.Id = (int)row["Id"];
                    if (row["TypeId"] != DBNull.Value && row["TypeId"].ToString() != "") sSF_Standard.TypeId = (int)row["TypeId"];
                    if (row["StandardName"] != DBNull.Value && row["StandardName"].ToString() != "") sSF_Standard.StandardName = (string)row["StandardName"];
                    if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "") sSF_Standard.OrderId = (int)row["OrderId"];
                    if (row["DisPlayMethod"] != DBNull.Value && row["DisPlayMethod"].ToString() != "") sSF_Standard.DisPlayMethod = (int)row["DisPlayMethod"];
                    // The Id is unboxed here without the DBNull check used above. The cast needs
                    // GetSSF_StandardValueBySid to return an actual List, or it throws
                    // InvalidCastException.
                    sSF_Standard.Lsv = (List<DALTELIX.Models.SSF_StandardValue>)SSF_StandardValueService.GetSSF_StandardValueBySid((int)row["Id"]);
                    sSF_Standards.Add(sSF_Standard);
                }

                return sSF_Standards;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        //按分类查询规格
        public static IList<DALTELIX.Models.SSF_Standard> GetSSF_StandardsByType(int typeid)
        {
            // Names the columns explicitly so the result matches what GetSSF_StandardsBySqls
            // reads, including DisPlayMethod.
            string strSql = "SELECT Id,TypeId,StandardName,OrderId,DisPlayMethod FROM SSF_Standard WHERE TypeId = @TypeId";
            return SSF_StandardService.GetSSF_StandardsBySqls(strSql, new SqlParameter("@TypeId", typeid));
        }

        //根据产品的ID查询所有的规格名称
        public static List<DALTELIX.Models.SSF_Standard> GetAllSSF_StandardsByProId(int ProId, List<string> standardIdList)
        {
            string idstr = "";
            List<SqlParameter> values = new List<SqlParameter>();
            // Builds one numbered parameter per value Id. For example, ["12","15"] gives idstr
            // "@Id0,@Id1,", and values.Count supplies the matching suffix before each Add. Null
            // items are sent as DBNull.
            foreach (string item in standardIdList)
            {
                idstr += "@Id" + values.Count + ",";
                values.Add(new SqlParameter("@Id" + values.Count, (object)item ?? DBNull.Value));
            }

            // An empty list returns an empty list without querying, which also avoids producing
            // the invalid SQL "in ()".
            if (standardIdList.Count > 0)
            {
                idstr = idstr.Remove(idstr.LastIndexOf(","));
                string strSql = "select a.Id,a.StandardName,a.TypeId,a.OrderId from SSF_Standard as a join SSF_StandardValue as b ";
                // Keeps the standards that own at least one of the listed SSF_StandardValue Ids.
                // Grouping collapses them to one row per standard, and the rows are ordered by
                // OrderId. DisPlayMethod is not selected, which is why the mapper that skips it is
                // used.
                strSql = strSql + " on a.Id=b.StandardId where b.Id in (" + idstr + ") ";
                strSql += " group by a.Id,a.StandardName,a.TypeId,a.OrderId order by a.OrderId ";
                return SSF_StandardService.GetSSF_StandardsBySql(strSql, values.ToArray()) as List<DALTELIX.Models.SSF_Standard>;
            }
            else
            {
                return new List<DALTELIX.Models.SSF_Standard>();
            }
        }

        public static int GetMaxId()
        {
            string strSql = "SELECT Max(Id) FROM SSF_Standard ";
            // Returns whatever DBHelper.GetScalar makes of the single Max(Id) value.
            int n = DBHelper.GetScalar(strSql);
            return n;
        }

        //根据查询规格名查询 规格详细
        public static DALTELIX.Models.SSF_Standard GetSSF_StandardByName(string StandardName)
        {
            string sql = "SELECT * FROM SSF_Standard WHERE StandardName = @StandardName";
            try
            {

                SqlParameter[] values = { new SqlParameter("@StandardName", StandardName) };

                // Names are not forced to be unique here, so if several rows share the name, the
                // last row read fills the object. If none match, an object with default fields is
                // returned.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                DALTELIX.Models.SSF_Standard sSF_Standard = new DALTELIX.Models.SSF_Standard();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "") sSF_Standard.Id = (int)row["Id"];
                    if (row["TypeId"] != DBNull.Value && row["TypeId"].ToString() != "") sSF_Standard.TypeId = (int)row["TypeId"];
                    if (row["StandardName"] != DBNull.Value && row["StandardName"].ToString() != "") sSF_Standard.StandardName = (string)row["StandardName"];
                    if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "") sSF_Standard.OrderId = (int)row["OrderId"];
                    if (row["DisPlayMethod"] != DBNull.Value && row["DisPlayMethod"].ToString() != "") sSF_Standard.DisPlayMethod = (int)row["DisPlayMethod"];
                }

                return sSF_Standard;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        //根据IdList删除中间表
        public static int DeleteSSF_StandardByIdList(int PId, string idlist)
        {
            // idlist is expected to end with a separator, and its last character is cut off before
            // splitting. For example, "3,5," becomes ["3","5"] and then inlist
            // "@IdList0,@IdList1". Empty entries are dropped.
            string[] ids = idlist == "" ? new string[0] : idlist.Substring(0, idlist.Length - 1).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<SqlParameter> values = new List<SqlParameter> { new SqlParameter("@Id", PId) };
            string inlist = "";
            for (int i = 0; i < ids.Length; i++)
            {
                inlist += (i > 0 ? "," : "") + "@IdList" + i;
                values.Add(new SqlParameter("@IdList" + i, ids[i]));
            }
            // With an empty idlist, every SSF_Standard row of the type is deleted. Otherwise the
            // rows whose Id is listed are kept.
            string sql = "DELETE SSF_Standard WHERE TypeId = @Id" + (idlist == "" ? "" : " and Id not in(" + inlist + ")");
            try
            {
                return DBHelper.ExecuteCommand(sql, values.ToArray());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Unlike the other methods, a failure here is not rethrown; callers get -1, which
                // is distinct from a valid affected-row count.
                return -1;

            }
        }
    }
}
