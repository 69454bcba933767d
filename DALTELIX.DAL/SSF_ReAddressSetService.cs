/*
 * Reads and writes SSF_ReAddressSet rows as SSF_ReAddressSet objects with RAName, IsShow and Hints
 * fields. Each row is identified by an Id that the database assigns on insert. Insert, update and
 * delete pass named SqlParameter arrays to DBHelper, and reads fill objects from the DataTable
 * that DBHelper.GetDataSet returns. The insert and the by-Id lookup work as a pair: the identity
 * read back after the insert is passed straight to GetSSF_ReAddressSetById. Failures are printed
 * to the console and rethrown.
 */
using System;
using DALTELIX.Models;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DALTELIX.DAL
{
	/// <summary>
    ///  SSF_ReAddressSetЪ§ОнЗУЮЪРр
	/// </summary>
    public static class SSF_ReAddressSetService
    {
        /// <summary>
        /// ЬэМгвЛЬѕ SSF_ReAddressSet ЪЕЬхЕН Sql Server ЪЕЬхБэжа
        /// 
        /// </summary>
        public static SSF_ReAddressSet AddSSF_ReAddressSet(SSF_ReAddressSet sSF_ReAddressSet)
        {
            const string sql = "INSERT SSF_ReAddressSet (RAName, IsShow, Hints)"
           + "VALUES (@RAName, @IsShow, @Hints)";

            // SELECT @@IDENTITY runs in the same batch as the insert, so the scalar that comes
            // back is an identity value generated in this session by that statement.
            string safeSql = sql + " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@RAName", sSF_ReAddressSet.RAName),
					new SqlParameter("@IsShow", sSF_ReAddressSet.IsShow),
					new SqlParameter("@Hints", sSF_ReAddressSet.Hints)};
                // The int from GetScalar is taken as the new row's Id.
                int newId = DBHelper.GetScalar(safeSql, parameters);
                // The row is read back so the returned object carries the stored Id and values.
                // The caller's own instance is not given the new Id.
                return GetSSF_ReAddressSetById(newId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// ЩОГ§вЛЬѕ SSF_ReAddressSet ЪЕЬхЃЌБЃДц SSF_ReAddressSet ЪЕЬхКЭБЛВЮееЕФЪ§ОнЕФ Sql Server ЪЕЬхБэжабЁдёааЕФаа
        /// 
        /// </summary>
        public static void DeleteSSF_ReAddressSet(SSF_ReAddressSet sSF_ReAddressSet)
        {
            // Only Id is used; the other fields of the passed object do not affect which row is
            // deleted.
            DeleteSSF_ReAddressSetById(sSF_ReAddressSet.Id);
        }
        /// <summary>
        /// ИљОнЬѕМўЩОГ§ SSF_ReAddressSet ЪЕЬхМЏКЯЃЌБЃДц SSF_ReAddressSet ЪЕЬхИљОнЬѕМўЩОГ§ Sql Server ЪЕЬхБэжабЁдёааЕФИіЪ§
        /// 
        /// </summary>
        public static void DeleteSSF_ReAddressSetById(int id)
        {
            // An Id with no matching row deletes nothing.
            const string sql = "DELETE SSF_ReAddressSet WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(sql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// ИќаТ Sql Server ЪЕЬхБэжаЕФвЛИіАќКЌ SSF_ReAddressSet ЪЕЬхЕФааЃЌВЂЗЕЛиБЛИќаТЕФааЪ§
        /// 
        /// </summary>
        public static void ModifySSF_ReAddressSet(SSF_ReAddressSet sSF_ReAddressSet)
        {
            // Every editable column is written from the object, so fields the caller did not set
            // are stored with whatever the object holds. Id only selects the row and is never
            // changed.
            const string sql = "UPDATE SSF_ReAddressSet SET RAName = @RAName,"
                     + " IsShow = @IsShow,"
                     + " Hints = @Hints WHERE Id = @Id";

            try
            {
                // Parameters are matched by name, so their order in the array does not need to
                // follow the order in the SQL.
                SqlParameter[] parameters = { 
					new SqlParameter("@Id", sSF_ReAddressSet.Id),
					new SqlParameter("@RAName", sSF_ReAddressSet.RAName),
					new SqlParameter("@IsShow", sSF_ReAddressSet.IsShow),
					new SqlParameter("@Hints", sSF_ReAddressSet.Hints)};
                DBHelper.ExecuteCommand(sql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// ДгЪ§ОнПтЕУЕНЫљгаЕФ SSF_ReAddressSet ЪЕЬхВЂЗЕЛи SSF_ReAddressSet ЪЕЬхЕФСаБэ
        /// 
        /// </summary>
        public static IList<SSF_ReAddressSet> GetAllSSF_ReAddressSets()
        {
            // The column names read by GetSSF_ReAddressSetsBySql must exist in this table, or the
            // mapping fails and the error is rethrown.
            const string sql = "SELECT * FROM SSF_ReAddressSet";
            return GetSSF_ReAddressSetsBySql(sql);
        }


        /// <summary>
        /// ИљОнЬѕМўВщЕУЫљгаЕФ SSF_ReAddressSet ЪЕЬхВЂЗЕЛи SSF_ReAddressSet ЪЕЬхЕФСаБэ
        /// 
        /// </summary>
        public static SSF_ReAddressSet GetSSF_ReAddressSetById(int id)
        {
            const string sql = "SELECT * FROM SSF_ReAddressSet WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters = { 
					new SqlParameter("@Id", id)};
                // When no row has this Id, the loop below does not run and a constructed object
                // with default fields is returned rather than null.
                DataTable dt = DBHelper.GetDataSet(sql, parameters);

                SSF_ReAddressSet sSF_ReAddressSet = new SSF_ReAddressSet();

                foreach (DataRow dr in dt.Rows)
                {
                    // Null and empty columns are skipped. IsShow is unboxed as int, so the column
                    // must be an integer type; RAName and Hints are cast to string.
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") sSF_ReAddressSet.Id = (int)dr["Id"];
                    if (dr["RAName"] != DBNull.Value && dr["RAName"].ToString() != "") sSF_ReAddressSet.RAName = (string)dr["RAName"];
                    if (dr["IsShow"] != DBNull.Value && dr["IsShow"].ToString() != "") sSF_ReAddressSet.IsShow = (int)dr["IsShow"];
                    if (dr["Hints"] != DBNull.Value && dr["Hints"].ToString() != "") sSF_ReAddressSet.Hints = (string)dr["Hints"];
                }
                return sSF_ReAddressSet;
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
        /// <returns>SSF_ReAddressSet ЪЕЬхЕФСаБэ</returns>
        public static IList<SSF_ReAddressSet> GetSSF_ReAddressSetsBySql(string safeSql)
        {
            List<SSF_ReAddressSet> sSF_ReAddressSets = new List<SSF_ReAddressSet>();
            try
            {
                // safeSql runs as given, with no parameters; any filter values must already be in
                // the text.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    // A new object per row keeps the list entries independent of each other.
                    SSF_ReAddressSet sSF_ReAddressSet = new SSF_ReAddressSet();
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") sSF_ReAddressSet.Id = (int)dr["Id"];
                    if (dr["RAName"] != DBNull.Value && dr["RAName"].ToString() != "") sSF_ReAddressSet.RAName = (string)dr["RAName"];
                    if (dr["IsShow"] != DBNull.Value && dr["IsShow"].ToString() != "") sSF_ReAddressSet.IsShow = (int)dr["IsShow"];
                    if (dr["Hints"] != DBNull.Value && dr["Hints"].ToString() != "") sSF_ReAddressSet.Hints = (string)dr["Hints"];
                    sSF_ReAddressSets.Add(sSF_ReAddressSet);
                }

                return sSF_ReAddressSets;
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
        /// <returns>SSF_ReAddressSet ЪЕЬхЕФСаБэ</returns>
        public static IList<SSF_ReAddressSet> GetSSF_ReAddressSetsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_ReAddressSet> sSF_ReAddressSets = new List<SSF_ReAddressSet>();
            try
            {
                // values is passed to DBHelper.GetDataSet as is; the names in it must match the
                // placeholders in sql.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    SSF_ReAddressSet sSF_ReAddressSet = new SSF_ReAddressSet();
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "") sSF_ReAddressSet.Id = (int)dr["Id"];
                    if (dr["RAName"] != DBNull.Value && dr["RAName"].ToString() != "") sSF_ReAddressSet.RAName = (string)dr["RAName"];
                    if (dr["IsShow"] != DBNull.Value && dr["IsShow"].ToString() != "") sSF_ReAddressSet.IsShow = (int)dr["IsShow"];
                    if (dr["Hints"] != DBNull.Value && dr["Hints"].ToString() != "") sSF_ReAddressSet.Hints = (string)dr["Hints"];
                    sSF_ReAddressSets.Add(sSF_ReAddressSet);
                }

                return sSF_ReAddressSets;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
