/*
 * Maps the SSF_Consultation table to SSF_Consultation models with static methods that build SQL,
 * hand it to DBHelper, and copy non-null DataRow columns onto new models. Inserting reads the new
 * row back through its generated key, and the list queries all go through one of two
 * GetSSF_ConsultationsBySql overloads. An administration region pages the results 30 rows at a
 * time, choosing between row_number paging and nested TOP paging based on DBHelper.sqledition.
 * GetPageCount works out the page count that matches this paging.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
	/// <summary>
	/// 商品咨询服务
	/// </summary>
	public static class SSF_ConsultationService
	{
		/// <summary>
		///	 添加一条数据
		/// </summary>
		public static SSF_Consultation AddSSF_Consultation(SSF_Consultation sSF_Consultation)
		{
            // Id is left out so the database generates it; the column list must stay aligned with
            // the VALUES list.
            string safeSql = "INSERT SSF_Consultation (UserId, ProNumber, Verify, Content, ConsultationIp, ConsultationDate, Replay, ReplayConTent, ReplayPleased, ReplayNoPleased, ReplayDate)";
			safeSql += "VALUES (@UserId, @ProNumber, @Verify, @Content, @ConsultationIp, @ConsultationDate, @Replay, @ReplayConTent, @ReplayPleased, @ReplayNoPleased, @ReplayDate)";
			// 获取插入后自动生成的ID
			safeSql += " ; SELECT @@IDENTITY";

			// Failures are logged to the console and rethrown.
			try
			{
				// Parameters bind by name to the placeholders in the INSERT.
				SqlParameter[] prams = 
				{
					new SqlParameter("@UserId", sSF_Consultation.UserId), 
					new SqlParameter("@ProNumber", sSF_Consultation.ProNumber), 
					new SqlParameter("@Verify", sSF_Consultation.Verify), 
					new SqlParameter("@Content", sSF_Consultation.Content), 
					new SqlParameter("@ConsultationIp", sSF_Consultation.ConsultationIp), 
					new SqlParameter("@ConsultationDate", sSF_Consultation.ConsultationDate), 
					new SqlParameter("@Replay", sSF_Consultation.Replay), 
					new SqlParameter("@ReplayConTent", sSF_Consultation.ReplayConTent), 
					new SqlParameter("@ReplayPleased", sSF_Consultation.ReplayPleased), 
					new SqlParameter("@ReplayNoPleased", sSF_Consultation.ReplayNoPleased), 
					new SqlParameter("@ReplayDate", sSF_Consultation.ReplayDate)
				};

				// 执行添加返回ID
				int Id = DBHelper.GetScalar(safeSql, prams);

				//根据主键取得新添加的记录
				return GetSSF_ConsultationById(Id);
			}
			catch (Exception ex)
			{
				// Logging only; the exception is rethrown.
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		///	 删除数据
		/// </summary>
		public static void DeleteSSF_Consultation(SSF_Consultation sSF_Consultation)
		{
			// Only the model's Id is used; a null model throws NullReferenceException.
			DeleteSSF_ConsultationById(sSF_Consultation.Id);
		}

		/// <summary>
		///	 根据主键删除记录
		/// </summary>
		public static void DeleteSSF_ConsultationById(long id)
		{
            // The Id here is a long, which matches the long cast used when mapping rows.
            string safeSql = "DELETE SSF_Consultation WHERE Id = @Id";

			try
			{
				SqlParameter[] prams = 
				{
					new SqlParameter("@Id", id)
				};

				// The result of ExecuteCommand is not used.
				DBHelper.ExecuteCommand(safeSql, prams);
			}
			catch (Exception ex)
			{
				// Logging only; the exception is rethrown.
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		///	 修改数据
		/// </summary>
		public static void ModifySSF_Consultation(SSF_Consultation sSF_Consultation)
		{
            // Every column except Id is overwritten with the model's values, including any the
            // caller left at their defaults.
            string safeSql = "UPDATE SSF_Consultation SET UserId = @UserId, ProNumber = @ProNumber, Verify = @Verify, Content = @Content, ConsultationIp = @ConsultationIp, ConsultationDate = @ConsultationDate, Replay = @Replay, ReplayConTent = @ReplayConTent, ReplayPleased = @ReplayPleased, ReplayNoPleased = @ReplayNoPleased, ReplayDate = @ReplayDate WHERE Id = @Id";

			try
			{
				// Binding is by name, so the order of the parameters does not matter.
				SqlParameter[] prams = 
				{
					new SqlParameter("@Id", sSF_Consultation.Id), 
					new SqlParameter("@UserId", sSF_Consultation.UserId), 
					new SqlParameter("@ProNumber", sSF_Consultation.ProNumber), 
					new SqlParameter("@Verify", sSF_Consultation.Verify), 
					new SqlParameter("@Content", sSF_Consultation.Content), 
					new SqlParameter("@ConsultationIp", sSF_Consultation.ConsultationIp), 
					new SqlParameter("@ConsultationDate", sSF_Consultation.ConsultationDate), 
					new SqlParameter("@Replay", sSF_Consultation.Replay), 
					new SqlParameter("@ReplayConTent", sSF_Consultation.ReplayConTent), 
					new SqlParameter("@ReplayPleased", sSF_Consultation.ReplayPleased), 
					new SqlParameter("@ReplayNoPleased", sSF_Consultation.ReplayNoPleased), 
					new SqlParameter("@ReplayDate", sSF_Consultation.ReplayDate)
				};

				// Nothing is returned to the caller, unlike ModifySSF_Brand.
				DBHelper.ExecuteCommand(safeSql, prams);
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		///	 取得SSF_Consultation表全部数据
		/// </summary>
		public static IList<SSF_Consultation> GetAllSSF_Consultations()
		{
			// Newest consultations come first.
			string safeSql = "SELECT * FROM SSF_Consultation order by ConsultationDate desc";
			return GetSSF_ConsultationsBySql(safeSql);
		}
         /// <summary>
        /// 取得前台显示 商品咨询表数据
        /// </summary>
        public static IList<SSF_Consultation> GetSSF_ConsultationByProNumber(string ProNumber)
        {
            // Only rows with Verify=1 are returned for the product; a null ProNumber becomes an
            // empty string, so the parameter always has a value and matches only rows with an
            // empty ProNumber.
            string safeSql = "SELECT * FROM SSF_Consultation WHERE Verify=1 and ProNumber=@ProNumber order by ConsultationDate desc";
            return GetSSF_ConsultationsBySql(safeSql, new SqlParameter("@ProNumber", ProNumber ?? string.Empty));
        }
          /// <summary>
        /// 根据商品编号取得全部商品咨询表数据
        /// </summary>
        public static IList<SSF_Consultation> GetAllSSF_ConsultationByProNumber(string ProNumber)
        {
            // Same lookup without the Verify filter, so unverified consultations are included.
            string safeSql = "SELECT * FROM SSF_Consultation WHERE ProNumber=@ProNumber order by ConsultationDate desc";
            return GetSSF_ConsultationsBySql(safeSql, new SqlParameter("@ProNumber", ProNumber ?? string.Empty));
        }
		/// <summary>
		///	 根据主键获取记录
		/// </summary>
		public static SSF_Consultation GetSSF_ConsultationById(long id)
		{
			// AddSSF_Consultation uses this to return the stored row.
			string safeSql = "SELECT * FROM SSF_Consultation WHERE Id = @Id";

			try
			{
				SqlParameter[] prams = 
				{
					new SqlParameter("@Id", id)
				};

				DataTable data = DBHelper.GetDataSet(safeSql, prams);
				// Returns null when no row matches; with several matches, later rows overwrite
				// earlier non-null values.
				if (data.Rows.Count > 0)
				{
					SSF_Consultation model = new SSF_Consultation();
					foreach (DataRow row in data.Rows)
					{
						// The long cast requires Id to be a bigint column; an int column would
						// throw InvalidCastException.
						if (row["Id"] != DBNull.Value) model.Id = (long)row["Id"];

						if (row["UserId"] != DBNull.Value) model.UserId = (string)row["UserId"];

						if (row["ProNumber"] != DBNull.Value) model.ProNumber = (string)row["ProNumber"];

						if (row["Verify"] != DBNull.Value) model.Verify = (int)row["Verify"];

						if (row["Content"] != DBNull.Value) model.Content = (string)row["Content"];

						if (row["ConsultationIp"] != DBNull.Value) model.ConsultationIp = (string)row["ConsultationIp"];

						if (row["ConsultationDate"] != DBNull.Value) model.ConsultationDate = (DateTime)row["ConsultationDate"];

						if (row["Replay"] != DBNull.Value) model.Replay = (int)row["Replay"];

						if (row["ReplayConTent"] != DBNull.Value) model.ReplayConTent = (string)row["ReplayConTent"];

						if (row["ReplayPleased"] != DBNull.Value) model.ReplayPleased = (int)row["ReplayPleased"];

						if (row["ReplayNoPleased"] != DBNull.Value) model.ReplayNoPleased = (int)row["ReplayNoPleased"];

						if (row["ReplayDate"] != DBNull.Value) model.ReplayDate = (DateTime)row["ReplayDate"];
					}
					return model;
				}
				// Null means no consultation has this Id.
				return null;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		///	 按照SQL语句查询
		/// </summary>
		public static IList<SSF_Consultation> GetSSF_ConsultationsBySql(string safeSql)
		{
			// Runs the SQL text as given; GetAllSSF_Consultations and GetAllSSF_ConsultationList
			// use this overload.
			List<SSF_Consultation> list = new List<SSF_Consultation>();
			try
			{
				// The query must return all twelve mapped columns, or the DataRow indexer throws
				// ArgumentException.
				DataTable data = DBHelper.GetDataSet(safeSql);
				foreach (DataRow row in data.Rows)
				{
					SSF_Consultation model = new SSF_Consultation();
					if (row["Id"] != DBNull.Value) model.Id = (long)row["Id"];

					if (row["UserId"] != DBNull.Value) model.UserId = (string)row["UserId"];

					if (row["ProNumber"] != DBNull.Value) model.ProNumber = (string)row["ProNumber"];

					if (row["Verify"] != DBNull.Value) model.Verify = (int)row["Verify"];

					if (row["Content"] != DBNull.Value) model.Content = (string)row["Content"];

					if (row["ConsultationIp"] != DBNull.Value) model.ConsultationIp = (string)row["ConsultationIp"];

					if (row["ConsultationDate"] != DBNull.Value) model.ConsultationDate = (DateTime)row["ConsultationDate"];

					if (row["Replay"] != DBNull.Value) model.Replay = (int)row["Replay"];

					if (row["ReplayConTent"] != DBNull.Value) model.ReplayConTent = (string)row["ReplayConTent"];

					if (row["ReplayPleased"] != DBNull.Value) model.ReplayPleased = (int)row["ReplayPleased"];

					if (row["ReplayNoPleased"] != DBNull.Value) model.ReplayNoPleased = (int)row["ReplayNoPleased"];

					if (row["ReplayDate"] != DBNull.Value) model.ReplayDate = (DateTime)row["ReplayDate"];

					list.Add(model);
				}
				return list;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}

        /// <summary>
		///	 按照SQL语句查询
		/// </summary>
		public static IList<SSF_Consultation> GetSSF_ConsultationsBySql(string sql,params SqlParameter[] values)
		{
			// Same mapping with bound parameters; the ProNumber lookups call this overload.
			List<SSF_Consultation> list = new List<SSF_Consultation>();
			try
			{
				DataTable data = DBHelper.GetDataSet(sql,values);
				foreach (DataRow row in data.Rows)
				{
                    SSF_Consultation model = new SSF_Consultation();
					if (row["Id"] != DBNull.Value) model.Id = (long)row["Id"];

					if (row["UserId"] != DBNull.Value) model.UserId = (string)row["UserId"];

					if (row["ProNumber"] != DBNull.Value) model.ProNumber = (string)row["ProNumber"];

					if (row["Verify"] != DBNull.Value) model.Verify = (int)row["Verify"];

					if (row["Content"] != DBNull.Value) model.Content = (string)row["Content"];

					if (row["ConsultationIp"] != DBNull.Value) model.ConsultationIp = (string)row["ConsultationIp"];

					if (row["ConsultationDate"] != DBNull.Value) model.ConsultationDate = (DateTime)row["ConsultationDate"];

					if (row["Replay"] != DBNull.Value) model.Replay = (int)row["Replay"];

					if (row["ReplayConTent"] != DBNull.Value) model.ReplayConTent = (string)row["ReplayConTent"];

					if (row["ReplayPleased"] != DBNull.Value) model.ReplayPleased = (int)row["ReplayPleased"];

					if (row["ReplayNoPleased"] != DBNull.Value) model.ReplayNoPleased = (int)row["ReplayNoPleased"];

					if (row["ReplayDate"] != DBNull.Value) model.ReplayDate = (DateTime)row["ReplayDate"];

					list.Add(model);
				}
				return list;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}
        #region 后台管理
        /// <summary>
        /// 取得相应页数的数据
        /// </summary>
        /// <param name="currentpage">当前页数</param>
        public static IList<SSF_Consultation> GetAllSSF_ConsultationList(int currentpage, int state)
        {
            // The page size is fixed at 30, and p counts the rows before the page, e.g.
            // currentpage 3 gives p = 60.
            int p = (currentpage - 1) * 30;
            string attrsql = "";
            // A state of -1 means no filter; any other value becomes a Verify condition appended
            // to each WHERE clause.
            if (state != -1)
            {
                attrsql = " and Verify=" + state ;
            }
            string sql="";
            // Only the exact value "2005" selects row_number paging; any other edition uses nested
            // TOP queries.
            if(DBHelper.sqledition !="" &&  DBHelper.sqledition=="2005")
            {
                int p2 = 30 * currentpage;             
                // row_number starts at 1, so page 3 spans rows 61 to 90 and page 1 spans rows 1 to
                // 30.
                p++;
                // This branch orders by ConsultationDate descending, while the other branch orders
                // by Id descending.
                sql = string.Format("select * from(select *,row_number() over(order by ConsultationDate desc) as row_number from SSF_Consultation where 1=1" + attrsql + ") as d where row_number between {0} and {1}", p, p2);
            }
            else
            {
                if (currentpage == 1)
                { //首页直接返回前台显示数
                    // The first page is simply the 30 highest Ids that pass the filter.
                    sql = string.Format("SELECT top 30 * FROM SSF_Consultation where 1=1" + attrsql + " order by Id desc");
                }
                else
                {
                    // For later pages, it takes 30 rows whose Id is below the smallest of the top
                    // p Ids, e.g. page 3 skips the 60 highest; the filter appears both inside and
                    // outside the subquery so both sets match.
                    sql = string.Format("select top 30 * from SSF_Consultation where (Id<(select Min(Id) from (select top {0} Id from SSF_Consultation where 1=1" + attrsql + " order by Id desc) as A)" + attrsql + ") order by Id desc", p);
            
                }
            }            
            // The built SQL goes through the parameterless mapper.
            return GetSSF_ConsultationsBySql(sql);
        }

        /// <summary>
        /// 分页用获取总数页数
        /// </summary>
        /// <returns>总页数</returns>
        public static int GetPageCount(int state)
        {
            string attrsql = "";
            if (state != -1)
            {
                // The same Verify filter as the list query, so the count matches the pages.
                attrsql = " where Verify=" + state;
            }
            string safeSql = "SELECT COUNT(*) FROM SSF_Consultation" + attrsql;
            // The count is divided by 30 and formatted with the invariant culture so the decimal
            // separator is always '.', e.g. 65 gives "2.1666666666666665" and 60 gives "2".
            string sql = (Convert.ToDouble(DBHelper.GetScalar(safeSql)) / Convert.ToDouble(30)).ToString(System.Globalization.CultureInfo.InvariantCulture);
            try
            {
                // A whole quotient such as "2" parses directly, and 0 rows give 0 pages.
                return Convert.ToInt32(sql);
            }
            catch (Exception)
            {
                // A fractional quotient fails to parse, so the integer part before '.' is rounded
                // up, e.g. 65 rows give 2 + 1 = 3 pages.
                return Convert.ToInt32(sql.Substring(0, sql.IndexOf('.'))) + 1;
            }
        }
        #endregion
    }
}
