/*
 * Reads and writes rows of the SSF_DanjuMana table, a wide record with a FormId, a Type, prices,
 * contact and delivery details, and invoice fields, keyed by a long Id. The add, modify, delete
 * and by-Id methods send parameterized SQL through DBHelper. The two list methods filtered by Type
 * instead build the statement by string concatenation, quoting text filters through
 * EscapeSqlString. One list method maps the rows into SSF_DanjuMana objects. The other loads the
 * raw rows through SQLHelper and wraps them in a web PagedDataSource of 14 rows per page. Unlike
 * the currency service, lookup by Id returns null when nothing matches, and delete and modify
 * return true on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
	/// <summary>
	/// All methods are static and share no state. The private EscapeSqlString is their only shared
	/// helper.
	/// </summary>
	public static class SSF_DanjuManaService
	{
		# region Utility Methods
		/// <summary>
		/// 添加SSF_DanjuMana对象到数据库
		/// </summary>
		/// <param name="sSF_DanjuMana">待添加的SSF_DanjuMana对象</param>
		/// <returns>返回添加的SSF_DanjuMana对象</returns>
		public static SSF_DanjuMana AddSSF_DanjuMana(SSF_DanjuMana sSF_DanjuMana)
		{
			// The column list has 28 entries and leaves out Id, which the identity read-back below
			// relies on the database to generate.
			string sql = "INSERT SSF_DanjuMana (Number,FormId, UserId, Type, PayType,ProPrice, PostType, PostPrice, Price, GatherName, Telphone, Mobile, Email, Address, PostCode, Introduction, AddDate, DeliveryCom, DeliveryNum, DeliveryPrice, PostTime, Manager, UsIntroduction, CompanyId, Ip, IsUseInvoice, InvoicesRise, ImpostMoney)VALUES (@Number,@FormId, @UserId, @Type, @PayType,@ProPrice, @PostType, @PostPrice, @Price, @GatherName, @Telphone, @Mobile, @Email, @Address, @PostCode, @Introduction, @AddDate, @DeliveryCom, @DeliveryNum, @DeliveryPrice, @PostTime, @Manager, @UsIntroduction, @CompanyId, @Ip, @IsUseInvoice, @InvoicesRise, @ImpostMoney)";

			//获取sql中存储新对象的ID
           sql =  sql+" ; SELECT @@IDENTITY";

			try
			{
				// The parameters are listed in a different order from the columns, for example
				// Type before UserId. This works because each one binds by its @name, not by
				// position.
				SqlParameter[] para =
				{	
                    new SqlParameter("@Number", sSF_DanjuMana.Number),
                    new SqlParameter("@FormId", sSF_DanjuMana.FormId),
                    new SqlParameter("@Type", sSF_DanjuMana.Type),
                    new SqlParameter("@UserId", sSF_DanjuMana.UserId),
                    new SqlParameter("@PayType", sSF_DanjuMana.PayType),
                    new SqlParameter("@PostType", sSF_DanjuMana.PostType),
                    new SqlParameter("@ProPrice", sSF_DanjuMana.ProPrice),
                    new SqlParameter("@PostPrice", sSF_DanjuMana.PostPrice),
                    new SqlParameter("@Price", sSF_DanjuMana.Price),
                    new SqlParameter("@GatherName", sSF_DanjuMana.GatherName),
                    new SqlParameter("@Telphone", sSF_DanjuMana.Telphone),
                    new SqlParameter("@Mobile", sSF_DanjuMana.Mobile),
                    new SqlParameter("@Email", sSF_DanjuMana.Email),
                    new SqlParameter("@Address", sSF_DanjuMana.Address),
                    new SqlParameter("@PostCode", sSF_DanjuMana.PostCode),
                    new SqlParameter("@Introduction", sSF_DanjuMana.Introduction),
                    new SqlParameter("@AddDate", sSF_DanjuMana.AddDate),
                    new SqlParameter("@DeliveryCom", sSF_DanjuMana.DeliveryCom),
                    new SqlParameter("@DeliveryNum", sSF_DanjuMana.DeliveryNum),
                    new SqlParameter("@DeliveryPrice", sSF_DanjuMana.DeliveryPrice),
                    new SqlParameter("@PostTime", sSF_DanjuMana.PostTime),
                    new SqlParameter("@Manager", sSF_DanjuMana.Manager),
                    new SqlParameter("@UsIntroduction", sSF_DanjuMana.UsIntroduction),
                    new SqlParameter("@CompanyId", sSF_DanjuMana.CompanyId),
                    new SqlParameter("@Ip", sSF_DanjuMana.Ip),
                    new SqlParameter("@IsUseInvoice", sSF_DanjuMana.IsUseInvoice),
                    new SqlParameter("@InvoicesRise", sSF_DanjuMana.InvoicesRise),
                    new SqlParameter("@ImpostMoney", sSF_DanjuMana.ImpostMoney)
				};

				// The new identity value comes back as an int and is widened to long for the by-Id
				// lookup. The result is the stored row as reread, or null if that lookup finds
				// nothing.
				int newId = DBHelper.GetScalar(sql, para);

				//返回一个新的对象
				return GetSSF_DanjuManaById(newId);
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 从数据库删除指定的SSF_DanjuMana对象
		/// </summary>
		/// <param name="sSF_DanjuMana">待删除的SSF_DanjuMana对象</param>
		public static void DeleteSSF_DanjuMana(SSF_DanjuMana sSF_DanjuMana)
		{
			// Only the Id is read from the argument, and the bool result of the delete-by-Id
			// method is dropped.
			DeleteSSF_DanjuManaById(sSF_DanjuMana.Id);
		}

		/// <summary>
		/// 从数据库删除指定主键Id的SSF_DanjuMana对象
		/// </summary>
		/// <param name="id">待删除的SSF_DanjuMana对象的主键ID</param>
		public static bool DeleteSSF_DanjuManaById(long id)
		{
			string sql = "DELETE SSF_DanjuMana WHERE Id = @Id";
			try
			{
				SqlParameter[] para ={new SqlParameter("@Id", id)};

				DBHelper.ExecuteCommand(sql, para);
				// True is returned whenever the command completes, even if no row had this Id. A
				// failure is rethrown, so this method never returns false.
				return true;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 修改SSF_DanjuMana对象
		/// </summary>
		/// <param name="sSF_DanjuMana">待修改的SSF_DanjuMana对象</param>
		public static bool ModifySSF_DanjuMana(SSF_DanjuMana sSF_DanjuMana)
		{
			// Every one of the 28 data columns is overwritten, so a partly filled object would
			// replace stored values with its defaults. Only Id selects the row.
			string sql = "UPDATE SSF_DanjuMana SET Number = @Number, FormId = @FormId, Type = @Type, UserId = @UserId, PayType = @PayType, PostType = @PostType, ProPrice = @ProPrice, PostPrice = @PostPrice, Price = @Price, GatherName = @GatherName, Telphone = @Telphone, Mobile = @Mobile, Email = @Email, Address = @Address, PostCode = @PostCode, Introduction = @Introduction, AddDate = @AddDate, DeliveryCom = @DeliveryCom, DeliveryNum = @DeliveryNum, DeliveryPrice = @DeliveryPrice, PostTime = @PostTime, Manager = @Manager, UsIntroduction = @UsIntroduction, CompanyId = @CompanyId, Ip = @Ip, IsUseInvoice = @IsUseInvoice, InvoicesRise = @InvoicesRise, ImpostMoney = @ImpostMoney WHERE Id = @Id";
			try
			{
				SqlParameter[] para =
				{
					new SqlParameter("@Id", sSF_DanjuMana.Id),
                    new SqlParameter("@Number", sSF_DanjuMana.Number),
				    new SqlParameter("@FormId", sSF_DanjuMana.FormId),
					new SqlParameter("@Type", sSF_DanjuMana.Type),
					new SqlParameter("@UserId", sSF_DanjuMana.UserId),
					new SqlParameter("@PayType", sSF_DanjuMana.PayType),
					new SqlParameter("@PostType", sSF_DanjuMana.PostType),
					new SqlParameter("@ProPrice", sSF_DanjuMana.ProPrice),
					new SqlParameter("@PostPrice", sSF_DanjuMana.PostPrice),
					new SqlParameter("@Price", sSF_DanjuMana.Price),
					new SqlParameter("@GatherName", sSF_DanjuMana.GatherName),
					new SqlParameter("@Telphone", sSF_DanjuMana.Telphone),
					new SqlParameter("@Mobile", sSF_DanjuMana.Mobile),
					new SqlParameter("@Email", sSF_DanjuMana.Email),
					new SqlParameter("@Address", sSF_DanjuMana.Address),
					new SqlParameter("@PostCode", sSF_DanjuMana.PostCode),
					new SqlParameter("@Introduction", sSF_DanjuMana.Introduction),
					new SqlParameter("@AddDate", sSF_DanjuMana.AddDate),
					new SqlParameter("@DeliveryCom", sSF_DanjuMana.DeliveryCom),
					new SqlParameter("@DeliveryNum", sSF_DanjuMana.DeliveryNum),
					new SqlParameter("@DeliveryPrice", sSF_DanjuMana.DeliveryPrice),
					new SqlParameter("@PostTime", sSF_DanjuMana.PostTime),
					new SqlParameter("@Manager", sSF_DanjuMana.Manager),
					new SqlParameter("@UsIntroduction", sSF_DanjuMana.UsIntroduction),
					new SqlParameter("@CompanyId", sSF_DanjuMana.CompanyId),
					new SqlParameter("@Ip", sSF_DanjuMana.Ip),
					new SqlParameter("@IsUseInvoice", sSF_DanjuMana.IsUseInvoice),
					new SqlParameter("@InvoicesRise", sSF_DanjuMana.InvoicesRise),
					new SqlParameter("@ImpostMoney", sSF_DanjuMana.ImpostMoney)
				};

				DBHelper.ExecuteCommand(sql, para);
				// As with delete, true only means the statement ran without an exception. It says
				// nothing about how many rows changed.
				return true;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 获取所有的SSF_DanjuMana对象
		/// </summary>
		/// <returns>IList(SSF_DanjuMana)</returns>
		public static IList<SSF_DanjuMana> GetAllSSF_DanjuManas(int type,string orderId,string gatherName)
		{
			// The integer type is put straight into the text. For example, type 2, orderId "A1"
			// and an empty gatherName give "SELECT * FROM SSF_DanjuMana where Type=2 and
			// FormId='A1' order by AddDate desc".
			string sql= "SELECT * FROM SSF_DanjuMana where Type=" + type;
            // Only the empty string skips a filter. A null orderId passes this test, and
            // EscapeSqlString returns null, which concatenates as nothing, so the query ends up
            // matching FormId=''.
            if (orderId != "")
            {
                sql += " and FormId='" + EscapeSqlString(orderId) + "'";
            }
            if (gatherName != "")
            {
                sql += " and GatherName='" + EscapeSqlString(gatherName) + "'";
            }
             // Newest rows come first, by AddDate.
             sql +=" order by AddDate desc";
			return GetSSF_DanjuManasBySql(sql);
		}

		/// <summary>
		/// 从数据库里查询指定Id的SSF_DanjuMana对象
		/// </summary>
		/// <param name="id">SSF_DanjuMana对象的ID</param>
		/// <returns>返回查询到SSF_DanjuMana对象</returns>
		public static SSF_DanjuMana GetSSF_DanjuManaById(long id)
		{
			string sql = "SELECT * FROM SSF_DanjuMana WHERE Id = @Id";
			try
			{
				SqlParameter[] para ={new SqlParameter("@Id", id)};

				DataTable dt = DBHelper.GetDataSet(sql, para);
				SSF_DanjuMana model = new SSF_DanjuMana();

				// Here zero rows give null, so callers must check for null before using the
				// result.
				if(dt.Rows.Count > 0)
				{
					foreach (DataRow dtRow in dt.Rows)
					{
						
                        // Each column is copied only if it is neither DBNull nor an empty string.
                        // Unboxing needs exact types: Id must come back as long (bigint), and a
                        // column stored as int would throw InvalidCastException.
                        if (dtRow["Id"] != DBNull.Value && dtRow["Id"].ToString() != "") model.Id = (long)dtRow["Id"];
                        if (dtRow["FormId"] != DBNull.Value && dtRow["FormId"].ToString() != "") model.FormId = (string)dtRow["FormId"];
                        if (dtRow["Number"] != DBNull.Value && dtRow["Number"].ToString() != "") model.Number = (string)dtRow["Number"];
                        if (dtRow["Type"] != DBNull.Value && dtRow["Type"].ToString() != "") model.Type = (int)dtRow["Type"];
                        if (dtRow["UserId"] != DBNull.Value && dtRow["UserId"].ToString() != "") model.UserId = (string)dtRow["UserId"];
                        if (dtRow["PayType"] != DBNull.Value && dtRow["PayType"].ToString() != "") model.PayType = (int)dtRow["PayType"];
                        if (dtRow["PostType"] != DBNull.Value && dtRow["PostType"].ToString() != "") model.PostType = (int)dtRow["PostType"];
                        if (dtRow["ProPrice"] != DBNull.Value && dtRow["ProPrice"].ToString() != "") model.ProPrice = (decimal)dtRow["ProPrice"];
                        if (dtRow["PostPrice"] != DBNull.Value && dtRow["PostPrice"].ToString() != "") model.PostPrice = (decimal)dtRow["PostPrice"];
                        if (dtRow["Price"] != DBNull.Value && dtRow["Price"].ToString() != "") model.Price = (decimal)dtRow["Price"];
                        if (dtRow["GatherName"] != DBNull.Value && dtRow["GatherName"].ToString() != "") model.GatherName = (string)dtRow["GatherName"];
                        if (dtRow["Telphone"] != DBNull.Value && dtRow["Telphone"].ToString() != "") model.Telphone = (string)dtRow["Telphone"];
                        if (dtRow["Mobile"] != DBNull.Value && dtRow["Mobile"].ToString() != "") model.Mobile = (string)dtRow["Mobile"];
                        if (dtRow["Email"] != DBNull.Value && dtRow["Email"].ToString() != "") model.Email = (string)dtRow["Email"];
                        if (dtRow["Address"] != DBNull.Value && dtRow["Address"].ToString() != "") model.Address = (string)dtRow["Address"];
                        if (dtRow["PostCode"] != DBNull.Value && dtRow["PostCode"].ToString() != "") model.PostCode = (string)dtRow["PostCode"];
                        if (dtRow["Introduction"] != DBNull.Value && dtRow["Introduction"].ToString() != "") model.Introduction = (string)dtRow["Introduction"];
                        if (dtRow["AddDate"] != DBNull.Value && dtRow["AddDate"].ToString() != "") model.AddDate = (DateTime)dtRow["AddDate"];
                        if (dtRow["DeliveryCom"] != DBNull.Value && dtRow["DeliveryCom"].ToString() != "") model.DeliveryCom = (string)dtRow["DeliveryCom"];
                        if (dtRow["DeliveryNum"] != DBNull.Value && dtRow["DeliveryNum"].ToString() != "") model.DeliveryNum = (string)dtRow["DeliveryNum"];
                        if (dtRow["DeliveryPrice"] != DBNull.Value && dtRow["DeliveryPrice"].ToString() != "") model.DeliveryPrice = (decimal)dtRow["DeliveryPrice"];
                        if (dtRow["PostTime"] != DBNull.Value && dtRow["PostTime"].ToString() != "") model.PostTime = (DateTime)dtRow["PostTime"];
                        if (dtRow["Manager"] != DBNull.Value && dtRow["Manager"].ToString() != "") model.Manager = (string)dtRow["Manager"];
                        if (dtRow["UsIntroduction"] != DBNull.Value && dtRow["UsIntroduction"].ToString() != "") model.UsIntroduction = (string)dtRow["UsIntroduction"];
                        if (dtRow["CompanyId"] != DBNull.Value && dtRow["CompanyId"].ToString() != "") model.CompanyId = (int)dtRow["CompanyId"];
                        if (dtRow["Ip"] != DBNull.Value && dtRow["Ip"].ToString() != "") model.Ip = (string)dtRow["Ip"];
                        if (dtRow["IsUseInvoice"] != DBNull.Value && dtRow["IsUseInvoice"].ToString() != "") model.IsUseInvoice = (int)dtRow["IsUseInvoice"];
                        if (dtRow["InvoicesRise"] != DBNull.Value && dtRow["InvoicesRise"].ToString() != "") model.InvoicesRise = (string)dtRow["InvoicesRise"];
                        if (dtRow["ImpostMoney"] != DBNull.Value && dtRow["ImpostMoney"].ToString() != "") model.ImpostMoney = (decimal)dtRow["ImpostMoney"];
					}

					// If several rows matched, the last row's values would be the ones left in the
					// model.
					return model;
				}

				return null;

			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 根据指定的sql查询条件，返回相应的SSF_DanjuMana集合
		/// </summary>
		/// <param name="safeSql">安全的sql查询条件</param>
		/// <returns>IList(SSF_DanjuMana)</returns>
		public static IList<SSF_DanjuMana> GetSSF_DanjuManasBySql(string safeSql)
		{
			List<SSF_DanjuMana> SSF_DanjuManaList = new List<SSF_DanjuMana>();
			try
			{
                // The statement runs as given, with no parameters. The concatenated queries from
                // GetAllSSF_DanjuManas arrive here.
                DataTable dt = DBHelper.GetDataSet(safeSql);

				foreach (DataRow dtRow in dt.Rows)
				{
					//实例化一个新的SSF_DanjuMana对象
					SSF_DanjuMana model = new SSF_DanjuMana();

                    // Most columns in this mapper check only for DBNull, so an empty string in a
                    // text column is copied as "" rather than left unset as in the by-Id lookup.
                    // The same exact-type unboxing rules apply.
                    if (dtRow["Id"] != DBNull.Value) model.Id = (long)dtRow["Id"];
                    if (dtRow["FormId"] != DBNull.Value) model.FormId = (string)dtRow["FormId"];
                    if (dtRow["Number"] != DBNull.Value) model.Number = (string)dtRow["Number"];
                    if (dtRow["Type"] != DBNull.Value) model.Type = (int)dtRow["Type"];
                    if (dtRow["UserId"] != DBNull.Value) model.UserId = (string)dtRow["UserId"];
                    if (dtRow["PayType"] != DBNull.Value) model.PayType = (int)dtRow["PayType"];
                    if (dtRow["PostType"] != DBNull.Value) model.PostType = (int)dtRow["PostType"];
                    if (dtRow["ProPrice"] != DBNull.Value) model.ProPrice = (decimal)dtRow["ProPrice"];
                    if (dtRow["PostPrice"] != DBNull.Value) model.PostPrice = (decimal)dtRow["PostPrice"];
                    if (dtRow["Price"] != DBNull.Value) model.Price = (decimal)dtRow["Price"];
                    if (dtRow["GatherName"] != DBNull.Value) model.GatherName = (string)dtRow["GatherName"];
                    if (dtRow["Telphone"] != DBNull.Value) model.Telphone = (string)dtRow["Telphone"];
                    if (dtRow["Mobile"] != DBNull.Value) model.Mobile = (string)dtRow["Mobile"];
                    if (dtRow["Email"] != DBNull.Value) model.Email = (string)dtRow["Email"];
                    if (dtRow["Address"] != DBNull.Value) model.Address = (string)dtRow["Address"];
                    if (dtRow["PostCode"] != DBNull.Value) model.PostCode = (string)dtRow["PostCode"];
                    if (dtRow["Introduction"] != DBNull.Value) model.Introduction = (string)dtRow["Introduction"];
                    if (dtRow["AddDate"] != DBNull.Value) model.AddDate = (DateTime)dtRow["AddDate"];
                    if (dtRow["DeliveryCom"] != DBNull.Value) model.DeliveryCom = (string)dtRow["DeliveryCom"];
                    if (dtRow["DeliveryNum"] != DBNull.Value) model.DeliveryNum = (string)dtRow["DeliveryNum"];
                    if (dtRow["DeliveryPrice"] != DBNull.Value) model.DeliveryPrice = (decimal)dtRow["DeliveryPrice"];
                    if (dtRow["PostTime"] != DBNull.Value) model.PostTime = (DateTime)dtRow["PostTime"];
                    if (dtRow["Manager"] != DBNull.Value) model.Manager = (string)dtRow["Manager"];
                    if (dtRow["UsIntroduction"] != DBNull.Value) model.UsIntroduction = (string)dtRow["UsIntroduction"];
                    if (dtRow["CompanyId"] != DBNull.Value) model.CompanyId = (int)dtRow["CompanyId"];
                    if (dtRow["Ip"] != DBNull.Value) model.Ip = (string)dtRow["Ip"];
                    // The last three columns also skip empty strings, which matches the by-Id
                    // lookup for these fields.
                    if (dtRow["IsUseInvoice"] != DBNull.Value && dtRow["IsUseInvoice"].ToString() != "") model.IsUseInvoice = (int)dtRow["IsUseInvoice"];
                    if (dtRow["InvoicesRise"] != DBNull.Value && dtRow["InvoicesRise"].ToString() != "") model.InvoicesRise = (string)dtRow["InvoicesRise"];
                    if (dtRow["ImpostMoney"] != DBNull.Value && dtRow["ImpostMoney"].ToString() != "") model.ImpostMoney = (decimal)dtRow["ImpostMoney"];
	
					SSF_DanjuManaList.Add(model);
				}
				// No matching rows give an empty list, not null.
				return SSF_DanjuManaList;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

        /// <summary>
        /// The rows are not mapped to objects. The page is cut from the whole result set loaded
        /// into memory, and the index is passed to the PagedDataSource unchanged. The paytype
        /// argument filters the Type column.
        /// </summary>
        public static PagedDataSource GetAllSSF_DanjuManaList1(int currentpage, int paytype, string orderId, string gatherName)
        {
            // The filters, the escaping and the ordering are built exactly as in
            // GetAllSSF_DanjuManas, so the two methods return the same rows when given the same
            // arguments.
            string sql = "SELECT * FROM SSF_DanjuMana where Type=" + paytype;
            if (orderId != "")
            {
                sql += " and FormId='" + EscapeSqlString(orderId) + "'";
            }
            if (gatherName != "")
            {
                sql += " and GatherName='" + EscapeSqlString(gatherName) + "'";
            }
            sql += " order by AddDate desc";


            PagedDataSource pdsForPage = new PagedDataSource();            
            // This uses SQLHelper rather than DBHelper and reads only the first table of the
            // returned DataSet. There is no try/catch here, so errors reach the caller without
            // being logged to the console.
            DataSet ds = SQLHelper.ExecuteDataset(sql);
            pdsForPage.DataSource = ds.Tables[0].DefaultView;            
            pdsForPage.AllowPaging = true;            
            // With 14 rows per page and a zero-based CurrentPageIndex, page 2 shows rows 29
            // through 42 of the ordered result.
            pdsForPage.PageSize = 14;
            // PagedDataSource does not check this index here. A value past the last page simply
            // selects no rows to show.
            pdsForPage.CurrentPageIndex = currentpage;
            return pdsForPage;
        }

        private static string EscapeSqlString(string value)
        {
            // Each single quote is doubled, so "O'Neil" becomes "O''Neil" and stays one string
            // literal inside the quotes added by the callers. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
        




		#endregion
	}
}
