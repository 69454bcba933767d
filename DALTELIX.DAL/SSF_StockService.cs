/*
 * Reads and writes rows of the SSF_Stocks table, plus a substring lookup of product numbers in
 * SSF_Product that goes through SQLHelper instead of DBHelper. Writes pass SqlParameter arrays to
 * DBHelper. An insert reads back the new identity and reloads the row through GetSSF_StockById.
 * Every method that returns a list of SSF_Stock ends in one of the two private mappers, which copy
 * DataRow columns by name. Paging uses 14 rows per page and picks a ROW_NUMBER query or a nested
 * TOP query from DBHelper.sqledition, and GetPageCount gives the page total for the same Type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_StockService
    {
        /// <summary>
        /// 按编号模糊查询得到产品编号列表
        /// </summary>

        public static List<string> AddSSF_StockList(string prefixText)
        {
            List<string> list = new List<string>();
            // Null input becomes empty text, so the pattern is '%%' and every product with a
            // non-null Number is returned. Single quotes are doubled so the text stays inside the
            // SQL literal. The match can fall anywhere in Number, so "12" finds "A123".
            string strs = String.Format("select * from SSF_Product where Number like '%" + (prefixText ?? "").Replace("'", "''") + "%'");
            DataSet ds = SQLHelper.ExecuteDataset(strs);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Collects the Number of each matching row in the order the query returns them;
                // with no matches the list is empty, not null.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    list.Add(ds.Tables[0].Rows[i]["Number"].ToString());

                }


            }
            return list;


        }


  public static SSF_Stock AddSSF_Stock(SSF_Stock sSF_Stock) {
            string strSql = @"INSERT SSF_Stocks (ProNumber, ProName, Num, AdminId, AddDate, ShuoMing, Type)VALUES (@ProNumber, @ProName, @Num, @AdminId, @AddDate, @ShuoMing, @Type)";
            strSql += " ; SELECT @@IDENTITY";
            try {
                SqlParameter[] parameters = {
 new SqlParameter("@ProNumber",sSF_Stock.ProNumber),
new SqlParameter("@ProName",sSF_Stock.ProName),
new SqlParameter("@Num",sSF_Stock.Num),
new SqlParameter("@AdminId",sSF_Stock.AdminId),
new SqlParameter("@AddDate",sSF_Stock.AddDate),
new SqlParameter("@ShuoMing",sSF_Stock.ShuoMing),
new SqlParameter("@Type",sSF_Stock.Type)};
            int newId=DBHelper.GetScalar(strSql,parameters);
            return GetSSF_StockById(newId);
    }  
    catch (Exception e)
    {
        // Logs only the message and rethrows, so callers still get the failure; every catch in
        // this class except GetPageCount's does the same.
        Console.WriteLine(e.Message);
        throw e;
    }
}
        public static void DeleteSSF_Stock(SSF_Stock sSF_Stock) 
        {
	        DeleteSSF_StockById(sSF_Stock.Id);
        }

        public static void DeleteSSF_StockById(int id) {
            string strSql = @"DELETE SSF_Stocks WHERE Id = @Id";
            try {
                SqlParameter[] parameters = {new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(strSql,parameters);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Overwrites all seven data columns of the row whose Id matches, so every field must be
        /// filled, not only the changed ones; nothing is returned to show whether a row matched.
        /// </summary>
        public static void ModifySSF_Stock(SSF_Stock sSF_Stock) {
            string strSql1 = @"UPDATE SSF_Stocks SET ProNumber = @ProNumber, ProName = @ProName, Num = @Num, AdminId = @AdminId, AddDate = @AddDate, ShuoMing = @ShuoMing, Type = @Type WHERE Id = @Id";
            try {
                SqlParameter[] parameters = { new SqlParameter("@Id", sSF_Stock.Id),
 new SqlParameter("@ProNumber",sSF_Stock.ProNumber),
new SqlParameter("@ProName",sSF_Stock.ProName),
new SqlParameter("@Num",sSF_Stock.Num),
new SqlParameter("@AdminId",sSF_Stock.AdminId),
new SqlParameter("@AddDate",sSF_Stock.AddDate),
new SqlParameter("@ShuoMing",sSF_Stock.ShuoMing),
new SqlParameter("@Type",sSF_Stock.Type)};
                DBHelper.ExecuteCommand(strSql1,parameters);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

      
        public static IList<SSF_Stock> GetAllSSF_Stocks() {
            string safeSql = "SELECT * FROM SSF_Stocks";
            return GetSSF_StocksBySql(safeSql);
        }
        /// <summary>
        /// Returns null when no row has the Id. Unlike the list mappers, this method also skips
        /// values whose text is empty, so those fields keep the model's default. The casts unbox,
        /// so each column must come back as exactly int, string or DateTime, or
        /// InvalidCastException is raised.
        /// </summary>
        public static SSF_Stock GetSSF_StockById(int id) {
            string safeSql = @"SELECT * FROM SSF_Stocks WHERE Id = @Id";
            try {
                SqlParameter[] parameters = {new SqlParameter("@Id", id)};
                DataTable dt=DBHelper.GetDataSet(safeSql, parameters);
				if (dt.Rows.Count > 0)
				{
				SSF_Stock model = new SSF_Stock();
                foreach (DataRow dr in dt.Rows) {
   if(dr["Id"]!=DBNull.Value&&dr["Id"].ToString()!="")model.Id=(int)dr["Id"];
   if(dr["ProNumber"]!=DBNull.Value&&dr["ProNumber"].ToString()!="")model.ProNumber=(string)dr["ProNumber"];
   if(dr["ProName"]!=DBNull.Value&&dr["ProName"].ToString()!="")model.ProName=(string)dr["ProName"];
   if(dr["Num"]!=DBNull.Value&&dr["Num"].ToString()!="")model.Num=(int)dr["Num"];
   if(dr["AdminId"]!=DBNull.Value&&dr["AdminId"].ToString()!="")model.AdminId=(string)dr["AdminId"];
   if(dr["AddDate"]!=DBNull.Value&&dr["AddDate"].ToString()!="")model.AddDate=(DateTime)dr["AddDate"];
   if(dr["ShuoMing"]!=DBNull.Value&&dr["ShuoMing"].ToString()!="")model.ShuoMing=(string)dr["ShuoMing"];
   if(dr["Type"]!=DBNull.Value&&dr["Type"].ToString()!="")model.Type=(int)dr["Type"];
                }
                return model;
				}
				else
				{
				    return null;
				}
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Maps each row of raw SQL to a new SSF_Stock. Only DBNull is skipped, so empty strings
        /// are copied as they are. Extra columns, such as row_number from the paged query, are
        /// ignored because fields are read by name.
        /// </summary>
        private static IList<SSF_Stock> GetSSF_StocksBySql(string safeSql) {
            List<SSF_Stock> list = new List<SSF_Stock>();
            try {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                SSF_Stock model;
                foreach (DataRow dr in dt.Rows) {
                    model = new SSF_Stock();
  if(!(dr["Id"]==DBNull.Value))model.Id=(int)dr["Id"];
  if(!(dr["ProNumber"]==DBNull.Value))model.ProNumber=(string)dr["ProNumber"];
  if(!(dr["ProName"]==DBNull.Value))model.ProName=(string)dr["ProName"];
  if(!(dr["Num"]==DBNull.Value))model.Num=(int)dr["Num"];
  if(!(dr["AdminId"]==DBNull.Value))model.AdminId=(string)dr["AdminId"];
  if(!(dr["AddDate"]==DBNull.Value))model.AddDate=(DateTime)dr["AddDate"];
  if(!(dr["ShuoMing"]==DBNull.Value))model.ShuoMing=(string)dr["ShuoMing"];
  if(!(dr["Type"]==DBNull.Value))model.Type=(int)dr["Type"];
  list.Add(model);
}
return list;
     }catch(Exception e){Console.WriteLine(e.Message);throw e;}
}
  private static IList<SSF_Stock> GetSSF_StocksBySql(string sql, params SqlParameter[] values) {
   List<SSF_Stock> list = new List<SSF_Stock>();
   try {
    DataTable dt = DBHelper.GetDataSet(sql,values);
    SSF_Stock model;
    foreach (DataRow dr in dt.Rows) {
     model = new SSF_Stock();
    if(!(dr["Id"]==DBNull.Value))model.Id=(int)dr["Id"];
    if(!(dr["ProNumber"]==DBNull.Value))model.ProNumber=(string)dr["ProNumber"];
    if(!(dr["ProName"]==DBNull.Value))model.ProName=(string)dr["ProName"];
    if(!(dr["Num"]==DBNull.Value))model.Num=(int)dr["Num"];
    if(!(dr["AdminId"]==DBNull.Value))model.AdminId=(string)dr["AdminId"];
    if(!(dr["AddDate"]==DBNull.Value))model.AddDate=(DateTime)dr["AddDate"];
    if(!(dr["ShuoMing"]==DBNull.Value))model.ShuoMing=(string)dr["ShuoMing"];
    if(!(dr["Type"]==DBNull.Value))model.Type=(int)dr["Type"];
    	list.Add(model);
   }
   return list;
  }catch(Exception e){Console.WriteLine(e.Message);throw e;}
 }
        /// <summary>
        /// 通过产品编号查询进出货记录
        /// </summary>
        /// <param name="pronumber">产品编号</param>

        public static IList<SSF_Stock> GetAllSSF_StocksByProNumber(string pronumber)
        {

            string safeSql = "SELECT * FROM SSF_Stocks where ProNumber=@ProNumber";
            // Exact match on ProNumber, not a LIKE search; null is sent as an empty string.
            return GetSSF_StocksBySql(safeSql, new SqlParameter("@ProNumber", pronumber ?? ""));

        }
        /// <summary>
        /// 分页查询进出货记录 按照类型进行查询
        /// </summary>
        /// <param name="currentpage">当前页</param>

        public static IList<SSF_Stock> GetAllSSF_ProductsListByPage(int currentpage,int type)
        {
            // Counts the rows to skip before the requested page at 14 per page: page 3 gives 28.
            int peroffset = 14*(currentpage - 1);
            string SQLString = "";

            //sql2005
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                int currper = 14 * currentpage;
                // ROW_NUMBER starts at 1, so page 3 covers rows 29 to 42 of that Type, newest
                // AddDate first.
                peroffset++;
                SQLString = String.Format("select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_Stocks  where Type={2}) as d where row_number between {0} and {1}", peroffset, currper, type);


            }
            else
            {
                if (currentpage == 1)
                {
                    SQLString = string.Format("select top 14 * from SSF_Stocks where Type={0} order by Id desc", type);
                }
                else
                {
                    // Takes the smallest Id among the first peroffset records of the Type in
                    // descending Id order, then the next 14 below it. This branch orders by Id,
                    // while the ROW_NUMBER branch orders by AddDate.
                    SQLString = string.Format("select top 14 * from SSF_Stocks where (Id<(select Min(Id) from (select top {0} Id from SSF_Stocks where Type={1} order by Id desc) as A) and Type={2}) order by Id desc", peroffset, type, type);
                }
            }
            return GetSSF_StocksBySql(SQLString);
        }
        /// <summary>
        /// 得到记录页数
        /// </summary>

        public static int GetPageCount(int type)
        {
            string SQLString = string.Format("SELECT COUNT(*) FROM SSF_Stocks where Type={0}", type);
            // An exact multiple such as 28 records formats as "2" and is returned by the try; zero
            // records give 0 pages.
            string pagecount = (Convert.ToDouble(DBHelper.GetScalar(SQLString)) / Convert.ToDouble(14)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                return Convert.ToInt32(pagecount);
            }
            catch (Exception)
            {
                // Rounds a fractional page count up, for example 29 / 14 = 2.07 gives 3. The
                // quotient text is formatted with the invariant culture, so it has a '.'.
                return Convert.ToInt32(pagecount.Substring(0, pagecount.IndexOf('.'))) + 1;
            }

        }
 }
}
