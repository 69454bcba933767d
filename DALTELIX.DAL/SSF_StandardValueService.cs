/*
 * Handles SSF_StandardValue rows, each tied to a parent standard through StandardId and carrying a
 * display value, an OrderId and an ImgUrl. Besides insert, update, delete and read methods built
 * like the other services here, it offers several helpers: it builds comma-joined id lists, looks
 * values up by their text and filters by comma-separated id lists. It also counts products that
 * still refer to an attribute value or a standard value. Text spliced into SQL passes first
 * through the IsIdList character check, quote doubling or Convert.ToInt32, while ints are appended
 * directly. Methods that catch exceptions print and rethrow them, except
 * DeleteSSF_StandardValueByIdList, which returns -1.
 */
using System;
using DALTELIX.Models;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace DALTELIX.DAL
{
	/// <summary>
    ///  SSF_StandardValueЪ§ОнЗУЮЪРр
	/// </summary>
    public static class SSF_StandardValueService
    {
        /// <summary>
        /// ЬэМгвЛЬѕ SSF_StandardValue ЪЕЬхЕН Sql Server ЪЕЬхБэжа
        /// 
        /// </summary>
        public static SSF_StandardValue AddSSF_StandardValue(SSF_StandardValue sSF_StandardValue)
        {
            const string sql = "INSERT SSF_StandardValue (StandardId, StandardValue,OrderId,ImgUrl)"
           + "VALUES (@StandardId, @StandardValue,@OrderId,@ImgUrl)";

            // The identity read back in the same batch becomes the new value's Id and is used to
            // return the stored row.
            string safeSql = sql + " ; SELECT @@IDENTITY";

            try
            {
                // OrderId is stored here and later sets the sort order in
                // GetSSF_StandardValueBySid.
                SqlParameter[] parameters = { 
					new SqlParameter("@StandardId", sSF_StandardValue.StandardId),
					new SqlParameter("@StandardValue", sSF_StandardValue.StandardValue),
                    new SqlParameter("@OrderId",sSF_StandardValue.OrderId),
                    new SqlParameter("@ImgUrl",sSF_StandardValue.ImgUrl)
            };
                int newId = DBHelper.GetScalar(safeSql, parameters);
                // If the read-back finds nothing, a constructed object is returned rather than
                // null.
                return GetSSF_StandardValueById(newId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// ЩОГ§вЛЬѕ SSF_StandardValue ЪЕЬхЃЌБЃДц SSF_StandardValue ЪЕЬхКЭБЛВЮееЕФЪ§ОнЕФ Sql Server ЪЕЬхБэжабЁдёааЕФаа
        /// 
        /// </summary>
        public static void DeleteSSF_StandardValue(SSF_StandardValue sSF_StandardValue)
        {
            // Only the Id of the passed object is used.
            DeleteSSF_StandardValueById(sSF_StandardValue.Id);
        }
        /// <summary>
        /// ИљОнЬѕМўЩОГ§ SSF_StandardValue ЪЕЬхМЏКЯЃЌБЃДц SSF_StandardValue ЪЕЬхИљОнЬѕМўЩОГ§ Sql Server ЪЕЬхБэжабЁдёааЕФИіЪ§
        /// 
        /// </summary>
        public static int DeleteSSF_StandardValueById(int id)
        {
            const string sql = "DELETE SSF_StandardValue WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@Id", id)};
                // Unlike the other deletes in these services, this one returns the int from
                // DBHelper.ExecuteCommand to the caller.
                int res = DBHelper.ExecuteCommand(sql, parameters);
                return res;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// ИќаТ Sql Server ЪЕЬхБэжаЕФвЛИіАќКЌ SSF_StandardValue ЪЕЬхЕФааЃЌВЂЗЕЛиБЛИќаТЕФааЪ§
        /// 
        /// </summary>
        public static void ModifySSF_StandardValue(SSF_StandardValue sSF_StandardValue)
        {
            // StandardId is rewritten too, so saving an object with a different StandardId moves
            // the value under that standard.
            const string sql = "UPDATE SSF_StandardValue SET StandardId = @StandardId,"
                     + " StandardValue = @StandardValue,"
                     + " OrderId = @OrderId, ImgUrl = @ImgUrl WHERE Id = @Id";

            try
            {
                // C# allows the trailing comma after the last initializer element; parameters are
                // matched by name, not by position.
                SqlParameter[] parameters = { 
					new SqlParameter("@Id", sSF_StandardValue.Id),
					new SqlParameter("@StandardId", sSF_StandardValue.StandardId),
					new SqlParameter("@StandardValue", sSF_StandardValue.StandardValue),
                     new SqlParameter("@OrderId",sSF_StandardValue.OrderId),
                    new SqlParameter("@ImgUrl",sSF_StandardValue.ImgUrl),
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
        /// ДгЪ§ОнПтЕУЕНЫљгаЕФ SSF_StandardValue ЪЕЬхВЂЗЕЛи SSF_StandardValue ЪЕЬхЕФСаБэ
        /// 
        /// </summary>
        public static IList<SSF_StandardValue> GetAllSSF_StandardValues()
        {
            // Every row of every standard is returned, unordered.
            const string sql = "SELECT * FROM SSF_StandardValue";
            return GetSSF_StandardValuesBySql(sql);
        }


        /// <summary>
        /// ИљОнЬѕМўВщЕУЫљгаЕФ SSF_StandardValue ЪЕЬхВЂЗЕЛи SSF_StandardValue ЪЕЬхЕФСаБэ
        /// 
        /// </summary>
        public static SSF_StandardValue GetSSF_StandardValueById(int id)
        {
            const string sql = "SELECT * FROM SSF_StandardValue WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@Id", id)};
                DataTable dt = DBHelper.GetDataSet(sql, parameters);

                SSF_StandardValue sSF_StandardValue = new SSF_StandardValue();

                foreach (DataRow dr in dt.Rows)
                {
                    // Id, StandardId and OrderId are unboxed as int, and StandardValue and ImgUrl
                    // are cast to string. Null or empty columns keep their constructed values, and
                    // if several rows matched the last one wins.
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") sSF_StandardValue.Id = (int)dr["Id"];
                    if (dr["StandardId"] != DBNull.Value && dr["StandardId"].ToString() != "") sSF_StandardValue.StandardId = (int)dr["StandardId"];
                    if (dr["StandardValue"] != DBNull.Value && dr["StandardValue"].ToString() != "") sSF_StandardValue.StandardValue = (string)dr["StandardValue"];
                    if (dr["OrderId"] != DBNull.Value && dr["OrderId"].ToString() != "") sSF_StandardValue.OrderId = (int)dr["OrderId"];
                    if (dr["ImgUrl"] != DBNull.Value && dr["ImgUrl"].ToString() != "") sSF_StandardValue.ImgUrl = (string)dr["ImgUrl"];
                }
                return sSF_StandardValue;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// зЈыйвЊЪЙгУДЋШыЪ§ОнПтЭЈгУВщбЏЮјТЉЖДЕФ SQL гяОфЛёШЁЫљгадЊЫи
        /// 
        /// </summary>
        /// <param name="safeSql">ВщбЏЮјТЉЖДЕФ SQL гяОф</param>
        /// <returns>SSF_StandardValue ЪЕЬхЕФСаБэ</returns>
        public static IList<SSF_StandardValue> GetSSF_StandardValuesBySql(string safeSql)
        {
            List<SSF_StandardValue> sSF_StandardValues = new List<SSF_StandardValue>();
            try
            {
                // safeSql runs exactly as written, with no parameters.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_StandardValue sSF_StandardValue = new SSF_StandardValue();
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") sSF_StandardValue.Id = (int)dr["Id"];
                    if (dr["StandardId"] != DBNull.Value && dr["StandardId"].ToString() != "") sSF_StandardValue.StandardId = (int)dr["StandardId"];
                    if (dr["StandardValue"] != DBNull.Value && dr["StandardValue"].ToString() != "") sSF_StandardValue.StandardValue = (string)dr["StandardValue"];
                    if (dr["OrderId"] != DBNull.Value && dr["OrderId"].ToString() != "") sSF_StandardValue.OrderId = (int)dr["OrderId"];
                    if (dr["ImgUrl"] != DBNull.Value && dr["ImgUrl"].ToString() != "") sSF_StandardValue.ImgUrl = (string)dr["ImgUrl"];
                    sSF_StandardValues.Add(sSF_StandardValue);
                }

                return sSF_StandardValues;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// ЪЙгУДјВЮЪ§ЕФВщбЏЮјТЉЖДЕФ SQL гяОфЛёШЁЫљгадЊЫи
        /// 
        /// </summary>
        /// <param name="safeSql">ВщбЏЮјТЉЖДЕФ SQL гяОф</param>
        /// <param name="values">ВЮЪ§КЭ Sql Server ЪЕЬхБэжавЛжТЕФВЮЪ§ЖдЯѓЪ§зщ</param>
        /// <returns>SSF_StandardValue ЪЕЬхЕФСаБэ</returns>
        public static IList<SSF_StandardValue> GetSSF_StandardValuesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_StandardValue> sSF_StandardValues = new List<SSF_StandardValue>();
            try
            {
                // values goes to DBHelper.GetDataSet unchanged; each name must match a placeholder
                // in sql.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_StandardValue sSF_StandardValue = new SSF_StandardValue();
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") sSF_StandardValue.Id = (int)dr["Id"];
                    if (dr["StandardId"] != DBNull.Value && dr["StandardId"].ToString() != "") sSF_StandardValue.StandardId = (int)dr["StandardId"];
                    if (dr["StandardValue"] != DBNull.Value && dr["StandardValue"].ToString() != "") sSF_StandardValue.StandardValue = (string)dr["StandardValue"];
                    if (dr["OrderId"] != DBNull.Value && dr["OrderId"].ToString() != "") sSF_StandardValue.OrderId = (int)dr["OrderId"];
                    if (dr["ImgUrl"] != DBNull.Value && dr["ImgUrl"].ToString() != "") sSF_StandardValue.ImgUrl = (string)dr["ImgUrl"];
                    sSF_StandardValues.Add(sSF_StandardValue);
                }

                return sSF_StandardValues;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// sid is an int, so the formatted text holds only a number; for example, sid 3 gives "...
        /// where StandardId=3 order by OrderId". Values come back in OrderId order.
        /// </summary>
        public static IList<SSF_StandardValue> GetSSF_StandardValueBySid(int sid)
        {
            string sql = string.Format("select Id,StandardId,StandardValue,OrderId,ImgUrl from SSF_StandardValue where StandardId={0} order by OrderId", sid);
            return GetSSF_StandardValuesBySql(sql);
        }


        /// <summary>
        /// Joins the strings with commas and does no database work: ["3","7"] first becomes "3,7,"
        /// and then loses its last comma to give "3,7". An empty list gives an empty string.
        /// </summary>
        public static string GetAllSSF_StandardValuesByProIdAndStandardId(List<string> standardIdList)
        {
            string str = "";
            foreach (string idTemp in standardIdList)
            {
                str += idTemp + ",";
            }


            // The guard is needed because LastIndexOf returns -1 on an empty string, and
            // Remove(-1) would throw.
            if (standardIdList.Count > 0)
            {
                str = str.Remove(str.LastIndexOf(","));
            }

            return str;
        }

        /// <summary>
        /// Returns the values of one standard whose Ids appear in standardIdStr; for example,
        /// StandardId 5 with "3,7" queries "... a.Id=5 and b.Id in (3,7)". An empty string, null,
        /// or text that IsIdList rejects gives an empty list without touching the database.
        /// </summary>
        public static List<SSF_StandardValue> GetStandarValueList(int StandardId, string standardIdStr)
        {
            
            if (standardIdStr != "")
            {
                if (!IsIdList(standardIdStr))
                    return new List<SSF_StandardValue>();
                // OrderId is taken from the SSF_Standard row (a) rather than from the value row,
                // so every value returned carries its parent standard's OrderId.
                string sql = "select b.Id,b.StandardId,b.StandardValue,a.OrderId,b.ImgUrl from SSF_Standard as a join SSF_StandardValue as b ";
                sql += " on a.Id=b.StandardId where " +
                    " a.Id=" + StandardId + " and b.Id in (" + standardIdStr + ")";
                // The as-cast works because GetSSF_StandardValuesBySql builds and returns a List.
                return GetSSF_StandardValuesBySql(sql) as List<SSF_StandardValue>;
            }
            else
                return new List<SSF_StandardValue>();
        }

        //ИљОнЙцИёжЕВщевЫљФмЙцИёДцДцпФЕиЕФИУФЃЬхЯюIDЃЌЪЙгУгкЕМШыЕФЪ§ОнНЕЕЭ6б§
        public static string GetSSF_StandardValueByThisStr(string itemTemp)
        {
            // Single quotes are doubled so the text stays a single SQL string literal; for
            // example, red's becomes 'red''s'. null is treated as empty text. The value's Id comes
            // back as the string that DBHelper.GetScalar1 returns, even when several rows share
            // this text.
            string sql = string.Format("select Id from SSF_StandardValue where StandardValue = '{0}'", (itemTemp ?? "").Replace("'", "''"));
            string str = DBHelper.GetScalar1(sql);

            return str;
        }
        //ИљОнЙцИёжЕВщевЫљФмЙцИёДцДцпФЕиЕФИУФЃЬхЯюIDЃЌЪЙгУгкЕМШыЕФЪ§ОнНЕЕЭ7б§
        public static string GetSSF_StandardValueByThisStrs(string itemTemp)
        {
            // This is the same lookup as the previous method, but it returns the StandardId of the
            // matching value instead of its own Id.
            string sql = string.Format("select StandardId from SSF_StandardValue where StandardValue = '{0}'", (itemTemp ?? "").Replace("'", "''"));
            string str = DBHelper.GetScalar1(sql);

            return str;
        }

       //5б§ ИљОнПьЫйЙцИёЩшжУЕЕЛиЙцИёжЕЕФЪЙгУзДЬЌЃЌtrueЮЊЪЙгУ
        public static bool GetCheckUseState(string svalueId)
        {
            // Reads the StandardValueId column of every SSF_ProStandardValue row. string.Format
            // has no arguments here and just yields the text.
            string sql = string.Format("select StandardValueId from SSF_ProStandardValue");
            string str = "";
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql);
                foreach (DataRow dr in dt.Rows)
                {
                    // Each non-empty entry is cast to string, so the column must be text. Entries
                    // are joined with commas; for example, rows "1,2" and "5" give "1,2,5,".
                    if (dr["StandardValueId"] != DBNull.Value && dr["StandardValueId"].ToString() != "") str = str + (string)dr["StandardValueId"] + ",";
                }
                // The sql variable is reused to hold the joined ids wrapped in commas, for example
                // ",1,2,5,,", so ids at either end also have a comma on both sides.
                sql = "," + str + ",";
                // An svalueId of ",," returns true at once. Otherwise a plain substring search
                // decides: ",5," is found in ",1,2,5,," and gives false, while ",9," is not found
                // and gives true. The delimiters the caller includes in svalueId decide what
                // counts as a match.
                if (svalueId != ",,")
                {
                    if (sql.IndexOf(svalueId) == -1)
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        
        public static List<SSF_StandardValue> GetSSF_StandardValueByThisIdList(string stanIdList)
        {
            // Rejects null and any text containing characters other than digits, commas, spaces
            // and minus signs before the list is spliced into IN (...). A rejected list returns an
            // empty list.
            if (!IsIdList(stanIdList))
                return new List<SSF_StandardValue>();

            // Only Id, StandardValue and StandardId are selected and mapped, so OrderId and ImgUrl
            // keep their constructed values on the returned objects.
            string sql = "select Id,StandardValue,StandardId from SSF_StandardValue where StandardId in (" + stanIdList + ")";
            List<SSF_StandardValue> sSF_StandardValues = new List<SSF_StandardValue>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_StandardValue sSF_StandardValue = new SSF_StandardValue();
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") sSF_StandardValue.Id = (int)dr["Id"];
                    if (dr["StandardId"] != DBNull.Value && dr["StandardId"].ToString() != "") sSF_StandardValue.StandardId = (int)dr["StandardId"];
                    if (dr["StandardValue"] != DBNull.Value && dr["StandardValue"].ToString() != "") sSF_StandardValue.StandardValue = (string)dr["StandardValue"];
                    sSF_StandardValues.Add(sSF_StandardValue);
                }

                return sSF_StandardValues;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        #region дйЮвзіЕФ
        /// <summary>
        /// Counts distinct products, through GROUP BY ProId, whose SSF_ProAttributeValue rows
        /// reference the given attribute value; a product with many such rows counts once.
        /// Convert.ToInt32 turns id into a number first, throwing FormatException on non-numeric
        /// text and giving 0 for null.
        /// </summary>
        public static int getIsDel(string id)
        {
            int i = DBHelper.GetScalar("select count(*) from (select ProId from dbo.SSF_ProAttributeValue where AttributeValueId=" + Convert.ToInt32(id) + " group by ProId) as a");
            return i;
        }
        /// <summary>
        /// Counts distinct products whose StandardValueId text contains id anywhere, using
        /// CHARINDEX. The match is by substring, so id "5" is also found in "1,15" unless the
        /// caller includes delimiters. Quotes in id are doubled, and null becomes empty text.
        /// </summary>
        public static int getIsDelSptial(string id)
        {
            int i = DBHelper.GetScalar("select count(*) from (select ProId from SSF_ProStandardValue where CHARINDEX('" + (id ?? "").Replace("'", "''") + "',StandardValueId)<>0 group by ProId) as a");
            return i;
        }
        public static int DeleteSSF_StandardValueByStanId(int id)
        {
            // Deletes every value row of the standard whose id is given.
            const string sql = "DELETE from SSF_StandardValue WHERE StandardId = @Id";
            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@Id", id)};
                int res = DBHelper.ExecuteCommand(sql, parameters);
                return res;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        #region ЯрЦЗЙцИё
        /// <summary>
        /// ИљОнЬѕМўЩОГ§ SSF_StandardValue ЪЕЬхМЏКЯЃЌБЃДц SSF_StandardValue ЪЕЬхИљОнЬѕМўЩОГ§ Sql Server ЪЕЬхБэжабЁдёааЕФИіЪ§
        /// 
        /// </summary>
        public static int DeleteSSF_StandardValueByIdList(int PId, string idlist)
        {
            // null, or any text that IsIdList rejects, returns -1 without touching the database;
            // an empty idlist skips the check.
            if (idlist != "" && !IsIdList(idlist))
                return -1;
            // With an empty idlist, every value of standard PId is deleted. Otherwise the last
            // character is dropped, so the list is expected to end in a comma: "3,7," becomes "and
            // Id not in(3,7)", which keeps values 3 and 7 and deletes the rest.
            string sql = "DELETE from SSF_StandardValue WHERE StandardId = @Id"
                 + (idlist == "" ? "" : " and Id not in(" + idlist.Substring(0, idlist.Length - 1) + ")");
            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@Id", PId)};
                int res = DBHelper.ExecuteCommand(sql, parameters);
                return res;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Here a failure is printed and reported as -1 instead of being rethrown, so
                // callers must check for -1.
                return -1;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Accepts only digits, commas, spaces and minus signs. null is rejected but an empty
        /// string passes; for example, "3, 7" and "-1" pass while "3;7" and "a1" fail.
        /// </summary>
        private static bool IsIdList(string ids)
        {
            if (ids == null)
                return false;
            foreach (char c in ids)
            {
                if ((c < '0' || c > '9') && c != ',' && c != ' ' && c != '-')
                    return false;
            }
            return true;
        }
    }
}
