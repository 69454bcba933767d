/*
 * Adds, updates, deletes and pages rows of the SSF_TimeToBuy table, each mapped to an
 * SSF_TimeToBuy with fourteen columns. Inserts append SELECT @@IDENTITY so that DBHelper.GetScalar
 * yields the new Id, which GetSSF_TimeToBuyById then reloads. The single-record readers keyed on
 * Id or ProId return a new object even when nothing matches. The list readers go through the two
 * public GetSSF_TimeToBuysBySql overloads. Paging shows 30 rows per page and picks a ROW_NUMBER
 * query or a nested TOP query from DBHelper.sqledition, and GetPageCount returns the matching page
 * total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_TimeToBuyService
    {
        public static SSF_TimeToBuy AddSSF_TimeToBuy(SSF_TimeToBuy sSF_TimeToBuy) {
            string strSql = @"INSERT SSF_TimeToBuy (ProId, BuyTitle, BegDate, Cycle, CycleType, IsRepeat, Price, Target, BuyCount, MaxCount, State, Describe, AddDate)VALUES (@ProId, @BuyTitle, @BegDate, @Cycle, @CycleType, @IsRepeat, @Price, @Target, @BuyCount, @MaxCount, @State, @Describe, @AddDate)";
            strSql += " ; SELECT @@IDENTITY";
            try {
                SqlParameter[] parameters = {
 new SqlParameter("@ProId",sSF_TimeToBuy.ProId),
new SqlParameter("@BuyTitle",sSF_TimeToBuy.BuyTitle),
new SqlParameter("@BegDate",sSF_TimeToBuy.BegDate),
new SqlParameter("@Cycle",sSF_TimeToBuy.Cycle),
new SqlParameter("@CycleType",sSF_TimeToBuy.CycleType),
new SqlParameter("@IsRepeat",sSF_TimeToBuy.IsRepeat),
new SqlParameter("@Price",sSF_TimeToBuy.Price),
new SqlParameter("@Target",sSF_TimeToBuy.Target),
new SqlParameter("@BuyCount",sSF_TimeToBuy.BuyCount),
new SqlParameter("@MaxCount",sSF_TimeToBuy.MaxCount),
new SqlParameter("@State",sSF_TimeToBuy.State),
new SqlParameter("@Describe",sSF_TimeToBuy.Describe),
new SqlParameter("@AddDate",sSF_TimeToBuy.AddDate)};
            int newId=DBHelper.GetScalar(strSql,parameters);
            return GetSSF_TimeToBuyById(newId);
    }  
    catch (Exception e)
    {
        // Writes the message to the console and rethrows, so the caller still sees the failure;
        // the other logging catches in this class do the same.
        Console.WriteLine(e.Message);
        throw e;
    }
}
        /// <summary>
        /// Only the object's Id decides which row is removed; the other fields are ignored.
        /// </summary>
        public static void DeleteSSF_TimeToBuy(SSF_TimeToBuy sSF_TimeToBuy) 
        {
	        DeleteSSF_TimeToBuyById(sSF_TimeToBuy.Id);
        }

        /// <summary>
        /// The argument is matched against ProId, not Id, so every row for that product is removed
        /// at once.
        /// </summary>
        public static void DeleteSSF_TimeToBuyByProId(int id) {
            string strSql = @"DELETE SSF_TimeToBuy WHERE ProId = @Id";
            try {
                SqlParameter[] parameters = {new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(strSql,parameters);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static void DeleteSSF_TimeToBuyById(int id) {
            string strSql = @"DELETE SSF_TimeToBuy WHERE Id = @Id";
            try {
                SqlParameter[] parameters = {new SqlParameter("@Id", id)};
                DBHelper.ExecuteCommand(strSql,parameters);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Overwrites all thirteen data columns of the row with the matching Id, so unchanged
        /// fields must be filled too. Returns whatever DBHelper.ExecuteCommand gives back for the
        /// UPDATE.
        /// </summary>
        public static int ModifySSF_TimeToBuy(SSF_TimeToBuy sSF_TimeToBuy) {
            string strSql1 = @"UPDATE SSF_TimeToBuy SET ProId = @ProId, BuyTitle = @BuyTitle, BegDate = @BegDate, Cycle = @Cycle, CycleType = @CycleType, IsRepeat = @IsRepeat, Price = @Price, Target = @Target, BuyCount = @BuyCount, MaxCount = @MaxCount, State = @State, Describe = @Describe, AddDate = @AddDate WHERE Id = @Id";
            try {
                SqlParameter[] parameters = { new SqlParameter("@Id", sSF_TimeToBuy.Id),
 new SqlParameter("@ProId",sSF_TimeToBuy.ProId),
new SqlParameter("@BuyTitle",sSF_TimeToBuy.BuyTitle),
new SqlParameter("@BegDate",sSF_TimeToBuy.BegDate),
new SqlParameter("@Cycle",sSF_TimeToBuy.Cycle),
new SqlParameter("@CycleType",sSF_TimeToBuy.CycleType),
new SqlParameter("@IsRepeat",sSF_TimeToBuy.IsRepeat),
new SqlParameter("@Price",sSF_TimeToBuy.Price),
new SqlParameter("@Target",sSF_TimeToBuy.Target),
new SqlParameter("@BuyCount",sSF_TimeToBuy.BuyCount),
new SqlParameter("@MaxCount",sSF_TimeToBuy.MaxCount),
new SqlParameter("@State",sSF_TimeToBuy.State),
new SqlParameter("@Describe",sSF_TimeToBuy.Describe),
new SqlParameter("@AddDate",sSF_TimeToBuy.AddDate)};
 
                return DBHelper.ExecuteCommand(strSql1,parameters);
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        public static IList<SSF_TimeToBuy> GetAllSSF_TimeToBuys() {
            string safeSql = "SELECT * FROM SSF_TimeToBuy";
            return GetSSF_TimeToBuysBySql(safeSql);
        }

        /// <summary>
        /// Never returns null. When no row matches, the caller gets a fresh SSF_TimeToBuy with
        /// default field values, so test a field rather than null.
        /// </summary>
        public static SSF_TimeToBuy GetSSF_TimeToBuyById(int id) {
            string safeSql = @"SELECT * FROM SSF_TimeToBuy WHERE Id = @Id";
            try {
                SqlParameter[] parameters = {new SqlParameter("@Id", id)};
                DataTable dt=DBHelper.GetDataSet(safeSql, parameters);
                SSF_TimeToBuy model = new SSF_TimeToBuy();
                // Each row overwrites the fields it has values for. A value that is DBNull, or
                // whose text is empty, leaves the previous value, which on the first row is the
                // default.
                foreach (DataRow dr in dt.Rows) {
     if(dr["Id"]!=DBNull.Value&&dr["Id"].ToString()!="")model.Id=(int)dr["Id"];
     if(dr["ProId"]!=DBNull.Value&&dr["ProId"].ToString()!="")model.ProId=(int)dr["ProId"];
     if(dr["BuyTitle"]!=DBNull.Value&&dr["BuyTitle"].ToString()!="")model.BuyTitle=(string)dr["BuyTitle"];
     if(dr["BegDate"]!=DBNull.Value&&dr["BegDate"].ToString()!="")model.BegDate=(DateTime)dr["BegDate"];
     if(dr["Cycle"]!=DBNull.Value&&dr["Cycle"].ToString()!="")model.Cycle=(int)dr["Cycle"];
     if(dr["CycleType"]!=DBNull.Value&&dr["CycleType"].ToString()!="")model.CycleType=(int)dr["CycleType"];
     // The casts unbox, so IsRepeat must come back as int and Price as decimal. A column of
     // another type, such as bit, raises InvalidCastException.
     if(dr["IsRepeat"]!=DBNull.Value&&dr["IsRepeat"].ToString()!="")model.IsRepeat=(int)dr["IsRepeat"];
     if(dr["Price"]!=DBNull.Value&&dr["Price"].ToString()!="")model.Price=(decimal)dr["Price"];
     if(dr["Target"]!=DBNull.Value&&dr["Target"].ToString()!="")model.Target=(string)dr["Target"];
     if(dr["BuyCount"]!=DBNull.Value&&dr["BuyCount"].ToString()!="")model.BuyCount=(int)dr["BuyCount"];
     if(dr["MaxCount"]!=DBNull.Value&&dr["MaxCount"].ToString()!="")model.MaxCount=(int)dr["MaxCount"];
     if(dr["State"]!=DBNull.Value&&dr["State"].ToString()!="")model.State=(int)dr["State"];
     if(dr["Describe"]!=DBNull.Value&&dr["Describe"].ToString()!="")model.Describe=(string)dr["Describe"];
     if(dr["AddDate"]!=DBNull.Value&&dr["AddDate"].ToString()!="")model.AddDate=(DateTime)dr["AddDate"];
    }
                return model;
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Maps raw SQL without parameters for GetAllSSF_TimeToBuys and the paging method. Like the
        /// parameterised overload, it skips DBNull and empty text. Extra columns such as row_number
        /// are ignored because fields are read by name.
        /// </summary>
        public static IList<SSF_TimeToBuy> GetSSF_TimeToBuysBySql(string safeSql) {
            List<SSF_TimeToBuy> list = new List<SSF_TimeToBuy>();
            try {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                SSF_TimeToBuy model;
                foreach (DataRow dr in dt.Rows) {
                    model = new SSF_TimeToBuy();
    if(dr["Id"]!=DBNull.Value&&dr["Id"].ToString()!="")model.Id=(int)dr["Id"];
     if(dr["ProId"]!=DBNull.Value&&dr["ProId"].ToString()!="")model.ProId=(int)dr["ProId"];
     if(dr["BuyTitle"]!=DBNull.Value&&dr["BuyTitle"].ToString()!="")model.BuyTitle=(string)dr["BuyTitle"];
     if(dr["BegDate"]!=DBNull.Value&&dr["BegDate"].ToString()!="")model.BegDate=(DateTime)dr["BegDate"];
     if(dr["Cycle"]!=DBNull.Value&&dr["Cycle"].ToString()!="")model.Cycle=(int)dr["Cycle"];
     if(dr["CycleType"]!=DBNull.Value&&dr["CycleType"].ToString()!="")model.CycleType=(int)dr["CycleType"];
     if(dr["IsRepeat"]!=DBNull.Value&&dr["IsRepeat"].ToString()!="")model.IsRepeat=(int)dr["IsRepeat"];
     if(dr["Price"]!=DBNull.Value&&dr["Price"].ToString()!="")model.Price=(decimal)dr["Price"];
     if(dr["Target"]!=DBNull.Value&&dr["Target"].ToString()!="")model.Target=(string)dr["Target"];
     if(dr["BuyCount"]!=DBNull.Value&&dr["BuyCount"].ToString()!="")model.BuyCount=(int)dr["BuyCount"];
     if(dr["MaxCount"]!=DBNull.Value&&dr["MaxCount"].ToString()!="")model.MaxCount=(int)dr["MaxCount"];
     if(dr["State"]!=DBNull.Value&&dr["State"].ToString()!="")model.State=(int)dr["State"];
     if(dr["Describe"]!=DBNull.Value&&dr["Describe"].ToString()!="")model.Describe=(string)dr["Describe"];
     if(dr["AddDate"]!=DBNull.Value&&dr["AddDate"].ToString()!="")model.AddDate=(DateTime)dr["AddDate"];
   list.Add(model);
  }
  return list;
     }catch(Exception e){Console.WriteLine(e.Message);throw e;}
}
  /// <summary>
  /// Same row mapping, but the SQL runs with the given parameters through DBHelper.GetDataSet.
  /// </summary>
  public static IList<SSF_TimeToBuy> GetSSF_TimeToBuysBySql(string sql, params SqlParameter[] values) {
   List<SSF_TimeToBuy> list = new List<SSF_TimeToBuy>();
   try {
    DataTable dt = DBHelper.GetDataSet(sql,values);
    SSF_TimeToBuy model;
    foreach (DataRow dr in dt.Rows) {
     model = new SSF_TimeToBuy();
    if(dr["Id"]!=DBNull.Value&&dr["Id"].ToString()!="")model.Id=(int)dr["Id"];
     if(dr["ProId"]!=DBNull.Value&&dr["ProId"].ToString()!="")model.ProId=(int)dr["ProId"];
     if(dr["BuyTitle"]!=DBNull.Value&&dr["BuyTitle"].ToString()!="")model.BuyTitle=(string)dr["BuyTitle"];
     if(dr["BegDate"]!=DBNull.Value&&dr["BegDate"].ToString()!="")model.BegDate=(DateTime)dr["BegDate"];
     if(dr["Cycle"]!=DBNull.Value&&dr["Cycle"].ToString()!="")model.Cycle=(int)dr["Cycle"];
     if(dr["CycleType"]!=DBNull.Value&&dr["CycleType"].ToString()!="")model.CycleType=(int)dr["CycleType"];
     if(dr["IsRepeat"]!=DBNull.Value&&dr["IsRepeat"].ToString()!="")model.IsRepeat=(int)dr["IsRepeat"];
     if(dr["Price"]!=DBNull.Value&&dr["Price"].ToString()!="")model.Price=(decimal)dr["Price"];
     if(dr["Target"]!=DBNull.Value&&dr["Target"].ToString()!="")model.Target=(string)dr["Target"];
     if(dr["BuyCount"]!=DBNull.Value&&dr["BuyCount"].ToString()!="")model.BuyCount=(int)dr["BuyCount"];
     if(dr["MaxCount"]!=DBNull.Value&&dr["MaxCount"].ToString()!="")model.MaxCount=(int)dr["MaxCount"];
     if(dr["State"]!=DBNull.Value&&dr["State"].ToString()!="")model.State=(int)dr["State"];
     if(dr["Describe"]!=DBNull.Value&&dr["Describe"].ToString()!="")model.Describe=(string)dr["Describe"];
     if(dr["AddDate"]!=DBNull.Value&&dr["AddDate"].ToString()!="")model.AddDate=(DateTime)dr["AddDate"];
    	list.Add(model);
   }
   return list;
  }catch(Exception e){Console.WriteLine(e.Message);throw e;}
 }
  /// <summary>
  /// 按照分页显示SSF_TimeToBuy信息
  /// </summary>
  /// <param name="currentpage">当前页</param>
  public static IList<SSF_TimeToBuy> GetAllSSF_TimeToBuyByPage(int currentpage) {
   // Counts the rows to skip before the requested page at 30 per page: page 2 gives 30.
   int f = (currentpage-1) * 30;
   string SQLString = "";
   if (DBHelper.sqledition!="" && DBHelper.sqledition == "2005"){
    int t = 30*currentpage;
    // Moves to ROW_NUMBER's 1-based count, so page 2 becomes rows 31 to 60, newest AddDate first.
    f++;
    SQLString = string.Format("select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_TimeToBuy) as d where row_number between {0} and {1}", f, t);
   }else{
    if (currentpage == 1){
     SQLString = "SELECT top 30 * FROM SSF_TimeToBuy order by Id desc";
    }else{
     // Finds the smallest Id among the first f records by descending Id, then takes the next 30
     // below it. This branch orders by Id, while the ROW_NUMBER branch orders by AddDate.
     SQLString = string.Format("select top 30 * from SSF_TimeToBuy where (Id<(select Min(Id) from (select top {0} Id from SSF_TimeToBuy order by Id desc) as A)) order by Id desc", f);
    }
   }
   return GetSSF_TimeToBuysBySql(SQLString);
 }
  /// <summary>
  /// 获取SSF_TimeToBuy页数
  /// </summary>
  public static int GetPageCount() {
   string SQLString = "SELECT COUNT(*) FROM SSF_TimeToBuy";
   // Divides the record count by 30. For example, 60 records give "2", which the try returns
   // directly, and an empty table gives 0.
   string pagecount = (Convert.ToDouble(DBHelper.GetScalar(SQLString)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
   try{
    return Convert.ToInt32(pagecount);
   }catch(Exception){
    // A fractional string fails to parse, so the digits before the point are taken and one is
    // added, which rounds up: "2.0333" becomes 3. The text is formatted with the invariant
    // culture, so the decimal separator is always '.'.
    return Convert.ToInt32(pagecount.Substring(0, pagecount.IndexOf('.'))) + 1;
   }

 }
  /// <summary>
  /// 按照产品编号查询
  /// </summary>
  public static int GetSSF_TimeToBuyByProId(int proid) {
   string safeSql = "SELECT * FROM SSF_TimeToBuy WHERE ProId = @ProId";
   // Passes a SELECT * query to DBHelper.GetScalar and returns its int result unchanged. No row is
   // mapped to an object, unlike GetSSF_TimeToBuyByPId below.
   return DBHelper.GetScalar(safeSql, new SqlParameter[] { new SqlParameter("@ProId", proid) });
  }
		
		/// <summary>
  /// 按照产品编号查询
  /// </summary>
  public static SSF_TimeToBuy GetSSF_TimeToBuyByPId(int proid) {
            // Works like GetSSF_TimeToBuyById but keyed on ProId, so no match gives an empty
            // object, not null. When several rows share the ProId, the last row's non-empty values
            // win, and fields that row leaves empty keep the values from earlier rows.
            string safeSql = @"SELECT * FROM SSF_TimeToBuy WHERE ProId = @ProId";
            try {
                SqlParameter[] parameters = {new SqlParameter("@ProId", proid)};
                DataTable dt=DBHelper.GetDataSet(safeSql, parameters);
                SSF_TimeToBuy model = new SSF_TimeToBuy();
                foreach (DataRow dr in dt.Rows) {
     if(dr["Id"]!=DBNull.Value&&dr["Id"].ToString()!="")model.Id=(int)dr["Id"];
     if(dr["ProId"]!=DBNull.Value&&dr["ProId"].ToString()!="")model.ProId=(int)dr["ProId"];
     if(dr["BuyTitle"]!=DBNull.Value&&dr["BuyTitle"].ToString()!="")model.BuyTitle=(string)dr["BuyTitle"];
     if(dr["BegDate"]!=DBNull.Value&&dr["BegDate"].ToString()!="")model.BegDate=(DateTime)dr["BegDate"];
     if(dr["Cycle"]!=DBNull.Value&&dr["Cycle"].ToString()!="")model.Cycle=(int)dr["Cycle"];
     if(dr["CycleType"]!=DBNull.Value&&dr["CycleType"].ToString()!="")model.CycleType=(int)dr["CycleType"];
     if(dr["IsRepeat"]!=DBNull.Value&&dr["IsRepeat"].ToString()!="")model.IsRepeat=(int)dr["IsRepeat"];
     if(dr["Price"]!=DBNull.Value&&dr["Price"].ToString()!="")model.Price=(decimal)dr["Price"];
     if(dr["Target"]!=DBNull.Value&&dr["Target"].ToString()!="")model.Target=(string)dr["Target"];
     if(dr["BuyCount"]!=DBNull.Value&&dr["BuyCount"].ToString()!="")model.BuyCount=(int)dr["BuyCount"];
     if(dr["MaxCount"]!=DBNull.Value&&dr["MaxCount"].ToString()!="")model.MaxCount=(int)dr["MaxCount"];
     if(dr["State"]!=DBNull.Value&&dr["State"].ToString()!="")model.State=(int)dr["State"];
     if(dr["Describe"]!=DBNull.Value&&dr["Describe"].ToString()!="")model.Describe=(string)dr["Describe"];
     if(dr["AddDate"]!=DBNull.Value&&dr["AddDate"].ToString()!="")model.AddDate=(DateTime)dr["AddDate"];
    }
                return model;
            } catch (Exception e) {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
}
}
