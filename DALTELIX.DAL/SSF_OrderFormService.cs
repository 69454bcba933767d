/*
 * Reads and writes rows of the SSF_OrderForm table on SQL Server and turns result rows into
 * SSF_OrderForm objects, lists, counts, page counts or PagedDataSource pages. Every statement runs
 * through DBHelper (GetScalar, GetScalar1, GetDataSet, ExecuteCommand) or
 * SQLHelper.ExecuteDataset. The only outside value read is DBHelper.sqledition, which chooses
 * between a row_number() paging query and a nested TOP/Min(Id) paging query. Search methods start
 * from "where 1=1" and append two kinds of filter: fixed fragments chosen by numeric codes, and
 * parameterised equality or LIKE fragments for each non-empty text filter. The inline row mappers
 * are near copies of each other but differ in two ways: whether an empty string counts as missing,
 * and whether "no row" gives null or an empty object.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using DALTELIX.Models;
using System.Web.UI.WebControls;
using System.Collections;
namespace DALTELIX.DAL
{
    /// <summary>
    /// SSF_OrderForm服务类。
    /// </summary>
    public static class SSF_OrderFormService
    {
        /// <summary>
        /// 添加一条SSF_OrderForm记录，同时返回该记录
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        /// <returns></returns>
        public static SSF_OrderForm AddSSF_OrderForm(SSF_OrderForm sSF_OrderForm)
        {
            // Columns and VALUES pair up by position, so the two lists must keep the same order
            // when a column is added or removed. The SqlParameter array below pairs with the
            // placeholders by name, so its own order does not matter. ProGroupBuySecKillState is
            // written here, but ModifySSF_OrderForm never writes it, so the value set at insert
            // time stays until some other statement changes it.
            string safeSql = "INSERT SSF_OrderForm (FormId, State, UserId, PayType, PostType, ProPrice, PostPrice, Price, GatherName, Telphone, Mobile, Email, Address, PostCode, Introduction, AddDate, Junk, DeliveryCom, DeliveryNum, DeliveryPrice, PostTime, Manager, UsIntroduction, CompanyId, Ip, IsUseInvoice, InvoicesRise, ImpostMoney,ProGroupBuySecKillState,ZFState,FHState,EndState,YHMoney,YHType,JMoney,ProvinsId,CityId,AreaId,ReTime)" +
                              "VALUES (@FormId, @State, @UserId, @PayType, @PostType, @ProPrice, @PostPrice, @Price, @GatherName, @Telphone, @Mobile, @Email, @Address, @PostCode, @Introduction, @AddDate, @Junk, @DeliveryCom, @DeliveryNum, @DeliveryPrice, @PostTime, @Manager, @UsIntroduction, @CompanyId, @Ip, @IsUseInvoice, @InvoicesRise, @ImpostMoney,@ProGroupBuySecKillState,@ZFState,@FHState,@EndState,@YHMoney,@YHType,@JMoney,@ProvinsId,@CityId,@AreaId,@ReTime)";
            //插入成功后返回对象
            safeSql += " ; SELECT @@IDENTITY";

            // Any failure while building parameters, running the insert or reading the row back
            // lands in the catch below. There the message is printed and the same exception is
            // thrown again, so callers still see the failure.
            try
            {
                // The SqlParameter(string, object) constructor infers each SQL type from the
                // runtime type of the property value. Decimal properties therefore go out as
                // decimal, DateTime properties as datetime, and strings as nvarchar.
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@FormId",sSF_OrderForm.FormId),
                        new SqlParameter("@State",sSF_OrderForm.State),
                        new SqlParameter("@UserId",sSF_OrderForm.UserId),
                        new SqlParameter("@PayType",sSF_OrderForm.PayType),
                        new SqlParameter("@PostType",sSF_OrderForm.PostType),
                        new SqlParameter("@ProPrice",sSF_OrderForm.ProPrice),
                        new SqlParameter("@PostPrice",sSF_OrderForm.PostPrice),
                        new SqlParameter("@Price",sSF_OrderForm.Price),
                        new SqlParameter("@GatherName",sSF_OrderForm.GatherName),
                        new SqlParameter("@Telphone",sSF_OrderForm.Telphone),
                        new SqlParameter("@Mobile",sSF_OrderForm.Mobile),
                        new SqlParameter("@Email",sSF_OrderForm.Email),
                        new SqlParameter("@Address",sSF_OrderForm.Address),
                        new SqlParameter("@PostCode",sSF_OrderForm.PostCode),
                        new SqlParameter("@Introduction",sSF_OrderForm.Introduction),
                        new SqlParameter("@AddDate",sSF_OrderForm.AddDate),
                        new SqlParameter("@Junk",sSF_OrderForm.Junk),
                        new SqlParameter("@DeliveryCom",sSF_OrderForm.DeliveryCom),
                        new SqlParameter("@DeliveryNum",sSF_OrderForm.DeliveryNum),
                        new SqlParameter("@DeliveryPrice",sSF_OrderForm.DeliveryPrice),
                        new SqlParameter("@PostTime",sSF_OrderForm.PostTime),
                        new SqlParameter("@Manager",sSF_OrderForm.Manager),
                        new SqlParameter("@UsIntroduction",sSF_OrderForm.UsIntroduction),
                        new SqlParameter("@CompanyId",sSF_OrderForm.CompanyId),
                        new SqlParameter("@Ip",sSF_OrderForm.Ip),
                        new SqlParameter("@IsUseInvoice",sSF_OrderForm.IsUseInvoice),
                        new SqlParameter("@InvoicesRise",sSF_OrderForm.InvoicesRise),
                        new SqlParameter("@ImpostMoney",sSF_OrderForm.ImpostMoney),
                        new SqlParameter("@ProGroupBuySecKillState",sSF_OrderForm.ProGroupBuySecKillState),
                        new SqlParameter("@ZFState",sSF_OrderForm.ZFState),
                        new SqlParameter("@EndState",sSF_OrderForm.EndState),
                        new SqlParameter("@FHState",sSF_OrderForm.FHState),
                        new SqlParameter("@YHMoney",sSF_OrderForm.YHMoney),
                        new SqlParameter("@YHType",sSF_OrderForm.YHType),
                        new SqlParameter("@JMoney",sSF_OrderForm.JMoney),
                        new SqlParameter("@ProvinsId",sSF_OrderForm.ProvinsId),
                        new SqlParameter("@CityId",sSF_OrderForm.CityId),
                        new SqlParameter("@AreaId",sSF_OrderForm.AreaId),
                        new SqlParameter("@ReTime",sSF_OrderForm.ReTime)
                                           };
              // The batch ends with SELECT @@IDENTITY, so the scalar is the last identity value
              // generated in this connection's session, which is the Id of the row just inserted.
              // GetScalar hands it back as an int, and that int is widened to long for the lookup.
              int orderId=DBHelper.GetScalar(safeSql,values);
              // The row is read back by Id instead of returning the argument, so the caller
              // receives the generated Id and the values exactly as stored. If the lookup finds
              // nothing, GetSSF_OrderFormById returns null and so does this method.
              return GetSSF_OrderFormById(orderId);
            }
            catch (Exception e)
            {
                // Only e.Message is written to the console. The same exception object is then
                // rethrown, so the insert never ends silently on failure.
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 删除一条SSF_OrderForm记录
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        public static void DeleteSSF_OrderForm(SSF_OrderForm sSF_OrderForm)
        {
            // Only the Id of the passed object is used; every other property is ignored. A null
            // argument throws NullReferenceException before any SQL runs.
            DeleteSSF_OrderFormById(sSF_OrderForm.Id);
        }

        /// <summary>
        /// 根据主键Id删除一条SSF_OrderForm记录
        /// </summary>
        /// <param name="id"></param>
        public static bool DeleteSSF_OrderFormById(long id)
        {
            // Deletes by primary key. When no row has this Id, the statement affects nothing, and
            // the method still returns true if ExecuteCommand does not throw.
            string safeSql = "DELETE SSF_OrderForm WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",id)};
                // The rows-affected count is not looked at. The true below means only that the
                // command completed without an exception.
                DBHelper.ExecuteCommand(safeSql, values);
                return true;
            }
            catch (Exception e)
            {
                // Failures are printed and rethrown, so a caller never receives false from this
                // method. It either returns true or throws.
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 更新一条SSF_OrderForm记录
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        public static bool ModifySSF_OrderForm(SSF_OrderForm sSF_OrderForm)
        {
            // Writes every column except ProGroupBuySecKillState. All the listed columns take the
            // object's current property values, so the object must be fully loaded (for example
            // from GetSSF_OrderFormById) before being changed, or properties left at their
            // defaults overwrite stored data. The row is chosen by Id alone.
            string safeSql = "UPDATE SSF_OrderForm SET FormId = @FormId, State = @State, UserId = @UserId, PayType = @PayType, PostType = @PostType, ProPrice = @ProPrice, PostPrice = @PostPrice, Price = @Price, GatherName = @GatherName, Telphone = @Telphone, Mobile = @Mobile, Email = @Email, Address = @Address, PostCode = @PostCode, Introduction = @Introduction, AddDate = @AddDate, Junk = @Junk, DeliveryCom = @DeliveryCom, DeliveryNum = @DeliveryNum, DeliveryPrice = @DeliveryPrice, PostTime = @PostTime, Manager = @Manager, UsIntroduction = @UsIntroduction, CompanyId = @CompanyId, Ip = @Ip, IsUseInvoice = @IsUseInvoice, InvoicesRise = @InvoicesRise, ImpostMoney = @ImpostMoney, ZFState = @ZFState, EndState = @EndState, FHState = @FHState, YHMoney = @YHMoney, JMoney = @JMoney, YHType = @YHType, ProvinsId = @ProvinsId, CityId = @CityId, AreaId = @AreaId, ReTime = @ReTime " +
                                " WHERE Id = @Id";
            try
            {
                // @Id picks the row. The other parameters bind to the SET list by name, so
                // reordering this array changes nothing, but every name used in the statement must
                // appear here exactly once.
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",sSF_OrderForm.Id),
                        new SqlParameter("@FormId",sSF_OrderForm.FormId),
                        new SqlParameter("@State",sSF_OrderForm.State),
                        new SqlParameter("@UserId",sSF_OrderForm.UserId),
                        new SqlParameter("@PayType",sSF_OrderForm.PayType),
                        new SqlParameter("@PostType",sSF_OrderForm.PostType),
                        new SqlParameter("@ProPrice",sSF_OrderForm.ProPrice),
                        new SqlParameter("@PostPrice",sSF_OrderForm.PostPrice),
                        new SqlParameter("@Price",sSF_OrderForm.Price),
                        new SqlParameter("@GatherName",sSF_OrderForm.GatherName),
                        new SqlParameter("@Telphone",sSF_OrderForm.Telphone),
                        new SqlParameter("@Mobile",sSF_OrderForm.Mobile),
                        new SqlParameter("@Email",sSF_OrderForm.Email),
                        new SqlParameter("@Address",sSF_OrderForm.Address),
                        new SqlParameter("@PostCode",sSF_OrderForm.PostCode),
                        new SqlParameter("@Introduction",sSF_OrderForm.Introduction),
                        new SqlParameter("@AddDate",sSF_OrderForm.AddDate),
                        new SqlParameter("@Junk",sSF_OrderForm.Junk),
                        new SqlParameter("@DeliveryCom",sSF_OrderForm.DeliveryCom),
                        new SqlParameter("@DeliveryNum",sSF_OrderForm.DeliveryNum),
                        new SqlParameter("@DeliveryPrice",sSF_OrderForm.DeliveryPrice),
                        new SqlParameter("@PostTime",sSF_OrderForm.PostTime),
                        new SqlParameter("@Manager",sSF_OrderForm.Manager),
                        new SqlParameter("@UsIntroduction",sSF_OrderForm.UsIntroduction),
                        new SqlParameter("@CompanyId",sSF_OrderForm.CompanyId),
                        new SqlParameter("@Ip",sSF_OrderForm.Ip),
                        new SqlParameter("@IsUseInvoice",sSF_OrderForm.IsUseInvoice),
                        new SqlParameter("@InvoicesRise",sSF_OrderForm.InvoicesRise),
                        new SqlParameter("@ImpostMoney",sSF_OrderForm.ImpostMoney),
                        new SqlParameter("@ZFState",sSF_OrderForm.ZFState),
                        new SqlParameter("@EndState",sSF_OrderForm.EndState),
                        new SqlParameter("@FHState",sSF_OrderForm.FHState),
                        new SqlParameter("@YHMoney",sSF_OrderForm.YHMoney),
                        new SqlParameter("@JMoney",sSF_OrderForm.JMoney),
                        new SqlParameter("@YHType",sSF_OrderForm.YHType),
                        new SqlParameter("@ProvinsId",sSF_OrderForm.ProvinsId),
                        new SqlParameter("@CityId",sSF_OrderForm.CityId),
                        new SqlParameter("@AreaId",sSF_OrderForm.AreaId),
                        new SqlParameter("@ReTime",sSF_OrderForm.ReTime)
                                            };
                // The result does not depend on whether a row with this Id existed. Any run that
                // does not throw returns true.
                DBHelper.ExecuteCommand(safeSql, values);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 更新单据状态
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        /// <returns></returns>
        public static bool ModifySSF_OrderFormState(SSF_OrderForm sSF_OrderForm)
        {
            // Only the four state columns change, so only Id, State, ZFState, EndState and FHState
            // need to be set on the argument. Prices, addresses and other columns keep their
            // stored values even if the object holds stale copies of them.
            string safeSql = "UPDATE SSF_OrderForm SET State = @State, ZFState = @ZFState, EndState = @EndState, FHState = @FHState WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",sSF_OrderForm.Id),
                        new SqlParameter("@State",sSF_OrderForm.State),
                        new SqlParameter("@ZFState",sSF_OrderForm.ZFState),
                        new SqlParameter("@EndState",sSF_OrderForm.EndState),
                        new SqlParameter("@FHState",sSF_OrderForm.FHState)
                                            };
                // As with the other single-purpose updates, true reflects only that ExecuteCommand
                // did not throw, not that a row matched the Id.
                DBHelper.ExecuteCommand(safeSql, values);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 修改价格
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        /// <returns></returns>
        public static bool ModifySSF_OrderFormPrice(SSF_OrderForm sSF_OrderForm)
        {
            // Changes only Price. ProPrice, PostPrice, DeliveryPrice and the other money columns
            // keep their stored values, and nothing here recomputes Price from them.
            string safeSql = "UPDATE SSF_OrderForm SET Price = @Price WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",sSF_OrderForm.Id),
                        new SqlParameter("@Price",sSF_OrderForm.Price)
                                            };
                // No checks are made on the value. Zero or a negative Price is written exactly as
                // given.
                DBHelper.ExecuteCommand(safeSql, values);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 更新商家备注
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        /// <returns></returns>
        public static bool ModifySSF_OrderFormManager(SSF_OrderForm sSF_OrderForm)
        {
            // Changes only the Manager text column. Every other column, including the state
            // columns, stays as stored.
            string safeSql = "UPDATE SSF_OrderForm SET Manager = @Manager WHERE Id = @Id";
            try
            {
                SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",sSF_OrderForm.Id),
                        new SqlParameter("@Manager",sSF_OrderForm.Manager)
                                            };
                // An unmatched Id leaves the table unchanged and still reaches the true return
                // below.
                DBHelper.ExecuteCommand(safeSql, values);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        
        /// <summary>
        /// 获取所有SSF_OrderForm记录
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetAllSSF_OrderForms()
        {
            // Newest AddDate first. The one-argument call binds to the public
            // GetSSF_OrderFormsBySql(string) rather than the private params overload, because C#
            // prefers a normal-form match over a params expansion with zero arguments.
            string safeSql = "SELECT * FROM SSF_OrderForm order by AddDate desc";
            // The public overload treats an empty string in a column as missing, so those
            // properties keep their defaults.
            return GetSSF_OrderFormsBySql(safeSql);
        }

        /// <summary>
        /// 获取分页总记录
        /// </summary>
        /// <param name="state"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static int GetPageCount(int state, string content) {
            // Starts empty, but every branch of the switch below assigns it, so the WHERE clause
            // always carries exactly one state condition.
            string con = "";
            // state 1 filters ZFState=1, state 2 filters ZFState=2, and state 3 filters FHState=1.
            // Any other value, including 0 or a negative number, falls to the default and filters
            // FHState=2. GetAllSSF_OrderFormsOnlyState uses the same mapping, so its pages line up
            // with this count.
            switch (state)
            {
                case 1:
                    con = " ZFState=1 ";
                    break;
                case 2:
                    con = " ZFState=2 ";
                    break;
                case 3:
                    con = " FHState=1 ";
                    break;
                default:
                    con = " FHState=2 ";
                    break;
            }


            // content is appended right after the state condition, with nothing in between, so it
            // must be empty or begin with its own separator such as " and ...". It enters the SQL
            // text exactly as given, with no parameters.
            string sql = "SELECT COUNT(*) FROM SSF_OrderForm  WHERE " + con + content;
            // The row count is divided by 14, the same page size that
            // GetAllSSF_OrderFormsOnlyState uses, and formatted with the invariant culture. That
            // formatting guarantees the fraction separator is "." whatever the thread's culture,
            // which the IndexOf('.') below relies on.
            string pageCount = (Convert.ToDouble(DBHelper.GetScalar(sql))/14).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // An exact multiple of 14 formats without a fraction and parses directly. For
                // example, 28 rows gives "2", which returns 2, and 0 rows gives "0", which returns
                // 0.
                return Convert.ToInt32(pageCount);
            }
            catch (Exception)
            {
                // A fractional string makes Convert.ToInt32 throw FormatException, so the code
                // takes the digits before the "." and adds one, rounding up. For example, 35 rows
                // gives 2.5, formatted "2.5", which becomes 2 + 1 = 3 pages.
                return Convert.ToInt32(pageCount.Substring(0, pageCount.IndexOf('.'))) + 1;
            }
            
        }

        /// <summary>
        /// 获取所有SSF_OrderForm记录(订单检索)
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetAllSSF_OrderFormsOnlyState(int state,int currentpage,string JK)
        {
            //一页显示的数量
            int pageLength = 14 * (currentpage - 1);
            // Built by one of the two branches below. In both, the state condition and JK are
            // written straight into the text.
            string safeSql = "";
            string con = "";
            // Same state-to-condition mapping as GetPageCount, but with no surrounding spaces. JK
            // must therefore start with a space and its own " and", for example " and UserId='x'",
            // or be empty.
            switch (state)
            {
                case 1:
                    con = "ZFState=1"; 
                    break;
                case 2:
                    con = "ZFState=2";
                    break;
                case 3:
                    con = "FHState=1";
                    break;
                default:
                    con = "FHState=2"; 
                    break;
            }
            #region
            // The row_number() form is used only when sqledition is exactly "2005". Any other
            // value, including empty, uses the nested TOP form. Both forms order by Id descending,
            // so they return the same pages.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                // pageLength was 14*(currentpage-1) and is incremented to the first row number of
                // the page, while startpage is the last row number. For page 3: pageLength 28
                // becomes 29, startpage is 42, so rows 29 to 42 are returned, 14 in all.
                int startpage = 14 * (currentpage);
                // currentpage is 1-based. Page 0 gives the range -13..0, which matches no
                // row_number, so the result is empty.
                pageLength++;
            
            // Rows are numbered over Id descending after the filter is applied, so page boundaries
            // count only matching orders. The derived table is aliased d because SQL Server
            // requires an alias on a derived table.
            safeSql = string.Format("select * from(select *,row_number() over(order by Id desc) as row_number from SSF_OrderForm  where " + con + JK + ") as d where row_number between {0} and {1}", pageLength, startpage);
            }
            else
            {
                // The first page needs no offset and is simply the 14 highest Ids that match the
                // filter.
                if (currentpage == 1)
                    safeSql = string.Format("select top 14 * from SSF_OrderForm where " + con + JK + " order by Id desc");
                else
                {
                    // For a later page, the inner query takes the first 14*(currentpage-1)
                    // matching Ids in descending order. Min of those is the last Id already shown,
                    // and the outer query takes the next 14 matching Ids below it. Page 3 skips 28
                    // rows and returns rows 29 to 42. This relies on Id being unique. A
                    // currentpage of 0 or less would put a negative number in TOP, which SQL
                    // Server rejects.
                    safeSql = string.Format("select top 14 * from SSF_OrderForm where " +
                                          "(Id<(select Min(Id) from (select top {0} Id from SSF_OrderForm where " + con + JK + " order by Id desc) as A) and " + con + JK + ") order by Id desc", pageLength);
                }
          
            }
            #endregion
           
            
            // The one-argument call binds to the public overload, so empty strings in text columns
            // come back as unset properties.
            return GetSSF_OrderFormsBySql(safeSql);
        }
        /// <summary>
        /// 获取时间区间段内SSF_OrderForm记录
        /// </summary>
        /// <returns></returns>
        public static List<DALTELIX.Models.SSF_OrderForm> GetAllSSF_OrderForms2(string fomrid,string begdate,string enddate)
        {
            // AddDate BETWEEN is inclusive at both ends. The bound strings are converted to
            // datetime by SQL Server, so an end value with no time part means midnight, and orders
            // later that same day fall outside the range. Only rows with ProGroupBuySecKillState=1
            // and the exact FormId are returned.
            string safeSql = "SELECT * FROM SSF_OrderForm where FormId=@FormId and ProGroupBuySecKillState=1 and AddDate between @BegDate and @EndDate";
            // A null argument is bound as an empty string. For FormId that matches only rows whose
            // FormId is empty. For the dates, SQL Server converts an empty string to its base
            // datetime.
            SqlParameter[] values = {
                                       new SqlParameter("@FormId",fomrid ?? ""),
                                       new SqlParameter("@BegDate",begdate ?? ""),
                                       new SqlParameter("@EndDate",enddate ?? "")
                                    };
            // Passing parameters selects the private params overload of GetSSF_OrderFormsBySql.
            // Its IList result is copied into a new List because this method promises List.
            return new List<DALTELIX.Models.SSF_OrderForm>(GetSSF_OrderFormsBySql(safeSql, values));
        }
        /// <summary>
        /// 抢购
        /// </summary>
        /// <param name="fomrid"></param>
        /// <param name="begdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public static List<DALTELIX.Models.SSF_OrderForm> GetAllSSF_OrderForms3(string fomrid, string begdate, string enddate)
        {
            // Identical to the previous method except that it filters ProGroupBuySecKillState=2
            // instead of 1. The two must change together if the date or FormId rule changes.
            string safeSql = "SELECT * FROM SSF_OrderForm where FormId=@FormId and ProGroupBuySecKillState=2 and AddDate between @BegDate and @EndDate";
            SqlParameter[] values = {
                                       new SqlParameter("@FormId",fomrid ?? ""),
                                       new SqlParameter("@BegDate",begdate ?? ""),
                                       new SqlParameter("@EndDate",enddate ?? "")
                                    };
            // The same private overload is used, so empty strings in the first group of text
            // columns are kept as "" rather than left unset.
            return new List<DALTELIX.Models.SSF_OrderForm>(GetSSF_OrderFormsBySql(safeSql, values));
        }
        /// <summary>
        /// 获取SSF_OrderForm
        /// </summary>
        /// <returns></returns>
        public static SSF_OrderForm GetAllSSF_OrderForms2(int ProGroupBuySecKillState,string number)
        {
            // Looks up by the exact FormId within one ProGroupBuySecKillState value. Unlike
            // GetSSF_OrderFormByFormId, this method never returns null.
            string safeSql = "select * from SSF_OrderForm where ProGroupBuySecKillState=@ProGroupBuySecKillState and FormId =@FormId";
            SqlParameter[] values = {
                                       new SqlParameter("@ProGroupBuySecKillState",ProGroupBuySecKillState),
                                       new SqlParameter("@FormId",number ?? "")
                                    };
            // GetDataSet receives the parameter array, so number is bound, not spliced into the
            // text.
            DataTable dt = DBHelper.GetDataSet(safeSql, values);
            // The object is created before the loop and returned even when no row matches. Callers
            // tell "not found" apart only by its unset properties.
            SSF_OrderForm sSF_OrderForm = new SSF_OrderForm();
            // The loop writes into the same object for every row. If several rows match, the last
            // row wins field by field, and a column that is null or empty in a later row keeps the
            // earlier row's value.
            foreach (DataRow dr in dt.Rows)
            {
                // A column is copied only when it is neither DBNull nor renders as an empty
                // string. An empty text value therefore leaves the property at its default. Each
                // cast unboxes and must match the column type exactly, for example bigint for Id
                // and int for State; any other type throws InvalidCastException.
                if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                    sSF_OrderForm.Id = (long)dr["Id"];
                if (dr["FormId"] != DBNull.Value && dr["FormId"].ToString() != "")
                    sSF_OrderForm.FormId = (string)dr["FormId"];
                if (dr["State"] != DBNull.Value && dr["State"].ToString() != "")
                    sSF_OrderForm.State = (int)dr["State"];
                if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                    sSF_OrderForm.UserId = (string)dr["UserId"];
                if (dr["PayType"] != DBNull.Value && dr["PayType"].ToString() != "")
                    sSF_OrderForm.PayType = (int)dr["PayType"];
                if (dr["PostType"] != DBNull.Value && dr["PostType"].ToString() != "")
                    sSF_OrderForm.PostType = (int)dr["PostType"];
                if (dr["ProPrice"] != DBNull.Value && dr["ProPrice"].ToString() != "")
                    sSF_OrderForm.ProPrice = (decimal)dr["ProPrice"];
                if (dr["PostPrice"] != DBNull.Value && dr["PostPrice"].ToString() != "")
                    sSF_OrderForm.PostPrice = (decimal)dr["PostPrice"];
                if (dr["Price"] != DBNull.Value && dr["Price"].ToString() != "")
                    sSF_OrderForm.Price = (decimal)dr["Price"];
                if (dr["GatherName"] != DBNull.Value && dr["GatherName"].ToString() != "")
                    sSF_OrderForm.GatherName = (string)dr["GatherName"];
                if (dr["Telphone"] != DBNull.Value && dr["Telphone"].ToString() != "")
                    sSF_OrderForm.Telphone = (string)dr["Telphone"];
                if (dr["Mobile"] != DBNull.Value && dr["Mobile"].ToString() != "")
                    sSF_OrderForm.Mobile = (string)dr["Mobile"];
                if (dr["Email"] != DBNull.Value && dr["Email"].ToString() != "")
                    sSF_OrderForm.Email = (string)dr["Email"];
                if (dr["Address"] != DBNull.Value && dr["Address"].ToString() != "")
                    sSF_OrderForm.Address = (string)dr["Address"];
                if (dr["PostCode"] != DBNull.Value && dr["PostCode"].ToString() != "")
                    sSF_OrderForm.PostCode = (string)dr["PostCode"];
                if (dr["Introduction"] != DBNull.Value && dr["Introduction"].ToString() != "")
                    sSF_OrderForm.Introduction = (string)dr["Introduction"];
                // The direct (DateTime) cast requires AddDate to be a datetime-family column. A
                // column stored as text would throw here instead of being parsed.
                if (dr["AddDate"] != DBNull.Value && dr["AddDate"].ToString() != "")
                    sSF_OrderForm.AddDate = (DateTime)dr["AddDate"];
                if (dr["Junk"] != DBNull.Value && dr["Junk"].ToString() != "")
                    sSF_OrderForm.Junk = (int)dr["Junk"];
                if (dr["DeliveryCom"] != DBNull.Value && dr["DeliveryCom"].ToString() != "")
                    sSF_OrderForm.DeliveryCom = (string)dr["DeliveryCom"];
                if (dr["DeliveryNum"] != DBNull.Value && dr["DeliveryNum"].ToString() != "")
                    sSF_OrderForm.DeliveryNum = (string)dr["DeliveryNum"];
                if (dr["DeliveryPrice"] != DBNull.Value && dr["DeliveryPrice"].ToString() != "")
                    sSF_OrderForm.DeliveryPrice = (decimal)dr["DeliveryPrice"];
                if (dr["PostTime"] != DBNull.Value && dr["PostTime"].ToString() != "")
                    sSF_OrderForm.PostTime = (DateTime)dr["PostTime"];
                if (dr["Manager"] != DBNull.Value && dr["Manager"].ToString() != "")
                    sSF_OrderForm.Manager = (string)dr["Manager"];
                if (dr["UsIntroduction"] != DBNull.Value && dr["UsIntroduction"].ToString() != "")
                    sSF_OrderForm.UsIntroduction = (string)dr["UsIntroduction"];
                if (dr["CompanyId"] != DBNull.Value && dr["CompanyId"].ToString() != "")
                    sSF_OrderForm.CompanyId = (int)dr["CompanyId"];
                if (dr["Ip"] != DBNull.Value && dr["Ip"].ToString() != "")
                    sSF_OrderForm.Ip = (string)dr["Ip"];
                if (dr["IsUseInvoice"] != DBNull.Value && dr["IsUseInvoice"].ToString() != "")
                    sSF_OrderForm.IsUseInvoice = (int)dr["IsUseInvoice"];
                if (dr["InvoicesRise"] != DBNull.Value && dr["InvoicesRise"].ToString() != "")
                    sSF_OrderForm.InvoicesRise = (string)dr["InvoicesRise"];
                if (dr["ImpostMoney"] != DBNull.Value && dr["ImpostMoney"].ToString() != "")
                    sSF_OrderForm.ImpostMoney = (decimal)dr["ImpostMoney"];
                    // The deeper indentation from here on has no effect. Each of these checks is
                    // its own statement and runs for every row, not only when ImpostMoney was set.
                    if (dr["ProGroupBuySecKillState"] != DBNull.Value && dr["ProGroupBuySecKillState"].ToString() != "")
                        sSF_OrderForm.ProGroupBuySecKillState = (int)dr["ProGroupBuySecKillState"];
                    if (dr["ZFState"] != DBNull.Value && dr["ZFState"].ToString() != "")
                        sSF_OrderForm.ZFState = (int)dr["ZFState"];
                    if (dr["EndState"] != DBNull.Value && dr["EndState"].ToString() != "")
                        sSF_OrderForm.EndState = (int)dr["EndState"];
                    if (dr["FHState"] != DBNull.Value && dr["FHState"].ToString() != "")
                        sSF_OrderForm.FHState = (int)dr["FHState"];
                if (dr["YHType"] != DBNull.Value && dr["YHType"].ToString() != "")
                        sSF_OrderForm.YHType = (string)dr["YHType"];
                    if (dr["YHMoney"] != DBNull.Value && dr["YHMoney"].ToString() != "")
                        sSF_OrderForm.YHMoney = (decimal)dr["YHMoney"];
                    if (dr["JMoney"] != DBNull.Value && dr["JMoney"].ToString() != "")
                        sSF_OrderForm.JMoney = (decimal)dr["JMoney"];
                    if (dr["ProvinsId"] != DBNull.Value && dr["ProvinsId"].ToString() != "")
                        sSF_OrderForm.ProvinsId = (string)dr["ProvinsId"];
                    if (dr["CityId"] != DBNull.Value && dr["CityId"].ToString() != "")
                        sSF_OrderForm.CityId = (string)dr["CityId"];
                    if (dr["AreaId"] != DBNull.Value && dr["AreaId"].ToString() != "")
                        sSF_OrderForm.AreaId = (string)dr["AreaId"];
                    if (dr["ReTime"] != DBNull.Value && dr["ReTime"].ToString() != "")
                        sSF_OrderForm.ReTime = (int)dr["ReTime"]; 
            }
            // Returns the filled or still-empty object. Exceptions from GetDataSet or the casts
            // propagate unlogged, because this method has no try block.
            return sSF_OrderForm;
        }
        /// <summary>
        /// 通过formid获取实体
        /// </summary>
        /// <param name="formid"></param>
        /// <returns></returns>
        public static SSF_OrderForm getSSF_OrderForm(string FormId)
        {
            // Same mapping as the (int, string) lookup above, but without the
            // ProGroupBuySecKillState filter. A FormId shared by several rows gives the last row's
            // values, with gaps filled from earlier rows.
            string safeSql = "select * from SSF_OrderForm where FormId=@FormId";
            // A null FormId is bound as an empty string, so a null argument looks for rows with an
            // empty FormId instead of failing.
            SqlParameter[] values = {
                                       new SqlParameter("@FormId",FormId ?? "")
                                    };
            DataTable dt = DBHelper.GetDataSet(safeSql, values);
            // This object comes back non-null even when nothing matches. GetSSF_OrderFormByFormId,
            // by contrast, returns null for the same case.
            SSF_OrderForm sSF_OrderForm = new SSF_OrderForm();
            foreach (DataRow dr in dt.Rows)
            {
                // The same rule as the other mappers applies: DBNull and empty strings are
                // skipped, and each cast must match the column's stored type exactly.
                if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                    sSF_OrderForm.Id = (long)dr["Id"];
                if (dr["FormId"] != DBNull.Value && dr["FormId"].ToString() != "")
                    sSF_OrderForm.FormId = (string)dr["FormId"];
                if (dr["State"] != DBNull.Value && dr["State"].ToString() != "")
                    sSF_OrderForm.State = (int)dr["State"];
                if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                    sSF_OrderForm.UserId = (string)dr["UserId"];
                if (dr["PayType"] != DBNull.Value && dr["PayType"].ToString() != "")
                    sSF_OrderForm.PayType = (int)dr["PayType"];
                if (dr["PostType"] != DBNull.Value && dr["PostType"].ToString() != "")
                    sSF_OrderForm.PostType = (int)dr["PostType"];
                if (dr["ProPrice"] != DBNull.Value && dr["ProPrice"].ToString() != "")
                    sSF_OrderForm.ProPrice = (decimal)dr["ProPrice"];
                if (dr["PostPrice"] != DBNull.Value && dr["PostPrice"].ToString() != "")
                    sSF_OrderForm.PostPrice = (decimal)dr["PostPrice"];
                if (dr["Price"] != DBNull.Value && dr["Price"].ToString() != "")
                    sSF_OrderForm.Price = (decimal)dr["Price"];
                if (dr["GatherName"] != DBNull.Value && dr["GatherName"].ToString() != "")
                    sSF_OrderForm.GatherName = (string)dr["GatherName"];
                if (dr["Telphone"] != DBNull.Value && dr["Telphone"].ToString() != "")
                    sSF_OrderForm.Telphone = (string)dr["Telphone"];
                if (dr["Mobile"] != DBNull.Value && dr["Mobile"].ToString() != "")
                    sSF_OrderForm.Mobile = (string)dr["Mobile"];
                if (dr["Email"] != DBNull.Value && dr["Email"].ToString() != "")
                    sSF_OrderForm.Email = (string)dr["Email"];
                if (dr["Address"] != DBNull.Value && dr["Address"].ToString() != "")
                    sSF_OrderForm.Address = (string)dr["Address"];
                if (dr["PostCode"] != DBNull.Value && dr["PostCode"].ToString() != "")
                    sSF_OrderForm.PostCode = (string)dr["PostCode"];
                if (dr["Introduction"] != DBNull.Value && dr["Introduction"].ToString() != "")
                    sSF_OrderForm.Introduction = (string)dr["Introduction"];
                if (dr["AddDate"] != DBNull.Value && dr["AddDate"].ToString() != "")
                    sSF_OrderForm.AddDate = (DateTime)dr["AddDate"];
                if (dr["Junk"] != DBNull.Value && dr["Junk"].ToString() != "")
                    sSF_OrderForm.Junk = (int)dr["Junk"];
                if (dr["DeliveryCom"] != DBNull.Value && dr["DeliveryCom"].ToString() != "")
                    sSF_OrderForm.DeliveryCom = (string)dr["DeliveryCom"];
                if (dr["DeliveryNum"] != DBNull.Value && dr["DeliveryNum"].ToString() != "")
                    sSF_OrderForm.DeliveryNum = (string)dr["DeliveryNum"];
                if (dr["DeliveryPrice"] != DBNull.Value && dr["DeliveryPrice"].ToString() != "")
                    sSF_OrderForm.DeliveryPrice = (decimal)dr["DeliveryPrice"];
                if (dr["PostTime"] != DBNull.Value && dr["PostTime"].ToString() != "")
                    sSF_OrderForm.PostTime = (DateTime)dr["PostTime"];
                if (dr["Manager"] != DBNull.Value && dr["Manager"].ToString() != "")
                    sSF_OrderForm.Manager = (string)dr["Manager"];
                if (dr["UsIntroduction"] != DBNull.Value && dr["UsIntroduction"].ToString() != "")
                    sSF_OrderForm.UsIntroduction = (string)dr["UsIntroduction"];
                if (dr["CompanyId"] != DBNull.Value && dr["CompanyId"].ToString() != "")
                    sSF_OrderForm.CompanyId = (int)dr["CompanyId"];
                if (dr["Ip"] != DBNull.Value && dr["Ip"].ToString() != "")
                    sSF_OrderForm.Ip = (string)dr["Ip"];
                if (dr["IsUseInvoice"] != DBNull.Value && dr["IsUseInvoice"].ToString() != "")
                    sSF_OrderForm.IsUseInvoice = (int)dr["IsUseInvoice"];
                if (dr["InvoicesRise"] != DBNull.Value && dr["InvoicesRise"].ToString() != "")
                    sSF_OrderForm.InvoicesRise = (string)dr["InvoicesRise"];
                if (dr["ImpostMoney"] != DBNull.Value && dr["ImpostMoney"].ToString() != "")
                    sSF_OrderForm.ImpostMoney = (decimal)dr["ImpostMoney"];
                    // The extra indentation is layout only. These checks run for every row,
                    // whatever ImpostMoney held.
                    if (dr["ProGroupBuySecKillState"] != DBNull.Value && dr["ProGroupBuySecKillState"].ToString() != "")
                        sSF_OrderForm.ProGroupBuySecKillState = (int)dr["ProGroupBuySecKillState"];
                    if (dr["ZFState"] != DBNull.Value && dr["ZFState"].ToString() != "")
                        sSF_OrderForm.ZFState = (int)dr["ZFState"];
                    if (dr["EndState"] != DBNull.Value && dr["EndState"].ToString() != "")
                        sSF_OrderForm.EndState = (int)dr["EndState"];
                    if (dr["FHState"] != DBNull.Value && dr["FHState"].ToString() != "")
                        sSF_OrderForm.FHState = (int)dr["FHState"];
                    if (dr["YHType"] != DBNull.Value && dr["YHType"].ToString() != "")
                        sSF_OrderForm.YHType = (string)dr["YHType"];
                    if (dr["YHMoney"] != DBNull.Value && dr["YHMoney"].ToString() != "")
                        sSF_OrderForm.YHMoney = (decimal)dr["YHMoney"];
                    if (dr["JMoney"] != DBNull.Value && dr["JMoney"].ToString() != "")
                        sSF_OrderForm.JMoney = (decimal)dr["JMoney"];
                    if (dr["ProvinsId"] != DBNull.Value && dr["ProvinsId"].ToString() != "")
                        sSF_OrderForm.ProvinsId = (string)dr["ProvinsId"];
                    if (dr["CityId"] != DBNull.Value && dr["CityId"].ToString() != "")
                        sSF_OrderForm.CityId = (string)dr["CityId"];
                    if (dr["AreaId"] != DBNull.Value && dr["AreaId"].ToString() != "")
                        sSF_OrderForm.AreaId = (string)dr["AreaId"];
                    if (dr["ReTime"] != DBNull.Value && dr["ReTime"].ToString() != "")
                        sSF_OrderForm.ReTime = (int)dr["ReTime"]; 
            }
            // There is no try/catch here, so database or cast errors reach the caller without
            // being printed.
            return sSF_OrderForm;
        }
        #region"根据订单查询商品名称"
        /// <summary>
        /// 根据订单查询商品名称
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public static string ProductName(string orderId) {
            // Starts empty and is either replaced by a fixed message or filled with comma-joined
            // product names.
            string name = "";

            // The subquery collects the product numbers of the cart lines attached to this order,
            // and the outer query returns the name of each matching product. A product listed
            // twice in the cart appears once, because IN matches each SSF_Product row at most
            // once.
            string sql = "select ProName from SSF_Product where  Number in (select ProNumber from SSF_ShopCart where OderFormId=@OrderId)";
            // A null orderId is bound as an empty string, which matches only cart lines whose
            // OderFormId is empty.
            SqlParameter[] values = { new SqlParameter("@OrderId", orderId ?? "") };
            DataTable dt = DBHelper.GetDataSet(sql, values);
            // When no product row remains for the order (no cart lines, or the products were
            // removed), a fixed message string is returned in place of names.
            if (dt.Rows.Count == 0)
            {
                name = "该商品已不存！";
                return name;
            }
            else
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Each name is followed by a comma, including the last. Names are converted
                    // with ToString, so a null ProName contributes an empty string.
                    name += dr[0].ToString() + ",";

                }
                // Drops the trailing comma. Rows "A" and "B" build "A,B," which becomes "A,B". The
                // string is never empty here, since at least one row exists.
                name = name.Substring(0, name.Length - 1);
                return name;
            }

        }

        #endregion

        /// <summary>
        /// 导出所有
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource SearchSSF_OrderFormOutputList(int id)
        {
            // string.Format is given no placeholders, so it returns the concatenated text
            // unchanged. Because id is an int, only its digits enter the statement.
            string safeSql = string.Format("select * from SSF_OrderForm where Id =" + id);
                            
            // Paging is done in memory by PagedDataSource over the DataView of the whole result.
            // With a single Id lookup, that is at most one row and one page.
            PagedDataSource _page = new PagedDataSource();
           // SQLHelper.ExecuteDataset is a different helper from DBHelper and returns a DataSet.
           // Only its first table is bound.
           DataSet ds = SQLHelper.ExecuteDataset(safeSql);
           _page.DataSource = ds.Tables[0].DefaultView;
            _page.AllowPaging = true;
            _page.PageSize = 14;
            // CurrentPageIndex is zero-based in PagedDataSource, so 0 is the first page.
            _page.CurrentPageIndex = 0;
            return _page;

        }
        /// <summary>
        /// 返回一个SSF_OrderForm对象
        /// </summary>
        public static SSF_OrderForm GetSSF_OrderFormById(long id)
        {
            // Unlike the FormId lookups above, this one returns null when the Id does not exist.
            string safeSql = "SELECT * FROM SSF_OrderForm WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
                                           new SqlParameter("@Id",id)
                                        };

                // The Id is bound as a bigint parameter built from the long argument.
                DataTable dt = DBHelper.GetDataSet(safeSql, values);

                SSF_OrderForm sSF_OrderForm = new SSF_OrderForm();

                // An empty result returns null through the else branch. Callers such as
                // AddSSF_OrderForm pass that null on.
                if (dt.Rows.Count > 0)
                {
                    // Id is the table key, so at most one row is expected. The loop only shapes
                    // the code and fills one object.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Empty text is treated as missing, so a column holding "" leaves its
                        // property at the default rather than "".
                        if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                            sSF_OrderForm.Id = (long)dr["Id"];
                        if (dr["FormId"] != DBNull.Value && dr["FormId"].ToString() != "")
                            sSF_OrderForm.FormId = (string)dr["FormId"];
                        if (dr["State"] != DBNull.Value && dr["State"].ToString() != "")
                            sSF_OrderForm.State = (int)dr["State"];
                        if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                            sSF_OrderForm.UserId = (string)dr["UserId"];
                        if (dr["PayType"] != DBNull.Value && dr["PayType"].ToString() != "")
                            sSF_OrderForm.PayType = (int)dr["PayType"];
                        if (dr["PostType"] != DBNull.Value && dr["PostType"].ToString() != "")
                            sSF_OrderForm.PostType = (int)dr["PostType"];
                        if (dr["ProPrice"] != DBNull.Value && dr["ProPrice"].ToString() != "")
                            sSF_OrderForm.ProPrice = (decimal)dr["ProPrice"];
                        if (dr["PostPrice"] != DBNull.Value && dr["PostPrice"].ToString() != "")
                            sSF_OrderForm.PostPrice = (decimal)dr["PostPrice"];
                        if (dr["Price"] != DBNull.Value && dr["Price"].ToString() != "")
                            sSF_OrderForm.Price = (decimal)dr["Price"];
                        if (dr["GatherName"] != DBNull.Value && dr["GatherName"].ToString() != "")
                            sSF_OrderForm.GatherName = (string)dr["GatherName"];
                        if (dr["Telphone"] != DBNull.Value && dr["Telphone"].ToString() != "")
                            sSF_OrderForm.Telphone = (string)dr["Telphone"];
                        if (dr["Mobile"] != DBNull.Value && dr["Mobile"].ToString() != "")
                            sSF_OrderForm.Mobile = (string)dr["Mobile"];
                        if (dr["Email"] != DBNull.Value && dr["Email"].ToString() != "")
                            sSF_OrderForm.Email = (string)dr["Email"];
                        if (dr["Address"] != DBNull.Value && dr["Address"].ToString() != "")
                            sSF_OrderForm.Address = (string)dr["Address"];
                        if (dr["PostCode"] != DBNull.Value && dr["PostCode"].ToString() != "")
                            sSF_OrderForm.PostCode = (string)dr["PostCode"];
                        if (dr["Introduction"] != DBNull.Value && dr["Introduction"].ToString() != "")
                            sSF_OrderForm.Introduction = (string)dr["Introduction"];
                        if (dr["AddDate"] != DBNull.Value && dr["AddDate"].ToString() != "")
                            sSF_OrderForm.AddDate = (DateTime)dr["AddDate"];
                        if (dr["Junk"] != DBNull.Value && dr["Junk"].ToString() != "")
                            sSF_OrderForm.Junk = (int)dr["Junk"];
                        if (dr["DeliveryCom"] != DBNull.Value && dr["DeliveryCom"].ToString() != "")
                            sSF_OrderForm.DeliveryCom = (string)dr["DeliveryCom"];
                        if (dr["DeliveryNum"] != DBNull.Value && dr["DeliveryNum"].ToString() != "")
                            sSF_OrderForm.DeliveryNum = (string)dr["DeliveryNum"];
                        if (dr["DeliveryPrice"] != DBNull.Value && dr["DeliveryPrice"].ToString() != "")
                            sSF_OrderForm.DeliveryPrice = (decimal)dr["DeliveryPrice"];
                        if (dr["PostTime"] != DBNull.Value && dr["PostTime"].ToString() != "")
                            sSF_OrderForm.PostTime = (DateTime)dr["PostTime"];
                        if (dr["Manager"] != DBNull.Value && dr["Manager"].ToString() != "")
                            sSF_OrderForm.Manager = (string)dr["Manager"];
                        if (dr["UsIntroduction"] != DBNull.Value && dr["UsIntroduction"].ToString() != "")
                            sSF_OrderForm.UsIntroduction = (string)dr["UsIntroduction"];
                        if (dr["CompanyId"] != DBNull.Value && dr["CompanyId"].ToString() != "")
                            sSF_OrderForm.CompanyId = (int)dr["CompanyId"];
                        if (dr["Ip"] != DBNull.Value && dr["Ip"].ToString() != "")
                            sSF_OrderForm.Ip = (string)dr["Ip"];
                        if (dr["IsUseInvoice"] != DBNull.Value && dr["IsUseInvoice"].ToString() != "")
                            sSF_OrderForm.IsUseInvoice = (int)dr["IsUseInvoice"];
                        if (dr["InvoicesRise"] != DBNull.Value && dr["InvoicesRise"].ToString() != "")
                            sSF_OrderForm.InvoicesRise = (string)dr["InvoicesRise"];
                        if (dr["ImpostMoney"] != DBNull.Value && dr["ImpostMoney"].ToString() != "")
                            sSF_OrderForm.ImpostMoney = (decimal)dr["ImpostMoney"];
                        if (dr["ProGroupBuySecKillState"] != DBNull.Value && dr["ProGroupBuySecKillState"].ToString() != "")
                            sSF_OrderForm.ProGroupBuySecKillState = (int)dr["ProGroupBuySecKillState"];
                        if (dr["ZFState"] != DBNull.Value && dr["ZFState"].ToString() != "")
                            sSF_OrderForm.ZFState = (int)dr["ZFState"];
                        if (dr["EndState"] != DBNull.Value && dr["EndState"].ToString() != "")
                            sSF_OrderForm.EndState = (int)dr["EndState"];
                        if (dr["FHState"] != DBNull.Value && dr["FHState"].ToString() != "")
                            sSF_OrderForm.FHState = (int)dr["FHState"];
                        if (dr["YHType"] != DBNull.Value && dr["YHType"].ToString() != "")
                            sSF_OrderForm.YHType = (string)dr["YHType"];
                        if (dr["YHMoney"] != DBNull.Value && dr["YHMoney"].ToString() != "")
                            sSF_OrderForm.YHMoney = (decimal)dr["YHMoney"];
                        if (dr["JMoney"] != DBNull.Value && dr["JMoney"].ToString() != "")
                            sSF_OrderForm.JMoney = (decimal)dr["JMoney"];
                        if (dr["ProvinsId"] != DBNull.Value && dr["ProvinsId"].ToString() != "")
                            sSF_OrderForm.ProvinsId = (string)dr["ProvinsId"];
                        if (dr["CityId"] != DBNull.Value && dr["CityId"].ToString() != "")
                            sSF_OrderForm.CityId = (string)dr["CityId"];
                        if (dr["AreaId"] != DBNull.Value && dr["AreaId"].ToString() != "")
                            sSF_OrderForm.AreaId = (string)dr["AreaId"];
                        if (dr["ReTime"] != DBNull.Value && dr["ReTime"].ToString() != "")
                            sSF_OrderForm.ReTime = (int)dr["ReTime"]; 
                    }
                    // Returned from inside the row check, after the single expected row has been
                    // mapped.
                    return sSF_OrderForm;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                // Prints the message, then throws the same exception. A failed lookup is never
                // turned into a null return.
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 返回一个SSF_OrderForm对象
        /// </summary>
        public static SSF_OrderForm GetSSF_OrderFormByFormId(string formid)
        {
            // Exact match on FormId. If several orders share a FormId, all rows are mapped into
            // one object and the last one wins field by field.
            string safeSql = "SELECT * FROM SSF_OrderForm WHERE FormId = @FormId";
            try
            {
                // formid is passed without the ?? "" used elsewhere, so a null formid is sent as a
                // parameter with a null value.
                SqlParameter[] values = {
                                           new SqlParameter("@FormId",formid)
                                        };

                DataTable dt = DBHelper.GetDataSet(safeSql, values);

                SSF_OrderForm sSF_OrderForm = new SSF_OrderForm();

                // As in GetSSF_OrderFormById, an empty result gives null, not an empty object.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                            sSF_OrderForm.Id = (long)dr["Id"];
                        if (dr["FormId"] != DBNull.Value && dr["FormId"].ToString() != "")
                            sSF_OrderForm.FormId = (string)dr["FormId"];
                        if (dr["State"] != DBNull.Value && dr["State"].ToString() != "")
                            sSF_OrderForm.State = (int)dr["State"];
                        if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                            sSF_OrderForm.UserId = (string)dr["UserId"];
                        if (dr["PayType"] != DBNull.Value && dr["PayType"].ToString() != "")
                            sSF_OrderForm.PayType = (int)dr["PayType"];
                        if (dr["PostType"] != DBNull.Value && dr["PostType"].ToString() != "")
                            sSF_OrderForm.PostType = (int)dr["PostType"];
                        if (dr["ProPrice"] != DBNull.Value && dr["ProPrice"].ToString() != "")
                            sSF_OrderForm.ProPrice = (decimal)dr["ProPrice"];
                        if (dr["PostPrice"] != DBNull.Value && dr["PostPrice"].ToString() != "")
                            sSF_OrderForm.PostPrice = (decimal)dr["PostPrice"];
                        if (dr["Price"] != DBNull.Value && dr["Price"].ToString() != "")
                            sSF_OrderForm.Price = (decimal)dr["Price"];
                        if (dr["GatherName"] != DBNull.Value && dr["GatherName"].ToString() != "")
                            sSF_OrderForm.GatherName = (string)dr["GatherName"];
                        if (dr["Telphone"] != DBNull.Value && dr["Telphone"].ToString() != "")
                            sSF_OrderForm.Telphone = (string)dr["Telphone"];
                        if (dr["Mobile"] != DBNull.Value && dr["Mobile"].ToString() != "")
                            sSF_OrderForm.Mobile = (string)dr["Mobile"];
                        if (dr["Email"] != DBNull.Value && dr["Email"].ToString() != "")
                            sSF_OrderForm.Email = (string)dr["Email"];
                        if (dr["Address"] != DBNull.Value && dr["Address"].ToString() != "")
                            sSF_OrderForm.Address = (string)dr["Address"];
                        if (dr["PostCode"] != DBNull.Value && dr["PostCode"].ToString() != "")
                            sSF_OrderForm.PostCode = (string)dr["PostCode"];
                        if (dr["Introduction"] != DBNull.Value && dr["Introduction"].ToString() != "")
                            sSF_OrderForm.Introduction = (string)dr["Introduction"];
                        if (dr["AddDate"] != DBNull.Value && dr["AddDate"].ToString() != "")
                            sSF_OrderForm.AddDate = (DateTime)dr["AddDate"];
                        if (dr["Junk"] != DBNull.Value && dr["Junk"].ToString() != "")
                            sSF_OrderForm.Junk = (int)dr["Junk"];
                        if (dr["DeliveryCom"] != DBNull.Value && dr["DeliveryCom"].ToString() != "")
                            sSF_OrderForm.DeliveryCom = (string)dr["DeliveryCom"];
                        if (dr["DeliveryNum"] != DBNull.Value && dr["DeliveryNum"].ToString() != "")
                            sSF_OrderForm.DeliveryNum = (string)dr["DeliveryNum"];
                        if (dr["DeliveryPrice"] != DBNull.Value && dr["DeliveryPrice"].ToString() != "")
                            sSF_OrderForm.DeliveryPrice = (decimal)dr["DeliveryPrice"];
                        if (dr["PostTime"] != DBNull.Value && dr["PostTime"].ToString() != "")
                            sSF_OrderForm.PostTime = (DateTime)dr["PostTime"];
                        if (dr["Manager"] != DBNull.Value && dr["Manager"].ToString() != "")
                            sSF_OrderForm.Manager = (string)dr["Manager"];
                        if (dr["UsIntroduction"] != DBNull.Value && dr["UsIntroduction"].ToString() != "")
                            sSF_OrderForm.UsIntroduction = (string)dr["UsIntroduction"];
                        if (dr["CompanyId"] != DBNull.Value && dr["CompanyId"].ToString() != "")
                            sSF_OrderForm.CompanyId = (int)dr["CompanyId"];
                        if (dr["Ip"] != DBNull.Value && dr["Ip"].ToString() != "")
                            sSF_OrderForm.Ip = (string)dr["Ip"];
                        if (dr["IsUseInvoice"] != DBNull.Value && dr["IsUseInvoice"].ToString() != "")
                            sSF_OrderForm.IsUseInvoice = (int)dr["IsUseInvoice"];
                        if (dr["InvoicesRise"] != DBNull.Value && dr["InvoicesRise"].ToString() != "")
                            sSF_OrderForm.InvoicesRise = (string)dr["InvoicesRise"];
                        if (dr["ImpostMoney"] != DBNull.Value && dr["ImpostMoney"].ToString() != "")
                            sSF_OrderForm.ImpostMoney = (decimal)dr["ImpostMoney"];
                        if (dr["ProGroupBuySecKillState"] != DBNull.Value && dr["ProGroupBuySecKillState"].ToString() != "")
                            sSF_OrderForm.ProGroupBuySecKillState = (int)dr["ProGroupBuySecKillState"];
                        if (dr["ZFState"] != DBNull.Value && dr["ZFState"].ToString() != "")
                            sSF_OrderForm.ZFState = (int)dr["ZFState"];
                        if (dr["EndState"] != DBNull.Value && dr["EndState"].ToString() != "")
                            sSF_OrderForm.EndState = (int)dr["EndState"];
                        if (dr["FHState"] != DBNull.Value && dr["FHState"].ToString() != "")
                            sSF_OrderForm.FHState = (int)dr["FHState"];
                        if (dr["YHType"] != DBNull.Value && dr["YHType"].ToString() != "")
                            sSF_OrderForm.YHType = (string)dr["YHType"];
                        if (dr["YHMoney"] != DBNull.Value && dr["YHMoney"].ToString() != "")
                            sSF_OrderForm.YHMoney = (decimal)dr["YHMoney"];
                        if (dr["JMoney"] != DBNull.Value && dr["JMoney"].ToString() != "")
                            sSF_OrderForm.JMoney = (decimal)dr["JMoney"];
                        if (dr["ProvinsId"] != DBNull.Value && dr["ProvinsId"].ToString() != "")
                            sSF_OrderForm.ProvinsId = (string)dr["ProvinsId"];
                        if (dr["CityId"] != DBNull.Value && dr["CityId"].ToString() != "")
                            sSF_OrderForm.CityId = (string)dr["CityId"];
                        if (dr["AreaId"] != DBNull.Value && dr["AreaId"].ToString() != "")
                            sSF_OrderForm.AreaId = (string)dr["AreaId"];
                        if (dr["ReTime"] != DBNull.Value && dr["ReTime"].ToString() != "")
                            sSF_OrderForm.ReTime = (int)dr["ReTime"]; 
                    }
                    // The returned object carries values merged from every matching row, in the
                    // order GetDataSet returned them.
                    return sSF_OrderForm;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 读取sqllist
        /// </summary>
        public static List<DALTELIX.Models.SSF_OrderForm> GetSSF_OrderFormsBySql2(string safeSql)
        {
            // Returns List rather than IList, and builds a fresh object for each row, so values
            // never carry over from one row to the next.
            List<DALTELIX.Models.SSF_OrderForm> sSF_OrderForms = new List<DALTELIX.Models.SSF_OrderForm>();

            try
            {
                // safeSql runs as given, with no parameters. The caller's statement must select
                // every column read below, or the DataRow indexer throws ArgumentException.
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow dr in dt.Rows)
                {
                    SSF_OrderForm sSF_OrderForm = new SSF_OrderForm();
                    // From Id through Ip, only DBNull is skipped, so an empty string in a text
                    // column is kept as "". From IsUseInvoice on, empty values are skipped as in
                    // the other mappers.
                    if (dr["Id"] != DBNull.Value)
                        sSF_OrderForm.Id = (long)dr["Id"];
                    if (dr["FormId"] != DBNull.Value)
                        sSF_OrderForm.FormId = (string)dr["FormId"];
                    if (dr["State"] != DBNull.Value)
                        sSF_OrderForm.State = (int)dr["State"];
                    if (dr["UserId"] != DBNull.Value)
                        sSF_OrderForm.UserId = (string)dr["UserId"];
                    if (dr["PayType"] != DBNull.Value)
                        sSF_OrderForm.PayType = (int)dr["PayType"];
                    if (dr["PostType"] != DBNull.Value)
                        sSF_OrderForm.PostType = (int)dr["PostType"];
                    if (dr["ProPrice"] != DBNull.Value)
                        sSF_OrderForm.ProPrice = (decimal)dr["ProPrice"];
                    if (dr["PostPrice"] != DBNull.Value)
                        sSF_OrderForm.PostPrice = (decimal)dr["PostPrice"];
                    if (dr["Price"] != DBNull.Value)
                        sSF_OrderForm.Price = (decimal)dr["Price"];
                    if (dr["GatherName"] != DBNull.Value)
                        sSF_OrderForm.GatherName = (string)dr["GatherName"];
                    if (dr["Telphone"] != DBNull.Value)
                        sSF_OrderForm.Telphone = (string)dr["Telphone"];
                    if (dr["Mobile"] != DBNull.Value)
                        sSF_OrderForm.Mobile = (string)dr["Mobile"];
                    if (dr["Email"] != DBNull.Value)
                        sSF_OrderForm.Email = (string)dr["Email"];
                    if (dr["Address"] != DBNull.Value)
                        sSF_OrderForm.Address = (string)dr["Address"];
                    if (dr["PostCode"] != DBNull.Value)
                        sSF_OrderForm.PostCode = (string)dr["PostCode"];
                    if (dr["Introduction"] != DBNull.Value)
                        sSF_OrderForm.Introduction = (string)dr["Introduction"];
                    if (dr["AddDate"] != DBNull.Value)
                        sSF_OrderForm.AddDate = (DateTime)dr["AddDate"];
                    if (dr["Junk"] != DBNull.Value)
                        sSF_OrderForm.Junk = (int)dr["Junk"];
                    if (dr["DeliveryCom"] != DBNull.Value)
                        sSF_OrderForm.DeliveryCom = (string)dr["DeliveryCom"];
                    if (dr["DeliveryNum"] != DBNull.Value)
                        sSF_OrderForm.DeliveryNum = (string)dr["DeliveryNum"];
                    if (dr["DeliveryPrice"] != DBNull.Value)
                        sSF_OrderForm.DeliveryPrice = (decimal)dr["DeliveryPrice"];
                    if (dr["PostTime"] != DBNull.Value)
                        sSF_OrderForm.PostTime = (DateTime)dr["PostTime"];
                    if (dr["Manager"] != DBNull.Value)
                        sSF_OrderForm.Manager = (string)dr["Manager"];
                    if (dr["UsIntroduction"] != DBNull.Value)
                        sSF_OrderForm.UsIntroduction = (string)dr["UsIntroduction"];
                    if (dr["CompanyId"] != DBNull.Value)
                        sSF_OrderForm.CompanyId = (int)dr["CompanyId"];
                    if (dr["Ip"] != DBNull.Value)
                        sSF_OrderForm.Ip = (string)dr["Ip"];
                    // From here on, a column that renders as an empty string is also treated as
                    // missing.
                    if (dr["IsUseInvoice"] != DBNull.Value && dr["IsUseInvoice"].ToString() != "")
                        sSF_OrderForm.IsUseInvoice = (int)dr["IsUseInvoice"];
                    if (dr["InvoicesRise"] != DBNull.Value && dr["InvoicesRise"].ToString() != "")
                        sSF_OrderForm.InvoicesRise = (string)dr["InvoicesRise"];
                    if (dr["ImpostMoney"] != DBNull.Value && dr["ImpostMoney"].ToString() != "")
                        sSF_OrderForm.ImpostMoney = (decimal)dr["ImpostMoney"];
                    if (dr["ProGroupBuySecKillState"] != DBNull.Value && dr["ProGroupBuySecKillState"].ToString() != "")
                        sSF_OrderForm.ProGroupBuySecKillState = (int)dr["ProGroupBuySecKillState"];
                    if (dr["ZFState"] != DBNull.Value && dr["ZFState"].ToString() != "")
                        sSF_OrderForm.ZFState = (int)dr["ZFState"];
                    if (dr["EndState"] != DBNull.Value && dr["EndState"].ToString() != "")
                        sSF_OrderForm.EndState = (int)dr["EndState"];
                    if (dr["FHState"] != DBNull.Value && dr["FHState"].ToString() != "")
                        sSF_OrderForm.FHState = (int)dr["FHState"];
                    if (dr["YHType"] != DBNull.Value && dr["YHType"].ToString() != "")
                        sSF_OrderForm.YHType = (string)dr["YHType"];
                    if (dr["YHMoney"] != DBNull.Value && dr["YHMoney"].ToString() != "")
                        sSF_OrderForm.YHMoney = (decimal)dr["YHMoney"];
                    if (dr["JMoney"] != DBNull.Value && dr["JMoney"].ToString() != "")
                        sSF_OrderForm.JMoney = (decimal)dr["JMoney"];
                    if (dr["ProvinsId"] != DBNull.Value && dr["ProvinsId"].ToString() != "")
                        sSF_OrderForm.ProvinsId = (string)dr["ProvinsId"];
                    if (dr["CityId"] != DBNull.Value && dr["CityId"].ToString() != "")
                        sSF_OrderForm.CityId = (string)dr["CityId"];
                    if (dr["AreaId"] != DBNull.Value && dr["AreaId"].ToString() != "")
                        sSF_OrderForm.AreaId = (string)dr["AreaId"];
                    if (dr["ReTime"] != DBNull.Value && dr["ReTime"].ToString() != "")
                        sSF_OrderForm.ReTime = (int)dr["ReTime"]; 
                    // Each row yields its own object, so the list has exactly one entry per result
                    // row, in the statement's own order.
                    sSF_OrderForms.Add(sSF_OrderForm);
                }

                return sSF_OrderForms;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// 根据一条SQL返回SSF_OrderForm的列表对象
        /// </summary>
        public static IList<SSF_OrderForm> GetSSF_OrderFormsBySql(string safeSql)
        {
            // This is the public one-argument overload that single-string calls in this class bind
            // to. It treats both DBNull and empty strings as missing for every column.
            List<SSF_OrderForm> sSF_OrderForms = new List<SSF_OrderForm>();

            try
            {
                // The statement runs without parameters, so every value must already be in its
                // text.
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow dr in dt.Rows)
                {
                    // A new object per row keeps rows independent. Nothing leaks between list
                    // entries.
                    SSF_OrderForm sSF_OrderForm = new SSF_OrderForm();
                    // Unlike GetSSF_OrderFormsBySql2, an empty Id, FormId or other text column
                    // here leaves the property unset rather than "".
                    if (dr["Id"] != DBNull.Value && dr["Id"].ToString() != "")
                        sSF_OrderForm.Id = (long)dr["Id"];
                    if (dr["FormId"] != DBNull.Value && dr["FormId"].ToString() != "")
                        sSF_OrderForm.FormId = (string)dr["FormId"];
                    if (dr["State"] != DBNull.Value && dr["State"].ToString() != "")
                        sSF_OrderForm.State = (int)dr["State"];
                    if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                        sSF_OrderForm.UserId = (string)dr["UserId"];
                    if (dr["PayType"] != DBNull.Value && dr["PayType"].ToString() != "")
                        sSF_OrderForm.PayType = (int)dr["PayType"];
                    if (dr["PostType"] != DBNull.Value && dr["PostType"].ToString() != "")
                        sSF_OrderForm.PostType = (int)dr["PostType"];
                    if (dr["ProPrice"] != DBNull.Value && dr["ProPrice"].ToString() != "")
                        sSF_OrderForm.ProPrice = (decimal)dr["ProPrice"];
                    if (dr["PostPrice"] != DBNull.Value && dr["PostPrice"].ToString() != "")
                        sSF_OrderForm.PostPrice = (decimal)dr["PostPrice"];
                    if (dr["Price"] != DBNull.Value && dr["Price"].ToString() != "")
                        sSF_OrderForm.Price = (decimal)dr["Price"];
                    if (dr["GatherName"] != DBNull.Value && dr["GatherName"].ToString() != "")
                        sSF_OrderForm.GatherName = (string)dr["GatherName"];
                    if (dr["Telphone"] != DBNull.Value && dr["Telphone"].ToString() != "")
                        sSF_OrderForm.Telphone = (string)dr["Telphone"];
                    if (dr["Mobile"] != DBNull.Value && dr["Mobile"].ToString() != "")
                        sSF_OrderForm.Mobile = (string)dr["Mobile"];
                    if (dr["Email"] != DBNull.Value && dr["Email"].ToString() != "")
                        sSF_OrderForm.Email = (string)dr["Email"];
                    if (dr["Address"] != DBNull.Value && dr["Address"].ToString() != "")
                        sSF_OrderForm.Address = (string)dr["Address"];
                    if (dr["PostCode"] != DBNull.Value && dr["PostCode"].ToString() != "")
                        sSF_OrderForm.PostCode = (string)dr["PostCode"];
                    if (dr["Introduction"] != DBNull.Value && dr["Introduction"].ToString() != "")
                        sSF_OrderForm.Introduction = (string)dr["Introduction"];
                    if (dr["AddDate"] != DBNull.Value && dr["AddDate"].ToString() != "")
                        sSF_OrderForm.AddDate = (DateTime)dr["AddDate"];
                    if (dr["Junk"] != DBNull.Value && dr["Junk"].ToString() != "")
                        sSF_OrderForm.Junk = (int)dr["Junk"];
                    if (dr["DeliveryCom"] != DBNull.Value && dr["DeliveryCom"].ToString() != "")
                        sSF_OrderForm.DeliveryCom = (string)dr["DeliveryCom"];
                    if (dr["DeliveryNum"] != DBNull.Value && dr["DeliveryNum"].ToString() != "")
                        sSF_OrderForm.DeliveryNum = (string)dr["DeliveryNum"];
                    if (dr["DeliveryPrice"] != DBNull.Value && dr["DeliveryPrice"].ToString() != "")
                        sSF_OrderForm.DeliveryPrice = (decimal)dr["DeliveryPrice"];
                    if (dr["PostTime"] != DBNull.Value && dr["PostTime"].ToString() != "")
                        sSF_OrderForm.PostTime = (DateTime)dr["PostTime"];
                    if (dr["Manager"] != DBNull.Value && dr["Manager"].ToString() != "")
                        sSF_OrderForm.Manager = (string)dr["Manager"];
                    if (dr["UsIntroduction"] != DBNull.Value && dr["UsIntroduction"].ToString() != "")
                        sSF_OrderForm.UsIntroduction = (string)dr["UsIntroduction"];
                    if (dr["CompanyId"] != DBNull.Value && dr["CompanyId"].ToString() != "")
                        sSF_OrderForm.CompanyId = (int)dr["CompanyId"];
                    if (dr["Ip"] != DBNull.Value && dr["Ip"].ToString() != "")
                        sSF_OrderForm.Ip = (string)dr["Ip"];
                    if (dr["IsUseInvoice"] != DBNull.Value && dr["IsUseInvoice"].ToString() != "")
                        sSF_OrderForm.IsUseInvoice = (int)dr["IsUseInvoice"];
                    if (dr["InvoicesRise"] != DBNull.Value && dr["InvoicesRise"].ToString() != "")
                        sSF_OrderForm.InvoicesRise = (string)dr["InvoicesRise"];
                    if (dr["ImpostMoney"] != DBNull.Value && dr["ImpostMoney"].ToString() != "")
                        sSF_OrderForm.ImpostMoney = (decimal)dr["ImpostMoney"];
                    if (dr["ProGroupBuySecKillState"] != DBNull.Value && dr["ProGroupBuySecKillState"].ToString() != "")
                        sSF_OrderForm.ProGroupBuySecKillState = (int)dr["ProGroupBuySecKillState"];
                    if (dr["ZFState"] != DBNull.Value && dr["ZFState"].ToString() != "")
                        sSF_OrderForm.ZFState = (int)dr["ZFState"];
                    if (dr["EndState"] != DBNull.Value && dr["EndState"].ToString() != "")
                        sSF_OrderForm.EndState = (int)dr["EndState"];
                    if (dr["FHState"] != DBNull.Value && dr["FHState"].ToString() != "")
                        sSF_OrderForm.FHState = (int)dr["FHState"];
                    if (dr["YHType"] != DBNull.Value && dr["YHType"].ToString() != "")
                        sSF_OrderForm.YHType = (string)dr["YHType"];
                    if (dr["YHMoney"] != DBNull.Value && dr["YHMoney"].ToString() != "")
                        sSF_OrderForm.YHMoney = (decimal)dr["YHMoney"];
                    if (dr["JMoney"] != DBNull.Value && dr["JMoney"].ToString() != "")
                        sSF_OrderForm.JMoney = (decimal)dr["JMoney"];
                    if (dr["ProvinsId"] != DBNull.Value && dr["ProvinsId"].ToString() != "")
                        sSF_OrderForm.ProvinsId = (string)dr["ProvinsId"];
                    if (dr["CityId"] != DBNull.Value && dr["CityId"].ToString() != "")
                        sSF_OrderForm.CityId = (string)dr["CityId"];
                    if (dr["AreaId"] != DBNull.Value && dr["AreaId"].ToString() != "")
                        sSF_OrderForm.AreaId = (string)dr["AreaId"];
                    if (dr["ReTime"] != DBNull.Value && dr["ReTime"].ToString() != "")
                        sSF_OrderForm.ReTime = (int)dr["ReTime"]; 
                    sSF_OrderForms.Add(sSF_OrderForm);
                }

                // An empty result gives an empty list, never null.
                return sSF_OrderForms;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 根据一条SQL返回SSF_OrderForm对象
        /// </summary>
        public static  SSF_OrderForm GetSSF_OrderFormsBySqlOne(string safeSql)
        {
            // Returns the first row of the caller's statement or null. Which row counts as first
            // depends entirely on that statement's ORDER BY.
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                // No rows gives null, matching GetSSF_OrderFormById and GetSSF_OrderFormByFormId
                // rather than the empty-object lookups.
                if (dt.Rows.Count > 0)
                {
                    // Any rows after the first are ignored.
                    DataRow dr = dt.Rows[0];
                    SSF_OrderForm sSF_OrderForm = new SSF_OrderForm();
                    // For Id through Ip only DBNull is skipped, as in GetSSF_OrderFormsBySql2. An
                    // empty text value is copied as "".
                    if (dr["Id"] != DBNull.Value)
                        sSF_OrderForm.Id = (long)dr["Id"];
                    if (dr["FormId"] != DBNull.Value)
                        sSF_OrderForm.FormId = (string)dr["FormId"];
                    if (dr["State"] != DBNull.Value)
                        sSF_OrderForm.State = (int)dr["State"];
                    if (dr["UserId"] != DBNull.Value)
                        sSF_OrderForm.UserId = (string)dr["UserId"];
                    if (dr["PayType"] != DBNull.Value)
                        sSF_OrderForm.PayType = (int)dr["PayType"];
                    if (dr["PostType"] != DBNull.Value)
                        sSF_OrderForm.PostType = (int)dr["PostType"];
                    if (dr["ProPrice"] != DBNull.Value)
                        sSF_OrderForm.ProPrice = (decimal)dr["ProPrice"];
                    if (dr["PostPrice"] != DBNull.Value)
                        sSF_OrderForm.PostPrice = (decimal)dr["PostPrice"];
                    if (dr["Price"] != DBNull.Value)
                        sSF_OrderForm.Price = (decimal)dr["Price"];
                    if (dr["GatherName"] != DBNull.Value)
                        sSF_OrderForm.GatherName = (string)dr["GatherName"];
                    if (dr["Telphone"] != DBNull.Value)
                        sSF_OrderForm.Telphone = (string)dr["Telphone"];
                    if (dr["Mobile"] != DBNull.Value)
                        sSF_OrderForm.Mobile = (string)dr["Mobile"];
                    if (dr["Email"] != DBNull.Value)
                        sSF_OrderForm.Email = (string)dr["Email"];
                    if (dr["Address"] != DBNull.Value)
                        sSF_OrderForm.Address = (string)dr["Address"];
                    if (dr["PostCode"] != DBNull.Value)
                        sSF_OrderForm.PostCode = (string)dr["PostCode"];
                    if (dr["Introduction"] != DBNull.Value)
                        sSF_OrderForm.Introduction = (string)dr["Introduction"];
                    if (dr["AddDate"] != DBNull.Value)
                        sSF_OrderForm.AddDate = (DateTime)dr["AddDate"];
                    if (dr["Junk"] != DBNull.Value)
                        sSF_OrderForm.Junk = (int)dr["Junk"];
                    if (dr["DeliveryCom"] != DBNull.Value)
                        sSF_OrderForm.DeliveryCom = (string)dr["DeliveryCom"];
                    if (dr["DeliveryNum"] != DBNull.Value)
                        sSF_OrderForm.DeliveryNum = (string)dr["DeliveryNum"];
                    if (dr["DeliveryPrice"] != DBNull.Value)
                        sSF_OrderForm.DeliveryPrice = (decimal)dr["DeliveryPrice"];
                    if (dr["PostTime"] != DBNull.Value)
                        sSF_OrderForm.PostTime = (DateTime)dr["PostTime"];
                    if (dr["Manager"] != DBNull.Value)
                        sSF_OrderForm.Manager = (string)dr["Manager"];
                    if (dr["UsIntroduction"] != DBNull.Value)
                        sSF_OrderForm.UsIntroduction = (string)dr["UsIntroduction"];
                    if (dr["CompanyId"] != DBNull.Value)
                        sSF_OrderForm.CompanyId = (int)dr["CompanyId"];
                    if (dr["Ip"] != DBNull.Value)
                        sSF_OrderForm.Ip = (string)dr["Ip"];
                    if (dr["IsUseInvoice"] != DBNull.Value && dr["IsUseInvoice"].ToString() != "")
                        sSF_OrderForm.IsUseInvoice = (int)dr["IsUseInvoice"];
                    if (dr["InvoicesRise"] != DBNull.Value && dr["InvoicesRise"].ToString() != "")
                        sSF_OrderForm.InvoicesRise = (string)dr["InvoicesRise"];
                    if (dr["ImpostMoney"] != DBNull.Value && dr["ImpostMoney"].ToString() != "")
                        sSF_OrderForm.ImpostMoney = (decimal)dr["ImpostMoney"];
                    if (dr["ProGroupBuySecKillState"] != DBNull.Value && dr["ProGroupBuySecKillState"].ToString() != "")
                        sSF_OrderForm.ProGroupBuySecKillState = (int)dr["ProGroupBuySecKillState"];
                    if (dr["ZFState"] != DBNull.Value && dr["ZFState"].ToString() != "")
                        sSF_OrderForm.ZFState = (int)dr["ZFState"];
                    if (dr["EndState"] != DBNull.Value && dr["EndState"].ToString() != "")
                        sSF_OrderForm.EndState = (int)dr["EndState"];
                    if (dr["FHState"] != DBNull.Value && dr["FHState"].ToString() != "")
                        sSF_OrderForm.FHState = (int)dr["FHState"];
                    if (dr["YHType"] != DBNull.Value && dr["YHType"].ToString() != "")
                        sSF_OrderForm.YHType = (string)dr["YHType"];
                    if (dr["YHMoney"] != DBNull.Value && dr["YHMoney"].ToString() != "")
                        sSF_OrderForm.YHMoney = (decimal)dr["YHMoney"];
                    if (dr["JMoney"] != DBNull.Value && dr["JMoney"].ToString() != "")
                        sSF_OrderForm.JMoney = (decimal)dr["JMoney"];
                    if (dr["ProvinsId"] != DBNull.Value && dr["ProvinsId"].ToString() != "")
                        sSF_OrderForm.ProvinsId = (string)dr["ProvinsId"];
                    if (dr["CityId"] != DBNull.Value && dr["CityId"].ToString() != "")
                        sSF_OrderForm.CityId = (string)dr["CityId"];
                    if (dr["AreaId"] != DBNull.Value && dr["AreaId"].ToString() != "")
                        sSF_OrderForm.AreaId = (string)dr["AreaId"];
                    if (dr["ReTime"] != DBNull.Value && dr["ReTime"].ToString() != "")
                        sSF_OrderForm.ReTime = (int)dr["ReTime"];
                    // Returned directly from inside the row check.
                    return sSF_OrderForm;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// Runs the caller's SQL text as is. GetScalar1 returns a string (GetAllPrices stores it in
        /// one), so ToString hands that string back unchanged. A null result would throw
        /// NullReferenceException.
        /// </summary>
        public static string returnPayType(string sql)
        {
            return DBHelper.GetScalar1(sql).ToString();
        }
        /// <summary>
        /// Takes parameters and serves every parameterised list query in this class. Its
        /// string-only calls bind to the public overload instead, so it always receives parameters
        /// in practice.
        /// </summary>
        private static IList<SSF_OrderForm> GetSSF_OrderFormsBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_OrderForm> sSF_OrderForms = new List<SSF_OrderForm>();

            try
            {
                // Parameters are passed with the text, so the placeholders built by the search
                // methods are bound by name here.
                DataTable dt = DBHelper.GetDataSet(sql, values);

                foreach (DataRow dr in dt.Rows)
                {
                    SSF_OrderForm sSF_OrderForm = new SSF_OrderForm();
                    // Id through Ip skip only DBNull, so empty text is kept as "". The remaining
                    // columns also skip empty strings.
                    if (dr["Id"] != DBNull.Value)
                        sSF_OrderForm.Id = (long)dr["Id"];
                    if (dr["FormId"] != DBNull.Value)
                        sSF_OrderForm.FormId = (string)dr["FormId"];
                    if (dr["State"] != DBNull.Value)
                        sSF_OrderForm.State = (int)dr["State"];
                    if (dr["UserId"] != DBNull.Value)
                        sSF_OrderForm.UserId = (string)dr["UserId"];
                    if (dr["PayType"] != DBNull.Value)
                        sSF_OrderForm.PayType = (int)dr["PayType"];
                    if (dr["PostType"] != DBNull.Value)
                        sSF_OrderForm.PostType = (int)dr["PostType"];
                    if (dr["ProPrice"] != DBNull.Value)
                        sSF_OrderForm.ProPrice = (decimal)dr["ProPrice"];
                    if (dr["PostPrice"] != DBNull.Value)
                        sSF_OrderForm.PostPrice = (decimal)dr["PostPrice"];
                    if (dr["Price"] != DBNull.Value)
                        sSF_OrderForm.Price = (decimal)dr["Price"];
                    if (dr["GatherName"] != DBNull.Value)
                        sSF_OrderForm.GatherName = (string)dr["GatherName"];
                    if (dr["Telphone"] != DBNull.Value)
                        sSF_OrderForm.Telphone = (string)dr["Telphone"];
                    if (dr["Mobile"] != DBNull.Value)
                        sSF_OrderForm.Mobile = (string)dr["Mobile"];
                    if (dr["Email"] != DBNull.Value)
                        sSF_OrderForm.Email = (string)dr["Email"];
                    if (dr["Address"] != DBNull.Value)
                        sSF_OrderForm.Address = (string)dr["Address"];
                    if (dr["PostCode"] != DBNull.Value)
                        sSF_OrderForm.PostCode = (string)dr["PostCode"];
                    if (dr["Introduction"] != DBNull.Value)
                        sSF_OrderForm.Introduction = (string)dr["Introduction"];
                    if (dr["AddDate"] != DBNull.Value)
                        sSF_OrderForm.AddDate = (DateTime)dr["AddDate"];
                    if (dr["Junk"] != DBNull.Value)
                        sSF_OrderForm.Junk = (int)dr["Junk"];
                    if (dr["DeliveryCom"] != DBNull.Value)
                        sSF_OrderForm.DeliveryCom = (string)dr["DeliveryCom"];
                    if (dr["DeliveryNum"] != DBNull.Value)
                        sSF_OrderForm.DeliveryNum = (string)dr["DeliveryNum"];
                    if (dr["DeliveryPrice"] != DBNull.Value)
                        sSF_OrderForm.DeliveryPrice = (decimal)dr["DeliveryPrice"];
                    if (dr["PostTime"] != DBNull.Value)
                        sSF_OrderForm.PostTime = (DateTime)dr["PostTime"];
                    if (dr["Manager"] != DBNull.Value)
                        sSF_OrderForm.Manager = (string)dr["Manager"];
                    if (dr["UsIntroduction"] != DBNull.Value)
                        sSF_OrderForm.UsIntroduction = (string)dr["UsIntroduction"];
                    if (dr["CompanyId"] != DBNull.Value)
                        sSF_OrderForm.CompanyId = (int)dr["CompanyId"];
                    if (dr["Ip"] != DBNull.Value)
                        sSF_OrderForm.Ip = (string)dr["Ip"];
                    if (dr["IsUseInvoice"] != DBNull.Value && dr["IsUseInvoice"].ToString() != "")
                        sSF_OrderForm.IsUseInvoice = (int)dr["IsUseInvoice"];
                    if (dr["InvoicesRise"] != DBNull.Value && dr["InvoicesRise"].ToString() != "")
                        sSF_OrderForm.InvoicesRise = (string)dr["InvoicesRise"];
                    if (dr["ImpostMoney"] != DBNull.Value && dr["ImpostMoney"].ToString() != "")
                        sSF_OrderForm.ImpostMoney = (decimal)dr["ImpostMoney"];
                    // Unlike the other mappers, the region columns are read before
                    // ProGroupBuySecKillState and the state columns. Each column is read on its
                    // own, so the order does not change the result.
                    if (dr["ProvinsId"] != DBNull.Value && dr["ProvinsId"].ToString() != "")
                        sSF_OrderForm.ProvinsId = (string)dr["ProvinsId"];
                    if (dr["CityId"] != DBNull.Value && dr["CityId"].ToString() != "")
                        sSF_OrderForm.CityId = (string)dr["CityId"];
                    if (dr["AreaId"] != DBNull.Value && dr["AreaId"].ToString() != "")
                        sSF_OrderForm.AreaId = (string)dr["AreaId"];
                    if (dr["ReTime"] != DBNull.Value && dr["ReTime"].ToString() != "")
                        sSF_OrderForm.ReTime = (int)dr["ReTime"]; 
                    if (dr["ProGroupBuySecKillState"] != DBNull.Value && dr["ProGroupBuySecKillState"].ToString() != "")
                        sSF_OrderForm.ProGroupBuySecKillState = (int)dr["ProGroupBuySecKillState"];
                    if (dr["ZFState"] != DBNull.Value && dr["ZFState"].ToString() != "")
                        sSF_OrderForm.ZFState = (int)dr["ZFState"];
                    if (dr["EndState"] != DBNull.Value && dr["EndState"].ToString() != "")
                        sSF_OrderForm.EndState = (int)dr["EndState"];
                    if (dr["FHState"] != DBNull.Value && dr["FHState"].ToString() != "")
                        sSF_OrderForm.FHState = (int)dr["FHState"];
                    if (dr["YHType"] != DBNull.Value && dr["YHType"].ToString() != "")
                        sSF_OrderForm.YHType = (string)dr["YHType"];
                    if (dr["YHMoney"] != DBNull.Value && dr["YHMoney"].ToString() != "")
                        sSF_OrderForm.YHMoney = (decimal)dr["YHMoney"];
                    if (dr["JMoney"] != DBNull.Value && dr["JMoney"].ToString() != "")
                        sSF_OrderForm.JMoney = (decimal)dr["JMoney"];
                    // One new object per row. The list follows the row order of the statement.
                    sSF_OrderForms.Add(sSF_OrderForm);
                }

                return sSF_OrderForms;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 获取单表所有记录，按添加日期排序
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_OrderFormList(int currentpage) 
        {
            // Loads the whole table, newest first, and lets PagedDataSource cut out one page of 14
            // in memory. currentpage is zero-based here, unlike the 1-based paging in
            // GetAllSSF_OrderFormsOnlyState.
            string safeSql = "SELECT * FROM SSF_OrderForm order by AddDate desc";
            PagedDataSource _page = new PagedDataSource();
            DataSet ds = SQLHelper.ExecuteDataset(safeSql);
            // DefaultView gives PagedDataSource an enumerable view over the rows.
            _page.DataSource = ds.Tables[0].DefaultView;
            _page.AllowPaging = true;
            _page.PageSize = 14;
            _page.CurrentPageIndex = currentpage;
            return _page;
			
        }

        /// <summary>
        /// 获取单表所有记录，按添加日期排序
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_OrderFormList1(int currentpage,int paytype)
        {
            // paytype is an int, so string.Format writes only its digits. Only orders with that
            // PayType and State=0 are listed, newest first.
            string safeSql = string.Format("SELECT * FROM SSF_OrderForm where PayType={0} and State=0 order by AddDate desc",paytype);
            PagedDataSource _page = new PagedDataSource();
            DataSet ds = SQLHelper.ExecuteDataset(safeSql);
            _page.DataSource = ds.Tables[0].DefaultView;
            _page.AllowPaging = true;
            _page.PageSize = 14;
            _page.CurrentPageIndex = currentpage;
            // Same in-memory paging: 14 rows per page, zero-based page index.
            return _page;

        }

        /// <summary>
        /// 检索->已付款
        /// </summary>
        /// <param name="currentpage"></param>
        /// <param name="paytype"></param>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_OrderFormList2(int currentpage, int paytype)
        {
            // The condition depends on the order's pay type. Orders using the given PayType need
            // State=2, while orders with any other PayType need State=0. The same int is passed
            // for both placeholders.
            string safeSql = string.Format("SELECT * FROM SSF_OrderForm where (PayType={0} and State=2) or (PayType<>{1} and State=0) order by AddDate desc", paytype, paytype);
            PagedDataSource _page = new PagedDataSource();
            DataSet ds = SQLHelper.ExecuteDataset(safeSql);
            _page.DataSource = ds.Tables[0].DefaultView;
            _page.AllowPaging = true;
            _page.PageSize = 14;
            _page.CurrentPageIndex = currentpage;
            return _page;

        }
        /// <summary>
        /// 检索->等待付款
        /// </summary>
        /// <param name="currentpage"></param>
        /// <param name="paytype"></param>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_OrderFormList3(int currentpage, int paytype)
        {
            // The mirror of the previous method. Orders with the given PayType need State=1, while
            // any other PayType needs State=2.
            string safeSql = string.Format("SELECT * FROM SSF_OrderForm where (PayType={0} and State=1) or (PayType<>{1} and State=2) order by AddDate desc", paytype, paytype);
            PagedDataSource _page = new PagedDataSource();
            DataSet ds = SQLHelper.ExecuteDataset(safeSql);
            _page.DataSource = ds.Tables[0].DefaultView;
            _page.AllowPaging = true;
            _page.PageSize = 14;
            _page.CurrentPageIndex = currentpage;
            return _page;

        }


        /// <summary>
        /// 导出首页
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource SearchSSF_OrderFormOutputList(string starDate, string endDate)
        {
            // Starts as an inclusive AddDate range. The checks below can replace the whole
            // statement, and the last one that applies wins.
            string safeSql = "select * from SSF_OrderForm where AddDate between @StarDate and  @EndDate";
            // Null dates are bound as empty strings. These parameters are passed even when a later
            // branch replaces the statement with one that does not mention them.
            SqlParameter[] values = {
                                       new SqlParameter("@StarDate",starDate ?? ""),
                                       new SqlParameter("@EndDate",endDate ?? "")
                                    };
            // Equal start and end values switch to "same calendar day as the server's current
            // date" via datediff(day, ..., getdate())=0. starDate must not be null, because Equals
            // is called on it.
            if (starDate.Equals(endDate)) {
                  safeSql = string.Format("SELECT * FROM SSF_OrderForm WHERE datediff(day,AddDate,getdate())=0");
            }
            // An empty starDate lists every order. With both dates empty, the equality branch
            // fires first and is then overridden here, so the result is all orders, not today's.
            if (starDate == "")
            {
              safeSql = "select * from SSF_OrderForm";
            }
            #region"本月，年"
            // starDate "month" selects orders whose AddDate falls in the server's current calendar
            // month. If endDate is also "month", the equality branch fires first, and this branch
            // then overrides it.
            if (starDate == "month") {
                safeSql = string.Format("SELECT * FROM SSF_OrderForm WHERE datediff(month,AddDate,getdate())=0");
            }
            // starDate "year" selects the server's current calendar year.
            if (starDate == "year")
            {
                safeSql = string.Format("SELECT * FROM SSF_OrderForm WHERE datediff(year,AddDate,getdate())=0");
            }
            #endregion
            PagedDataSource _page = new PagedDataSource();
            // Uses DBHelper.GetDataSet, which returns a DataTable, unlike the SQLHelper-based
            // pages above.
            DataTable dt = DBHelper.GetDataSet(safeSql, values);
            _page.DataSource = dt.DefaultView;
            _page.AllowPaging = true;
            _page.PageSize = 14;
            // Always the first page. Callers move pages on the returned object.
            _page.CurrentPageIndex = 0;
            return _page;

        }

    
        /// <summary>
        /// 检索订单信息
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource SearchSSF_OrderFormconList(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk,int proGroupBuySecKillState)
        {

            // "where 1=1" lets every later filter be appended as " and ..." without tracking
            // whether it is the first one.
            string safeSql ="select * from SSF_OrderForm where 1=1 ";
            

            #region 搜索条件拼接
            // junk 1 keeps only orders with EndState=2. Every other value excludes them, so each
            // call sees either those orders or the rest, never both.
            if (junk == 1)
            {
                safeSql += " and EndState=2 ";
            }
            else
            {
                safeSql += " and  EndState<>2 ";
            }

            // type picks at most one fixed state filter, since each value matches one branch. A
            // value with no branch (0, or above 10) adds no state filter.
            if (type == 8)
            {
                safeSql += " and ZFState=0 and FHState=0 and EndState=0"; 
            }
            if (type == 1)
            {
                safeSql += " and FHState=2 and EndState=0";
            }
            if (type == 2)
            {
                safeSql += " and ZFState=1 and EndState=0";
            }
            if (type == 3)
            {
                safeSql += " and FHState=1 and EndState=0";
            }
            // Orders with EndState=1 are selected regardless of ZFState and FHState.
            if (type == 4)//已完成
            {
                safeSql += " and EndState=1";
            }
            if (type == 5)
            {
                safeSql += " and ZFState=2 and EndState=0";
            }
            if (type == 6)
            {
                safeSql += " and State=6";
            }
            if (type == 7)
            {
                safeSql += " and State=7";
            }
            // Types 9 and 10 test one column without the EndState=0 guard that types 1, 2, 3 and 5
            // carry.
            if (type == 9)
            {
                safeSql += " and ZFState=2";
            }
            if (type == 10)
            {
                safeSql += " and FHState=2";
            }
            // Here 6 selects ProGroupBuySecKillState=1 and 7 selects 2.
            // GetSSF_OrderFormListByCondition uses 1 and 2 for the same filters, so callers must
            // pass the code that belongs to each method.
            if (proGroupBuySecKillState == 6)
            {
                safeSql += " and ProGroupBuySecKillState=1";
            }
            if (proGroupBuySecKillState == 7)
            {
                safeSql += " and ProGroupBuySecKillState=2";
            }
            
            // Collects one parameter per placeholder added below. Every name is used at most once
            // per call, because statetype can match only one of its two branches.
            List<SqlParameter> values = new List<SqlParameter>();
            // A null filter passes the != "" test and is then bound as "" by the ?? below. LIKE
            // '%' + '' + '%' then matches every non-null UserId. So a null value widens the
            // search, but an empty string skips the filter entirely.
            if (userId != "")
            {
                safeSql += " and UserId like '%' + @UserId + '%'";
                values.Add(new SqlParameter("@UserId", userId ?? ""));
            }
            if (orderId != "")
            {
                safeSql += " and FormId like '%' + @FormId + '%'";
                values.Add(new SqlParameter("@FormId", orderId ?? ""));
            }
            // The date range applies only when both ends are given. A single date is ignored.
            if (btime != "" && etime != "")
            {
                safeSql += " and AddDate between @BTime and @ETime";
                values.Add(new SqlParameter("@BTime", btime ?? ""));
                values.Add(new SqlParameter("@ETime", etime ?? ""));
            }
            // statetype "0" keeps orders whose PayType equals statetypeid, and "1" keeps the rest.
            // Any other statetype ignores statetypeid.
            if (statetype == "0")
            {
                safeSql += " and PayType=@StateTypeId";
                values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
            }
            if (statetype == "1")
            {
                safeSql += " and PayType<>@StateTypeId";
                values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
            }
            // statelist is compared to State as a bound value, so SQL Server converts it to the
            // column type. This differs from GetSSF_OrderFormListByCondition, which treats "y" and
            // "n" as codes.
            if (statelist != "")
            {
                safeSql += " and State=@StateList";
                values.Add(new SqlParameter("@StateList", statelist ?? ""));
            }
            if (companyid != "")
            {
                safeSql += " and CompanyId=@CompanyId";
                values.Add(new SqlParameter("@CompanyId", companyid ?? ""));
            }
            if (paytype != "")
            {
                safeSql += " and PayType=@PayType";
                values.Add(new SqlParameter("@PayType", paytype ?? ""));
            }
            if (posttype != "")
            {
                safeSql += " and PostType=@PostType";
                values.Add(new SqlParameter("@PostType", posttype ?? ""));
            }
            if (name != "")
            {
                safeSql += " and GatherName like '%' + @GatherName + '%'";
                values.Add(new SqlParameter("@GatherName", name ?? ""));
            }
            // One @Phone parameter is referenced twice, so a match in either Telphone or Mobile
            // keeps the row.
            if (phone != "")
            {
                safeSql += " and (Telphone like '%' + @Phone + '%' or Mobile like '%' + @Phone + '%')";
                values.Add(new SqlParameter("@Phone", phone ?? ""));
            }
            if (address != "")
            {
                safeSql += " and Address like '%' + @Address + '%'";
                values.Add(new SqlParameter("@Address", address ?? ""));
            }
            if (ddip != "")
            {
                safeSql += " and Ip like '%' + @Ip + '%'";
                values.Add(new SqlParameter("@Ip", ddip ?? ""));
            }
            // Newest first. PagedDataSource slices pages from this order.
            safeSql += " order by AddDate desc";
            #endregion
             PagedDataSource _page = new PagedDataSource();

           // The whole filtered result is loaded. currentpage is the zero-based PagedDataSource
           // index, and pages hold 14 rows.
           DataTable dt = DBHelper.GetDataSet(safeSql, values.ToArray());
            _page.DataSource = dt.DefaultView;
            _page.AllowPaging = true;
            _page.PageSize = 14;
            _page.CurrentPageIndex = currentpage;
            return _page;

        }


        /// <summary>
        /// 检索订单信息
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource SearchSSF_OrderFormList(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename,int junk)
        {
             
            // Same shape as SearchSSF_OrderFormconList, but the junk switch and the type codes
            // test Junk, State and PayType instead of the ZFState/FHState/EndState columns.
            string safeSql = "select * from SSF_OrderForm where 1=1 ";
            

            #region 搜索条件拼接
            // junk 1 keeps Junk=1 rows. Any other value keeps Junk=0 rows, so rows with other Junk
            // values never appear.
            if (junk == 1)
            {
                safeSql += " and Junk=1 ";
            }
            else
            {
                safeSql += " and Junk=0 ";
            }
            if (type == 1)
            {
                // type 1 keeps State=0 orders and leaves out PayType 7.
                safeSql += " and  State=0 and PayType <> 7";
            }
            if (type == 2)
            {
                // paytypename is an int, so only digits are concatenated. With paytypename 3, type
                // 2 keeps PayType 3 orders in State 2 and every other PayType in State 1.
                safeSql += " and ((PayType=" + paytypename + " and State=2) or (PayType<>" + paytypename + " and State=1))";
            }
            if (type == 3)
            {
                // The reverse pairing: PayType equal to paytypename with State 1, or any other
                // PayType with State 2.
                safeSql += " and ((PayType=" + paytypename + " and State=1) or (PayType<>" + paytypename + " and State=2))";
            }
            // Type 4 selects State=5 here, whereas the ZFState-based searches use type 4 for
            // EndState=1.
            if (type == 4)
            {
                safeSql += " and State=5";
            }
            if (type == 6)
            {
                safeSql += " and State=6";
            }
            if (type == 7)
            {
                safeSql += " and State=7";
            }
            // The text filters below match SearchSSF_OrderFormconList one for one, including how
            // null and empty values behave.
            List<SqlParameter> values = new List<SqlParameter>();
            if (userId != "")
            {
                safeSql += " and UserId like '%' + @UserId + '%'"; 
                values.Add(new SqlParameter("@UserId", userId ?? ""));
            }
            if (orderId != "")
            {
                safeSql += " and FormId like '%' + @FormId + '%'";
                values.Add(new SqlParameter("@FormId", orderId ?? ""));
            }
            if (btime != "" && etime != "")
            {
                safeSql += " and AddDate between @BTime and @ETime";
                values.Add(new SqlParameter("@BTime", btime ?? ""));
                values.Add(new SqlParameter("@ETime", etime ?? ""));
            }
            if (statetype == "0")
            {
                safeSql += " and PayType=@StateTypeId";
                values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
            }
            if (statetype == "1")
            {
                safeSql += " and PayType<>@StateTypeId";
                values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
            }
            if (statelist != "")
            {
                safeSql += " and State=@StateList";
                values.Add(new SqlParameter("@StateList", statelist ?? ""));
            }
            if (companyid != "")
            {
                safeSql += " and CompanyId=@CompanyId";
                values.Add(new SqlParameter("@CompanyId", companyid ?? ""));
            }
            if (paytype != "")
            {
                safeSql += " and PayType=@PayType";
                values.Add(new SqlParameter("@PayType", paytype ?? ""));
            }
            if (posttype != "")
            {
                safeSql += " and PostType=@PostType";
                values.Add(new SqlParameter("@PostType", posttype ?? ""));
            }
            if (name != "")
            {
                safeSql += " and GatherName like '%' + @GatherName + '%'";
                values.Add(new SqlParameter("@GatherName", name ?? ""));
            }
            if (phone != "")
            {
                safeSql += " and (Telphone like '%' + @Phone + '%' or Mobile like '%' + @Phone + '%')";
                values.Add(new SqlParameter("@Phone", phone ?? ""));
            }
            if (address != "")
            {
                safeSql += " and Address like '%' + @Address + '%'";
                values.Add(new SqlParameter("@Address", address ?? ""));
            }
            if (ddip != "")
            {
                safeSql += " and Ip like '%' + @Ip + '%'";
                values.Add(new SqlParameter("@Ip", ddip ?? ""));
            }
            // Newest first, then paged in memory 14 at a time with a zero-based currentpage.
            safeSql += " order by AddDate desc";
            #endregion
            PagedDataSource _page = new PagedDataSource();

            DataTable dt = DBHelper.GetDataSet(safeSql, values.ToArray());
            _page.DataSource = dt.DefaultView;
            _page.AllowPaging = true;
            _page.PageSize = 14;
            _page.CurrentPageIndex = currentpage;
            return _page;

        }

        /// <summary>
        /// 查询所有订单
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetAllOrderFormList2( string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int proGroupBuySecKillState)
        {
            // No junk filter and no ORDER BY, so the list is neither split by Junk/EndState nor in
            // any guaranteed order.
            string safeSql = "select * from SSF_OrderForm where 1=1";
            if (type == 1)
            {
                // Type 1 requires the given PayType and State=0. This differs from
                // SearchSSF_OrderFormList, where type 1 means State=0 with PayType other than 7.
                safeSql += " and PayType=" + paytypename + " and State=0";
            }
            if (type == 2)
            {
                // Type 2 pairs the given PayType with State 2 and any other PayType with State 0,
                // matching GetAllSSF_OrderFormList2 rather than SearchSSF_OrderFormList's type 2.
                safeSql += " and ((PayType=" + paytypename + " and State=2) or (PayType<>" + paytypename + " and State=0))";
            }
            if (type == 3)
            {
                safeSql += " and ((PayType=" + paytypename + " and State=1) or (PayType<>" + paytypename + " and State=2))";
            }
            // Uses the 6 and 7 codes, like SearchSSF_OrderFormconList. Other values add no
            // ProGroupBuySecKillState filter.
            if (proGroupBuySecKillState == 6)
            {
                safeSql += " and ProGroupBuySecKillState=1";
            }
            if (proGroupBuySecKillState == 7)
            {
                safeSql += " and ProGroupBuySecKillState=2";
            }
            List<SqlParameter> values = new List<SqlParameter>();
            if (userId != "")
            {
                safeSql += " and UserId like '%' + @UserId + '%'";
                values.Add(new SqlParameter("@UserId", userId ?? ""));
            }
            if (orderId != "")
            {
                safeSql += " and FormId like '%' + @FormId + '%'";
                values.Add(new SqlParameter("@FormId", orderId ?? ""));
            }
            if (btime != "" && etime != "")
            {
                safeSql += " and AddDate between @BTime and @ETime";
                values.Add(new SqlParameter("@BTime", btime ?? ""));
                values.Add(new SqlParameter("@ETime", etime ?? ""));
            }
            if (statetype == "0")
            {
                safeSql += " and PayType=@StateTypeId";
                values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
            }
            if (statetype == "1")
            {
                safeSql += " and PayType<>@StateTypeId";
                values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
            }
            if (statelist != "")
            {
                safeSql += " and State=@StateList";
                values.Add(new SqlParameter("@StateList", statelist ?? ""));
            }
            if (companyid != "")
            {
                safeSql += " and CompanyId=@CompanyId";
                values.Add(new SqlParameter("@CompanyId", companyid ?? ""));
            }
            if (paytype != "")
            {
                safeSql += " and PayType=@PayType";
                values.Add(new SqlParameter("@PayType", paytype ?? ""));
            }
            if (posttype != "")
            {
                safeSql += " and PostType=@PostType";
                values.Add(new SqlParameter("@PostType", posttype ?? ""));
            }
            if (name != "")
            {
                safeSql += " and GatherName like '%' + @GatherName + '%'";
                values.Add(new SqlParameter("@GatherName", name ?? ""));
            }
            if (phone != "")
            {
                safeSql += " and (Telphone like '%' + @Phone + '%' or Mobile like '%' + @Phone + '%')";
                values.Add(new SqlParameter("@Phone", phone ?? ""));
            }
            if (address != "")
            {
                safeSql += " and Address like '%' + @Address + '%'";
                values.Add(new SqlParameter("@Address", address ?? ""));
            }
            if (ddip != "")
            {
                safeSql += " and Ip like '%' + @Ip + '%'";
                values.Add(new SqlParameter("@Ip", ddip ?? ""));
            }
            // Parameters are passed, so the private overload maps the rows. Empty strings in the
            // early text columns are kept as "".
            return GetSSF_OrderFormsBySql(safeSql, values.ToArray());
        }
        /// <summary>
        /// 查询所有订单
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetAllOrderFormList(string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip,int type, int paytypename)
        {
            // Same filters as GetAllOrderFormList2 without the ProGroupBuySecKillState option.
            // Both methods must stay in step if the shared filters change.
            string safeSql = "select * from SSF_OrderForm where 1=1";
            if (type == 1)
            {
                safeSql += " and PayType=" + paytypename + " and State=0";
            }
            if (type == 2)
            {
                safeSql += " and ((PayType=" + paytypename + " and State=2) or (PayType<>"+paytypename+" and State=0))";
            }
            if (type == 3)
            {
                safeSql += " and ((PayType=" + paytypename + " and State=1) or (PayType<>" + paytypename + " and State=2))";
            }
            List<SqlParameter> values = new List<SqlParameter>();
            if (userId != "")
            {
                safeSql += " and UserId like '%' + @UserId + '%'";
                values.Add(new SqlParameter("@UserId", userId ?? ""));
            }
            if (orderId != "")
            {
                safeSql += " and FormId like '%' + @FormId + '%'";
                values.Add(new SqlParameter("@FormId", orderId ?? ""));
            }
            if (btime != "" && etime != "")
            {
                safeSql += " and AddDate between @BTime and @ETime";
                values.Add(new SqlParameter("@BTime", btime ?? ""));
                values.Add(new SqlParameter("@ETime", etime ?? ""));
            }
            if (statetype == "0")
            {
                safeSql += " and PayType=@StateTypeId";
                values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
            }
            if (statetype == "1")
            {
                safeSql += " and PayType<>@StateTypeId";
                values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
            }
            if (statelist != "")
            {
                safeSql += " and State=@StateList";
                values.Add(new SqlParameter("@StateList", statelist ?? ""));
            }
            if (companyid != "")
            {
                safeSql += " and CompanyId=@CompanyId";
                values.Add(new SqlParameter("@CompanyId", companyid ?? ""));
            }
            if (paytype != "")
            {
                safeSql += " and PayType=@PayType";
                values.Add(new SqlParameter("@PayType", paytype ?? ""));
            }
            if (posttype != "")
            {
                safeSql += " and PostType=@PostType";
                values.Add(new SqlParameter("@PostType", posttype ?? ""));
            }
            if (name != "")
            {
                safeSql += " and GatherName like '%' + @GatherName + '%'";
                values.Add(new SqlParameter("@GatherName", name ?? ""));
            }
            if (phone != "")
            {
                safeSql += " and (Telphone like '%' + @Phone + '%' or Mobile like '%' + @Phone + '%')";
                values.Add(new SqlParameter("@Phone", phone ?? ""));
            }
            if (address != "")
            {
                safeSql += " and Address like '%' + @Address + '%'";
                values.Add(new SqlParameter("@Address", address ?? ""));
            }
            if (ddip != "")
            {
                safeSql += " and Ip like '%' + @Ip + '%'";
                values.Add(new SqlParameter("@Ip", ddip ?? ""));
            }
            // Like GetAllOrderFormList2, this returns every match at once, with no paging and no
            // ORDER BY.
            return GetSSF_OrderFormsBySql(safeSql, values.ToArray());
        }

        /// <summary>
        /// 获取订单数量（根据方式）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int GetSSF_OrderFormByIds(long id)
        {
            // Counts orders whose PostType equals the argument. The long is bound as bigint and
            // compared with the column.
            string safeSql = "select count(*) from SSF_OrderForm where PostType=@Id";
          
                SqlParameter[] values = { new SqlParameter("@Id", id) };
                // There is no try/catch, so database errors reach the caller unprinted.
                return DBHelper.GetScalar(safeSql, values);
            
        }

        /// <summary>
        /// 返回已收款总金额
        /// </summary>
        /// <returns></returns>
        public static string GetAllPrices()
        {
            // Sums Price over rows with ZFState=1. When no row matches, SUM yields NULL.
            string sql = "select sum(Price) from SSF_OrderForm where ZFState=1";
            // GetScalar1 returns the scalar as a string. The check below turns an empty string
            // into "0".
            string prices=DBHelper.GetScalar1(sql);
            //防止为空
            if (prices == "")
            {
                // A caller parsing the result gets "0" instead of an empty string when the sum
                // came back empty.
                prices = "0";
            }
            return prices;
        }

        /// <summary>
        /// 返回总订单数量
        /// </summary>
        public static int GetAllCount()
        {
            // count(Id) counts rows whose Id is not null, which covers every row when Id is the
            // key.
            string sql = "select count(Id) from SSF_OrderForm";
            int count=DBHelper.GetScalar(sql);
            return count;
        }

        //返回用户下单数量
        public static int GetOrderCount(string UserId)
        {
            // Exact match on UserId. A null argument counts rows whose UserId is empty.
            string sql = "select count(*) from SSF_OrderForm where UserId=@UserId";
            SqlParameter[] values = { new SqlParameter("@UserId", UserId ?? "") };
            int count = DBHelper.GetScalar(sql, values);
            return count;
        }

        //返回用户下单总金额
        public static string GetUserOrder(string UserId)
        {
            // SUM over no rows returns one row holding NULL, not zero rows.
            string sql = "select sum(Price) from SSF_OrderForm where UserId=@UserId";
            SqlParameter[] values = { new SqlParameter("@UserId", UserId ?? "") };
            DataTable dt = DBHelper.GetDataSet(sql, values);
            // DBNull.ToString() returns an empty string, so a user with no orders yields "" here
            // and "0.00" below. The zero-rows case of the ternary also gives "".
            string prices = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
            if (prices == "")
            {
                // The fallback has two decimals, while a real sum keeps whatever text ToString
                // produces for the decimal value.
                return "0.00";
            }
            return prices;
        }

         /// <summary>
        /// 更新单据状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
         public static bool ModifySSF_OrderFormReturnPrimary(string id)
         {
             // Sets ZFState, EndState and FHState back to 0 for one order. State and all other
             // columns stay unchanged.
             string safeSql = "UPDATE SSF_OrderForm SET ZFState = 0, EndState = 0, FHState = 0 WHERE Id = @Id";
             try
             {
                 // The string id is converted with Convert.ToInt32. "12" becomes 12, text such as
                 // "abc" throws FormatException (printed and rethrown), and a null string becomes
                 // 0, which targets a row with Id 0.
                 SqlParameter[] values = new SqlParameter[]{
                        new SqlParameter("@Id",Convert.ToInt32(id))
                                    };
                 // True is returned whenever the update runs, whether or not a row matched.
                 DBHelper.ExecuteCommand(safeSql, values);
                 return true;
             }
             catch (Exception e)
             {
                 Console.WriteLine(e.Message);
                 throw e;
             }
         }

         /// <summary>
         /// 获取分页记录
         /// </summary>
         /// <param name="currentpage">当前页</param>
         /// <returns></returns>
         public static IList<SSF_OrderForm> GetSSF_OrderFormListByCondition(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename,int junk,int proGroupBuySecKillState)
         {
             //一页显示的数量
             int pageLength = 15 * (currentpage - 1);

             // tiaojian holds the filter text shared by every query form below. In the nested TOP
             // form it is written twice, once in the inner skip query and once in the outer query.
             // Both copies reference the same placeholder names, so one parameter list covers
             // them.
             string tiaojian = "";
             // Only junk 1 adds a filter here. Any other value leaves EndState unfiltered, unlike
             // SearchSSF_OrderFormconList, which then excludes EndState=2.
             if (junk == 1)
             {
                 tiaojian += " and EndState=2 ";
             }

             // The type codes match SearchSSF_OrderFormconList, plus type 11 (ZFState=1 with
             // FHState and EndState still 0). GetOrderPageCount and GetOrderAllCount repeat this
             // exact list, and all three must change together for page counts to match the pages.
             if (type == 1)
             {
                 tiaojian += " and FHState=2 and EndState=0";
             }
             if (type == 2)
             {
                 tiaojian += " and ZFState=1 and EndState=0";
             }
             if (type == 3)
             {
                 tiaojian += " and FHState=1 and EndState=0";
             }
             if (type == 4)//已完成
             {
                 tiaojian += " and EndState=1";
             }
             if (type == 5)
             {
                 tiaojian += " and ZFState=2 and EndState=0";
             }
             if (type == 6)
             {
                 tiaojian += " and State=6";
             }
             if (type == 7)
             {
                 tiaojian += " and State=7";
             }
             if (type == 8)
             {
                 tiaojian += " and ZFState=0 and FHState=0 and EndState=0"; 
             }
             if (type == 9)
             {
                 tiaojian += " and ZFState=2";
             }
             if (type == 10)
             {
                 tiaojian += " and FHState=2";
             }
             if (type == 11)
             {
                 tiaojian += " and ZFState=1 and FHState=0 and EndState=0";
             }
             // Here 1 and 2 select ProGroupBuySecKillState 1 and 2 directly, not the 6 and 7 codes
             // of the other searches.
             if (proGroupBuySecKillState == 1)
             {
                 tiaojian += " and ProGroupBuySecKillState=1";
             }
             if (proGroupBuySecKillState == 2)
             {
                 tiaojian += " and ProGroupBuySecKillState=2";
             }

             // Placeholders added to tiaojian get one parameter each. A placeholder that appears
             // twice in the final text still needs only its single entry.
             List<SqlParameter> values = new List<SqlParameter>();
             // As in the other searches, a null filter passes the != "" test and binds "", so its
             // LIKE matches every non-null value.
             if (userId != "")
             {
                 tiaojian += " and UserId like '%' + @UserId + '%'";
                 values.Add(new SqlParameter("@UserId", userId ?? ""));
             }
             if (orderId != "")
             {
                 tiaojian += " and FormId like '%' + @FormId + '%'";
                 values.Add(new SqlParameter("@FormId", orderId ?? ""));
             }
             if (btime != "" && etime != "")
             {
                 tiaojian += " and AddDate between @BTime and @ETime";
                 values.Add(new SqlParameter("@BTime", btime ?? ""));
                 values.Add(new SqlParameter("@ETime", etime ?? ""));
             }
             if (statetype == "0")
             {
                 tiaojian += " and PayType=@StateTypeId";
                 values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
             }
             if (statetype == "1")
             {
                 tiaojian += " and PayType<>@StateTypeId";
                 values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
             }
             // statelist is a code here: "y" excludes State -1, "n" keeps only State -1, and
             // anything else adds no State filter.
             if (statelist == "y")
             {
                 tiaojian += " and State<>-1";
             }
             if (statelist == "n")
             {
                 tiaojian += " and State=-1";
             }
             if (companyid != "")
             {
                 tiaojian += " and CompanyId=@CompanyId";
                 values.Add(new SqlParameter("@CompanyId", companyid ?? ""));
             }
             // "0" is treated like an empty value, so PayType 0 can never be searched for through
             // this filter.
             if (paytype != "" && paytype != "0")
             {
                 tiaojian += " and PayType=@PayType";
                 values.Add(new SqlParameter("@PayType", paytype ?? ""));
             }
             if (posttype != "" && posttype != "0")
             {
                 tiaojian += " and PostType=@PostType";
                 values.Add(new SqlParameter("@PostType", posttype ?? ""));
             }
             if (name != "")
             {
                 tiaojian += " and GatherName like '%' + @GatherName + '%'";
                 values.Add(new SqlParameter("@GatherName", name ?? ""));
             }
             if (phone != "")
             {
                 tiaojian += " and (Telphone like '%' + @Phone + '%' or Mobile like '%' + @Phone + '%')";
                 values.Add(new SqlParameter("@Phone", phone ?? ""));
             }
             if (address != "")
             {
                 tiaojian += " and Address like '%' + @Address + '%'";
                 values.Add(new SqlParameter("@Address", address ?? ""));
             }
             if (ddip != "")
             {
                 tiaojian += " and Ip like '%' + @Ip + '%'";
                 values.Add(new SqlParameter("@Ip", ddip ?? ""));
             }

             // Set by exactly one of the branches below before use.
             string safeSql = "";
             #region"代码"
             // Only the exact value "2005" selects the row_number form.
             if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
             {
                 // Pages hold 15 rows. For page 2: pageLength 15 becomes 16 and startpage is 30,
                 // so rows 16 to 30 are returned.
                 int startpage = 15 * (currentpage);
                 pageLength++;
                 #region"判断重新第一页"
                 // currentpage 10000000 is a sentinel meaning "all rows". The range is widened to
                 // rows 1 through 900000000 instead of one page.
                 if (currentpage == 10000000)
                 {
                     pageLength = 1;
                     startpage = 900000000;
                 }
                 #endregion
                 // This form numbers rows by AddDate descending, while the nested TOP form orders
                 // by Id descending. The two produce the same pages only when Id order follows
                 // AddDate order.
                 safeSql = string.Format("select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_OrderForm where 1=1" + tiaojian + ") as d where row_number between {0} and {1}", pageLength, startpage);
             }
             else
             {
                 // First page: the 15 highest matching Ids.
                 if (currentpage == 1)
                     safeSql = "select top 15 * from SSF_OrderForm where 1=1" + tiaojian + " order by Id desc";
                 else if (currentpage == 10000000)
                 {
                     // The sentinel page in this form drops TOP and returns every matching row,
                     // newest Id first.
                     safeSql = "select  * from SSF_OrderForm where 1=1" + tiaojian + " order by Id desc";
                 }
                 else
                 {
                     // Skips the first 15*(currentpage-1) matching Ids by taking the lowest of
                     // them and keeping the next 15 matching Ids below it. Page 3 skips 30 and
                     // returns rows 31 to 45.
                     safeSql = string.Format("select top 15 * from SSF_OrderForm where " +
                                           "(Id<(select Min(Id) from (select top {0} Id from SSF_OrderForm where 1=1" + tiaojian + " order by Id desc) as A)" + tiaojian + ") order by Id desc", pageLength);
                 }
             }
             #endregion
             // Parameters go with the text, so the private mapper binds every placeholder in both
             // copies of tiaojian.
             return GetSSF_OrderFormsBySql(safeSql, values.ToArray());
         }



         /// <summary>
         /// 获取分页总数
         /// </summary>
         /// <param name="currentpage"></param>
         /// <param name="userId"></param>
         /// <param name="orderId"></param>
         /// <param name="btime"></param>
         /// <param name="etime"></param>
         /// <param name="statetype"></param>
         /// <param name="statetypeid"></param>
         /// <param name="statelist"></param>
         /// <param name="companyid"></param>
         /// <param name="paytype"></param>
         /// <param name="posttype"></param>
         /// <param name="name"></param>
         /// <param name="phone"></param>
         /// <param name="address"></param>
         /// <param name="ddip"></param>
         /// <param name="type"></param>
         /// <param name="paytypename"></param>
         /// <returns></returns>
         public static int GetOrderPageCount(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk, int proGroupBuySecKillState)
         {
             // Builds the same filter as GetSSF_OrderFormListByCondition so that the page count
             // agrees with the pages it returns. currentpage does not enter the query.
             string safeSql = "SELECT COUNT(*) FROM SSF_OrderForm where 1=1";
             if (junk == 1)
             {
                 safeSql += " and EndState=2 ";
             }
             if (type == 8)
             {
                 safeSql += " and ZFState=0 and FHState=0 and EndState=0"; 
             }
             if (type == 1)
             {
                 safeSql +=  " and FHState=2 and EndState=0";
             }
             if (type == 2)
             {
                 safeSql +=  " and ZFState=1 and EndState=0";
             }
             if (type == 3)
             {
                 safeSql +=  " and FHState=1 and EndState=0";
             }
             if (type == 4)//已完成
             {
                 safeSql += " and EndState=1";
             }
             if (type == 5)
             {
                 safeSql += " and ZFState=2 and EndState=0";
             }
             if (type == 6)
             {
                 safeSql += " and State=6";
             }
             if (type == 7)
             {
                 safeSql += " and State=7";
             }
             if (type == 9)
             {
                 safeSql += " and ZFState=2";
             }
             if (type == 10)
             {
                 safeSql += " and FHState=2";
             }
             if (type == 11)
             {
                 safeSql += " and ZFState=1 and FHState=0 and EndState=0";
             }
             if (proGroupBuySecKillState == 1)
             {
                 safeSql += " and ProGroupBuySecKillState=1";
             }
             if (proGroupBuySecKillState == 2)
             {
                 safeSql += " and ProGroupBuySecKillState=2";
             }
             

             List<SqlParameter> values = new List<SqlParameter>();
             if (userId != "")
             {
                 safeSql += " and UserId like '%' + @UserId + '%'";
                 values.Add(new SqlParameter("@UserId", userId ?? ""));
             }
             if (orderId != "")
             {
                 safeSql += " and FormId like '%' + @FormId + '%'";
                 values.Add(new SqlParameter("@FormId", orderId ?? ""));
             }
             if (btime != "" && etime != "")
             {
                 safeSql += " and AddDate between @BTime and @ETime";
                 values.Add(new SqlParameter("@BTime", btime ?? ""));
                 values.Add(new SqlParameter("@ETime", etime ?? ""));
             }
             if (statetype == "0")
             {
                 safeSql += " and PayType=@StateTypeId";
                 values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
             }
             if (statetype == "1")
             {
                 safeSql += " and PayType<>@StateTypeId";
                 values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
             }
             if (statelist == "y")
             {
                 safeSql += " and State<>-1";
             }
             if (statelist == "n")
             {
                 safeSql += " and State=-1";
             }
             if (companyid != "")
             {
                 safeSql += " and CompanyId=@CompanyId";
                 values.Add(new SqlParameter("@CompanyId", companyid ?? ""));
             }
             if (paytype != "" && paytype != "0")
             {
                 safeSql += " and PayType=@PayType";
                 values.Add(new SqlParameter("@PayType", paytype ?? ""));
             }
             if (posttype != "" && posttype != "0")
             {
                 safeSql += " and PostType=@PostType";
                 values.Add(new SqlParameter("@PostType", posttype ?? ""));
             }
             if (name != "")
             {
                 safeSql += " and GatherName like '%' + @GatherName + '%'";
                 values.Add(new SqlParameter("@GatherName", name ?? ""));
             }
             if (phone != "")
             {
                 safeSql += " and (Telphone like '%' + @Phone + '%' or Mobile like '%' + @Phone + '%')";
                 values.Add(new SqlParameter("@Phone", phone ?? ""));
             }
             if (address != "")
             {
                 safeSql += " and Address like '%' + @Address + '%'";
                 values.Add(new SqlParameter("@Address", address ?? ""));
             }
             if (ddip != "")
             {
                 safeSql += " and Ip like '%' + @Ip + '%'";
                 values.Add(new SqlParameter("@Ip", ddip ?? ""));
             }

             // Divides by 15, the page size of GetSSF_OrderFormListByCondition, and formats with
             // the invariant culture so the "." search below is reliable. For example, 31 rows
             // gives 2.0666..., which is rounded up to 3.
             string pageCount = (Convert.ToDouble(DBHelper.GetScalar(safeSql, values.ToArray())) / 15).ToString(System.Globalization.CultureInfo.InvariantCulture);
             try
             {
                 // Whole results parse directly: 30 rows give "2" and 2 pages, and 0 rows give 0
                 // pages.
                 return Convert.ToInt32(pageCount);
             }
             catch (Exception)
             {
                 // A fractional string fails to parse, so the integer part plus one is returned.
                 // This is ceiling division done through text.
                 return Convert.ToInt32(pageCount.Substring(0, pageCount.IndexOf('.'))) + 1;
             }

         }

         /// <summary>
         /// 获取分页总数
         /// </summary>
         /// <param name="userId"></param>
         /// <param name="orderId"></param>
         /// <param name="btime"></param>
         /// <param name="etime"></param>
         /// <param name="statetype"></param>
         /// <param name="statetypeid"></param>
         /// <param name="statelist"></param>
         /// <param name="companyid"></param>
         /// <param name="paytype"></param>
         /// <param name="posttype"></param>
         /// <param name="name"></param>
         /// <param name="phone"></param>
         /// <param name="address"></param>
         /// <param name="ddip"></param>
         /// <param name="type"></param>
         /// <param name="paytypename"></param>
         /// <returns></returns>
         public static int GetOrderAllCount(string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk, int proGroupBuySecKillState)
         {
             // Same filters as GetOrderPageCount, returning the raw matching row count instead of
             // pages.
             string safeSql = "SELECT COUNT(*) FROM SSF_OrderForm where 1=1";
             if (junk == 1)
             {
                 safeSql += " and EndState=2 ";
             }
             if (type == 8)
             {
                 safeSql += " and ZFState=0 and FHState=0 and EndState=0";
             }
             if (type == 1)
             {
                 safeSql += " and FHState=2 and EndState=0";
             }
             if (type == 2)
             {
                 safeSql += " and ZFState=1 and EndState=0";
             }
             if (type == 3)
             {
                 safeSql += " and FHState=1 and EndState=0";
             }
             if (type == 4)//已完成
             {
                 safeSql += " and EndState=1";
             }
             if (type == 5)
             {
                 safeSql += " and ZFState=2 and EndState=0";
             }
             if (type == 6)
             {
                 safeSql += " and State=6";
             }
             if (type == 7)
             {
                 safeSql += " and State=7";
             }
             if (type == 9)
             {
                 safeSql += " and ZFState=2";
             }
             if (type == 10)
             {
                 safeSql += " and FHState=2";
             }
             if (type == 11)
             {
                 safeSql += " and ZFState=1 and FHState=0 and EndState=0";
             }
             if (proGroupBuySecKillState == 1)
             {
                 safeSql += " and ProGroupBuySecKillState=1";
             }
             if (proGroupBuySecKillState == 2)
             {
                 safeSql += " and ProGroupBuySecKillState=2";
             }
             List<SqlParameter> values = new List<SqlParameter>();
             if (userId != "")
             {
                 safeSql += " and UserId like '%' + @UserId + '%'";
                 values.Add(new SqlParameter("@UserId", userId ?? ""));
             }
             if (orderId != "")
             {
                 safeSql += " and FormId like '%' + @FormId + '%'";
                 values.Add(new SqlParameter("@FormId", orderId ?? ""));
             }
             if (btime != "" && etime != "")
             {
                 safeSql += " and AddDate between @BTime and @ETime";
                 values.Add(new SqlParameter("@BTime", btime ?? ""));
                 values.Add(new SqlParameter("@ETime", etime ?? ""));
             }
             if (statetype == "0")
             {
                 safeSql += " and PayType=@StateTypeId";
                 values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
             }
             if (statetype == "1")
             {
                 safeSql += " and PayType<>@StateTypeId";
                 values.Add(new SqlParameter("@StateTypeId", statetypeid ?? ""));
             }
             if (statelist == "y")
             {
                 safeSql += " and State<>-1";
             }
             if (statelist == "n")
             {
                 safeSql += " and State=-1";
             }
             if (companyid != "")
             {
                 safeSql += " and CompanyId=@CompanyId";
                 values.Add(new SqlParameter("@CompanyId", companyid ?? ""));
             }
             if (paytype != "" && paytype != "0")
             {
                 safeSql += " and PayType=@PayType";
                 values.Add(new SqlParameter("@PayType", paytype ?? ""));
             }
             if (posttype != "" && posttype != "0")
             {
                 safeSql += " and PostType=@PostType";
                 values.Add(new SqlParameter("@PostType", posttype ?? ""));
             }
             if (name != "")
             {
                 safeSql += " and GatherName like '%' + @GatherName + '%'";
                 values.Add(new SqlParameter("@GatherName", name ?? ""));
             }
             if (phone != "")
             {
                 safeSql += " and (Telphone like '%' + @Phone + '%' or Mobile like '%' + @Phone + '%')";
                 values.Add(new SqlParameter("@Phone", phone ?? ""));
             }
             if (address != "")
             {
                 safeSql += " and Address like '%' + @Address + '%'";
                 values.Add(new SqlParameter("@Address", address ?? ""));
             }
             if (ddip != "")
             {
                 safeSql += " and Ip like '%' + @Ip + '%'";
                 values.Add(new SqlParameter("@Ip", ddip ?? ""));
             }

             // GetScalar returns an int, so the count comes back as is, without division.
             return DBHelper.GetScalar(safeSql, values.ToArray());

         }

         /// <summary>
         /// 计算今日的订单数量
         /// </summary>
         /// <returns></returns>
         public static int GetOrderCountByToday()
         {
             // Counts orders on the server's current calendar day whose State is not -1.
             // string.Format has no placeholders and returns the text unchanged.
             string safeSql = string.Format("select Count(*) from SSF_OrderForm where state<>-1 and DateDiff(dd,AddDate,getdate())=0");
             return DBHelper.GetScalar(safeSql);
         }
         /// <summary>
         /// 获取单表所有记录，按添加日期排序
         /// </summary>
         /// <returns></returns>
         public static IList<SSF_OrderForm> GetAllOrderForm(int currentpage, string member, string consignee, string orderNum, string bt, string et)
         {
             // Page 0 is treated as page 1, so the page math below never goes negative for a 0
             // argument.
             if (currentpage == 0)
             {
                 currentpage = 1;
             }
             //一页显示的数量
             int pageLength = 10 * (currentpage - 1);

             // The search conditions go into the numbered (or skipped) rows, so a page holds the
             // matching completed orders, not the matches among all orders on that page.
             string tiaojian = " and ZFState=1 and FHState=1 and EndState=1 and State=0";
             // These filters use exact equality, not the LIKE matching of the search methods.
             List<SqlParameter> values = new List<SqlParameter>();
             // A null member passes the != "" test and is bound as "", so it looks for an empty
             // UserId rather than skipping the filter.
             if (member != "")
             {
                 tiaojian += " and UserId=@UserId";
                 values.Add(new SqlParameter("@UserId", member ?? ""));
             }
             if (consignee != "")
             {
                 tiaojian += " and GatherName=@GatherName";
                 values.Add(new SqlParameter("@GatherName", consignee ?? ""));
             }
             if (orderNum != "")
             {
                 tiaojian += " and FormId=@FormId";
                 values.Add(new SqlParameter("@FormId", orderNum ?? ""));
             }
             // Both ends are needed. A single date adds no range.
             if (bt != ""&&et!="")
             {
                 tiaojian += " and AddDate between @BTime and @ETime";
                 values.Add(new SqlParameter("@BTime", bt ?? ""));
                 values.Add(new SqlParameter("@ETime", et ?? ""));
             }

             // Both branches assign it, and " order by Id desc" is then appended to whichever
             // statement was built.
             string safeSql = null;
             if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
             {
                 // Pages hold 10 rows. For page 2: pageLength 10 becomes 11 and startpage is 20,
                 // giving rows 11 to 20.
                 int startpage = 10 * (currentpage);
                 pageLength++;

                 // Rows are picked by row_number over AddDate descending. The ORDER BY Id appended
                 // below only sorts the 10 picked rows for display.
                 safeSql = string.Format("select * from(select *,row_number() over(order by AddDate desc) as row_number from SSF_OrderForm where 1=1" + tiaojian + ") as d where row_number between {0} and {1}", pageLength, startpage);
             }
             else
             {
                 // Page 1 takes the top 10 after the ORDER BY Id desc is appended below. Later
                 // pages skip 10*(currentpage-1) matching Ids with the same Min(Id) technique used
                 // elsewhere.
                 if (currentpage == 1)
                   safeSql = "select top 10 * from SSF_OrderForm where 1=1" + tiaojian;
                 else
                   safeSql = string.Format("select top 10 * from SSF_OrderForm where " +
                         "(Id<(select Min(Id) from (select top {0} Id from SSF_OrderForm where 1=1" + tiaojian + " order by Id desc) as A))" + tiaojian, pageLength);
             }
             // Appended after both forms. In the nested form it also decides which 10 rows TOP
             // keeps.
             safeSql += " order by Id desc";
             // Parameters go to the private mapper, which keeps empty text in the early columns as
             // "".
             return GetSSF_OrderFormsBySql(safeSql, values.ToArray());
         }

         /// <summary>
         /// 报表显示
         /// </summary>
         /// <returns></returns>
         public static int GetAllOrderFormCount(int page, string member, string consignee, string orderNum, string bt, string et,bool bol)
         {
             // Same fixed completion filter and optional filters as GetAllOrderForm, so the count
             // matches its pages. page does not enter the query.
             string safeSql = "select COUNT(*) from SSF_OrderForm where 1=1 and ZFState=1 and FHState=1 and EndState=1 and State=0";
             List<SqlParameter> values = new List<SqlParameter>();
             if (member != "")
             {
                 safeSql += " and UserId=@UserId";
                 values.Add(new SqlParameter("@UserId", member ?? ""));
             }
             if (consignee != "")
             {
                 safeSql += " and GatherName=@GatherName";
                 values.Add(new SqlParameter("@GatherName", consignee ?? ""));
             }
             if (orderNum != "")
             {
                 safeSql += " and FormId=@FormId";
                 values.Add(new SqlParameter("@FormId", orderNum ?? ""));
             }
             if (bt != "" && et != "")
             {
                 safeSql += " and AddDate between @BTime and @ETime";
                 values.Add(new SqlParameter("@BTime", bt ?? ""));
                 values.Add(new SqlParameter("@ETime", et ?? ""));
             }
             // bol chooses the result: true returns the number of 10-row pages, false returns the
             // raw count.
             if (bol)
             {
                 // The count is divided by 10 and formatted invariantly. For example, 25 rows
                 // gives "2.5", which becomes 3 pages below, and 20 rows gives "2", which becomes
                 // 2.
                 string pageCount = (Convert.ToDouble(DBHelper.GetScalar(safeSql, values.ToArray())) / 10).ToString(System.Globalization.CultureInfo.InvariantCulture);
                 try
                 {
                     return Convert.ToInt32(pageCount);
                 }
                 catch (Exception)
                 {
                     // A fractional page count is rounded up by parsing the digits before "." and
                     // adding one.
                     return Convert.ToInt32(pageCount.Substring(0, pageCount.IndexOf('.'))) + 1;
                 }
             }
             else
             {
                 return DBHelper.GetScalar(safeSql, values.ToArray());
             }
         }

         /// <summary>
         /// 获取单表所有记录，按添加日期排序
         /// </summary>
         /// <returns></returns>
         public static IList<SSF_OrderForm> GetAllOrderForms(int currentpage, string sql)
         {
             List<SSF_OrderForm> sSF_OrderForms = new List<SSF_OrderForm>();
             // One variable is reused, but it is reassigned to a new object for every row, so list
             // entries stay independent.
             SSF_OrderForm sSF_OrderForm = null;
             try
             {
                // The caller's statement runs unchanged. It alone decides which rows and which
                // page come back, since currentpage is never used in the query.
                DataTable dt = DBHelper.GetDataSet(sql);

                foreach (DataRow dr in dt.Rows)
                {
                    sSF_OrderForm = new SSF_OrderForm();
                    // Only eight columns are mapped: FormId, UserId, ProPrice, Price, GatherName,
                    // AddDate, PostTime and ProGroupBuySecKillState. Every other property stays at
                    // its default. The statement must return all eight columns, or the DataRow
                    // indexer throws ArgumentException.
                    if (dr["FormId"] != DBNull.Value && dr["FormId"].ToString() != "")
                        sSF_OrderForm.FormId = (string)dr["FormId"];
                    if (dr["UserId"] != DBNull.Value && dr["UserId"].ToString() != "")
                        sSF_OrderForm.UserId = (string)dr["UserId"];
                    if (dr["ProPrice"] != DBNull.Value && dr["ProPrice"].ToString() != "")
                        sSF_OrderForm.ProPrice = (decimal)dr["ProPrice"];
                    if (dr["Price"] != DBNull.Value && dr["Price"].ToString() != "")
                        sSF_OrderForm.Price = (decimal)dr["Price"];
                    if (dr["GatherName"] != DBNull.Value && dr["GatherName"].ToString() != "")
                        sSF_OrderForm.GatherName = (string)dr["GatherName"];
                    if (dr["AddDate"] != DBNull.Value && dr["AddDate"].ToString() != "")
                        sSF_OrderForm.AddDate = (DateTime)dr["AddDate"];
                    if (dr["PostTime"] != DBNull.Value && dr["PostTime"].ToString() != "")
                        sSF_OrderForm.PostTime = (DateTime)dr["PostTime"];
                    if (dr["ProGroupBuySecKillState"] != DBNull.Value && dr["ProGroupBuySecKillState"].ToString() != "")
                        sSF_OrderForm.ProGroupBuySecKillState = (int)dr["ProGroupBuySecKillState"];
                    // One entry per row, in the statement's own order.
                    sSF_OrderForms.Add(sSF_OrderForm);
                }

                return sSF_OrderForms;
             }
             catch (Exception e)
             {
                 Console.WriteLine(e.Message);
                 throw e;
             }
         }
         /// <summary>
         /// Runs a caller-supplied count statement. With bol true, the count is turned into 10-row
         /// pages, rounding up; with bol false, it is returned as is.
         /// </summary>
         public static int GetAllOrderFormCounts(string sql,bool bol)
         {
             if (bol)
             {
                 // Same page arithmetic as GetAllOrderFormCount. For example, 41 rows gives "4.1",
                 // which becomes 4 + 1 = 5 pages, while 40 rows gives "4" and exactly 4 pages.
                 string pageCount = (Convert.ToDouble(DBHelper.GetScalar(sql)) / 10).ToString(System.Globalization.CultureInfo.InvariantCulture);
                 try
                 {
                     return Convert.ToInt32(pageCount);
                 }
                 catch (Exception)
                 {
                     return Convert.ToInt32(pageCount.Substring(0, pageCount.IndexOf('.'))) + 1;
                 }
             }
             else
             {
                 // GetScalar's int is returned directly, so the statement's first value must be a
                 // number that fits in an int.
                 return DBHelper.GetScalar(sql);
             }

         }

        
    }
}
