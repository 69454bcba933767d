/*
 * Maps rows of the SSF_ProPriceForMemberLevel table to and from SSF_ProPriceForMemberLevel
 * objects. Each row is identified by the pair ProId and MemberLevelId rather than by a single Id.
 * The static methods pass SQL text and SqlParameter arrays to DBHelper. The insert runs through
 * DBHelper.GetScalar and then reads the row back by its key pair; updates and deletes use
 * DBHelper.ExecuteCommand. Reads use DBHelper.GetDataSet and copy each non-null column onto a new
 * object. The list readers all funnel into the two GetSSF_ProPriceForMemberLevelsBySql overloads.
 * Every method that catches an exception prints its message to the console and throws it again.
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
    ///  SSF_ProPriceForMemberLevelЪ§ОнЗУЮЪРр
	/// </summary>
    public static class SSF_ProPriceForMemberLevelService
    {
        /// <summary>
        /// ЬэМгвЛЬѕ SSF_ProPriceForMemberLevel ЪЕЬхЕН Sql Server ЪЕЬхБэжа
        /// 
        /// </summary>
        public static SSF_ProPriceForMemberLevel AddSSF_ProPriceForMemberLevel(SSF_ProPriceForMemberLevel sSF_ProPriceForMemberLevel)
        {
            // No identity value is requested from this insert. Afterwards the row is found again
            // through the ProId and MemberLevelId it was written with.
            const string sql = "INSERT SSF_ProPriceForMemberLevel (ProId, MemberLevelId, Discount, MemberPrice)"
           + "VALUES (@ProId, @MemberLevelId, @Discount, @MemberPrice)";

            try
            {
                // Each parameter name must match an @-placeholder in sql exactly. Discount and
                // MemberPrice are stored as given, and neither is derived from the other here.
                SqlParameter[] parameters = { 
					new SqlParameter("@ProId", sSF_ProPriceForMemberLevel.ProId),
					new SqlParameter("@MemberLevelId", sSF_ProPriceForMemberLevel.MemberLevelId),
					new SqlParameter("@Discount", sSF_ProPriceForMemberLevel.Discount),
					new SqlParameter("@MemberPrice", sSF_ProPriceForMemberLevel.MemberPrice)};
                // The scalar result is ignored; the call is used only to run the insert.
                DBHelper.GetScalar(sql, parameters);
                // If this lookup finds no row, the caller gets an object built by the model's
                // constructor rather than null (see GetSSF_ProPriceForMemberLevelById).
                return GetSSF_ProPriceForMemberLevelById(sSF_ProPriceForMemberLevel.ProId,sSF_ProPriceForMemberLevel.MemberLevelId);
            }
            catch (Exception ex)
            {
                // Any failure, from the database or from reading the entity, is written to the
                // console and then rethrown, so callers still receive the exception.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// ЩОГ§вЛЬѕ SSF_ProPriceForMemberLevel ЪЕЬхЃЌБЃДц SSF_ProPriceForMemberLevel ЪЕЬхКЭБЛВЮееЕФЪ§ОнЕФ Sql Server ЪЕЬхБэжабЁдёааЕФаа
        /// 
        /// </summary>
        public static void DeleteSSF_ProPriceForMemberLevel(SSF_ProPriceForMemberLevel sSF_ProPriceForMemberLevel)
        {
            // Only the key pair of the passed object selects the row; its Discount and MemberPrice
            // play no part in the delete.
            DeleteSSF_ProPriceForMemberLevelById(sSF_ProPriceForMemberLevel.ProId, sSF_ProPriceForMemberLevel.MemberLevelId);
        }
        /// <summary>
        /// ИљОнЬѕМўЩОГ§ SSF_ProPriceForMemberLevel ЪЕЬхМЏКЯЃЌБЃДц SSF_ProPriceForMemberLevel ЪЕЬхИљОнЬѕМўЩОГ§ Sql Server ЪЕЬхБэжабЁдёааЕФИіЪ§
        /// 
        /// </summary>
        public static void DeleteSSF_ProPriceForMemberLevelById(int ProId,int MemberLevelId)
        {
            // Both key columns are in the WHERE clause, so only rows for this product at this
            // member level are removed; the other levels of the same product stay.
            const string sql = "DELETE SSF_ProPriceForMemberLevel WHERE ProId = @ProId and MemberLevelId = @MemberLevelId";
            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@ProId", ProId),
					new SqlParameter("@MemberLevelId", MemberLevelId)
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
        /// ИќаТ Sql Server ЪЕЬхБэжаЕФвЛИіАќКЌ SSF_ProPriceForMemberLevel ЪЕЬхЕФааЃЌВЂЗЕЛиБЛИќаТЕФааЪ§
        /// 
        /// </summary>
        public static void ModifySSF_ProPriceForMemberLevel(SSF_ProPriceForMemberLevel sSF_ProPriceForMemberLevel)
        {
            // ProId and MemberLevelId are set to the same values the WHERE clause matches on, so
            // the key pair never changes and in effect only Discount and MemberPrice are updated.
            // An object whose pair matches no row changes nothing.
            const string sql = "UPDATE SSF_ProPriceForMemberLevel SET ProId = @ProId,"
                     + " MemberLevelId = @MemberLevelId,"
                     + " Discount = @Discount,"
                     + " MemberPrice = @MemberPrice WHERE MemberLevelId = @MemberLevelId And ProId = @ProId";

            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@ProId", sSF_ProPriceForMemberLevel.ProId),
					new SqlParameter("@MemberLevelId", sSF_ProPriceForMemberLevel.MemberLevelId),
					new SqlParameter("@Discount", sSF_ProPriceForMemberLevel.Discount),
					new SqlParameter("@MemberPrice", sSF_ProPriceForMemberLevel.MemberPrice)};
                DBHelper.ExecuteCommand(sql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// ДгЪ§ОнПтЕУЕНЫљгаЕФ SSF_ProPriceForMemberLevel ЪЕЬхВЂЗЕЛи SSF_ProPriceForMemberLevel ЪЕЬхЕФСаБэ
        /// 
        /// </summary>
        public static IList<SSF_ProPriceForMemberLevel> GetAllSSF_ProPriceForMemberLevels()
        {
            // SELECT * relies on the mapping in GetSSF_ProPriceForMemberLevelsBySql, which reads
            // ProId, MemberLevelId, Discount and MemberPrice by column name; any extra columns are
            // ignored.
            const string sql = "SELECT * FROM SSF_ProPriceForMemberLevel";
            return GetSSF_ProPriceForMemberLevelsBySql(sql);
        }


        /// <summary>
        /// ИљОнЬѕМўВщЕУЫљгаЕФ SSF_ProPriceForMemberLevel ЪЕЬхВЂЗЕЛи SSF_ProPriceForMemberLevel ЪЕЬхЕФСаБэ
        /// 
        /// </summary>
        public static SSF_ProPriceForMemberLevel GetSSF_ProPriceForMemberLevelById(int ProId,int MemberLevelId)
        {
            const string sql = "SELECT * FROM SSF_ProPriceForMemberLevel WHERE ProId = @ProId And MemberLevelId=@MemberLevelId";
            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@ProId", ProId),
					new SqlParameter("@MemberLevelId", MemberLevelId)};
                // An empty result still yields an object, because the loop below simply does not
                // run.
                DataTable dt = DBHelper.GetDataSet(sql, parameters);

                // The object is created before the loop, so a missing pair returns one with the
                // constructor's values instead of null. Callers can only tell "not found" apart by
                // checking its fields.
                SSF_ProPriceForMemberLevel sSF_ProPriceForMemberLevel = new SSF_ProPriceForMemberLevel();

                // If several rows matched, each one overwrites the same object, so the last row
                // read wins.
                foreach (DataRow dr in dt.Rows)
                {
                    // A column is copied only when it is not DBNull and its text form is not
                    // empty; otherwise the field keeps its constructed value. The casts are direct
                    // unboxing, so ProId and MemberLevelId must come back as int and Discount and
                    // MemberPrice as decimal. Any other type raises InvalidCastException, which
                    // the catch below prints and rethrows.
                    if (dr["ProId"] != DBNull.Value && dr["ProId"].ToString() != "") sSF_ProPriceForMemberLevel.ProId = (int)dr["ProId"];
                    if (dr["MemberLevelId"] != DBNull.Value && dr["MemberLevelId"].ToString() != "") sSF_ProPriceForMemberLevel.MemberLevelId = (int)dr["MemberLevelId"];
                    if (dr["Discount"] != DBNull.Value && dr["Discount"].ToString() != "") sSF_ProPriceForMemberLevel.Discount = (Decimal)dr["Discount"];
                    if (dr["MemberPrice"] != DBNull.Value && dr["MemberPrice"].ToString() != "") sSF_ProPriceForMemberLevel.MemberPrice = (Decimal)dr["MemberPrice"];
                }
                return sSF_ProPriceForMemberLevel;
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
        /// <returns>SSF_ProPriceForMemberLevel ЪЕЬхЕФСаБэ</returns>
        public static IList<SSF_ProPriceForMemberLevel> GetSSF_ProPriceForMemberLevelsBySql(string safeSql)
        {
            // The list starts empty and is returned empty when the query yields no rows.
            List<SSF_ProPriceForMemberLevel> sSF_ProPriceForMemberLevels = new List<SSF_ProPriceForMemberLevel>();
            try
            {
                // safeSql is executed exactly as given, with no parameters, so any values it
                // filters on must already be written into the text.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    // A fresh object is made for each row, unlike the single-row lookup, which
                    // fills one shared object.
                    SSF_ProPriceForMemberLevel sSF_ProPriceForMemberLevel = new SSF_ProPriceForMemberLevel();
                    if (dr["ProId"] != DBNull.Value && dr["ProId"].ToString() != "") sSF_ProPriceForMemberLevel.ProId = (int)dr["ProId"];
                    if (dr["MemberLevelId"] != DBNull.Value && dr["MemberLevelId"].ToString() != "") sSF_ProPriceForMemberLevel.MemberLevelId = (int)dr["MemberLevelId"];
                    if (dr["Discount"] != DBNull.Value && dr["Discount"].ToString() != "") sSF_ProPriceForMemberLevel.Discount = (Decimal)dr["Discount"];
                    if (dr["MemberPrice"] != DBNull.Value && dr["MemberPrice"].ToString() != "") sSF_ProPriceForMemberLevel.MemberPrice = (Decimal)dr["MemberPrice"];
                    sSF_ProPriceForMemberLevels.Add(sSF_ProPriceForMemberLevel);
                }

                return sSF_ProPriceForMemberLevels;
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
        /// <returns>SSF_ProPriceForMemberLevel ЪЕЬхЕФСаБэ</returns>
        public static IList<SSF_ProPriceForMemberLevel> GetSSF_ProPriceForMemberLevelsBySql(string sql, params SqlParameter[] values)
        {
            // Uses the same column mapping as the overload above. values is handed to
            // DBHelper.GetDataSet unchanged, so its parameter names must match the placeholders in
            // sql.
            List<SSF_ProPriceForMemberLevel> sSF_ProPriceForMemberLevels = new List<SSF_ProPriceForMemberLevel>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_ProPriceForMemberLevel sSF_ProPriceForMemberLevel = new SSF_ProPriceForMemberLevel();
                    if (dr["ProId"] != DBNull.Value && dr["ProId"].ToString() != "") sSF_ProPriceForMemberLevel.ProId = (int)dr["ProId"];
                    if (dr["MemberLevelId"] != DBNull.Value && dr["MemberLevelId"].ToString() != "") sSF_ProPriceForMemberLevel.MemberLevelId = (int)dr["MemberLevelId"];
                    if (dr["Discount"] != DBNull.Value && dr["Discount"].ToString() != "") sSF_ProPriceForMemberLevel.Discount = (Decimal)dr["Discount"];
                    if (dr["MemberPrice"] != DBNull.Value && dr["MemberPrice"].ToString() != "") sSF_ProPriceForMemberLevel.MemberPrice = (Decimal)dr["MemberPrice"];
                    sSF_ProPriceForMemberLevels.Add(sSF_ProPriceForMemberLevel);
                }

                return sSF_ProPriceForMemberLevels;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Builds the WHERE clause by appending the int ProId to the text; for example, ProId 42
        /// gives "... where ProId=42". Returns every member-level price of that product, or an
        /// empty list for a product with none.
        /// </summary>
        public static IList<SSF_ProPriceForMemberLevel> GetSSF_ProPriceForMemberLevelByProId(int ProId)
        {
            string sql = "select ProId,MemberLevelId,Discount,MemberPrice from SSF_ProPriceForMemberLevel where ProId=" + ProId;
            return GetSSF_ProPriceForMemberLevelsBySql(sql);
        }


        /// <summary>
        /// ИљОнЬѕМўЩОГ§ SSF_ProPriceForMemberLevel ЪЕЬхМЏКЯЃЌБЃДц SSF_ProPriceForMemberLevel ЪЕЬхИљОнЬѕМўЩОГ§ Sql Server ЪЕЬхБэжабЁдёааЕФИіЪ§
        /// 
        /// </summary>
        public static void DeleteSSF_ProPriceForMemberLevelByProId(int ProId)
        {
            // Removes every member-level price row of the product in one statement, whatever the
            // level.
            const string sql = "DELETE SSF_ProPriceForMemberLevel WHERE ProId = @ProId";
            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@ProId", ProId)
                                            };
                DBHelper.ExecuteCommand(sql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
