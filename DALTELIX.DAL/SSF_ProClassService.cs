/*
 * Reads and writes class rows stored in ProClassView and the SSF_ProClass table, and maps each row
 * into SSF_ProClass objects. The rows form a tree: Begl holds the parent's Id, 0 marks the top
 * level, and OrderId orders siblings. Query methods build SQL, run it through DBHelper or
 * SQLHelper, and pass the result to one of several mapper methods, each of which copies a
 * different set of columns, so a query must return every column its mapper reads. Writes insert,
 * update and delete rows, and shift an OrderId down by one. Most try blocks log the exception
 * message to the console and rethrow it. The two image lookups instead return a fixed fallback
 * path, and GetPageCount's catch rounds a fractional page count up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Data;

namespace DALTELIX.DAL
{
	/// <summary>
	/// The class has no fields, so calls share no state and can run in any order; GetTopClassId and
	/// AddSSF_ProClass reuse GetSSF_ProClassById to read single rows.
	/// </summary>
	public static class SSF_ProClassService
	{
		/// <summary>
		/// Loads the children of parent i in OrderId order, e.g. i = 0 gives the top-level classes.
		/// The int is concatenated into the SQL text. The list mapper reads only Id, ClassName,
		/// Begl and OrderId, so KindId is selected but stays at its default.
		/// </summary>
		public static IList<SSF_ProClass> GetFirSSF_ProClass(int i) {
			string sql="SELECT Id,ClassName,Begl,OrderId,KindId FROM ProClassView where Begl="+i+" order by OrderId asc";

			return GetSSF_ProClassesListBySql(sql);
		}
		/// <summary>
		/// Maps every column of a full row into SSF_ProClass, one object per row in table order.
		/// The query must return every column read below, because looking up a DataRow by a column
		/// name the result lacks throws ArgumentException, which the catch logs and rethrows.
		/// </summary>
		private static IList<SSF_ProClass> GetFirSSF_ProClassBySql(string safeSql) {
			List<SSF_ProClass> ssf_ProClasses = new List<SSF_ProClass>();

			try {
				DataSet ds = SQLHelper.ExecuteDataset(safeSql);
				foreach (DataRow dr in ds.Tables[0].Rows) {
					SSF_ProClass ssf_ProClass = new SSF_ProClass();
					// Id and ClassName are cast before any DBNull check, so a null in either
					// column throws InvalidCastException here; the guarded assignments that follow
					// only copy the same values again.
					ssf_ProClass.Id = (int)dr["Id"];
					ssf_ProClass.ClassName = (string)dr["ClassName"];
					if (dr["Id"] != System.DBNull.Value) ssf_ProClass.Id = (int)dr["Id"];
					if (dr["ClassName"] != System.DBNull.Value) ssf_ProClass.ClassName = (string)dr["ClassName"];
					if (dr["Begl"] != System.DBNull.Value) ssf_ProClass.Begl = (int)dr["Begl"];
					// Where a test also requires ToString() != "", a value whose text is empty is
					// skipped as well as DBNull, and the property keeps its default. For int
					// columns this matches the DBNull test; for string columns it also keeps empty
					// strings out.
					if(dr["KindId"]!=System.DBNull.Value && dr["KindId"].ToString() !="") ssf_ProClass.KindId = (int)dr["KindId"];
					if (dr["OrderId"] != System.DBNull.Value) ssf_ProClass.OrderId = (int)dr["OrderId"];
					if (dr["Keyword"] != System.DBNull.Value) ssf_ProClass.Keyword = (string)dr["Keyword"];
					if (dr["Description"] != System.DBNull.Value) ssf_ProClass.Description = (string)dr["Description"];
					if (dr["Trait"] != System.DBNull.Value) ssf_ProClass.Trait = (string)dr["Trait"];
					if (dr["FY_Big"] != System.DBNull.Value) ssf_ProClass.FY_Big = (string)dr["FY_Big"];
					if (dr["FY_Small"] != System.DBNull.Value) ssf_ProClass.FY_Small = (string)dr["FY_Small"];
					if (dr["HT_Long"] != System.DBNull.Value) ssf_ProClass.HT_Long = (string)dr["HT_Long"];
					if (dr["HT_Short"] != System.DBNull.Value) ssf_ProClass.HT_Short = (string)dr["HT_Short"];
					if (dr["QC"] != System.DBNull.Value) ssf_ProClass.QC = (string)dr["QC"];
					if (dr["ZT"] != System.DBNull.Value) ssf_ProClass.ZT = (string)dr["ZT"];
					if (dr["SHT_LongType"]!=System.DBNull.Value && dr["SHT_LongType"].ToString() !="") ssf_ProClass.SHT_LongType = (int)dr["SHT_LongType"];
					if (dr["SHT_LongId"]!=System.DBNull.Value && dr["SHT_LongId"].ToString()!="") ssf_ProClass.SHT_LongId = (int)dr["SHT_LongId"];
					if (dr["SHT_LongLink"]!=System.DBNull.Value && dr["SHT_LongLink"].ToString()!="") ssf_ProClass.SHT_LongLink = (string)dr["SHT_LongLink"];
					if (dr["SHT_LongLinkPic"]!=System.DBNull.Value && dr["SHT_LongLinkPic"].ToString()!="") ssf_ProClass.SHT_LongLinkPic = (string)dr["SHT_LongLinkPic"];
					if (dr["SHT_ShortType"]!=System.DBNull.Value && dr["SHT_ShortType"].ToString()!="") ssf_ProClass.SHT_ShortType = (int)dr["SHT_ShortType"];
					if (dr["SHT_ShortId"]!=System.DBNull.Value && dr["SHT_ShortId"].ToString()!="") ssf_ProClass.SHT_ShortId = (int)dr["SHT_ShortId"];
					if (dr["SHT_ShortLink"]!=System.DBNull.Value && dr["SHT_ShortLink"].ToString()!="") ssf_ProClass.SHT_ShortLink = (string)dr["SHT_ShortLink"];
					if (dr["SHT_ShortLinkPic"]!=System.DBNull.Value && dr["SHT_ShortLinkPic"].ToString()!="") ssf_ProClass.SHT_ShortLinkPic = (string)dr["SHT_ShortLinkPic"];
					if (dr["SZTType"]!=System.DBNull.Value && dr["SZTType"].ToString()!="") ssf_ProClass.SZTType = (int)dr["SZTType"];
					if (dr["SZTId"]!=System.DBNull.Value && dr["SZTId"].ToString()!="") ssf_ProClass.SZTId = (int)dr["SZTId"];
					if (dr["SZTLink"]!=System.DBNull.Value && dr["SZTLink"].ToString()!="") ssf_ProClass.SZTLink = (string)dr["SZTLink"];
					if (dr["SZTLinkPic"]!=System.DBNull.Value && dr["SZTLinkPic"].ToString()!="") ssf_ProClass.SZTLinkPic = (string)dr["SZTLinkPic"];
					if (dr["Show"]!=System.DBNull.Value && dr["Show"].ToString()!="") ssf_ProClass.Show = (int)dr["Show"];
					if (dr["IsEnableOther"]!=System.DBNull.Value && dr["IsEnableOther"].ToString()!="") ssf_ProClass.IsEnableOther = (int)dr["IsEnableOther"];
					if (dr["IsEnablePriceBand"]!=System.DBNull.Value && dr["IsEnablePriceBand"].ToString()!="") ssf_ProClass.IsEnablePriceBand = (int)dr["IsEnablePriceBand"];
					if (dr["IsEnableBrand"]!=System.DBNull.Value && dr["IsEnableBrand"].ToString()!="") ssf_ProClass.IsEnableBrand = (int)dr["IsEnableBrand"];
					if (dr["OnelineNum"]!=System.DBNull.Value && dr["OnelineNum"].ToString()!="") ssf_ProClass.OnelineNum = (int)dr["OnelineNum"];
					if (dr["SWidth"]!=System.DBNull.Value && dr["SWidth"].ToString()!="") ssf_ProClass.SWidth = (int)dr["SWidth"];
					if (dr["SHeight"]!=System.DBNull.Value && dr["SHeight"].ToString()!="") ssf_ProClass.SHeight = (int)dr["SHeight"];
					if (dr["BWidth"]!=System.DBNull.Value && dr["BWidth"].ToString()!="") ssf_ProClass.BWidth = (int)dr["BWidth"];
					if (dr["BHeight"]!=System.DBNull.Value && dr["BHeight"].ToString()!="") ssf_ProClass.BHeight = (int)dr["BHeight"];
					// Each row appends a new object, so duplicate rows give duplicate entries and
					// an empty result gives an empty list rather than null.
					ssf_ProClasses.Add(ssf_ProClass);
				}
				
				return ssf_ProClasses;
			}
			catch (Exception e) {
				// The message is written to the console and the exception is rethrown, so callers
				// still see the failure.
				System.Console.WriteLine(e.Message);
				throw e;
			}
		}
       
		/// <summary>
		/// 根据输入的class是否已有父栏目
		/// </summary>
		/// <param name="Id"></param>
		/// <returns></returns>
		public static bool GetBeglExist(string Id)
		{
			// Returns true when at least one class names Id as its parent in Begl, that is, when
			// Id has children; it does not check whether a row with this Id exists.
			string sql = "SELECT Id,ClassName,Begl FROM ProClassView where Begl=@Begl";
			SqlParameter[] parameters = {
					new SqlParameter("@Begl", (object)Id ?? DBNull.Value)
			};
			DataTable dt = DBHelper.GetDataSet(sql, parameters);
			if (dt.Rows.Count == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the parent of class Id packed into a new object. Its Id is set to the row's
		/// Begl, not to the row's own Id, and no other field is filled. For example, a row with Id
		/// 12 and Begl 5 gives an object with Id 5, and a top-level class gives Id 0. When no row
		/// matches, the result is null.
		/// </summary>
		public static SSF_ProClass GetUPClassId(string Id)
		{
			string sql = "SELECT * FROM ProClassView where Id=@Id";
			SqlParameter[] parameters = {
					new SqlParameter("@Id", (object)Id ?? DBNull.Value)
			};
			DataTable dt = DBHelper.GetDataSet(sql, parameters);
            SSF_ProClass spc = null;
			if (dt.Rows.Count != 0)
			{
				spc = new SSF_ProClass();

                // Convert.ToInt32 on a DBNull Begl throws InvalidCastException rather than
                // returning 0.
                spc.Id = Convert.ToInt32(dt.Rows[0]["Begl"]);
			}
            return spc;
		}

		/// <summary>
		/// Answers whether class Id is the last among its siblings by OrderId. It reads the row's
		/// OrderId and Begl, then asks Last whether any sibling has a larger OrderId.
		/// </summary>
		public static bool IsLast(string Id)
		{
			string sql = "SELECT * FROM ProClassView where Id=@Id";
			SqlParameter[] parameters = {
					new SqlParameter("@Id", (object)Id ?? DBNull.Value)
			};
			DataTable dt = DBHelper.GetDataSet(sql, parameters);
			// flag starts as true and changes only when the row exists, so an unknown Id also
			// counts as last.
			bool flag = true;
			if (dt.Rows.Count != 0)
			{
				// Both values go to Last as text, e.g. OrderId 3 and Begl 7 become "3" and "7".
				flag = Last(dt.Rows[0]["OrderId"].ToString(),dt.Rows[0]["Begl"].ToString());
			}
			return flag;
		}

		/// <summary>
		/// Returns true when no row under parent Begl has an OrderId above OrderId. For example,
		/// with siblings at 1, 2 and 3, "3" gives true and "2" gives false because row 3 exists.
		/// Both arguments are sent as string parameters and compared against the columns in the
		/// database.
		/// </summary>
		public static bool Last(string OrderId, string Begl) 
		{
			string sql = "SELECT * FROM ProClassView where OrderId>@OrderId and Begl=@Begl ";
			SqlParameter[] parameters = {
					new SqlParameter("@OrderId", (object)OrderId ?? DBNull.Value),
					new SqlParameter("@Begl", (object)Begl ?? DBNull.Value)
			};
			DataTable dt = DBHelper.GetDataSet(sql, parameters);
			if (dt.Rows.Count == 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#region SSF_ProClass member method
		/// <summary>
		/// Inserts a class and returns it as read back by its new Id, so the result carries the
		/// assigned Id and the stored values rather than the caller's instance. The input's Id is
		/// not used.
		/// </summary>
		public static SSF_ProClass AddSSF_ProClass(SSF_ProClass sSF_ProClass) 
		{
			string sql = @"INSERT ProClassView (ClassName, Begl,  KindId, OrderId, Keyword, Description, Trait, FY_Big, FY_Small, HT_Long, HT_Short, QC, ZT, SHT_LongType, SHT_LongId, SHT_LongLink, SHT_LongLinkPic, SHT_ShortType, SHT_ShortId, SHT_ShortLink, SHT_ShortLinkPic, SZTType, SZTId, SZTLink, SZTLinkPic, Show,OnelineNum,IsEnableOther,IsEnableBrand,IsEnablePriceBand,ShowType,SWidth,SHeight,BWidth,BHeight,PCount)VALUES (@ClassName, @Begl, @KindId, @OrderId, @Keyword, @Description, @Trait, @FY_Big, @FY_Small, @HT_Long, @HT_Short, @QC, @ZT, @SHT_LongType, @SHT_LongId, @SHT_LongLink, @SHT_LongLinkPic, @SHT_ShortType, @SHT_ShortId, @SHT_ShortLink, @SHT_ShortLinkPic, @SZTType, @SZTId, @SZTLink, @SZTLinkPic, @Show,@OnelineNum,@IsEnableOther,@IsEnableBrand,@IsEnablePriceBand,@ShowType,@SWidth,@SHeight,@BWidth,@BHeight,@PCount)";
			// The appended SELECT runs in the same batch as the insert, so the scalar returned is
			// the last identity value generated in this session, which is the new row's Id.
			sql+=" ; SELECT @@IDENTITY";
			try 
			{
                // Every property is bound by value. A string property that is null leaves its
                // SqlParameter without a value, and SqlClient reports such a parameter as not
                // supplied; DBNull.Value is what sends SQL NULL, as the lookups further down do.
                SqlParameter[] parameters ={
                                               new SqlParameter("@ClassName",sSF_ProClass.ClassName),
                                               new SqlParameter("@Begl",sSF_ProClass.Begl),
                                               new SqlParameter("@KindId",sSF_ProClass.KindId),
                                               new SqlParameter("@OrderId",sSF_ProClass.OrderId),
                                               new SqlParameter("@Keyword",sSF_ProClass.Keyword),
                                               new SqlParameter("@Description",sSF_ProClass.Description),
                                               new SqlParameter("@Trait",sSF_ProClass.Trait),
                                               new SqlParameter("@FY_Big",sSF_ProClass.FY_Big),
                                               new SqlParameter("@FY_Small",sSF_ProClass.FY_Small),
                                               new SqlParameter("@HT_Long",sSF_ProClass.HT_Long),
                                               new SqlParameter("@HT_Short",sSF_ProClass.HT_Short),
                                               new SqlParameter("@QC",sSF_ProClass.QC),
                                               new SqlParameter("@ZT",sSF_ProClass.ZT),
                                               new SqlParameter("@SHT_LongType",sSF_ProClass.SHT_LongType),
                                               new SqlParameter("@SHT_LongId",sSF_ProClass.SHT_LongId),
                                               new SqlParameter("@SHT_LongLink",sSF_ProClass.SHT_LongLink),
                                               new SqlParameter("@SHT_LongLinkPic",sSF_ProClass.SHT_LongLinkPic),
                                               new SqlParameter("@SHT_ShortType",sSF_ProClass.SHT_ShortType),
                                               new SqlParameter("@SHT_ShortId",sSF_ProClass.SHT_ShortId),
                                               new SqlParameter("@SHT_ShortLink",sSF_ProClass.SHT_ShortLink),
                                               new SqlParameter("@SHT_ShortLinkPic",sSF_ProClass.SHT_ShortLinkPic),
                                               new SqlParameter("@SZTType",sSF_ProClass.SZTType),
                                               new SqlParameter("@SZTId",sSF_ProClass.SZTId),
                                               new SqlParameter("@SZTLink",sSF_ProClass.SZTLink),
                                               new SqlParameter("@SZTLinkPic",sSF_ProClass.SZTLinkPic),
                                               new SqlParameter("@Show",sSF_ProClass.Show),
                                               new SqlParameter("@OnelineNum",sSF_ProClass.OnelineNum),
                                               new SqlParameter("@IsEnableOther",sSF_ProClass.IsEnableOther),
                                               new SqlParameter("@IsEnableBrand",sSF_ProClass.IsEnableBrand),
                                               new SqlParameter("@IsEnablePriceBand",sSF_ProClass.IsEnablePriceBand),
                                               new SqlParameter("@ShowType",sSF_ProClass.ShowType),
                                               new SqlParameter("@SWidth",sSF_ProClass.SWidth),
                                               new SqlParameter("@SHeight",sSF_ProClass.SHeight),
                                               new SqlParameter("@BWidth",sSF_ProClass.BWidth),
                                               new SqlParameter("@BHeight",sSF_ProClass.BHeight),
                                               new SqlParameter("@PCount",sSF_ProClass.PCount)
                                           };
				// GetScalar's int result is taken as the new Id. GetSSF_ProClassById returns null
				// if no row with that Id is found.
				int i = DBHelper.GetScalar(sql,parameters);
				
				return GetSSF_ProClassById(i);
			}
			catch (Exception e) {
				System.Console.WriteLine(e.Message);
				// Logging and rethrowing means a failed insert reaches the caller as an exception
				// instead of returning null.
				throw e;
			}
		}

		/// <summary>
		/// Deletes by the object's Id only; other fields are ignored, and the boolean from
		/// DeleteSSF_ProClassById is dropped.
		/// </summary>
		public static void DeleteSSF_ProClass(SSF_ProClass sSF_ProClass) {
			DeleteSSF_ProClassById(sSF_ProClass.Id);
		}

		/// <summary>
		/// Returns true whenever the command runs without throwing, including when no row matched,
		/// so true does not mean that a row was removed. The statement removes only rows with this
		/// Id and does not touch rows whose Begl names it.
		/// </summary>
		public static bool DeleteSSF_ProClassById(int id) {
			string sql = "DELETE ProClassView WHERE Id = @Id";
			try {
				SqlParameter[] parameters ={
                                           new SqlParameter("@Id",id)
					                  };

				DBHelper.ExecuteCommand(sql,parameters);
				return true;
			}
			catch (Exception e) {
				System.Console.WriteLine(e.Message);
				throw e;
			}
		}
		/// <summary>
		/// Writes every column of the SSF_ProClass table row that matches Id from the object, so
		/// fields left at their defaults overwrite the stored values; load the row first when
		/// changing only some fields. Writes go to the SSF_ProClass table, while insert and delete
		/// use ProClassView. The method returns DBHelper.ExecuteCommand's result unchanged, and
		/// string properties need a value, as for the insert.
		/// </summary>
		public static int ModifySSF_ProClass(SSF_ProClass sSF_ProClass) {
			string sql = "UPDATE SSF_ProClass SET ClassName = @ClassName, Begl = @Begl, KindId = @KindId, OrderId = @OrderId, Keyword = @Keyword, Description = @Description, Trait = @Trait, FY_Big = @FY_Big, FY_Small = @FY_Small, HT_Long = @HT_Long, HT_Short = @HT_Short, QC = @QC, ZT = @ZT, SHT_LongType = @SHT_LongType, SHT_LongId = @SHT_LongId, SHT_LongLink = @SHT_LongLink, SHT_LongLinkPic = @SHT_LongLinkPic, SHT_ShortType = @SHT_ShortType, SHT_ShortId = @SHT_ShortId, SHT_ShortLink = @SHT_ShortLink, SHT_ShortLinkPic = @SHT_ShortLinkPic, SZTType = @SZTType, SZTId = @SZTId, SZTLink = @SZTLink, SZTLinkPic = @SZTLinkPic, Show = @Show, OnelineNum = @OnelineNum, IsEnableOther = @IsEnableOther,IsEnableBrand = @IsEnableBrand,IsEnablePriceBand = @IsEnablePriceBand,ShowType = @ShowType, SWidth = @SWidth, SHeight = @SHeight, BWidth = @BWidth, BHeight = @BHeight, PCount = @PCount WHERE Id = @Id";
			try {
				// Parameters are matched by name, so their order in the array does not matter.
				SqlParameter[] parameters = 
                                      {
                                          new SqlParameter("@Id", sSF_ProClass.Id),
						                  new SqlParameter("@ClassName", sSF_ProClass.ClassName),
						                    
						                  new SqlParameter("@Begl", sSF_ProClass.Begl),
						                  new SqlParameter("@KindId", sSF_ProClass.KindId),
						                  new SqlParameter("@OrderId", sSF_ProClass.OrderId),
						                  new SqlParameter("@Keyword", sSF_ProClass.Keyword),
						                  new SqlParameter("@Description", sSF_ProClass.Description),
						                  new SqlParameter("@Trait", sSF_ProClass.Trait),
						                  new SqlParameter("@FY_Big", sSF_ProClass.FY_Big),
						                  new SqlParameter("@FY_Small", sSF_ProClass.FY_Small),
						                  new SqlParameter("@HT_Long", sSF_ProClass.HT_Long),
						                  new SqlParameter("@HT_Short", sSF_ProClass.HT_Short),
						                  new SqlParameter("@QC", sSF_ProClass.QC),
						                  new SqlParameter("@ZT", sSF_ProClass.ZT),
						                  new SqlParameter("@SHT_LongType", sSF_ProClass.SHT_LongType),
						                  new SqlParameter("@SHT_LongId", sSF_ProClass.SHT_LongId),
						                  new SqlParameter("@SHT_LongLink", sSF_ProClass.SHT_LongLink),
						                  new SqlParameter("@SHT_LongLinkPic", sSF_ProClass.SHT_LongLinkPic),
						                  new SqlParameter("@SHT_ShortType", sSF_ProClass.SHT_ShortType),
						                  new SqlParameter("@SHT_ShortId", sSF_ProClass.SHT_ShortId),
						                  new SqlParameter("@SHT_ShortLink", sSF_ProClass.SHT_ShortLink),
						                  new SqlParameter("@SHT_ShortLinkPic", sSF_ProClass.SHT_ShortLinkPic),
						                  new SqlParameter("@SZTType", sSF_ProClass.SZTType),
						                  new SqlParameter("@SZTId", sSF_ProClass.SZTId),
						                  new SqlParameter("@SZTLink", sSF_ProClass.SZTLink),
						                  new SqlParameter("@SZTLinkPic", sSF_ProClass.SZTLinkPic),
						                  new SqlParameter("@Show", sSF_ProClass.Show),
                                          new SqlParameter("@OnelineNum",sSF_ProClass.OnelineNum),
                                          new SqlParameter("@IsEnableOther",sSF_ProClass.IsEnableOther),
                                          new SqlParameter("@IsEnableBrand",sSF_ProClass.IsEnableBrand),
                                          new SqlParameter("@IsEnablePriceBand",sSF_ProClass.IsEnablePriceBand),
                                          new SqlParameter("@ShowType",sSF_ProClass.ShowType),
                                          new SqlParameter("@SWidth",sSF_ProClass.SWidth),
                                          new SqlParameter("@SHeight",sSF_ProClass.SHeight),
                                          new SqlParameter("@BWidth",sSF_ProClass.BWidth),
                                          new SqlParameter("@BHeight",sSF_ProClass.BHeight),
                                          new SqlParameter("@PCount",sSF_ProClass.PCount)
					                  };

				// Whatever ExecuteCommand returns is passed straight back to the caller.
				return DBHelper.ExecuteCommand(sql,parameters);
			}
			catch (Exception e) {
				System.Console.WriteLine(e.Message);
				throw e;
			}
		}

		/// <summary>
		/// Returns the top-level classes (Begl 0) in OrderId order, filled with Id, ClassName, Begl
		/// and OrderId only.
		/// </summary>
		public static IList<SSF_ProClass> GetAllSSF_ProClasses() {
			string sql="SELECT Id,ClassName,Begl,OrderId,KindId FROM ProClassView where Begl=0 order by OrderId asc";

			return GetSSF_ProClassesListBySql(sql);
		}
        //获取顶集栏目，根据栏目排序OrderId
        public static IList<SSF_ProClass> GetSSF_ProClassesTop()
        {
            // Same query and mapping as GetAllSSF_ProClasses.
            string sql = "SELECT Id,ClassName,Begl,OrderId,KindId FROM ProClassView where Begl=0 Order by OrderId Asc";
            return GetSSF_ProClassesListBySql(sql);
        }
		/// <summary>
		/// Returns all classes with the highest Id first, mapped by GetClassGGBySql, which also
		/// fills Show.
		/// </summary>
		public static IList<SSF_ProClass> GetAllSSF_ProClassesId()
		{
            //获取所有栏目,根据最新栏目Id排序
			string sql = "SELECT Id,ClassName,Begl,OrderId,Show FROM ProClassView Order by Id desc";

			return GetClassGGBySql(sql);
		}

		/// <summary>
		/// Maps Id, ClassName, OrderId, Show and Begl; the query must return all five columns or
		/// the row lookup throws. KindId and the remaining fields keep their defaults.
		/// </summary>
		public static List<SSF_ProClass> GetClassGGBySql(string safeSql) 
		{
			List<SSF_ProClass> ssf_ProClasses = new List<SSF_ProClass>();

			try 
			{
				DataSet ds = SQLHelper.ExecuteDataset(safeSql);
				foreach (DataRow dr in ds.Tables[0].Rows) 
				{
					SSF_ProClass ssf_ProClass = new SSF_ProClass();
					if (dr["Id"] != System.DBNull.Value) ssf_ProClass.Id = (int)dr["Id"];
					if (dr["ClassName"] != System.DBNull.Value) ssf_ProClass.ClassName = (string)dr["ClassName"];
					if (dr["OrderId"] != System.DBNull.Value) ssf_ProClass.OrderId = (int)dr["OrderId"];
					if (dr["Show"] != System.DBNull.Value) ssf_ProClass.Show = (int)dr["Show"];
					if (dr["Begl"] != System.DBNull.Value) ssf_ProClass.Begl = (int)dr["Begl"];
					ssf_ProClasses.Add(ssf_ProClass);
				}
				 return ssf_ProClasses;
			}
				catch (Exception e) 
				{
				 System.Console.WriteLine(e.Message);
				 throw e;
				}
		 }


		/// <summary>
		/// Loads one class with every column, including ShowType and PCount, which not every list
		/// mapper reads. If several rows shared the Id, each would be copied in turn into the same
		/// object, so the last row's non-null values would win.
		/// </summary>
		public static SSF_ProClass GetSSF_ProClassById(int id) {
			StringBuilder strSqlText = new StringBuilder("SELECT Id,ClassName, Begl,  KindId, OrderId, Keyword, ");
			strSqlText.Append(" Description, Trait, FY_Big, FY_Small, HT_Long, HT_Short, QC, ZT, SHT_LongType, ");
			strSqlText.Append(" SHT_LongId, SHT_LongLink, SHT_LongLinkPic, SHT_ShortType, SHT_ShortId, SHT_ShortLink, ");
			strSqlText.Append(" SHT_ShortLinkPic, SZTType, SZTId, SZTLink, SZTLinkPic, Show,OnelineNum,IsEnableOther, ");
			strSqlText.Append(" IsEnableBrand,IsEnablePriceBand,ShowType,SWidth,SHeight,BWidth,BHeight,PCount FROM ProClassView WHERE Id = @Id");
			try {
				string safeSql = strSqlText.ToString();
				SqlParameter[] parameters = {
						new SqlParameter("@Id", id)
				};

				DataTable dtResult = DBHelper.GetDataSet(safeSql,parameters);
				// The object is created only after Rows.Count > 0, which lets GetTopClassId and
				// AddSSF_ProClass treat null as not found.
				if (dtResult.Rows.Count > 0) {
					SSF_ProClass ssf_ProClass = new SSF_ProClass();
					foreach (DataRow dr in dtResult.Rows) {
						if (dr["Id"] != System.DBNull.Value) ssf_ProClass.Id = (int)dr["Id"];
						if (dr["ClassName"] != System.DBNull.Value) ssf_ProClass.ClassName = (string)dr["ClassName"];
						if (dr["Begl"] != System.DBNull.Value) ssf_ProClass.Begl = (int)dr["Begl"];
						if (dr["KindId"] != System.DBNull.Value && dr["KindId"].ToString() !="") ssf_ProClass.KindId = (int)dr["KindId"];
						if (dr["OrderId"] != System.DBNull.Value) ssf_ProClass.OrderId = (int)dr["OrderId"];
						if (dr["Keyword"] != System.DBNull.Value) ssf_ProClass.Keyword = (string)dr["Keyword"];
						if (dr["Description"] != System.DBNull.Value) ssf_ProClass.Description = (string)dr["Description"];
						if (dr["Trait"] != System.DBNull.Value) ssf_ProClass.Trait = (string)dr["Trait"];
						if (dr["FY_Big"] != System.DBNull.Value) ssf_ProClass.FY_Big = (string)dr["FY_Big"];
						if (dr["FY_Small"] != System.DBNull.Value) ssf_ProClass.FY_Small = (string)dr["FY_Small"];
						if (dr["HT_Long"] != System.DBNull.Value) ssf_ProClass.HT_Long = (string)dr["HT_Long"];
						if (dr["HT_Short"] != System.DBNull.Value) ssf_ProClass.HT_Short = (string)dr["HT_Short"];
						if (dr["QC"] != System.DBNull.Value) ssf_ProClass.QC = (string)dr["QC"];
						if (dr["ZT"] != System.DBNull.Value) ssf_ProClass.ZT = (string)dr["ZT"];
						if (dr["SHT_LongType"] != System.DBNull.Value && dr["SHT_LongType"].ToString() !="") ssf_ProClass.SHT_LongType = (int)dr["SHT_LongType"];
						if (dr["SHT_LongId"] != System.DBNull.Value && dr["SHT_LongId"].ToString() !="") ssf_ProClass.SHT_LongId = (int)dr["SHT_LongId"];
						if (dr["SHT_LongLink"] != System.DBNull.Value && dr["SHT_LongLink"].ToString() !="") ssf_ProClass.SHT_LongLink = (string)dr["SHT_LongLink"];
						if (dr["SHT_LongLinkPic"] != System.DBNull.Value && dr["SHT_LongLinkPic"].ToString() !="") ssf_ProClass.SHT_LongLinkPic = (string)dr["SHT_LongLinkPic"];
						if (dr["SHT_ShortType"] != System.DBNull.Value && dr["SHT_ShortType"].ToString() !="") ssf_ProClass.SHT_ShortType = (int)dr["SHT_ShortType"];
						if (dr["SHT_ShortId"] != System.DBNull.Value && dr["SHT_ShortId"].ToString() !="") ssf_ProClass.SHT_ShortId = (int)dr["SHT_ShortId"];
						if (dr["SHT_ShortLink"] != System.DBNull.Value && dr["SHT_ShortLink"].ToString() !="") ssf_ProClass.SHT_ShortLink = (string)dr["SHT_ShortLink"];
						if (dr["SHT_ShortLinkPic"] != System.DBNull.Value && dr["SHT_ShortLinkPic"].ToString() !="") ssf_ProClass.SHT_ShortLinkPic = (string)dr["SHT_ShortLinkPic"];
						if (dr["SZTType"] != System.DBNull.Value && dr["SZTType"].ToString() !="") ssf_ProClass.SZTType = (int)dr["SZTType"];
						if (dr["SZTId"] != System.DBNull.Value && dr["SZTId"].ToString() !="") ssf_ProClass.SZTId = (int)dr["SZTId"];
						if (dr["SZTLink"] != System.DBNull.Value && dr["SZTLink"].ToString() !="") ssf_ProClass.SZTLink = (string)dr["SZTLink"];
						if (dr["SZTLinkPic"] != System.DBNull.Value && dr["SZTLinkPic"].ToString() !="") ssf_ProClass.SZTLinkPic = (string)dr["SZTLinkPic"];
						if (dr["Show"] != System.DBNull.Value && dr["Show"].ToString() !="") ssf_ProClass.Show = (int)dr["Show"];
						if (dr["IsEnableOther"] != System.DBNull.Value && dr["IsEnableOther"].ToString() !="") ssf_ProClass.IsEnableOther = (int)dr["IsEnableOther"];
						if (dr["OnelineNum"] != System.DBNull.Value && dr["OnelineNum"].ToString() !="") ssf_ProClass.OnelineNum = (int)dr["OnelineNum"];
						if (dr["ShowType"] != System.DBNull.Value && dr["ShowType"].ToString() !="") ssf_ProClass.ShowType = (int)dr["ShowType"];
						if (dr["IsEnablePriceBand"] != System.DBNull.Value && dr["IsEnablePriceBand"].ToString() !="") ssf_ProClass.IsEnablePriceBand = (int)dr["IsEnablePriceBand"];
						if (dr["IsEnableBrand"] != System.DBNull.Value && dr["IsEnableBrand"].ToString() !="") ssf_ProClass.IsEnableBrand = (int)dr["IsEnableBrand"];
						if (dr["SWidth"] != System.DBNull.Value && dr["SWidth"].ToString() !="") ssf_ProClass.SWidth = (int)dr["SWidth"];
						if (dr["SHeight"] != System.DBNull.Value && dr["SHeight"].ToString() !="") ssf_ProClass.SHeight = (int)dr["SHeight"];
						if (dr["BWidth"] != System.DBNull.Value && dr["BWidth"].ToString() !="") ssf_ProClass.BWidth = (int)dr["BWidth"];
						if (dr["BHeight"] != System.DBNull.Value && dr["BHeight"].ToString() !="") ssf_ProClass.BHeight = (int)dr["BHeight"];
						if (dr["PCount"] != System.DBNull.Value && dr["PCount"].ToString() !="") ssf_ProClass.PCount = (int)dr["PCount"];
					}
					 return ssf_ProClass;
				}
				// Null here means no row has this Id.
				return null;
			}
			catch (Exception e) {
				System.Console.WriteLine(e.Message);
				throw e;
			}
		}

		/// <summary>
		/// Mapper for a query without parameters, run through DBHelper.GetDataSet. It fills most
		/// columns but not PCount. The SHT_ and SZT columns are only checked for DBNull, so an
		/// empty string is copied as it is, unlike in GetSSF_ProClassById. The query must return
		/// every column read, including OneLineNum and ShowType.
		/// </summary>
		public static IList<SSF_ProClass> GetSSF_ProClassesBySql(string safeSql) 
        {
			List<SSF_ProClass> ssf_ProClasses = new List<SSF_ProClass>();

			try 
            {
				DataTable dt = DBHelper.GetDataSet(safeSql);
				foreach (DataRow dr in dt.Rows) 
				{
					SSF_ProClass ssf_ProClass = new SSF_ProClass();
					if (dr["Id"] != System.DBNull.Value) ssf_ProClass.Id = (int)dr["Id"];
					if (dr["ClassName"] != System.DBNull.Value) ssf_ProClass.ClassName = (string)dr["ClassName"];
					if (dr["Begl"] != System.DBNull.Value) ssf_ProClass.Begl = (int)dr["Begl"];
					if (dr["KindId"] != System.DBNull.Value && dr["KindId"].ToString() !="") ssf_ProClass.KindId = (int)dr["KindId"];
					if (dr["OrderId"] != System.DBNull.Value) ssf_ProClass.OrderId = (int)dr["OrderId"];
					if (dr["Keyword"] != System.DBNull.Value) ssf_ProClass.Keyword = (string)dr["Keyword"];
					if (dr["Description"] != System.DBNull.Value) ssf_ProClass.Description = (string)dr["Description"];
					if (dr["Trait"] != System.DBNull.Value) ssf_ProClass.Trait = (string)dr["Trait"];
					if (dr["FY_Big"] != System.DBNull.Value) ssf_ProClass.FY_Big = (string)dr["FY_Big"];
					if (dr["FY_Small"] != System.DBNull.Value) ssf_ProClass.FY_Small = (string)dr["FY_Small"];
					if (dr["HT_Long"] != System.DBNull.Value) ssf_ProClass.HT_Long = (string)dr["HT_Long"];
					if (dr["HT_Short"] != System.DBNull.Value) ssf_ProClass.HT_Short = (string)dr["HT_Short"];
					if (dr["QC"] != System.DBNull.Value) ssf_ProClass.QC = (string)dr["QC"];
					if (dr["ZT"] != System.DBNull.Value) ssf_ProClass.ZT = (string)dr["ZT"];
					if (dr["SHT_LongType"] != System.DBNull.Value) ssf_ProClass.SHT_LongType = (int)dr["SHT_LongType"];
					if (dr["SHT_LongId"] != System.DBNull.Value) ssf_ProClass.SHT_LongId = (int)dr["SHT_LongId"];
					if (dr["SHT_LongLink"] != System.DBNull.Value) ssf_ProClass.SHT_LongLink = (string)dr["SHT_LongLink"];
					if (dr["SHT_LongLinkPic"] != System.DBNull.Value) ssf_ProClass.SHT_LongLinkPic = (string)dr["SHT_LongLinkPic"];
					if (dr["SHT_ShortType"] != System.DBNull.Value) ssf_ProClass.SHT_ShortType = (int)dr["SHT_ShortType"];
					if (dr["SHT_ShortId"] != System.DBNull.Value) ssf_ProClass.SHT_ShortId = (int)dr["SHT_ShortId"];
					if (dr["SHT_ShortLink"] != System.DBNull.Value) ssf_ProClass.SHT_ShortLink = (string)dr["SHT_ShortLink"];
					if (dr["SHT_ShortLinkPic"] != System.DBNull.Value) ssf_ProClass.SHT_ShortLinkPic = (string)dr["SHT_ShortLinkPic"];
					if (dr["SZTType"] != System.DBNull.Value) ssf_ProClass.SZTType = (int)dr["SZTType"];
					if (dr["SZTId"] != System.DBNull.Value) ssf_ProClass.SZTId = (int)dr["SZTId"];
					if (dr["SZTLink"] != System.DBNull.Value) ssf_ProClass.SZTLink = (string)dr["SZTLink"];
					if (dr["SZTLinkPic"] != System.DBNull.Value) ssf_ProClass.SZTLinkPic = (string)dr["SZTLinkPic"];
					if (dr["Show"] != System.DBNull.Value) ssf_ProClass.Show = (int)dr["Show"];
					if (dr["IsEnableOther"] != System.DBNull.Value) ssf_ProClass.IsEnableOther = (int)dr["IsEnableOther"];
					// The column is looked up as OneLineNum while the insert writes OnelineNum; a
					// DataRow name lookup falls back to a case-insensitive match, so the same
					// column is found.
					if (dr["OneLineNum"] != System.DBNull.Value) ssf_ProClass.OnelineNum = (int)dr["OneLineNum"];
					if (dr["ShowType"] != System.DBNull.Value && dr["ShowType"].ToString() !="") ssf_ProClass.ShowType = (int)dr["ShowType"];
					if (dr["IsEnablePriceBand"] != System.DBNull.Value && dr["IsEnablePriceBand"].ToString() !="") ssf_ProClass.IsEnablePriceBand = (int)dr["IsEnablePriceBand"];
					if (dr["IsEnableBrand"] != System.DBNull.Value && dr["IsEnableBrand"].ToString() !="") ssf_ProClass.IsEnableBrand = (int)dr["IsEnableBrand"];
					if (dr["SWidth"] != System.DBNull.Value && dr["SWidth"].ToString() !="") ssf_ProClass.SWidth = (int)dr["SWidth"];
					if (dr["SHeight"] != System.DBNull.Value && dr["SHeight"].ToString() !="") ssf_ProClass.SHeight = (int)dr["SHeight"];
					if (dr["BWidth"] != System.DBNull.Value && dr["BWidth"].ToString() !="") ssf_ProClass.BWidth = (int)dr["BWidth"];
					if (dr["BHeight"] != System.DBNull.Value && dr["BHeight"].ToString() !="") ssf_ProClass.BHeight = (int)dr["BHeight"];
					ssf_ProClasses.Add(ssf_ProClass);
				}
				return ssf_ProClasses;
			}
			catch (Exception e) {
				System.Console.WriteLine(e.Message);
				throw e;
			}
		}




		/// <summary>
		/// Overload that forwards parameter values to DBHelper.GetDataSet and maps the same columns
		/// as the public one. A call that passes only a SQL string binds to the public overload,
		/// because C# prefers a method that applies in normal form over a params method in expanded
		/// form.
		/// </summary>
		private static IList<SSF_ProClass> GetSSF_ProClassesBySql(string sql, params SqlParameter[] values) {
			List<SSF_ProClass> ssf_ProClasses = new List<SSF_ProClass>();

			try {
				DataTable dt = DBHelper.GetDataSet(sql,values);
				foreach (DataRow dr in dt.Rows) {
					SSF_ProClass ssf_ProClass = new SSF_ProClass();
					if (dr["Id"] != System.DBNull.Value) ssf_ProClass.Id = (int)dr["Id"];
					if (dr["ClassName"] != System.DBNull.Value) ssf_ProClass.ClassName = (string)dr["ClassName"];
					if (dr["Begl"] != System.DBNull.Value) ssf_ProClass.Begl = (int)dr["Begl"];
					if (dr["KindId"] != System.DBNull.Value && dr["KindId"].ToString() !="") ssf_ProClass.KindId = (int)dr["KindId"];
					if (dr["OrderId"] != System.DBNull.Value) ssf_ProClass.OrderId = (int)dr["OrderId"];
					if (dr["Keyword"] != System.DBNull.Value) ssf_ProClass.Keyword = (string)dr["Keyword"];
					if (dr["Description"] != System.DBNull.Value) ssf_ProClass.Description = (string)dr["Description"];
					if (dr["Trait"] != System.DBNull.Value) ssf_ProClass.Trait = (string)dr["Trait"];
					if (dr["FY_Big"] != System.DBNull.Value) ssf_ProClass.FY_Big = (string)dr["FY_Big"];
					if (dr["FY_Small"] != System.DBNull.Value) ssf_ProClass.FY_Small = (string)dr["FY_Small"];
					if (dr["HT_Long"] != System.DBNull.Value) ssf_ProClass.HT_Long = (string)dr["HT_Long"];
					if (dr["HT_Short"] != System.DBNull.Value) ssf_ProClass.HT_Short = (string)dr["HT_Short"];
					if (dr["QC"] != System.DBNull.Value) ssf_ProClass.QC = (string)dr["QC"];
					if (dr["ZT"] != System.DBNull.Value) ssf_ProClass.ZT = (string)dr["ZT"];
					if (dr["SHT_LongType"] != System.DBNull.Value) ssf_ProClass.SHT_LongType = (int)dr["SHT_LongType"];
					if (dr["SHT_LongId"] != System.DBNull.Value) ssf_ProClass.SHT_LongId = (int)dr["SHT_LongId"];
					if (dr["SHT_LongLink"] != System.DBNull.Value) ssf_ProClass.SHT_LongLink = (string)dr["SHT_LongLink"];
					if (dr["SHT_LongLinkPic"] != System.DBNull.Value) ssf_ProClass.SHT_LongLinkPic = (string)dr["SHT_LongLinkPic"];
					if (dr["SHT_ShortType"] != System.DBNull.Value) ssf_ProClass.SHT_ShortType = (int)dr["SHT_ShortType"];
					if (dr["SHT_ShortId"] != System.DBNull.Value) ssf_ProClass.SHT_ShortId = (int)dr["SHT_ShortId"];
					if (dr["SHT_ShortLink"] != System.DBNull.Value) ssf_ProClass.SHT_ShortLink = (string)dr["SHT_ShortLink"];
					if (dr["SHT_ShortLinkPic"] != System.DBNull.Value) ssf_ProClass.SHT_ShortLinkPic = (string)dr["SHT_ShortLinkPic"];
					if (dr["SZTType"] != System.DBNull.Value) ssf_ProClass.SZTType = (int)dr["SZTType"];
					if (dr["SZTId"] != System.DBNull.Value) ssf_ProClass.SZTId = (int)dr["SZTId"];
					if (dr["SZTLink"] != System.DBNull.Value) ssf_ProClass.SZTLink = (string)dr["SZTLink"];
					if (dr["SZTLinkPic"] != System.DBNull.Value) ssf_ProClass.SZTLinkPic = (string)dr["SZTLinkPic"];
					if (dr["Show"] != System.DBNull.Value) ssf_ProClass.Show = (int)dr["Show"];
					if (dr["IsEnableOther"] != System.DBNull.Value) ssf_ProClass.IsEnableOther = (int)dr["IsEnableOther"];
                    if (dr["SWidth"] != System.DBNull.Value && dr["SWidth"].ToString() !="") ssf_ProClass.SWidth = (int)dr["SWidth"];
					if (dr["SHeight"] != System.DBNull.Value && dr["SHeight"].ToString() !="") ssf_ProClass.SHeight = (int)dr["SHeight"];
					if (dr["BWidth"] != System.DBNull.Value && dr["BWidth"].ToString() !="") ssf_ProClass.BWidth = (int)dr["BWidth"];
					if (dr["BHeight"] != System.DBNull.Value && dr["BHeight"].ToString() !="") ssf_ProClass.BHeight = (int)dr["BHeight"];
                    if (dr["OneLineNum"] != System.DBNull.Value) ssf_ProClass.OnelineNum = (int)dr["OneLineNum"];
					if (dr["ShowType"] != System.DBNull.Value && dr["ShowType"].ToString() !="") ssf_ProClass.ShowType = (int)dr["ShowType"];
					if (dr["IsEnablePriceBand"] != System.DBNull.Value && dr["IsEnablePriceBand"].ToString() !="") ssf_ProClass.IsEnablePriceBand = (int)dr["IsEnablePriceBand"];
					if (dr["IsEnableBrand"] != System.DBNull.Value && dr["IsEnableBrand"].ToString() !="") ssf_ProClass.IsEnableBrand = (int)dr["IsEnableBrand"];
					ssf_ProClasses.Add(ssf_ProClass);
				}
				
				return ssf_ProClasses;
			}
			catch (Exception e) {
				System.Console.WriteLine(e.Message);
				throw e;
			}
		}

		
		/// <summary>
		/// Returns the highest OrderId among the children of begl, e.g. siblings at 1, 2 and 5 give
		/// 5. begl is formatted into the SQL text.
		/// </summary>
		public static int GetMaxOrderId(int begl)
		{
			string sql = string.Format("SELECT Max(OrderId) FROM ProClassView where Begl={0} ",begl);
			int maxid = DBHelper.GetScalar(sql);
				
			return maxid;
		}



		/// <summary>
		/// Returns the siblings under begl whose OrderId is above orderId, in ascending order. For
		/// example, orderId 3 with siblings 1 to 5 returns the rows at 4 and 5. Only Id, ClassName,
		/// Begl and OrderId are filled.
		/// </summary>
		public static IList<SSF_ProClass> GetSSF_ProClassByOrderId(int orderId,int begl)
		{
			string sql = string.Format("select Id,ClassName,Begl,OrderId,KindId from ProClassView where OrderId>{0} and Begl={1} order by OrderId asc",orderId,begl);
			
			return GetSSF_ProClassesListBySql(sql);
		}

		/// <summary>
		/// Lowers one class's OrderId by one, e.g. 4 becomes 3. Nothing checks for a sibling
		/// already at the new value or enforces a lower bound, so 0 becomes -1.
		/// </summary>
		public static void UpdateSSF_ProClassById(int id)
		{

			string sql = string.Format("update ProClassView set OrderId=OrderId-1 where Id={0}",id);
			try 
			{
				DBHelper.ExecuteCommand(sql);
			}
			catch(Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}

        //获取指定大图标识不为空的栏目
		public static DataSet GetClassFyGg()
		{
			// Returns the raw DataSet of classes whose FY_Big and FY_Small both differ from '0'.
			// Rows with NULL in either column are excluded too, because a comparison with NULL is
			// never true in SQL.
			return SQLHelper.ExecuteDataset("select * from ProClassView where FY_Big<>'0' and FY_Small<>'0' order by Id asc");
		}

        /// <summary>
        /// 返回大图
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
		public static SSF_ProClass GetFlashBigPic(string Id)
		{
			// Reads FY_Big from the SSF_ProClass table into a new object, so the result is never
			// null and no other field is filled. A missing row leaves FY_Big at its default.
			string sql="select * from SSF_ProClass where Id=@Id";
			SSF_ProClass proClass=new SSF_ProClass();

			try
			{
				SqlParameter[] parameters = {
						new SqlParameter("@Id", (object)Id ?? DBNull.Value)
				};
				DataTable dt=DBHelper.GetDataSet(sql, parameters);

				if(dt.Rows.Count>0)
				{
					// A DBNull value becomes an empty string through ToString, not the fallback,
					// because this line does not throw.
					proClass.FY_Big=dt.Rows[0]["FY_Big"].ToString();

				}
			}
			catch
			{
				// Any exception from the lookup is discarded here, and the fixed fallback path is
				// returned in FY_Big.
				proClass.FY_Big="Images/NoFlashBigPic.jpg";
			}

			return proClass;
		}

        /// <summary>
        /// 返回小图
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static SSF_ProClass GetFlashSmallPic(string Id)
        {
			// Works like the big-image lookup but reads FY_Small and falls back to its own image
			// path.
			string sql="select * from SSF_ProClass where Id=@Id";
			SSF_ProClass proClass=new SSF_ProClass();

			try
			{
				SqlParameter[] parameters = {
						new SqlParameter("@Id", (object)Id ?? DBNull.Value)
				};
				DataTable dt=DBHelper.GetDataSet(sql, parameters);

				if(dt.Rows.Count>0)
				{
					proClass.FY_Small=dt.Rows[0]["FY_Small"].ToString();

				}
			}
			catch
			{
				proClass.FY_Small="Images/NoFlashSmallPic.jpg";
			}

			return proClass;
        }


		/// <summary>
		/// Returns classes whose HT_Long differs from '0' (NULL excluded) by Id, mapped by the
		/// public GetSSF_ProClassesBySql. select * must supply every column that mapper reads.
		/// </summary>
		public static IList<SSF_ProClass> GetClassLongGg()
		{
			string sql="select * from SSF_ProClass where HT_Long<>'0'order by Id asc";

			return GetSSF_ProClassesBySql(sql);
		}

		/// <summary>
		/// Same as GetClassLongGg, filtered on HT_Short.
		/// </summary>
		public static IList<SSF_ProClass> GetClassShortGg()
		{
			string sql="select * from SSF_ProClass where HT_Short<>'0'order by Id asc";

			return GetSSF_ProClassesBySql(sql);
		}

		/// <summary>
		/// Same as GetClassLongGg, filtered on ZT.
		/// </summary>
		public static IList<SSF_ProClass> GetClassZTGg()
		{
			string sql="select * from SSF_ProClass where ZT<>'0'order by Id asc";

			return GetSSF_ProClassesBySql(sql);
		}

		/// <summary>
		/// Returns the raw child rows of parentid from SSF_ProClass in OrderId order, e.g. "0"
		/// gives the top level. A null parentid is sent as DBNull.Value.
		/// </summary>
		public static DataTable tree(string parentid)
		{
			string sql="select * from SSF_ProClass where Begl=@Begl order by OrderId asc";
			SqlParameter[] parameters = {
					new SqlParameter("@Begl", (object)parentid ?? DBNull.Value)
			};

			DataTable dt=DBHelper.GetDataSet(sql, parameters);
			return dt;
		}

        /// <summary>
        /// 获取导航显示的栏目结果
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
		public static List<SSF_ProClass> GetSSF_ProClassesListBySql(string safeSql) 
		{
			// Lightweight mapper used by most list queries here. It reads only Id, ClassName, Begl
			// and OrderId, so a query may select just those four, and any other columns are
			// ignored.
			List<SSF_ProClass> ssf_ProClasses = new List<SSF_ProClass>();

			try 
			{
				DataSet ds = SQLHelper.ExecuteDataset(safeSql);
				foreach (DataRow dr in ds.Tables[0].Rows) 
				{
					SSF_ProClass ssf_ProClass = new SSF_ProClass();
					if (dr["Id"] != System.DBNull.Value) ssf_ProClass.Id = (int)dr["Id"];
					if (dr["ClassName"] != System.DBNull.Value) ssf_ProClass.ClassName = (string)dr["ClassName"];
					if (dr["Begl"] != System.DBNull.Value) ssf_ProClass.Begl = (int)dr["Begl"];
					if (dr["OrderId"] != System.DBNull.Value) ssf_ProClass.OrderId = (int)dr["OrderId"];
					ssf_ProClasses.Add(ssf_ProClass);
				}
				
				return ssf_ProClasses;
			}
			catch (Exception e) {
				System.Console.WriteLine(e.Message);
				throw e;
			}
		}

        /// <summary>
        /// 获取栏目排序的栏目结果
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        public static List<SSF_ProClass> GetSSF_ProClassesListBySqls(string safeSql)
        {
            // Same as the lightweight mapper plus KindId, so the query must also return KindId.
            // KindId is only checked for DBNull before the int cast.
            List<SSF_ProClass> ssf_ProClasses = new List<SSF_ProClass>();

            try
            {
                DataSet ds = SQLHelper.ExecuteDataset(safeSql);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    SSF_ProClass ssf_ProClass = new SSF_ProClass();
                    if (dr["Id"] != System.DBNull.Value) ssf_ProClass.Id = (int)dr["Id"];
                    if (dr["ClassName"] != System.DBNull.Value) ssf_ProClass.ClassName = (string)dr["ClassName"];
                    if (dr["Begl"] != System.DBNull.Value) ssf_ProClass.Begl = (int)dr["Begl"];
                    if (dr["OrderId"] != System.DBNull.Value) ssf_ProClass.OrderId = (int)dr["OrderId"];
                    if (dr["KindId"] != System.DBNull.Value) ssf_ProClass.KindId = (int)dr["KindId"];
                    ssf_ProClasses.Add(ssf_ProClass);
                }

                return ssf_ProClasses;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }

		/// <summary>
		/// Returns the Id of the class with exactly this name, or 0 when none matches, so 0 also
		/// means not found. With several matches the loop keeps the last row's Id, and without
		/// ORDER BY which row comes last is not fixed.
		/// </summary>
		public static int GetClassIdByName(string className)
		{
			int id = 0;
			string sql = @"SELECT Id FROM ProClassView WHERE ClassName = @ClassName";
			try
			{
				SqlParameter[] parameters = {
						new SqlParameter("@ClassName", className)
				};
				DataTable dtResult = DBHelper.GetDataSet(sql, parameters);
				if (dtResult.Rows.Count > 0)
				{
					foreach (DataRow dr in dtResult.Rows)
					{
						id = (int)dr["Id"];
					}

					return id;
				}
				return id;
			}
			catch (Exception e)
			{
				System.Console.WriteLine(e.Message);
				throw e;
			}
		}


		/// <summary>
		/// Returns the children of i with their long-link fields, in OrderId order; i is
		/// concatenated into the SQL.
		/// </summary>
		public static IList<SSF_ProClass> GetSSF_ProClassByGg(int i)
		{
			string sql="SELECT Id,ClassName,Begl,SHT_LongLink,SHT_LongLinkPic FROM ProClassView where Begl="+i+" order by OrderId asc";

			return GetSSF_ProClassesGgBySql(sql);
		}


		/// <summary>
		/// Maps Id, ClassName, Begl, SHT_LongLink and SHT_LongLinkPic; empty link strings leave the
		/// properties at their defaults.
		/// </summary>
		public static List<SSF_ProClass> GetSSF_ProClassesGgBySql(string safeSql) 
		{
			List<SSF_ProClass> ssf_ProClasses = new List<SSF_ProClass>();

			try 
			{
				DataSet ds = SQLHelper.ExecuteDataset(safeSql);
				foreach (DataRow dr in ds.Tables[0].Rows) 
				{
					SSF_ProClass ssf_ProClass = new SSF_ProClass();
					if (dr["Id"] != System.DBNull.Value) ssf_ProClass.Id = (int)dr["Id"];
					if (dr["ClassName"] != System.DBNull.Value) ssf_ProClass.ClassName = (string)dr["ClassName"];
					if (dr["Begl"] != System.DBNull.Value) ssf_ProClass.Begl = (int)dr["Begl"];
					if (dr["SHT_LongLink"] != System.DBNull.Value && dr["SHT_LongLink"].ToString() !="") ssf_ProClass.SHT_LongLink = (string)dr["SHT_LongLink"];
					if (dr["SHT_LongLinkPic"] != System.DBNull.Value && dr["SHT_LongLinkPic"].ToString() !="") ssf_ProClass.SHT_LongLinkPic = (string)dr["SHT_LongLinkPic"];
					ssf_ProClasses.Add(ssf_ProClass);
				}
				
				return ssf_ProClasses;
			}
			catch (Exception e) {
				System.Console.WriteLine(e.Message);
				throw e;
			}
		}


		/// <summary>
		/// 根据栏目ID获取栏目的顶级栏目.
		/// </summary>
		/// <param name="Id"></param>
		/// <returns></returns>
		public static int GetTopClassId(int Id)
		{
			// Walks up the parent chain, one query per level, until Begl is 0, and returns that
			// class's Id. For example, if 12 has Begl 5 and 5 has Begl 0, GetTopClassId(12) calls
			// GetTopClassId(5), which returns 5. A missing row at any level returns 0. The chain
			// must end at 0, or the recursion continues until the stack overflows.
			SSF_ProClass sSF_ProClass = GetSSF_ProClassById(Id);
			if (sSF_ProClass != null)
			{
				if (sSF_ProClass.Begl != 0)
					return GetTopClassId(sSF_ProClass.Begl);
				return sSF_ProClass.Id;
			}
			return 0;
		}

		public static SSF_ProClass GetSSF_ProClassByCN(string cn)
		{
			// Finds a class by exact name in the SSF_ProClass table and fills only Id and
			// ClassName; returns null when none matches. With several matches each row overwrites
			// the same object, so the last row read wins.
			string sql = "select Id,ClassName from SSF_ProClass where ClassName=@ClassName";



			try 
			{
				SqlParameter[] parameters = {
						new SqlParameter("@ClassName", (object)cn ?? DBNull.Value)
				};
				DataTable dtRult = DBHelper.GetDataSet(sql, parameters);
				if (dtRult.Rows.Count > 0) 
				{
					SSF_ProClass sSF_ProClass = new SSF_ProClass();
					foreach (DataRow dr in dtRult.Rows) 
					{
						if (dr["Id"] != System.DBNull.Value) sSF_ProClass.Id = (int)dr["Id"];
						if (dr["ClassName"] != System.DBNull.Value) sSF_ProClass.ClassName = (string)dr["ClassName"];
					}
					return sSF_ProClass;
				}
				return null;
			}
			catch(Exception ex)
			{
				System.Console.WriteLine(ex.Message);
				throw ex;
			}
		}

        //获取分页栏目
        public static List<SSF_ProClass> GetSSF_ProClasses(int currentpage)
        {
            // The page size is fixed at 10; ctotal is the number of rows on earlier pages, e.g.
            // page 3 gives 20.
            int ctotal = (currentpage - 1) * 10;
            string strSql = "";
            // With sqledition "2005", rows are numbered by OrderId, and page n covers row numbers
            // ctotal+1 to 10n, e.g. page 3 covers 21 to 30. Otherwise pages follow Id in
            // descending order. The two branches sort differently, so the same page number can
            // list different classes depending on sqledition.
            if (DBHelper.sqledition != "" && DBHelper.sqledition == "2005")
            {
                int pos = 10 * currentpage;
                ctotal++;
                strSql = string.Format(@"select * from(select *,row_number() over(order by OrderId) as row_number from ProClassView) as d where row_number between {0} and {1}", ctotal, pos);
            }
            else
            {
                // Page 1 is handled apart because with ctotal 0 the subquery selects no Ids, Min
                // gives NULL, and Id < NULL matches nothing.
                if (currentpage == 1)
                {
                    strSql = "select top 10 * from ProClassView order by Id desc ";
                }
                else
                {
                    // Later pages take the 10 Ids just below the smallest of the first ctotal Ids;
                    // for page 3 that skips the 20 highest Ids.
                    strSql = string.Format(@"select top 10 * from ProClassView where (Id<(select Min(Id) from (select top {0} Id from ProClassView order by Id desc ) as A)) order by Id desc", ctotal);
                }
            }
            // GetClassGGBySql needs Id, ClassName, OrderId, Show and Begl in the result; the extra
            // row_number column is ignored.
            return GetClassGGBySql(strSql);
        }

		public static int GetPageCount()
		{
			// Returns the number of 10-row pages, rounded up.
			string sql = "SELECT COUNT(*) FROM ProClassView";

			// The count is divided by 10 as a double and written with the invariant culture. A
			// whole quotient parses directly, e.g. 30 rows give "3" and 3 pages, and 0 rows give 0
			// pages. A fractional quotient such as "4.7" makes Convert.ToInt32 throw
			// FormatException, which sends control to the catch.
			string CountLine =(Convert.ToDouble(DBHelper.GetScalar(sql))/Convert.ToDouble(10)).ToString(System.Globalization.CultureInfo.InvariantCulture);

			try
			{
				return Convert.ToInt32(CountLine);
			}
			catch(Exception)
			{
				// Rounds a fractional page count up by keeping the digits before the '.' and
				// adding one, so 23 rows give 2 + 1 = 3 pages. The quotient is written with the
				// invariant culture, so its decimal separator is '.'.
				return Convert.ToInt32(CountLine.Substring(0,CountLine.IndexOf('.'))) + 1;
			}
		}

        //判断栏目是否存在
        public static bool getProClassExist()
        {
            // Returns true when ProClassView holds at least one row.
            string sql = "SELECT count(*) FROM ProClassView";
            return DBHelper.GetScalar(sql) > 0 ? true : false;
        }

        /// <summary>
        /// 根据条数获取栏目.
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public static List<SSF_ProClass> GetSSF_ProClassByTop(int count)
        {
            // Returns the first count classes with show=1, by orderId, mapped with the four-column
            // mapper. count is concatenated into TOP, so 0 returns no rows.
            string sql = "SELECT top " + count + " * FROM ProClassView where show=1 order by orderId asc";
            return GetSSF_ProClassesListBySql(sql);
        }


        /// <summary>
        /// 栏目组
        /// </summary>
        /// <returns></returns>
        public static string KindGroupCount()
        {
            // Returns the distinct KindId values joined with a trailing comma, e.g. kinds 1, 2 and
            // 5 give "1,2,5,". The order of the groups is not fixed without ORDER BY.
            string sql = @"select KindId from ProClassView group by KindId";
            try
            {
                DataTable dtResult = DBHelper.GetDataSet(sql);
                if (dtResult.Rows.Count > 0)
                {
                    string strBegl = "";
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        // A NULL KindId group is skipped, and a result with no rows returns "".
                        if (dr["KindId"] != System.DBNull.Value) strBegl += dr["KindId"].ToString() + ",";
                    }
                    return strBegl;
                }
                return "";
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
		#endregion
	}
}
