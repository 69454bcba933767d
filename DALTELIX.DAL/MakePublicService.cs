/*
 * Reads category and template data for page building: a template by parent id and name, the
 * visible child categories of a category, and walks of the category tree through the Begl parent
 * column in both directions. Walks down the tree (GetDownCLassList, getclassList) go one level at
 * a time. For each level, getOnlyCList turns the query's first column into a comma list, and that
 * list becomes the IN list of the next query. Walks up the tree (GetUpCLassList, GetRootId)
 * recurse through SSF_ProClassService.GetUPClassId until the parent id is 0. Numeric ids arrive as
 * strings and pass through int.Parse before entering SQL text, so a non-numeric id throws
 * FormatException.
 */
using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Security.Cryptography;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class MakePublicService
    {
        /// <summary>
        /// 获取列表模板
        /// </summary>
        /// <param name="ModelName">模板名称</param>
        /// <returns></returns>
        public static SSF_ModelList GetModelTxt(string FG,string ModelName)
        {
            // FG is parsed outside the try, so a non-numeric value throws before any query runs;
            // single quotes in ModelName are doubled so it stays one string literal.
            string sql = "select * from SSF_ModelList where Begl=" + int.Parse(FG) + " and Mname='" + (ModelName == null ? null : ModelName.Replace("'", "''")) + "'";
            try
            {

                // A new object is returned even when no row matches, so callers get default Mtext,
                // Begl and Id rather than null; only the first matching row is read.
                SSF_ModelList dbObject = new SSF_ModelList();
                DataSet ds = SQLHelper.ExecuteDataset(sql);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    dbObject.Mtext = ds.Tables[0].Rows[0]["Mtext"].ToString();
                    dbObject.Begl = int.Parse(ds.Tables[0].Rows[0]["Begl"].ToString());
                    dbObject.Id = int.Parse(ds.Tables[0].Rows[0]["Id"].ToString());
                }
                return dbObject;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 获取栏目列表
        /// </summary>
        /// <param name="Id">父栏目ID</param>
        /// <returns></returns>
        public static IList<SSF_ProClass> GetCLassList(string Id)
        {
            List<SSF_ProClass> list = new List<SSF_ProClass>();
            // Only rows with Show=1 whose Begl equals the given id are listed, ordered by OrderId,
            // so the result is the visible direct children in display order; NULL columns leave
            // the property at its default.
            string strSql = "select Id,ClassName,SHT_LongLink,SHT_LongLinkPic,ShowType from ProClassView where Show=1 and Begl=" + int.Parse(Id.Trim()) + " Order By OrderId asc";
            try
            {
                DataTable dt = DBHelper.GetDataSet(strSql);
                foreach (DataRow row in dt.Rows)
                {
                    SSF_ProClass dbObject = new SSF_ProClass();
                    if (row["Id"]!=DBNull.Value)
                        dbObject.Id = (int)row["Id"];
                    if (row["ClassName"] != DBNull.Value)
                        dbObject.ClassName = (string)row["ClassName"];
                    if (row["SHT_LongLink"] != DBNull.Value)
                        dbObject.SHT_LongLink = (string)row["SHT_LongLink"];
                    if (row["SHT_LongLinkPic"] != DBNull.Value)
                        dbObject.SHT_LongLinkPic = (string)row["SHT_LongLinkPic"];
                    if (row["ShowType"] != DBNull.Value)
                        dbObject.ShowType = (int)row["ShowType"];
                    list.Add(dbObject);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据ClassId获取所有子栏目
        /// </summary>
        /// <param name="ClassId">父栏目ID</param>
        /// <param name="ClassIdList">非空父栏目集合</param>
        /// <returns></returns>
        public static string GetDownCLassList(string ClassId, string ClassIdList)
        {
            // The result always starts with ClassId itself; descendants are appended only when
            // GetBeglExist accepts it, otherwise the id comes back unchanged.
            string classidlist = ClassId;
            if (SSF_ProClassService.GetBeglExist(classidlist))
            {
                string sql = "select Id from SSF_ProClass where  Begl=" + int.Parse(classidlist);//加载起始菜单
                List<string> list = new List<string>();
                list.Add(getOnlyCList(sql));

                // Each pass queries the children of the last level found, and the loop ends at the
                // first level with no children, so Begl links must not form a cycle. Example: 5
                // has children 7 and 8, and 7 has child 12; list becomes "7,8" then "12", the next
                // query returns "" and the result is "5,7,8,12".
                while (true)
                {
                    string str = getOnlyCList("select Id from SSF_ProClass where Begl in(" + list[list.Count - 1] + ")");//过滤下一级菜单
                    if (str == "")
                    {
                        break;
                    }
                    else
                    {
                        list.Add(str);
                    }
                }
                foreach (string s in list)
                {
                    classidlist += ("," + s);
                }
            }
            return classidlist;
        }



        /// <summary>
        /// 根据ClassId寻找栏目目录
        /// </summary>
        /// <param name="ClassId">父栏目ID</param>
        /// <param name="list">要传递的SSF_ProClass类型list</param>
        /// <returns></returns>
        public static IList<SSF_ProClass> GetUpCLassList(string ClassId, List<SSF_ProClass> list)
        {
            // The parent id is fetched before this class is added so recursion can continue from
            // it; a class with no row in ProClassView throws on Rows[0], and that exception is
            // rethrown.
            string upClassId = SSF_ProClassService.GetUPClassId(ClassId).Id.ToString();
            string sql = "select * from ProClassView where Id=" + int.Parse(ClassId.Trim());
            try
            {
                DataSet ds = SQLHelper.ExecuteDataset(sql);
                SSF_ProClass dbObject = new SSF_ProClass();
                dbObject.Id = Convert.ToInt32(ds.Tables[0].Rows [0]["Id"]);
                dbObject.ClassName = ds.Tables[0].Rows[0]["ClassName"].ToString();
                list.Add(dbObject);
                // Recursion stops at parent 0, so the list runs from the given class up to its
                // root: 12 under 7 under 5 gives [12, 7, 5].
                if (upClassId != "0")
                {
                    GetUpCLassList(upClassId, list);//栏目向上追溯
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
            return list;
        }

        /// <summary>
        /// 递归获取根栏目ID.．．．用于获取栏目模板
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public static string GetRootId(string ClassId)
        {
            string upClassId = "0";
            // A missing parent record counts the same as parent 0, so that class is taken as the
            // root; for 12 under 7 under 5 the result is "5".
            if (SSF_ProClassService.GetUPClassId(ClassId) != null)
                upClassId = SSF_ProClassService.GetUPClassId(ClassId).Id.ToString();
            if (upClassId != "0")
            {
                ClassId = GetRootId(upClassId);
            }
            return ClassId;
        }

        /// <summary>
        /// Collects the category and all its descendants the same way as GetDownCLassList, then
        /// returns the distinct non-zero KindId values found on them as a comma list, or "" when
        /// there are none.
        /// </summary>
        public static string getclassList(string cid)
        {
            string classidlist = cid.Trim();
            if (SSF_ProClassService.GetBeglExist(classidlist))
            {
                string mysql = "select Id from SSF_ProClass where  Begl=" + int.Parse(classidlist);//加载起始菜单
                List<string> list = new List<string>();
                list.Add(getOnlyCList(mysql));
                while (true)
                {
                    string str = getOnlyCList("select Id from SSF_ProClass where Begl in(" + list[list.Count - 1] + ")");//过滤下一级菜单
                    if (str == "")
                    {
                        break;
                    }
                    else
                    {
                        list.Add(str);
                    }
            
                }
                foreach (string s in list)
                {
                    classidlist += ("," + s);
                }
            }
            //在将搜索所有子栏目里的搜索设定类型
            string sstr = "SELECT KindId FROM SSF_ProClass where Id in (" + string.Join(",", Array.ConvertAll(classidlist.Split(','), s => int.Parse(s).ToString())) + ") and KindId<>0 group by KindId";
            classidlist = getOnlyCList(sstr);
            return classidlist;
        }


        /// <summary>
        /// Joins the first column of every result row with commas, so rows 7 and 8 give "7,8"; no
        /// rows give "", which the tree walks use as their stop signal.
        /// </summary>
        public static string getOnlyCList(string sql)
        {
            string classidlist = "";
            try
            {

                DataSet searchDS = SQLHelper.ExecuteDataset(sql);
                for (int i = 0; i < searchDS.Tables[0].Rows.Count; i++)
                {
                    classidlist = (classidlist == "" ? "" : classidlist + ",") + searchDS.Tables[0].Rows[i][0].ToString();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return classidlist;

        }

    }
}
