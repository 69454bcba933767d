/*
 * Provides static data access for the SSF_ClassOtherList table, where each row has an Id, a parent
 * ClassOtherId and a ClassOtherListName. Every call goes through DBHelper. Commands use
 * ExecuteCommand, new identities come from GetScalar, and row sets come from GetDataSet. Rows are
 * copied into SSF_ClassOtherList model objects either by GetSSF_ClassOtherListById or by the two
 * private GetSSF_ClassOtherListsBySql overloads, which the list and lookup methods share. No state
 * is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data;
/// <summary>
///DALSSF_ClassOtherListService 的摘要说明
/// </summary>
namespace DALTELIX.DAL
{
    /// <summary>
    /// 文章栏目列表
    /// </summary>
    public static class SSF_ClassOtherListService
    {

        /// <summary>
        /// 添加文章栏目分类
        /// </summary>
        /// <param name="sSF_ClassOtherList"></param>
        /// <returns></returns>
        public static DALTELIX.Models.SSF_ClassOtherList AddSSF_ClassOtherList(DALTELIX.Models.SSF_ClassOtherList sSF_ClassOtherList)
        {
            // Id is not in the column list, so the database assigns it. The appended SELECT
            // @@IDENTITY runs in the same batch, which lets GetScalar return the new row's
            // identity.
            string sql = "INSERT SSF_ClassOtherList ("
            + "ClassOtherId, ClassOtherListName"
            + ")VALUES ("
            + "@ClassOtherId, @ClassOtherListName"
             + ")";
            //modify insert operation
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] sps = {
					new SqlParameter("@ClassOtherId", sSF_ClassOtherList.ClassOtherId),
					new SqlParameter("@ClassOtherListName", sSF_ClassOtherList.ClassOtherListName)
					};
                var id = DBHelper.GetScalar(sql, sps);
                // The new row is read back by its identity, so the caller gets the object as
                // stored, including its Id, rather than the one passed in.
                return GetSSF_ClassOtherListById(id);
            }
            catch (Exception e)
            {
                // Any failure is written to the console and then thrown again, so callers still
                // see the exception. Every method in this class that has a try block does the
                // same.
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// Only the Id of the given object is used. Its other fields have no effect on which row is
        /// deleted.
        /// </summary>
        public static void DeleteSSF_ClassOtherList(DALTELIX.Models.SSF_ClassOtherList sSF_ClassOtherList)
        {
            DeleteSSF_ClassOtherListById(sSF_ClassOtherList.Id);
        }

        /// <summary>
        /// 根据ID删除分类
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_ClassOtherListById(int id)
        {
            // If no row has this Id, the command runs without deleting anything, and this method
            // does not check for that.
            string sql = "DELETE SSF_ClassOtherList WHERE Id = @Id";
            try
            {
                SqlParameter[] sps = {
					new SqlParameter("@Id", id)
					};
                DBHelper.ExecuteCommand(sql, sps);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据父级ID删除分类
        /// </summary>
        /// <param name="ClassOtherId"></param>
        public static void DeleteSSF_ClassOtherListByClassOtherId(int ClassOtherId)
        {
            // Removes every row whose parent ClassOtherId matches, which can be zero, one or many
            // rows.
            string sql = "DELETE SSF_ClassOtherList WHERE ClassOtherId = @ClassOtherId";
            try
            {
                SqlParameter[] sps = {
					new SqlParameter("@ClassOtherId", ClassOtherId)
					};
                DBHelper.ExecuteCommand(sql, sps);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 编辑分类详细
        /// </summary>
        /// <param name="sSF_ClassOtherList"></param>
        public static void ModifySSF_ClassOtherList(DALTELIX.Models.SSF_ClassOtherList sSF_ClassOtherList)
        {
            // Both non-key columns are overwritten from the object, so the caller must pass a
            // fully filled object. Id only selects the row and is never changed.
            string sql = "UPDATE SSF_ClassOtherList SET ClassOtherId = @ClassOtherId, ClassOtherListName = @ClassOtherListName WHERE Id = @Id";
            try
            {
                SqlParameter[] sps = {
					new SqlParameter("@Id", sSF_ClassOtherList.Id),
					new SqlParameter("@ClassOtherId", sSF_ClassOtherList.ClassOtherId),
					new SqlParameter("@ClassOtherListName", sSF_ClassOtherList.ClassOtherListName)
					};
                DBHelper.ExecuteCommand(sql, sps);
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 获取所有栏目
        /// </summary>
        /// <returns></returns>
        public static IList<DALTELIX.Models.SSF_ClassOtherList> GetAllSSF_ClassOtherLists()
        {
            // The query has no ORDER BY, so rows come back in whatever order the server returns
            // them.
            string sql = "SELECT * FROM SSF_ClassOtherList";
            return GetSSF_ClassOtherListsBySql(sql);
        }


        /// <summary>
        /// 获取所有栏目通过父栏目
        /// </summary>
        /// <param name="cid"></param>
        /// <returns></returns>
        public static IList<DALTELIX.Models.SSF_ClassOtherList> GetAllSSF_ClassOtherListsByCid(string cid)
        {
            string sql = "SELECT * FROM SSF_ClassOtherList where ClassOtherId=@ClassOtherId";
            // A null cid is sent as DBNull.Value. The cast to object is needed because string and
            // DBNull have no common type for the ?? operator.
            return GetSSF_ClassOtherListsBySql(sql, new SqlParameter("@ClassOtherId", (object)cid ?? DBNull.Value));
        }

        /// <summary>
        /// 获取所有栏目通过父栏目
        /// </summary>
        /// <param name="classotherid"></param>
        /// <returns></returns>
        public static IList<DALTELIX.Models.SSF_ClassOtherList> GetAllSSF_ClassOtherListsByClassOtherId(int classotherid)
        {
            // Because classotherid is an int, its decimal text goes straight into the SQL. For
            // example, 7 gives "...where ClassOtherId=7", which runs through the overload without
            // parameters.
            string sql = "SELECT * FROM SSF_ClassOtherList where ClassOtherId=" + classotherid;
            return GetSSF_ClassOtherListsBySql(sql);
        }


        /// <summary>
        /// 根据父类ID和分类名字精确查找一个栏目
        /// </summary>
        /// <param name="classotherid"></param>
        /// <param name="classOtherListName"></param>
        /// <returns></returns>
        public static DALTELIX.Models.SSF_ClassOtherList GetSSF_ClassOtherTopOneByClassOtherIdAndClassOtherListName(int classotherid, string classOtherListName)
        {
            // The parent id is written into the text, while the name is passed as a parameter. A
            // null name is sent as an empty string, not as NULL.
            string sql = "SELECT * FROM SSF_ClassOtherList where ClassOtherId=" + classotherid + " and classOtherListName=@ClassOtherListName";
            // This first run only checks whether anything matches. When nothing does, the method
            // returns a new blank object instead of null, so callers must look at its default Id
            // to notice the miss.
            if (GetSSF_ClassOtherListsBySql(sql, new SqlParameter("@ClassOtherListName", (object)classOtherListName ?? string.Empty)).Count == 0)
            {
                return new DALTELIX.Models.SSF_ClassOtherList();
            }
            // The query runs a second time to read the rows. The as-cast to List works because the
            // overload builds a List, and lis[0] is the first of the matching rows, however many
            // there are.
            List<DALTELIX.Models.SSF_ClassOtherList> lis = GetSSF_ClassOtherListsBySql(sql, new SqlParameter("@ClassOtherListName", (object)classOtherListName ?? string.Empty)) as List<DALTELIX.Models.SSF_ClassOtherList>;
            return lis[0];
        }

        /// <summary>
        /// 根据ID获取栏目
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DALTELIX.Models.SSF_ClassOtherList GetSSF_ClassOtherListById(int id)
        {
            string sql = "SELECT * FROM SSF_ClassOtherList WHERE Id = @Id";
            try
            {
                SqlParameter[] sps = {
					new SqlParameter("@Id", id)
					};
                DataTable dt = DBHelper.GetDataSet(sql, sps);
                // When no row has this Id, the method returns null. This differs from
                // GetSSF_GiftById, which returns a blank object in that case.
                if (dt.Rows.Count > 0)
                {
                    DALTELIX.Models.SSF_ClassOtherList sSF_ClassOtherList = new DALTELIX.Models.SSF_ClassOtherList();
                    // The loop writes every row into the same object, so if several rows came
                    // back, the last one's values would win.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each value is skipped when it is DBNull or when its text is empty.
                        // Skipped values keep the model's defaults; for example, an empty
                        // ClassOtherListName leaves the property untouched.
                        if (dr["Id"] != System.DBNull.Value && dr["Id"].ToString() != "") sSF_ClassOtherList.Id = (int)dr["Id"];
                        if (dr["ClassOtherId"] != System.DBNull.Value && dr["ClassOtherId"].ToString() != "") sSF_ClassOtherList.ClassOtherId = (int)dr["ClassOtherId"];
                        if (dr["ClassOtherListName"] != System.DBNull.Value && dr["ClassOtherListName"].ToString() != "") sSF_ClassOtherList.ClassOtherListName = (string)dr["ClassOtherListName"];
                    }
                    return sSF_ClassOtherList;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 根据sql获取栏目
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        static IList<DALTELIX.Models.SSF_ClassOtherList> GetSSF_ClassOtherListsBySql(string safeSql)
        {
            // This overload runs finished SQL text with no parameters. Unlike
            // GetSSF_ClassOtherListById, it checks only for DBNull, so an empty name is copied
            // as-is.
            List<DALTELIX.Models.SSF_ClassOtherList> sSF_ClassOtherLists = new List<DALTELIX.Models.SSF_ClassOtherList>();
            try
            {
                // A query that matches nothing produces an empty list, never null.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    DALTELIX.Models.SSF_ClassOtherList sSF_ClassOtherList = new DALTELIX.Models.SSF_ClassOtherList();
                    if (dr["Id"] != System.DBNull.Value) sSF_ClassOtherList.Id = (int)dr["Id"];
                    if (dr["ClassOtherId"] != System.DBNull.Value) sSF_ClassOtherList.ClassOtherId = (int)dr["ClassOtherId"];
                    if (dr["ClassOtherListName"] != System.DBNull.Value) sSF_ClassOtherList.ClassOtherListName = (string)dr["ClassOtherListName"];
                    sSF_ClassOtherLists.Add(sSF_ClassOtherList);
                }
                return sSF_ClassOtherLists;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }


        /// <summary>
        /// 根据sql语句获取栏目
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        static IList<DALTELIX.Models.SSF_ClassOtherList> GetSSF_ClassOtherListsBySql(string sql, params SqlParameter[] values)
        {
            // Same mapping as the overload above, but the parameters are passed on to GetDataSet.
            // With params, callers can supply one SqlParameter directly, as the lookup methods do.
            List<DALTELIX.Models.SSF_ClassOtherList> sSF_ClassOtherLists = new List<DALTELIX.Models.SSF_ClassOtherList>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    DALTELIX.Models.SSF_ClassOtherList sSF_ClassOtherList = new DALTELIX.Models.SSF_ClassOtherList();
                    if (dr["Id"] != System.DBNull.Value) sSF_ClassOtherList.Id = (int)dr["Id"];
                    if (dr["ClassOtherId"] != System.DBNull.Value) sSF_ClassOtherList.ClassOtherId = (int)dr["ClassOtherId"];
                    if (dr["ClassOtherListName"] != System.DBNull.Value) sSF_ClassOtherList.ClassOtherListName = (string)dr["ClassOtherListName"];
                    sSF_ClassOtherLists.Add(sSF_ClassOtherList);
                }
                return sSF_ClassOtherLists;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
    }
}
