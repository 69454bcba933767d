/*
 * Reads and writes rows of the SSF_PostAreaMoney table through DBHelper and maps each row to an
 * SSF_PostAreaMoney model with int keys and decimal amounts. An insert reads the new row back
 * using the identity returned in the same batch. All three query methods map rows the same way: a
 * property keeps its default when its column is null or empty. GetSSF_PostAreaMoneyBypam turns
 * comma-separated place names into region codes and updates one linked fee row for a template. The
 * scope-based delete relies on three private helpers that must agree on parameter names.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using System.Collections.Generic;
using DALTELIX.Models;
namespace DALTELIX.DAL
{
    public static class SSF_PostAreaMoneyService
    {
        ///<summary>
        ///Insert SSF_PostAreaMoney into database and return SSF_PostAreaMoney with identity
        ///</summary>
        public static SSF_PostAreaMoney AddSSF_PostAreaMoney(SSF_PostAreaMoney sSF_PostAreaMoney)
        {
            // Id is left out of the column list, so the database assigns it; the six parameter
            // names must match the placeholders in the VALUES list.
            string sql = "INSERT SSF_PostAreaMoney (PostAreaId,PostTempId, SmallerThan, STMoney, GreaterThan,GreaterMoney)"
            + "VALUES (@PostAreaId,@PostTempId, @SmallerThan, @STMoney, @GreaterThan,@GreaterMoney)";
            // SELECT @@IDENTITY runs in the same batch, so GetScalar returns the identity value
            // just generated on this connection rather than a row count.
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@PostAreaId", sSF_PostAreaMoney.PostAreaId),
                    new SqlParameter("@PostTempId",sSF_PostAreaMoney.PostTempId),
					new SqlParameter("@SmallerThan", sSF_PostAreaMoney.SmallerThan),
					new SqlParameter("@STMoney", sSF_PostAreaMoney.STMoney),
					new SqlParameter("@GreaterThan", sSF_PostAreaMoney.GreaterThan),
                    new SqlParameter("@GreaterMoney", sSF_PostAreaMoney.GreaterMoney)
                    };

                // The row is read back by its new id, so the caller gets the stored values,
                // including Id, instead of the object it passed in.
                int identity = DBHelper.GetScalar(sql, parms);
                return SSF_PostAreaMoneyService.GetSSF_PostAreaMoneyById(identity);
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
        ///Delete SSF_PostAreaMoney from database
        ///</summary>
        public static void DeleteSSF_PostAreaMoney(SSF_PostAreaMoney sSF_PostAreaMoney)
        {
            // Only the model's Id is used; SSF_PostArea rows that point at this fee row are kept,
            // unlike in DeleteSSF_PostAreaMoneyByIds.
            DeleteSSF_PostAreaMoneyById(sSF_PostAreaMoney.Id);
        }
        public static void DeleteSSF_PostAreaMoneyById(int id)
        {
            // An id with no matching row deletes nothing and raises no error.
            string sql = "DELETE SSF_PostAreaMoney WHERE Id = @Id";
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
        ///Update SSF_PostAreaMoney
        ///</summary>
        public static void ModifySSF_PostAreaMoney(SSF_PostAreaMoney sSF_PostAreaMoney)
        {
            // Every column is overwritten from the model, so a property left at its default (0 for
            // ints and decimals) is written as that default.
            string sql = "UPDATE SSF_PostAreaMoney SET PostAreaId = @PostAreaId, PostTempId = @PostTempId, SmallerThan = @SmallerThan, STMoney = @STMoney, GreaterThan = @GreaterThan, GreaterMoney = @GreaterMoney WHERE Id = @Id";
            try
            {
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@Id", sSF_PostAreaMoney.Id),
                    new SqlParameter("@PostAreaId", sSF_PostAreaMoney.PostAreaId),
                    new SqlParameter("@PostTempId",sSF_PostAreaMoney.PostTempId),
					new SqlParameter("@SmallerThan", sSF_PostAreaMoney.SmallerThan),
					new SqlParameter("@STMoney", sSF_PostAreaMoney.STMoney),
					new SqlParameter("@GreaterThan", sSF_PostAreaMoney.GreaterThan),
                    new SqlParameter("@GreaterMoney", sSF_PostAreaMoney.GreaterMoney)
                    };
                DBHelper.ExecuteCommand(sql, parms);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        ///<summary>
        ///Get All SSF_PostAreaMoney
        ///</summary>
        public static IList<SSF_PostAreaMoney> GetAllSSF_PostAreaMoneys()
        {
            // Goes through the single-string overload, so these rows are mapped exactly as in the
            // other queries.
            string sql = "SELECT * FROM SSF_PostAreaMoney";
            return GetSSF_PostAreaMoneysBySql(sql);
        }

        ///<summary>
        ///Get SSF_PostAreaMoney By Id
        ///</summary>
        public static SSF_PostAreaMoney GetSSF_PostAreaMoneyById(int id)
        {
            string sql = "SELECT * FROM SSF_PostAreaMoney WHERE Id = @Id";
            try
            {
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@Id", id)};

                // When no row matches, the loop below never runs and the caller gets a fresh model
                // with default values (Id 0), not null; if several rows came back, the last one's
                // values would win.
                DataTable dt = DBHelper.GetDataSet(sql, parms);
                SSF_PostAreaMoney retSSF_PostAreaMoney = new SSF_PostAreaMoney();

                foreach (DataRow row in dt.Rows)
                {
                    // A column is copied only when it is neither DBNull nor empty text; the casts
                    // unbox directly, so the column must hold exactly an int or decimal, or an
                    // InvalidCastException is thrown.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        retSSF_PostAreaMoney.Id = (int)row["Id"];
                    if (row["PostAreaId"] != DBNull.Value && row["PostAreaId"].ToString() != "")
                        retSSF_PostAreaMoney.PostAreaId = (int)row["PostAreaId"];
                    if (row["PostTempId"] != DBNull.Value && row["PostTempId"].ToString() != "")
                        retSSF_PostAreaMoney.PostTempId = (int)row["PostTempId"];
                    if (row["SmallerThan"] != DBNull.Value && row["SmallerThan"].ToString() != "")
                        retSSF_PostAreaMoney.SmallerThan = (decimal)row["SmallerThan"];
                    if (row["STMoney"] != DBNull.Value && row["STMoney"].ToString() != "")
                        retSSF_PostAreaMoney.STMoney = (decimal)row["STMoney"];
                    if (row["GreaterThan"] != DBNull.Value && row["GreaterThan"].ToString() != "")
                        retSSF_PostAreaMoney.GreaterThan = (decimal)row["GreaterThan"];
                    if (row["GreaterMoney"] != DBNull.Value && row["GreaterMoney"].ToString() != "")
                        retSSF_PostAreaMoney.GreaterMoney = (decimal)row["GreaterMoney"];
                }
                return retSSF_PostAreaMoney;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        ///<summary>
        ///Get SSF_PostAreaMoney By sql like "select * from SSF_PostAreaMoney where ..."
        ///</summary>
        public static IList<SSF_PostAreaMoney> GetSSF_PostAreaMoneysBySql(string safeSql)
        {
            List<SSF_PostAreaMoney> SSF_PostAreaMoneys = new List<SSF_PostAreaMoney>();
            try
            {
                // The text is run as given with no parameters, so the caller must supply a
                // complete query; an empty result gives an empty list.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow row in dt.Rows)
                {
                    // Each row gets its own model, so no two list entries share an object.
                    SSF_PostAreaMoney sSF_PostAreaMoney = new SSF_PostAreaMoney();

                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_PostAreaMoney.Id = (int)row["Id"];
                    if (row["PostAreaId"] != DBNull.Value && row["PostAreaId"].ToString() != "")
                        sSF_PostAreaMoney.PostAreaId = (int)row["PostAreaId"];
                    if (row["PostTempId"] != DBNull.Value && row["PostTempId"].ToString() != "")
                        sSF_PostAreaMoney.PostTempId = (int)row["PostTempId"];
                    if (row["SmallerThan"] != DBNull.Value && row["SmallerThan"].ToString() != "")
                        sSF_PostAreaMoney.SmallerThan = (decimal)row["SmallerThan"];
                    if (row["STMoney"] != DBNull.Value && row["STMoney"].ToString() != "")
                        sSF_PostAreaMoney.STMoney = (decimal)row["STMoney"];
                    if (row["GreaterThan"] != DBNull.Value && row["GreaterThan"].ToString() != "")
                        sSF_PostAreaMoney.GreaterThan = (decimal)row["GreaterThan"];
                    if (row["GreaterMoney"] != DBNull.Value && row["GreaterMoney"].ToString() != "")
                        sSF_PostAreaMoney.GreaterMoney = (decimal)row["GreaterMoney"];
                    SSF_PostAreaMoneys.Add(sSF_PostAreaMoney);
                }
                return SSF_PostAreaMoneys;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        ///<summary>
        ///Get SSF_PostAreaMoney By sql string and params
        ///</summary>
        public static IList<SSF_PostAreaMoney> GetSSF_PostAreaMoneysBySql(string sql, params  SqlParameter[] values)
        {
            List<SSF_PostAreaMoney> SSF_PostAreaMoneys = new List<SSF_PostAreaMoney>();
            try
            {
                // The parameters are passed along with the text, so every placeholder in sql needs
                // a parameter of the same name in values.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_PostAreaMoney sSF_PostAreaMoney = new SSF_PostAreaMoney();

                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                        sSF_PostAreaMoney.Id = (int)row["Id"];
                    if (row["PostAreaId"] != DBNull.Value && row["PostAreaId"].ToString() != "")
                        sSF_PostAreaMoney.PostAreaId = (int)row["PostAreaId"];
                    if (row["PostTempId"] != DBNull.Value && row["PostTempId"].ToString() != "")
                        sSF_PostAreaMoney.PostTempId = (int)row["PostTempId"];
                    if (row["SmallerThan"] != DBNull.Value && row["SmallerThan"].ToString() != "")
                        sSF_PostAreaMoney.SmallerThan = (decimal)row["SmallerThan"];
                    if (row["STMoney"] != DBNull.Value && row["STMoney"].ToString() != "")
                        sSF_PostAreaMoney.STMoney = (decimal)row["STMoney"];
                    if (row["GreaterThan"] != DBNull.Value && row["GreaterThan"].ToString() != "")
                        sSF_PostAreaMoney.GreaterThan = (decimal)row["GreaterThan"];
                    if (row["GreaterMoney"] != DBNull.Value && row["GreaterMoney"].ToString() != "")
                        sSF_PostAreaMoney.GreaterMoney = (decimal)row["GreaterMoney"];
                    SSF_PostAreaMoneys.Add(sSF_PostAreaMoney);
                }
                return SSF_PostAreaMoneys;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        ///<summary>
        ///Get SSF_PostAreaMoney By post template id
        ///</summary>
        /// <param name="postId">模板id</param>
        public static IList<SSF_PostAreaMoney> GetPostAreaMoneyListByPostId(int postId)
        {
            // postId is an int, so the formatted text holds only its digits; the result lists
            // every fee row of that template and may be empty.
            string sql = string.Format("select * from SSF_PostAreaMoney where PostTempId={0}", postId);
            return GetSSF_PostAreaMoneysBySql(sql);
        }
        /// <summary>
        /// 根据区域Code修改运费、
        /// </summary>
        public static bool GetSSF_PostAreaMoneyBypam(SSF_PostAreaMoney pam, string code)
        {
            // n counts the commas in code; with no comma it is 0 and the single-name branch runs.
            // A null code throws NullReferenceException here.
            int n = code.Split(',').Length-1;
            string name = "";
            string codes = "";
            int i;
            List<int> postIds;
            List<int> moneyIds;
            string sql;
            DataTable dt;
            if (n == -1 || n==-2 || n==0)
            {
                // The single name is looked up in the province table first, then city, then area.
                // The first table with a row of that exact name supplies its Code, quoted and
                // followed by a comma.
                name = code;
                if (name != "")
                {
                    if (DBHelper.GetScalar("select count(*) from SSF_Province where [name]=@code", new SqlParameter("@code", name)) != 0)
                    {
                        codes += "'" + DBHelper.GetScalar("select Code from SSF_Province where [name]=@code", new SqlParameter("@code", name)).ToString()+ "',";
                    }
                    else if (DBHelper.GetScalar("select count(*) from dbo.SSF_City where [name]=@code", new SqlParameter("@code", name)) != 0)
                    {
                        codes += "'" + DBHelper.GetScalar("select Code from dbo.SSF_City where [name]=@code", new SqlParameter("@code", name)).ToString()+ "',";
                    }
                    else if (DBHelper.GetScalar("select count(*) from dbo.SSF_Area where [name]=@code", new SqlParameter("@code", name)) != 0)
                    {
                        codes += "'" + DBHelper.GetScalar("select Code from dbo.SSF_Area where [name]=@code", new SqlParameter("@code", name)).ToString()+ "',";
                    }
                }
                // When no table matches the name (or it is empty), there is no region to update,
                // so the method returns false.
                if (codes.Equals(""))
                {
                    return false;
                }
                // Removes the trailing comma so codes can go straight into an SQL IN list.
                codes = codes.Substring(0, codes.Length - 1);
            }
            else
            {
                // name holds only the text before the first comma; below, it serves only to decide
                // whether an update is attempted.
                name = code.Substring(0, code.IndexOf(','));
                // Each non-empty segment is looked up in the same province, city, area order, and
                // every hit is appended. For example "A,B," splits into A, B and an empty last
                // segment that is skipped, which gives two quoted codes.
                for (i = 0; i < code.Split(',').Length; i++)
                {
                    if (code.Split(',')[i] != "")
                    {
                        if (DBHelper.GetScalar("select count(*) from SSF_Province where [name]=@code", new SqlParameter("@code", code.Split(',')[i])) != 0)
                        {
                            codes += "'" + DBHelper.GetScalar("select Code from SSF_Province where [name]=@code", new SqlParameter("@code", code.Split(',')[i])).ToString() + "',";
                        }
                        else if (DBHelper.GetScalar("select count(*) from dbo.SSF_City where [name]=@code", new SqlParameter("@code", code.Split(',')[i])) != 0)
                        {
                            codes += "'" + DBHelper.GetScalar("select Code from dbo.SSF_City where [name]=@code", new SqlParameter("@code", code.Split(',')[i])).ToString() + "',";
                        }
                        else if (DBHelper.GetScalar("select count(*) from dbo.SSF_Area where [name]=@code", new SqlParameter("@code", code.Split(',')[i])) != 0)
                        {
                            codes += "'" + DBHelper.GetScalar("select Code from dbo.SSF_Area where [name]=@code", new SqlParameter("@code", code.Split(',')[i])).ToString() + "',";
                        }
                    }
                }
                // When every segment misses, the method returns false, just as the single-name
                // branch does.
                if (codes.Equals(""))
                {
                    return false;
                }
                codes = codes.Substring(0, codes.Length - 1);
            }
            // name can be empty here only when code starts with a comma, such as ",A"; then true
            // is returned even though codes may hold matches and no row is updated.
            if (name.Equals(""))
            {
                return true;
            }
            
            else
            {
                postIds = new List<int>();
                moneyIds = new List<int>();
                // Selects the fee rows linked through SSF_PostArea to any of the collected region
                // codes; the quoted codes are placed directly in the IN list.
                sql = string.Format("select Id,PostTempId as PostId from dbo.SSF_PostAreaMoney where Id in (select AreaMoneyId from SSF_PostArea where Area in({0}))", codes);
                dt = DBHelper.GetDataSet(sql);
                foreach(DataRow row1 in dt.Rows)
                {
                    // moneyIds and postIds are filled in step, so index j names the same fee row
                    // in both lists.
                    moneyIds.Add(Convert.ToInt32(row1["Id"]));
                    postIds.Add(Convert.ToInt32(row1["PostId"]));
                }
                if (postIds.Count > 0)
                {
                    for (int j = 0; j < postIds.Count; j++)
                    {
                        // Only a fee row of the same template as pam is updated, and only the
                        // first one in result order; other rows linked to these regions are left
                        // as they are.
                        if (postIds[j] == pam.PostTempId)
                        {
                            // The target row's Id comes from moneyIds[j], not from pam.Id, so pam
                            // need not carry it; all the other columns are overwritten from pam.
                            DBHelper.ExecuteCommand("update SSF_PostAreaMoney set PostAreaId=@postAreaId,PostTempId=@postTempId,SmallerThan=@smallerThan,STMoney=@STMoney,GreaterThan=@GreaterThan,GreaterMoney=@GreaterMoney where Id=@id", new SqlParameter("@postAreaId", pam.PostAreaId), new SqlParameter("@postTempId", pam.PostTempId), new SqlParameter("@smallerThan", pam.SmallerThan), new SqlParameter("@STMoney", pam.STMoney), new SqlParameter("@GreaterThan", pam.GreaterThan), new SqlParameter("@Id", moneyIds[j]), new SqlParameter("@GreaterMoney", pam.GreaterMoney));
                            return true;
                        }
                    }
                }
                else
                {
                    // No fee row is linked to any of the regions, so nothing is updated.
                    return false;
                }
                // Fee rows were found, but none belongs to pam's template.
                return false;
                
            }
        }
        ///<summary>
        ///Delete SSF_PostAreaMoney,SSF_PostArea from database
        ///</summary>
        public static void DeleteSSF_PostAreaMoneyByIds(int id)
        {
            // The fee row is deleted first and its SSF_PostArea links second; if the first delete
            // throws, the second never runs.
            string sql = "DELETE SSF_PostAreaMoney WHERE Id = @Id";
            string sqls = "delete from SSF_PostArea where AreaMoneyId=@Id";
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
            try
            {
                // A new array is built for the second command instead of reusing the parameter
                // already attached to the first.
                SqlParameter[] parms = new SqlParameter[]{
                    new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(sqls, parms);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        ///<summary>
        ///Delete SSF_PostAreaMoney from database
        ///</summary>
        public static void DeleteSSF_PostAreaMoneyByPId(int id)
        {
            // Deletes every fee row of the given template in one statement; their SSF_PostArea
            // links are not removed here.
            string sql = "DELETE SSF_PostAreaMoney WHERE PostTempId = @Id";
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
        ///Delete SSF_PostAreaMoney from database
        ///</summary>
        public static void DeleteSSF_PostAreaMoneyByPIdAndNotIn(int id, string scop)
        {
            // scop lists the fee row ids to keep. For example, "'3', 5" keeps rows 3 and 5 of
            // template id and deletes the template's other rows.
            List<int> scopIds = ParseScopIds(scop);
            string inList = BuildScopInList(scopIds);
            // The links are deleted first because their subquery selects the fee rows to drop;
            // deleting those rows first would leave the subquery empty and the links in place.
            string sql = "delete from SSF_PostArea where AreaMoneyId in(select Id from SSF_PostAreaMoney WHERE PostTempId = @Id and Id not in("+inList+"))";
            string sqls = "DELETE SSF_PostAreaMoney WHERE PostTempId = @Id and Id not in(" + inList + ")";
            try
            {
                SqlParameter[] parms = BuildScopParams(id, scopIds);
                DBHelper.ExecuteCommand(sql, parms);
                // The second command gets a fresh array, so it never receives SqlParameter objects
                // already attached to the first.
                parms = BuildScopParams(id, scopIds);
                DBHelper.ExecuteCommand(sqls, parms);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Parses scop into integer ids and returns an empty list when scop is null or empty.
        /// </summary>
        private static List<int> ParseScopIds(string scop)
        {
            List<int> ids = new List<int>();
            if (string.IsNullOrEmpty(scop))
            {
                return ids;
            }
            foreach (string part in scop.Split(','))
            {
                int value;
                // Strips spaces, then single quotes, then spaces again, so " ' 7 ' " becomes 7;
                // parts that still aren't integers, such as "x" or an empty part, are skipped.
                if (int.TryParse(part.Trim().Trim('\'').Trim(), out value))
                {
                    ids.Add(value);
                }
            }
            return ids;
        }

        private static string BuildScopInList(List<int> scopIds)
        {
            if (scopIds.Count == 0)
            {
                // With no ids the list becomes NULL. Under standard NULL comparison, Id not in
                // (NULL) is never true, so both statements then delete nothing.
                return "NULL";
            }
            StringBuilder sb = new StringBuilder();
            for (int k = 0; k < scopIds.Count; k++)
            {
                if (k > 0)
                {
                    sb.Append(",");
                }
                sb.Append("@scop" + k);
            }
            return sb.ToString();
        }

        private static SqlParameter[] BuildScopParams(int id, List<int> scopIds)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            parms.Add(new SqlParameter("@Id", id));
            for (int k = 0; k < scopIds.Count; k++)
            {
                // The value is boxed to object so that this call uses the name-and-value
                // SqlParameter constructor.
                parms.Add(new SqlParameter("@scop" + k, (object)scopIds[k]));
            }
            return parms.ToArray();
        }
    }

}
