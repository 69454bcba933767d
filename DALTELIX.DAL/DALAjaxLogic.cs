/*
 * Runs the ajax-side database work for admin list pages: editing one field, deleting a row and
 * refilling the page, inserting, editing several columns, and swapping sort values between two
 * rows. The public methods turn a prefixed name into a real table name the same way and check
 * identifiers with IsSafeName before building SQL. Statements run through DBHelper. After a delete
 * or insert, getNewBase or getNewRPBase reads one row back into a column-name dictionary, so the
 * page can redraw without reloading.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    //处理数据库业务逻辑的
    public  static class DALAjaxLogic
    {
      


        /// <summary>
        /// 值修改一次
        /// </summary>
        /// <param name="cob"></param>
        public static bool ModifyOnlyAjaxBase(changeOneBase cob)
        {
            // Both the table and the column are put into the SQL text, so either failing the
            // character check returns false before anything runs.
            if (!IsSafeName(cob.Tname) || !IsSafeName(cob.Cname)) return false;
            // The first letter picks the table: "TProduct" becomes SSF_Product, while any other
            // first letter is dropped, so "XNews" becomes News.
            string str="update "+(cob.Tname.Substring(0, 1)=="T"?"SSF_"+cob.Tname.Substring(1):cob.Tname.Substring(1));
            str += " set " + cob.Cname + "=@OnlyValue ";
        str += "where Id="+cob.Id;
           // A null OnlyValue is sent as an empty string. The result is true only when the update
           // reports exactly one row.
           return DBHelper.ExecuteCommand(str, new SqlParameter[] { new SqlParameter("@OnlyValue", cob.OnlyValue ?? "") }) == 1;
        }


        /// <summary>
        /// 删除栏目管理中的单个栏目后显示重新加载栏目树，工具栏的状态服务于ajax
        /// </summary>
        /// <param name="Bid"></param>
        /// <param name="Tname"></param>
        /// <param name="pageToolCondition"></param>
        /// <returns></returns>
        public static Dictionary<string, object> AjaxDelBase(int Bid, string Tname,int pageindex,string OtherCondition,string oCon,string pageToolCondition)
        {
            Dictionary<string, object> attr = new Dictionary<string, object>();
            if (!IsSafeName(Tname))
            {
                attr.Add("conMes", false);
                return attr;
            }
            // The same name mapping as ModifyOnlyAjaxBase, kept in thisName because both the
            // delete and the refill query use it.
            string thisName = Tname.Substring(0, 1) == "T" ? "SSF_" + Tname.Substring(1) : Tname.Substring(1);
            string sql = "delete from " + thisName;
            sql += "  where Id=" + Bid;
       
            // When pageToolCondition equals Tname, the plain delete runs unchanged. Otherwise the
            // verb can swap the delete for an update and narrow oCon, so the refill query only
            // picks rows the current tab shows.
            if (Tname != pageToolCondition)//产品管理页面下的动词
            {
                switch (pageToolCondition)
                {
                    case "ml":
                        oCon += " and type = 1 ";
                        break;
                    case "cx":
                        // "cx" does not delete: it sets OnRack to -1, and the refill then looks
                        // only at rows where OnRack is 1.
                        sql = "update " + thisName + " set OnRack = -1 where Id =" + Bid + "";
                        oCon += " and OnRack = 1 ";
                        break;
                    case "dp":
                        sql = "update " + thisName + " set DPNumber = '',DPPrice = '' where Id =" + Bid + "";
                        oCon += " and DPNumber <> '' ";
                        break;
                    case "al":
                        oCon += " and type = 0 ";
                        break;
                    case "cgg":
                        sql = "update " + thisName + " set SZTType=3,SZTLink='',SZTLinkPic='0' where Id=" + Bid + "";
                        oCon = oCon == null ? "" : oCon;
                        break;
                    // Values are deleted before their Attribute and Standard rows, because the
                    // subqueries find values through those parent rows; reversing the order would
                    // match nothing and leave the values behind.
                    case "KD":
                        //删除该类型下的属性值
                        DBHelper.ExecuteCommand(@"delete from SSF_AttributeValue where AttributeId in(select Id from dbo.SSF_Attribute where TypeId=" + Bid + ")");
                        //删除该类型下对应的属性
                        DBHelper.ExecuteCommand(@"delete from SSF_Attribute where TypeId=" + Bid);
                        //删除该类型下对应的规格的属性值
                        DBHelper.ExecuteCommand(@"delete from SSF_StandardValue where StandardId in(select Id from dbo.SSF_Standard where TypeId=" + Bid + ")");

                        //删除该类型下对应的规格
                        DBHelper.ExecuteCommand(@"delete from SSF_Standard where TypeId=" + Bid);
                        break;
                    // Rows in SSF_TimeToBuy for this product are removed before the main statement
                    // runs.
                    case "pret":
                        DBHelper.ExecuteCommand(@"delete from SSF_TimeToBuy where ProId=" + Bid);
                        break;
                }

            }

            // On success, the caller gets the refill row's columns. If no row fills the slot, it
            // gets conMes true instead. On failure, it gets conMes false.
            if (DBHelper.ExecuteCommand(sql) == 1)//删除成功
            {
                attr = getNewBase(pageindex, OtherCondition, oCon, thisName);
                if (attr.Count == 0)
                {
                    attr.Add("conMes", true);
                }
            }
            else//删除失败
            {
                attr.Add("conMes", false);
            }
            return attr;
        }
        public static int getPageCount(string Tname, string OtherCondition, string oCon)
        {
            // Counts the rows matching oCon followed by OtherCondition. Unlike the other public
            // methods, this one does not check the name with IsSafeName.
            string thisName = Tname.Substring(0, 1) == "T" ? "SSF_" + Tname.Substring(1) : Tname.Substring(1);
            string str = "select count(*) from " + thisName;
            str += "  where 1=1" + oCon + "  " + OtherCondition;
            return DBHelper.GetScalar(str);
        }
       /// <summary>
       /// Returns the row at position pageindex in descending order, which is the row that moves
       /// onto the current page after a delete, or an empty dictionary.
       /// </summary>
       private  static Dictionary<string,object>     getNewBase(int pageindex, string OtherCondition,string oCon,string thisName  )
       {
           Dictionary<string, object> newBase = new Dictionary<string, object>();
           // OtherCondition is placed right before "desc" and "asc", so it supplies the ordering
           // text, and oCon adds " and ..." filters. Example: with pageindex 10 and 25 matching
           // rows, the inner query takes 10 rows descending, and the outer ascending top 1 returns
           // the 10th. With only 7 rows, the COUNT guard matches nothing.
           string str = @"select top 1 * from (select top {0} * from {1} where (select COUNT(*) from {1} where 1=1 {3})>={0} {3} {2} desc) as data  {2} asc";
           //格式化查询条件
           str = string.Format(str, pageindex, thisName, OtherCondition, oCon);

           var connectionString = DBHelper.connectionString;
           var con = new SqlConnection(connectionString);
           using (SqlDataReader reader = DBHelper.GetReader(str, con))
           {
               if (reader.Read())
               {

                   for (int i = 0; i < reader.FieldCount; i++)
                   {
                       newBase.Add(reader.GetName(i), reader[i]);
                   }
               }
               reader.Close();
               con.Close();
           }
           return newBase;
       }


        /// <summary>
        /// 增加单个栏目后显示重新加载栏目树，工具栏的状态服务于ajax
        /// </summary>
        /// <param name="BName"></param>
        /// <param name="BValue"></param>
        /// <param name="Tname"></param>
        /// <returns></returns>
        public static Dictionary<string, object> AjaxRPAddBase(string BName, string BValue, string Tname)
        {
            Dictionary<string, object> attr = new Dictionary<string, object>();
            // BName is a comma list of column names, and each name must pass the check on its own.
            if (!IsSafeName(Tname) || !BName.Split(',').All(IsSafeName))
            {
                attr.Add("conMes", false);
                return attr;
            }
            string thisName = Tname.Substring(0, 1) == "T" ? "SSF_" + Tname.Substring(1) : Tname.Substring(1);
            // Each comma-separated value becomes @v0, @v1 and so on. For example, BName
            // "Name,Sort" with BValue "a,3" gives values(@v0,@v1). The two lists must split into
            // the same number of parts, and a value that contains a comma is split too.
            SqlParameter[] values = BValue.Split(',').Select((v, i) => new SqlParameter("@v" + i, v)).ToArray();
            string sql = "insert into " + thisName + " ("+BName+") values("+string.Join(",", values.Select(v => v.ParameterName))+")";
           

            if (DBHelper.ExecuteCommand(sql, values) == 1)//添加成功
            {
                // Reads back the newest row so the caller gets the new Id.
                attr = getNewRPBase( thisName);
                if (attr.Count == 0)
                {
                    attr.Add("conMes", true);
                }
            }
            else//添加失败
            {
                attr.Add("conMes", false);
            }
            return attr;
        }
        /// <summary>
        /// 单个栏目修改
        /// </summary>
        /// <param name="BName"></param>
        /// <param name="BValue"></param>
        /// <param name="Tname"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static string AjaxRPEditBase(List<string>BName,List<string>BValue, string Tname,int Id)
        {
            // Returns "0" as the failure flag, the same text as zero affected rows.
            if (!IsSafeName(Tname) || !BName.All(IsSafeName)) return "0";
            string thisName = Tname.Substring(0, 1) == "T" ? "SSF_" + Tname.Substring(1) : Tname.Substring(1);
            string values = "";
            for (int i = 0; i < BName.Count; i++)
            {
                values += BName[i] + "=@v" + i + ",";
            }
            // Removes the trailing comma. An empty BName passes the All check but makes this
            // Substring call throw.
            values = values.Substring(0, values.Length - 1);
            string sql = "update  " + thisName + " set " + values + " where Id="+Id;
            // BValue[i] binds to @vi, so it pairs with BName[i] by position. The returned string
            // is the number DBHelper.ExecuteCommand gives back.
            return DBHelper.ExecuteCommand(sql, BValue.Select((v, i) => new SqlParameter("@v" + i, v)).ToArray()).ToString() ;
        }
        /// <summary>
        /// 添加后返回一条数据主要是返回的ID
        /// 返回添加的一条记录
        /// </summary>
        /// <param name="thisName"></param>
        /// <returns></returns>
        private static Dictionary<string, object> getNewRPBase(string thisName)
        {
           Dictionary<string, object> newBase = new Dictionary<string, object>();
            // Picks the row with the highest Id, which is taken to be the row just inserted.
            string str = string.Format("select top 1 *  from {0} order by Id DESC ", thisName);
        
            var connectionString = DBHelper.connectionString;
            var con = new SqlConnection(connectionString);
            using (SqlDataReader reader = DBHelper.GetReader(str, con))
            {
                if (reader.Read())
                {

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        newBase.Add(reader.GetName(i), reader[i]);
                    }
                }
                reader.Close();
                con.Close();
            }
            return newBase;
        }

        
        /// <summary>
        /// 上移下移动态更新变化前和变化后的数据
        /// </summary>
        /// <param name="Id">传进来两个ID</param>
        /// <param name="val">传进来的两个序列号</param>
        /// <param name="Tname">表名</param>
        /// <param name="Oname">排序依据的字段</param>
        /// <returns></returns>
        public static string AjaxChangeBase(List<int> Id, List<string> val, string Tname, string Oname)
        {
            if (!IsSafeName(Tname) || !IsSafeName(Oname)) return "false";
            string thisName = Tname.Substring(0, 1) == "T" ? "SSF_" + Tname.Substring(1) : Tname.Substring(1);
            // One update swaps the Oname values of the two rows through CASE. For example, with Id
            // [5,9] and sort values 1 and 2, row 5 gets 2 and row 9 gets 1. Id must hold at least
            // two entries.
            string sql = "update " + thisName + " set " + Oname + "=case   when Id=" + Id[0] + " then (select " + Oname + " from " + thisName + " where Id=" + Id[1] + ") else (select " + Oname + " from " + thisName + " where Id=" + Id[0] + ") end where Id in(" + Id[0] + "," + Id[1] + ")";
            // The method returns "false" when no row changed and "True" otherwise, and the two
            // strings differ in case.
            return DBHelper.ExecuteCommand(sql) == 0 ? "false" : "True";//返回是否更新成功
        }

        /// <summary>
        /// Accepts only non-empty names made of letters, digits or underscores.
        /// char.IsLetterOrDigit also counts non-Latin letters.
        /// </summary>
        private static bool IsSafeName(string name)
        {
            return !string.IsNullOrEmpty(name) && name.All(c => char.IsLetterOrDigit(c) || c == '_');
        }
    }
}
