/*
 * Reads and writes rows of the SSF_GroupBuy table through the static DBHelper, and maps each
 * DataRow onto an SSF_GroupBuy model. Writes use parameterised INSERT, UPDATE and DELETE commands.
 * After an insert, the new row is read back by its identity value, so the caller gets what the
 * database stored. Every read, whether by Id, State, ProId, a fixed filter or a page, ends in one
 * of several copies of the same column-by-column mapping, which sets a property only when its
 * column is not DBNull. Paging uses a fixed page size of 30 rows ordered by Id descending, and
 * GetPageCount divides the row count by the same 30; each method that catches an exception writes
 * its message to the console and throws it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;
namespace DALTELIX.DAL
{
    /// <summary>
    /// 团购
    /// </summary>
    public static class SSF_GroupBuyService
    {
        /// <summary>
        /// 添加对象
        /// </summary>
        /// <param name="sSF_GroupBuy">添加对象</param>
        /// <returns>添加对象</returns>
        public static SSF_GroupBuy AddSSF_GroupBuy(SSF_GroupBuy sSF_GroupBuy)
        {
            // Id is left out of both the column list and the VALUES list, which must stay in the
            // same order. The SELECT @@IDENTITY appended below returns the identity value
            // generated for this insert, which relies on Id being the table's identity column.
            string safeSql = "INSERT SSF_GroupBuy (ProId, BegDate, EndDate, Discount, State, BuyCount, MaxCount, Description, GBTitle,IsMemBuy, Cycle, CycleType, IsRepeat)" + 
                              "VALUES (@ProId, @BegDate, @EndDate, @Discount, @State, @BuyCount, @MaxCount,@Description,@GBTitle,@IsMemBuy, @Cycle, @CycleType, @IsRepeat)";
            // The SELECT is added to the same batch as the INSERT so that @@IDENTITY still refers
            // to the row that was just added.
            safeSql += " ; SELECT @@IDENTITY";
            try
            {
                // Each placeholder in the statement needs exactly one matching parameter here; if
                // a name used in the text is missing from this array, SQL Server rejects the
                // command.
                SqlParameter[] values = { 
										new SqlParameter("@ProId", sSF_GroupBuy.ProId),
										new SqlParameter("@BegDate", sSF_GroupBuy.BegDate),
										new SqlParameter("@EndDate", sSF_GroupBuy.EndDate),
										new SqlParameter("@Discount", sSF_GroupBuy.Discount),
										new SqlParameter("@State", sSF_GroupBuy.State),
										new SqlParameter("@BuyCount", sSF_GroupBuy.BuyCount),
										new SqlParameter("@MaxCount", sSF_GroupBuy.MaxCount),
                                        new SqlParameter("@Description",sSF_GroupBuy.Description),
                                        new SqlParameter("@GBTitle",sSF_GroupBuy.GBTitle), 
                                        new SqlParameter("@IsMemBuy",sSF_GroupBuy.IsMemBuy), 
                                        new SqlParameter("@Cycle",sSF_GroupBuy.Cycle), 
                                        new SqlParameter("@CycleType",sSF_GroupBuy.CycleType), 
                                        new SqlParameter("@IsRepeat",sSF_GroupBuy.IsRepeat)
                                     };
                // The scalar result of the batch is the new row's identity, and it is stored in an
                // int to serve as the Id for the read-back below.
                int id = DBHelper.GetScalar(safeSql, values);
                // Reading the row again, instead of returning the argument, gives the caller the
                // generated Id and any column defaults the database filled in; the argument object
                // itself is not changed.
                return SSF_GroupBuyService.GetSSF_GroupBuyById(id);
            }
            catch (Exception exp)
            {
                // Only the message reaches the console. The same exception object is then thrown
                // to the caller, so a failed insert never returns a value.
                Console.WriteLine(exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="sSF_GroupBuy">删除对象</param>
        public static void DeleteSSF_GroupBuy(SSF_GroupBuy sSF_GroupBuy)
        {
            // Deletes by the object's Id only and ignores its other properties; a null argument
            // throws NullReferenceException before any database call.
            DeleteSSF_GroupBuyById(sSF_GroupBuy.Id);
        }

        /// <summary>
        /// 根据Id删除对象
        /// </summary>
        /// <param name="id">Id</param>
        public static void DeleteSSF_GroupBuyById(int id)
        {
            // The DELETE statement itself succeeds even when no row has this Id; it then simply
            // matches nothing.
            string safeSql = "DELETE SSF_GroupBuy WHERE Id = @Id";
            try
            {
                SqlParameter[] values = { new SqlParameter("@Id", id) };
                // The result of ExecuteCommand is discarded, so callers of this method cannot tell
                // whether a row was removed.
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 修改对象
        /// </summary>
        /// <param name="sSF_GroupBuy">修改对象</param>
        public static int ModifySSF_GroupBuy(SSF_GroupBuy sSF_GroupBuy)
        {
            // Overwrites every column except Id with the model's current values, so a model in
            // which the caller set only a few properties stores whatever defaults the other
            // properties hold.
            string safeSql = "UPDATE SSF_GroupBuy SET ProId = @ProId, BegDate = @BegDate, EndDate = @EndDate, Discount = @Discount, State = @State, BuyCount = @BuyCount, MaxCount = @MaxCount, Description = @Description, GBTitle = @GBTitle, IsMemBuy = @IsMemBuy, Cycle = @Cycle, CycleType = @CycleType, IsRepeat = @IsRepeat WHERE Id = @Id";
            try
            {
                // @Id selects the row, and the remaining thirteen parameters match the thirteen
                // columns in the SET list one to one.
                SqlParameter[] values = { 
										new SqlParameter("@Id", sSF_GroupBuy.Id),
										new SqlParameter("@ProId", sSF_GroupBuy.ProId),
										new SqlParameter("@BegDate", sSF_GroupBuy.BegDate),
										new SqlParameter("@EndDate", sSF_GroupBuy.EndDate),
										new SqlParameter("@Discount", sSF_GroupBuy.Discount),
										new SqlParameter("@State", sSF_GroupBuy.State),
										new SqlParameter("@BuyCount", sSF_GroupBuy.BuyCount),
										new SqlParameter("@MaxCount", sSF_GroupBuy.MaxCount),
                                         new SqlParameter("@Description",sSF_GroupBuy.Description),
                                          new SqlParameter("@GBTitle",sSF_GroupBuy.GBTitle),
                                          new SqlParameter("@IsMemBuy",sSF_GroupBuy.IsMemBuy),
                                          new SqlParameter("@Cycle",sSF_GroupBuy.Cycle), 
                                        new SqlParameter("@CycleType",sSF_GroupBuy.CycleType), 
                                        new SqlParameter("@IsRepeat",sSF_GroupBuy.IsRepeat)
                                     };
                // Returns, unchanged, the int that DBHelper.ExecuteCommand gives back for the
                // UPDATE.
                return DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="gid">Id</param>
        /// <param name="state">状态</param>
        public static void ModifySSF_GroupBuyById(int gid, int state)
        {
            // Changes only the State column and leaves all other columns as they are, so a state
            // change does not need a fully loaded model the way ModifySSF_GroupBuy does.
            string safeSql = "UPDATE SSF_GroupBuy SET State = @State WHERE Id = @Id";
            try
            {
                // SqlClient binds values by parameter name, not by array position, so listing @Id
                // before @State has no effect on the result.
                SqlParameter[] values = { 
										new SqlParameter("@Id", gid),
										new SqlParameter("@State", state)
                                     };
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 获取所有对象
        /// </summary>
        /// <returns>对象集</returns>
        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuys()
        {
            // No filter and no ORDER BY, so the rows come back in whatever order SQL Server
            // returns them.
            string safeSql = "SELECT * FROM SSF_GroupBuy";
            // This call resolves to the overload without SqlParameter arguments, because C#
            // prefers a method that applies in its normal form over a params expansion.
            return SSF_GroupBuyService.GetSSF_GroupBuysBySql(safeSql);
        }
        /// <summary>
        /// 获取所有对象
        /// </summary>
        /// <returns>对象集</returns>
        public static List<SSF_GroupBuy> GetAllSSF_GroupBuysCody()
        {
            // Same query as GetAllSSF_GroupBuys, but routed through GetSSF_GroupBuysBySql2 so that
            // the caller receives a concrete List instead of an IList.
            string safeSql = "SELECT * FROM SSF_GroupBuy";
            return SSF_GroupBuyService.GetSSF_GroupBuysBySql2(safeSql);
        }

        /// <summary>
        /// 获取所有对象
        /// </summary>
        /// <returns>对象集</returns>
        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuysByUse()
        {
            // Returns active, current deals. State must be 1, and either IsRepeat is 1, which
            // skips the date check, or the database's current time lies between BegDate and
            // EndDate inclusive. For example, a row with State 1, IsRepeat 0 and an EndDate an
            // hour ago is left out, while the same row with IsRepeat 1 is returned.
            string safeSql = "SELECT * FROM SSF_GroupBuy where State = 1 and (IsRepeat=1 or (BegDate<=getdate() and EndDate>=getdate()))";
            return SSF_GroupBuyService.GetSSF_GroupBuysBySql(safeSql);
        }
        /// <summary>
        /// 获取所有对象
        /// </summary>
        /// <returns>对象集</returns>
        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuysByUseTuanGou2()
        {
            // Returns ended, non-repeating deals: EndDate at or before now and IsRepeat not 1,
            // with State not checked. Under SQL comparison rules, a NULL IsRepeat makes IsRepeat
            // <> 1 unknown, so rows with a NULL IsRepeat are not returned.
            string safeSql = "SELECT * FROM SSF_GroupBuy where EndDate<=getdate() and IsRepeat <> 1";
            return SSF_GroupBuyService.GetSSF_GroupBuysBySql(safeSql);
        }
        /// <summary>
        /// 获取所有对象
        /// </summary>
        /// <returns>对象集</returns>
        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuysByUseTuanGou3()
        {
            // Returns deals with State 1 whose BegDate is strictly after the database's current
            // time, whatever their IsRepeat value.
            string safeSql = "SELECT * FROM SSF_GroupBuy where State = 1 and BegDate>getdate()";
            return SSF_GroupBuyService.GetSSF_GroupBuysBySql(safeSql);
        }
        /// <summary>
        /// 根据ID获取实体对象
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>实体对象</returns>
        public static SSF_GroupBuy GetSSF_GroupBuyById(int id)
        {
            // When no row has this Id, the loop below never runs. The method then returns a fresh
            // SSF_GroupBuy whose Id was never set, not null, so callers detect a miss by checking
            // the Id.
            string safeSql = "SELECT * FROM SSF_GroupBuy WHERE Id = @Id";
            try
            {
                SSF_GroupBuy sSF_GroupBuy;
                SqlParameter[] values = { new SqlParameter("@Id", id) };
                // The whole result is loaded into a DataTable before any mapping starts.
                DataTable dt = DBHelper.GetDataSet(safeSql, values);
                // The object is created once, outside the loop, so it receives the values of every
                // row read. If several rows came back, each later row's non-null columns would
                // overwrite the earlier ones.
                sSF_GroupBuy = new SSF_GroupBuy();
                foreach (DataRow dr in dt.Rows)
                {
                    // Each property is set only when its column is not DBNull, so a NULL column
                    // leaves the property at whatever the SSF_GroupBuy constructor gave it. The
                    // casts are unboxing casts, so the stored type must match exactly: casting a
                    // bigint or smallint column to int throws InvalidCastException, which the
                    // catch logs and rethrows.
                    if (dr["Id"] != DBNull.Value)
                        sSF_GroupBuy.Id = (int)dr["Id"];
                    if (dr["ProId"] != DBNull.Value)
                        sSF_GroupBuy.ProId = (int)dr["ProId"];
                    if (dr["BegDate"] != DBNull.Value)
                        sSF_GroupBuy.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value)
                        sSF_GroupBuy.EndDate = (DateTime)dr["EndDate"];
                    // Discount must come back as a SQL decimal or money value to unbox as decimal;
                    // a float column arrives as double and fails this cast.
                    if (dr["Discount"] != DBNull.Value)
                        sSF_GroupBuy.Discount = (decimal)dr["Discount"];
                    if (dr["State"] != DBNull.Value)
                        sSF_GroupBuy.State = (int)dr["State"];
                    if (dr["BuyCount"] != DBNull.Value)
                        sSF_GroupBuy.BuyCount = (int)dr["BuyCount"];
                    if (dr["MaxCount"] != DBNull.Value)
                        sSF_GroupBuy.MaxCount = (int)dr["MaxCount"];
                    if (dr["Description"] != DBNull.Value)
                        sSF_GroupBuy.Description = (string)dr["Description"];
                    if (dr["GBTitle"] != DBNull.Value)
                        sSF_GroupBuy.GBTitle = (string)dr["GBTitle"];
                    if (dr["IsMemBuy"] != DBNull.Value)
                        sSF_GroupBuy.IsMemBuy = (int)dr["IsMemBuy"];
                    // These three columns are also skipped when their value prints as an empty
                    // string; otherwise the property keeps its prior value.
                    if (dr["Cycle"] != DBNull.Value && dr["Cycle"].ToString() != "")
                        sSF_GroupBuy.Cycle = (int)dr["Cycle"];
                    if (dr["CycleType"] != DBNull.Value && dr["CycleType"].ToString() != "")
                        sSF_GroupBuy.CycleType = (int?)dr["CycleType"];
                    if (dr["IsRepeat"] != DBNull.Value && dr["IsRepeat"].ToString() != "")
                        sSF_GroupBuy.IsRepeat = (int?)dr["IsRepeat"];
                }
                return sSF_GroupBuy;
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 根据状态获取实体对象
        /// </summary>
        /// <param name="State">状态</param>
        /// <returns>实体对象</returns>
        public static SSF_GroupBuy GetSSF_GroupBuyByIdState(int State)
        {
            // Uses the same mapping as GetSSF_GroupBuyById but filters by State, which can match
            // many rows. Because one object is reused, the result holds the last row's non-null
            // columns laid over whatever earlier rows set. For example, if rows with Id 4 and Id 7
            // are both in State 1 and are read in that order, the returned object has Id 7.
            string safeSql = "SELECT * FROM SSF_GroupBuy WHERE State = @State";
            try
            {
                SSF_GroupBuy sSF_GroupBuy;
                SqlParameter[] values = { new SqlParameter("@State", State) };
                DataTable dt = DBHelper.GetDataSet(safeSql, values);
                // A single instance serves all rows; when no row matches, this unfilled instance
                // is returned, not null.
                sSF_GroupBuy = new SSF_GroupBuy();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != DBNull.Value)
                        sSF_GroupBuy.Id = (int)dr["Id"];
                    if (dr["ProId"] != DBNull.Value)
                        sSF_GroupBuy.ProId = (int)dr["ProId"];
                    if (dr["BegDate"] != DBNull.Value)
                        sSF_GroupBuy.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value)
                        sSF_GroupBuy.EndDate = (DateTime)dr["EndDate"];
                    if (dr["Discount"] != DBNull.Value)
                        sSF_GroupBuy.Discount = (decimal)dr["Discount"];
                    if (dr["State"] != DBNull.Value)
                        sSF_GroupBuy.State = (int)dr["State"];
                    if (dr["BuyCount"] != DBNull.Value)
                        sSF_GroupBuy.BuyCount = (int)dr["BuyCount"];
                    if (dr["MaxCount"] != DBNull.Value)
                        sSF_GroupBuy.MaxCount = (int)dr["MaxCount"];
                    if (dr["Description"] != DBNull.Value)
                        sSF_GroupBuy.Description = (string)dr["Description"];
                    if (dr["GBTitle"] != DBNull.Value)
                        sSF_GroupBuy.GBTitle = (string)dr["GBTitle"];
                    if (dr["IsMemBuy"] != DBNull.Value)
                        sSF_GroupBuy.IsMemBuy = (int)dr["IsMemBuy"];
                    if (dr["Cycle"] != DBNull.Value && dr["Cycle"].ToString() != "")
                        sSF_GroupBuy.Cycle = (int)dr["Cycle"];
                    if (dr["CycleType"] != DBNull.Value && dr["CycleType"].ToString() != "")
                        sSF_GroupBuy.CycleType = (int?)dr["CycleType"];
                    if (dr["IsRepeat"] != DBNull.Value && dr["IsRepeat"].ToString() != "")
                        sSF_GroupBuy.IsRepeat = (int?)dr["IsRepeat"];
                }
                return sSF_GroupBuy;
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 根据ProId获取实体对象
        /// </summary>
        /// <param name="ProId">ProId</param>
        /// <returns>实体对象</returns>
        public static SSF_GroupBuy GetSSF_GroupBuyById2(int ProId)
        {
            // Filters by ProId. As with the State lookup, several matching rows collapse into one
            // object whose values come from the last row read, and no match gives an unfilled
            // object. GetSSF_GroupBuyByProId returns every matching row instead.
            string safeSql = "SELECT * FROM SSF_GroupBuy WHERE ProId =@ProId";
            try
            {
                SSF_GroupBuy sSF_GroupBuy;
                SqlParameter[] values = { new SqlParameter("@ProId", ProId) };
                DataTable dt = DBHelper.GetDataSet(safeSql, values);
                sSF_GroupBuy = new SSF_GroupBuy();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["Id"] != DBNull.Value)
                        sSF_GroupBuy.Id = (int)dr["Id"];
                    if (dr["ProId"] != DBNull.Value)
                        sSF_GroupBuy.ProId = (int)dr["ProId"];
                    if (dr["BegDate"] != DBNull.Value)
                        sSF_GroupBuy.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value)
                        sSF_GroupBuy.EndDate = (DateTime)dr["EndDate"];
                    if (dr["Discount"] != DBNull.Value)
                        sSF_GroupBuy.Discount = (decimal)dr["Discount"];
                    if (dr["State"] != DBNull.Value)
                        sSF_GroupBuy.State = (int)dr["State"];
                    if (dr["BuyCount"] != DBNull.Value)
                        sSF_GroupBuy.BuyCount = (int)dr["BuyCount"];
                    if (dr["MaxCount"] != DBNull.Value)
                        sSF_GroupBuy.MaxCount = (int)dr["MaxCount"];
                    if (dr["Description"] != DBNull.Value)
                        sSF_GroupBuy.Description = (string)dr["Description"];
                    if (dr["GBTitle"] != DBNull.Value)
                        sSF_GroupBuy.GBTitle = (string)dr["GBTitle"];
                    if (dr["IsMemBuy"] != DBNull.Value)
                        sSF_GroupBuy.IsMemBuy = (int)dr["IsMemBuy"];
                    if (dr["Cycle"] != DBNull.Value && dr["Cycle"].ToString() != "")
                        sSF_GroupBuy.Cycle = (int)dr["Cycle"];
                    if (dr["CycleType"] != DBNull.Value && dr["CycleType"].ToString() != "")
                        sSF_GroupBuy.CycleType = (int?)dr["CycleType"];
                    if (dr["IsRepeat"] != DBNull.Value && dr["IsRepeat"].ToString() != "")
                        sSF_GroupBuy.IsRepeat = (int?)dr["IsRepeat"];
                }
                return sSF_GroupBuy;
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 根据Sql语句获取对象集
        /// </summary>
        /// <param name="safeSql">Sql语句</param>
        /// <returns>对象集</returns>
        public static List<SSF_GroupBuy> GetSSF_GroupBuysBySql2(string safeSql)
        {
            // Unlike the single-object lookups, this builds a new model for each row and adds it
            // to the list. Rows therefore stay separate and keep the DataTable's order, and an
            // empty result gives an empty list, not null.
            List<SSF_GroupBuy> alSSF_GroupBuy = new List<SSF_GroupBuy>();
            try
            {
                SSF_GroupBuy sSF_GroupBuy;
                // The SQL text runs as given, with no parameters, so any values must already be
                // written into safeSql.
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    // A fresh instance per row stops one row's values from carrying over into the
                    // next when a column is NULL.
                    sSF_GroupBuy = new SSF_GroupBuy();
                    if (dr["Id"] != DBNull.Value)
                        sSF_GroupBuy.Id = (int)dr["Id"];
                    if (dr["ProId"] != DBNull.Value)
                        sSF_GroupBuy.ProId = (int)dr["ProId"];
                    if (dr["BegDate"] != DBNull.Value)
                        sSF_GroupBuy.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value)
                        sSF_GroupBuy.EndDate = (DateTime)dr["EndDate"];
                    if (dr["Discount"] != DBNull.Value)
                        sSF_GroupBuy.Discount = (decimal)dr["Discount"];
                    if (dr["State"] != DBNull.Value)
                        sSF_GroupBuy.State = (int)dr["State"];
                    if (dr["BuyCount"] != DBNull.Value)
                        sSF_GroupBuy.BuyCount = (int)dr["BuyCount"];
                    if (dr["MaxCount"] != DBNull.Value)
                        sSF_GroupBuy.MaxCount = (int)dr["MaxCount"];
                    if (dr["Description"] != DBNull.Value)
                        sSF_GroupBuy.Description = (string)dr["Description"];
                    if (dr["GBTitle"] != DBNull.Value)
                        sSF_GroupBuy.GBTitle = (string)dr["GBTitle"];
                    if (dr["IsMemBuy"] != DBNull.Value)
                        sSF_GroupBuy.IsMemBuy = (int)dr["IsMemBuy"];
                    if (dr["Cycle"] != DBNull.Value && dr["Cycle"].ToString() != "")
                        sSF_GroupBuy.Cycle = (int)dr["Cycle"];
                    if (dr["CycleType"] != DBNull.Value && dr["CycleType"].ToString() != "")
                        sSF_GroupBuy.CycleType = (int?)dr["CycleType"];
                    if (dr["IsRepeat"] != DBNull.Value && dr["IsRepeat"].ToString() != "")
                        sSF_GroupBuy.IsRepeat = (int?)dr["IsRepeat"];
                    alSSF_GroupBuy.Add(sSF_GroupBuy);
                }
                return alSSF_GroupBuy;
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 根据Sql语句获取对象集
        /// </summary>
        /// <param name="safeSql">Sql语句</param>
        /// <returns>对象集</returns>
        public static IList<SSF_GroupBuy> GetSSF_GroupBuysBySql(string safeSql)
        {
            // Uses the same mapping as GetSSF_GroupBuysBySql2 but is typed as IList. Every fixed
            // query in this class except GetAllSSF_GroupBuysCody calls this overload.
            List<SSF_GroupBuy> alSSF_GroupBuy = new List<SSF_GroupBuy>();
            try
            {
                SSF_GroupBuy sSF_GroupBuy;
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    sSF_GroupBuy = new SSF_GroupBuy();
                    if (dr["Id"] != DBNull.Value)
                        sSF_GroupBuy.Id = (int)dr["Id"];
                    if (dr["ProId"] != DBNull.Value)
                        sSF_GroupBuy.ProId = (int)dr["ProId"];
                    if (dr["BegDate"] != DBNull.Value)
                        sSF_GroupBuy.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value)
                        sSF_GroupBuy.EndDate = (DateTime)dr["EndDate"];
                    if (dr["Discount"] != DBNull.Value)
                        sSF_GroupBuy.Discount = (decimal)dr["Discount"];
                    if (dr["State"] != DBNull.Value)
                        sSF_GroupBuy.State = (int)dr["State"];
                    if (dr["BuyCount"] != DBNull.Value)
                        sSF_GroupBuy.BuyCount = (int)dr["BuyCount"];
                    if (dr["MaxCount"] != DBNull.Value)
                        sSF_GroupBuy.MaxCount = (int)dr["MaxCount"];
                    if (dr["Description"] != DBNull.Value)
                        sSF_GroupBuy.Description = (string)dr["Description"];
                    if (dr["GBTitle"] != DBNull.Value)
                        sSF_GroupBuy.GBTitle = (string)dr["GBTitle"];
                    if (dr["IsMemBuy"] != DBNull.Value)
                        sSF_GroupBuy.IsMemBuy = (int)dr["IsMemBuy"];
                    if (dr["Cycle"] != DBNull.Value && dr["Cycle"].ToString() != "")
                        sSF_GroupBuy.Cycle = (int)dr["Cycle"];
                    if (dr["CycleType"] != DBNull.Value && dr["CycleType"].ToString() != "")
                        sSF_GroupBuy.CycleType = (int?)dr["CycleType"];
                    if (dr["IsRepeat"] != DBNull.Value && dr["IsRepeat"].ToString() != "")
                        sSF_GroupBuy.IsRepeat = (int?)dr["IsRepeat"];
                    alSSF_GroupBuy.Add(sSF_GroupBuy);
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                throw exp;
            }

            // The return sits after the try/catch; because the catch always rethrows, this line is
            // reached only when mapping finished.
            return alSSF_GroupBuy;
        }

        /// <summary>
        /// 根据带参数的Sql语句获取对象集
        /// </summary>
        /// <param name="sql">Sql语句</param>
        /// <returns>对象集</returns>
        public static IList<SSF_GroupBuy> GetSSF_GroupBuysBySql(string sql, params SqlParameter[] values)
        {
            // Takes the statement together with its parameters so callers can bind values. A call
            // that passes no SqlParameter arguments resolves to the one-argument overload above
            // instead.
            List<SSF_GroupBuy> alSSF_GroupBuy = new List<SSF_GroupBuy>();
            try
            {
                SSF_GroupBuy sSF_GroupBuy;
                // values goes straight to DBHelper.GetDataSet, so the parameter names it holds
                // must match the placeholders in sql.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow dr in dt.Rows)
                {
                    sSF_GroupBuy = new SSF_GroupBuy();
                    if (dr["Id"] != DBNull.Value)
                        sSF_GroupBuy.Id = (int)dr["Id"];
                    if (dr["ProId"] != DBNull.Value)
                        sSF_GroupBuy.ProId = (int)dr["ProId"];
                    if (dr["BegDate"] != DBNull.Value)
                        sSF_GroupBuy.BegDate = (DateTime)dr["BegDate"];
                    if (dr["EndDate"] != DBNull.Value)
                        sSF_GroupBuy.EndDate = (DateTime)dr["EndDate"];
                    if (dr["Discount"] != DBNull.Value)
                        sSF_GroupBuy.Discount = (decimal)dr["Discount"];
                    if (dr["State"] != DBNull.Value)
                        sSF_GroupBuy.State = (int)dr["State"];
                    if (dr["BuyCount"] != DBNull.Value)
                        sSF_GroupBuy.BuyCount = (int)dr["BuyCount"];
                    if (dr["MaxCount"] != DBNull.Value)
                        sSF_GroupBuy.MaxCount = (int)dr["MaxCount"];
                    if (dr["Description"] != DBNull.Value)
                        sSF_GroupBuy.Description = (string)dr["Description"];
                    if (dr["GBTitle"] != DBNull.Value)
                        sSF_GroupBuy.GBTitle = (string)dr["GBTitle"];
                    if (dr["IsMemBuy"] != DBNull.Value)
                        sSF_GroupBuy.IsMemBuy = (int)dr["IsMemBuy"];
                    if (dr["Cycle"] != DBNull.Value && dr["Cycle"].ToString() != "")
                        sSF_GroupBuy.Cycle = (int)dr["Cycle"];
                    if (dr["CycleType"] != DBNull.Value && dr["CycleType"].ToString() != "")
                        sSF_GroupBuy.CycleType = (int?)dr["CycleType"];
                    if (dr["IsRepeat"] != DBNull.Value && dr["IsRepeat"].ToString() != "")
                        sSF_GroupBuy.IsRepeat = (int?)dr["IsRepeat"];
                    alSSF_GroupBuy.Add(sSF_GroupBuy);
                }
                return alSSF_GroupBuy;
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp.Message);
                throw exp;
            }
        }

        /// <summary>
        /// 根据proId获取对象集
        /// </summary>
        /// <param name="proId">Id</param>
        /// <returns>对象集</returns>
        public static List<SSF_GroupBuy> GetSSF_GroupBuyByProId(int proId)
        {
            // proId is an int, so its decimal text is appended to the query. The IList result is
            // then copied into a new List by LINQ ToList, with one object per matching row.
            string safeSql = "SELECT * FROM SSF_GroupBuy where  ProId=" + proId;
            return SSF_GroupBuyService.GetSSF_GroupBuysBySql(safeSql).ToList<SSF_GroupBuy>();
        }

        /// <summary>
        /// 根据proId获取对象集
        /// </summary>
        /// <param name="proId">Id</param>
        /// <returns>对象集</returns>
        public static List<SSF_GroupBuy> GetSSF_GroupBuyByProIdSta(int proId)
        {
            // Same as GetSSF_GroupBuyByProId, but limited to rows whose State is 1.
            string safeSql = "SELECT * FROM SSF_GroupBuy where State=1 and ProId=" + proId;
            return SSF_GroupBuyService.GetSSF_GroupBuysBySql(safeSql).ToList<SSF_GroupBuy>();
        }

        /// <summary>
        /// 获取分页对象
        /// </summary>
        /// <param name="currentpage">当前页</param>
        /// <returns>分页对象</returns>
        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuysByPage(int currentpage)
        {
            // Page numbers start at 1 and each page holds 30 rows, so start counts the rows on
            // earlier pages; page 3, for example, gives start 60.
            int start = 30 * (currentpage - 1);
            string safeSql = "";
            // ROW_NUMBER paging is used only when DBHelper.sqledition is exactly "2005"; any other
            // value falls back to nested TOP queries.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                // end is the page's last row number. For page 3, end is 90 and start becomes 61
                // below, so BETWEEN 61 AND 90 returns rows 61 to 90, counting from the highest Id.
                int end = 30 * (currentpage - 0);
                start += 1;
                // The extra row_number column appears in each DataRow, but the mapping reads only
                // named model columns, so it is ignored.
                safeSql = string.Format("select * from(select *,row_number() over(order by Id desc) as row_number from SSF_GroupBuy) as d where row_number between {0} and {1}", start, end);
            }
            else
            {
                // Page 1 has nothing to skip, so it takes the 30 highest Ids directly.
                if (currentpage == 1)
                {
                    safeSql = "select top 30 * from SSF_GroupBuy order by Id desc";
                }
                else
                {
                    // Skips earlier pages by Id. The inner query takes the top start Ids in
                    // descending order, Min finds the lowest of them, and the outer query takes
                    // the next 30 Ids below it. For example, on page 2 with Ids 100 down to 1, the
                    // top 30 Ids are 100 to 71, the minimum is 71, and Ids 70 down to 41 are
                    // returned.
                    safeSql = string.Format("select top 30 * from SSF_GroupBuy where (Id<(select Min(Id) from (select top {0} Id from SSF_GroupBuy order by Id desc) as A)) order by Id desc", start);
                }
            }
            // Both branches order by Id descending and return the same 30-row window for a given
            // page number.
            return SSF_GroupBuyService.GetSSF_GroupBuysBySql(safeSql);
        }

        /// <summary>
        /// 获取总页数
        /// </summary>
        /// <returns>分页页数 </returns>
        public static int GetPageCount()
        {
            // Counts all rows regardless of State, which matches the unfiltered
            // GetAllSSF_GroupBuysByPage.
            string safeSql = "SELECT COUNT(*) FROM SSF_GroupBuy";
            // Divides the count by the page size of 30 as doubles and formats the result with the
            // invariant culture, so any fraction uses '.' as its separator for the IndexOf below.
            // For example, 90 rows give "3", and 95 rows give a string starting with "3.1666".
            string PageCounttemp = (Convert.ToDouble(DBHelper.GetScalar(safeSql)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // A whole-number string such as "3" converts directly. A string with a fraction
                // makes Convert.ToInt32 throw a FormatException, which sends control to the catch.
                return Convert.ToInt32(PageCounttemp); ;
            }
            catch (Exception)
            {
                // Rounds a partial page up: for 95 rows the text before '.' is "3", so the result
                // is 4. Zero rows give "0", which takes the earlier return and yields 0 pages.
                return Convert.ToInt32(PageCounttemp.Substring(0, PageCounttemp.IndexOf('.'))) + 1; ;
            }
        }

        /// <summary>
        /// 获取前几条数据
        /// </summary>
        /// <param name="count">数量</param>
        /// <returns>对象集</returns>
        public static IList<SSF_GroupBuy> GetSSF_GroupBuyByCount(int count)
        {
            // A count of 0 means no limit; any other value becomes a TOP clause, so 5 gives "TOP
            // 5".
            string top = count == 0 ? "" : "TOP " + count;

            // Uses the same active-deal filter as GetAllSSF_GroupBuysByUse. There is no ORDER BY,
            // so SQL Server decides which rows TOP keeps.
            string safeSql = "SELECT " + top + " * FROM SSF_GroupBuy where State = 1 and (IsRepeat=1 or (BegDate<=getdate() and EndDate>=getdate()))";
            return SSF_GroupBuyService.GetSSF_GroupBuysBySql(safeSql);
        }
    }
}
