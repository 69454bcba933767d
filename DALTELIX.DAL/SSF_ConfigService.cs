/*
 * Moves site configuration records between SSF_Config objects and the ConfigView table using
 * parameterised SQL that DBHelper runs. The add method inserts a row, reads back its new identity,
 * and then re-reads the whole row through GetSSF_ConfigById, so the caller gets the values the
 * database stored. Delete and modify work by Id. Each read method copies columns into properties
 * one at a time, but the methods select different columns and handle empty strings differently, so
 * the same row can give differently filled objects. ModifySSF_ConfigChange and GetSSF_ConfigDM
 * work on a table named SSF_Config at the fixed Id 1, not on ConfigView.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Linq;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.DAL
{
	/// <summary>
	/// 网站信息主表(ConfigView)数据访问类
	/// </summary>
	public static class SSF_ConfigService
	{

		#region 领域模型SSF_Config 和 数据库关系映射

        #region 添加数据操作
        /// <summary>
        /// 添加网站信息主表(ConfigView)
        /// </summary>
        public static SSF_Config AddSSF_Config(SSF_Config sSF_Config)
        {
            // The column list and the VALUES list are paired by position, so a new column must go
            // in the same place in both lists and also needs a matching SqlParameter below. Id is
            // left out of both lists because its value is read back through @@IDENTITY.
            string sql = "INSERT ConfigView (AllTitle, Domain, LOGO, Trait, Keyword, Describe, MainPhone, MainEmail, BqBa, IsHtml, Pic, Model, SyWz, SyWzSize, SyWzColor, SyWzFamily, SyPic, SyAddress, Sy, SyMo, IsClose, NewMemJF, NewMemJFCount, ShortName, Flowmeter,UpdatePro,JiaThis,PCount,CloseContent,KdKey)" +
                         "VALUES (@AllTitle, @Domain, @LOGO, @Trait, @Keyword, @Describe, @MainPhone, @MainEmail, @BqBa, @IsHtml, @Pic, @Model, @SyWz, @SyWzSize, @SyWzColor, @SyWzFamily, @SyPic, @SyAddress, @Sy, @SyMo, @IsClose, @NewMemJF, @NewMemJFCount, @ShortName, @Flowmeter,@UpdatePro,@JiaThis,@PCount,@CloseContent,@KdKey)";
            // Putting SELECT @@IDENTITY in the same batch as the INSERT returns the new key in one
            // round trip. @@IDENTITY is the last identity value made in the session in any table,
            // so a trigger that inserts into another identity table would change the value that
            // comes back.
            sql += " ; SELECT @@IDENTITY";
            
            // Any exception thrown inside, including one from the re-read at the end, reaches the
            // catch block below and is rethrown to the caller.
            try
            {
                // Parameters bind by name, so their order here does not have to match the column
                // list; @KdKey coming before @PCount has no effect. A string property that is null
                // gives a parameter with a null Value, which SqlClient treats as not supplied, so
                // each string property needs a value for the insert to run.
                SqlParameter[] values =
					{
						new SqlParameter("@AllTitle", sSF_Config.AllTitle),
						new SqlParameter("@Domain", sSF_Config.Domain),
						new SqlParameter("@LOGO", sSF_Config.LOGO),
						new SqlParameter("@Trait", sSF_Config.Trait),
						new SqlParameter("@Keyword", sSF_Config.Keyword),
						new SqlParameter("@Describe", sSF_Config.Describe),
						new SqlParameter("@MainPhone", sSF_Config.MainPhone),
						new SqlParameter("@MainEmail", sSF_Config.MainEmail),
						new SqlParameter("@BqBa", sSF_Config.BqBa),
						new SqlParameter("@IsHtml", sSF_Config.IsHtml),
						new SqlParameter("@Pic", sSF_Config.Pic),
						new SqlParameter("@Model", sSF_Config.Model),
						new SqlParameter("@SyWz", sSF_Config.SyWz),
						new SqlParameter("@SyWzSize", sSF_Config.SyWzSize),
						new SqlParameter("@SyWzColor", sSF_Config.SyWzColor),
						new SqlParameter("@SyWzFamily", sSF_Config.SyWzFamily),
						new SqlParameter("@SyPic", sSF_Config.SyPic),
						new SqlParameter("@SyAddress", sSF_Config.SyAddress),
						new SqlParameter("@Sy", sSF_Config.Sy),
						new SqlParameter("@SyMo", sSF_Config.SyMo),
						new SqlParameter("@IsClose", sSF_Config.IsClose),
						new SqlParameter("@NewMemJF", sSF_Config.NewMemJF),
						new SqlParameter("@NewMemJFCount", sSF_Config.NewMemJFCount),
						new SqlParameter("@ShortName", sSF_Config.ShortName),
                        new SqlParameter("@Flowmeter", sSF_Config.Flowmeter),
                        new SqlParameter("@UpdatePro",sSF_Config.UpdatePro),
                        new SqlParameter("@JiaThis", sSF_Config.JiaThis),
                        new SqlParameter("@KdKey", sSF_Config.KdKey),
                         new SqlParameter("@PCount", sSF_Config.PCount),
                         new SqlParameter("@CloseContent", sSF_Config.CloseContent)
					};
                // The scalar from the batch is taken as the new row's Id. For example, if the
                // batch returns 42, the method returns whatever GetSSF_ConfigById(42) reads.
                int id = DBHelper.GetScalar(sql, values);

                // Re-reading the row, instead of returning the argument, brings back the values
                // the database actually stored. If the new row cannot be read, GetSSF_ConfigById
                // returns null and so does this method.
                return GetSSF_ConfigById(id);
            }
            catch (Exception ex)
            {
                // The message goes to the console and the same exception object is rethrown, so
                // callers still see the failure.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 删除数据库操作
        /// <summary>
        /// 删除网站信息主表(ConfigView)
        /// </summary>
        public static void DeleteSSF_Config(SSF_Config sSF_Config)
		{
            // Only the Id of the argument is used. A null argument throws NullReferenceException
            // here, before any SQL runs.
            DeleteSSF_ConfigById(sSF_Config.Id);
		}

        /// <summary>
        /// 删除网站信息主表(ConfigView) 根据 Id
        /// </summary>
        public static void DeleteSSF_ConfigById(int id)
        {
            // Removes every row with a matching Id. An Id with no row makes the DELETE affect zero
            // rows; the statement itself does not fail.
            string sql = 
			   @"DELETE ConfigView WHERE Id = @Id";

            try
            {
                // A single parameter is bound by name to @Id in the statement.
                SqlParameter[] values =
				{
					new SqlParameter("@Id", id)
                    
				};
                // The affected-row count from ExecuteCommand is not kept, so a caller cannot tell
                // whether a row was deleted.
                DBHelper.ExecuteCommand(sql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 修改数据库操作
        /// <summary>
        /// 修改网站信息主表(ConfigView)
        /// </summary>
        public static int ModifySSF_Config(SSF_Config sSF_Config)
		{
			// Writes the same thirty columns as the insert, selecting the row by sSF_Config.Id,
			// and overwrites every one of them. An object filled by GetSSF_ConfigByIdDefault never
			// has MainEmail, SyWz, SyWzSize, SyWzColor, SyWzFamily, SyPic, SyAddress, Sy, SyMo,
			// IsClose, NewMemJF, NewMemJFCount or ShortName read. Passing such an object here
			// writes those properties' current in-memory values over the stored ones.
			string sql = "UPDATE ConfigView SET AllTitle = @AllTitle, Domain = @Domain, LOGO = @LOGO, Trait = @Trait, Keyword = @Keyword, Describe = @Describe, MainPhone = @MainPhone, MainEmail = @MainEmail, BqBa = @BqBa, IsHtml = @IsHtml, Pic = @Pic, Model = @Model, SyWz = @SyWz, SyWzSize = @SyWzSize, SyWzColor = @SyWzColor, SyWzFamily = @SyWzFamily, SyPic = @SyPic, SyAddress = @SyAddress, Sy = @Sy, SyMo = @SyMo, IsClose = @IsClose, NewMemJF = @NewMemJF, NewMemJFCount = @NewMemJFCount, ShortName = @ShortName, Flowmeter = @Flowmeter, UpdatePro = @UpdatePro,JiaThis=@JiaThis, PCount = @PCount, CloseContent = @CloseContent, KdKey = @KdKey WHERE Id = @Id";
			
			try
			{
				// Binding is by name, so the order of @Id and @KdKey in this array does not have
				// to match their places in the SET clause.
				SqlParameter[] values = 
					{
						new SqlParameter("@Id", sSF_Config.Id),
						new SqlParameter("@AllTitle", sSF_Config.AllTitle),
						new SqlParameter("@Domain", sSF_Config.Domain),
						new SqlParameter("@LOGO", sSF_Config.LOGO),
						new SqlParameter("@Trait", sSF_Config.Trait),
						new SqlParameter("@Keyword", sSF_Config.Keyword),
						new SqlParameter("@Describe", sSF_Config.Describe),
						new SqlParameter("@MainPhone", sSF_Config.MainPhone),
						new SqlParameter("@MainEmail", sSF_Config.MainEmail),
						new SqlParameter("@BqBa", sSF_Config.BqBa),
						new SqlParameter("@IsHtml", sSF_Config.IsHtml),
						new SqlParameter("@Pic", sSF_Config.Pic),
						new SqlParameter("@Model", sSF_Config.Model),
						new SqlParameter("@SyWz", sSF_Config.SyWz),
						new SqlParameter("@SyWzSize", sSF_Config.SyWzSize),
						new SqlParameter("@SyWzColor", sSF_Config.SyWzColor),
						new SqlParameter("@SyWzFamily", sSF_Config.SyWzFamily),
						new SqlParameter("@SyPic", sSF_Config.SyPic),
						new SqlParameter("@SyAddress", sSF_Config.SyAddress),
						new SqlParameter("@Sy", sSF_Config.Sy),
						new SqlParameter("@SyMo", sSF_Config.SyMo),
						new SqlParameter("@IsClose", sSF_Config.IsClose),
						new SqlParameter("@NewMemJF", sSF_Config.NewMemJF),
						new SqlParameter("@NewMemJFCount", sSF_Config.NewMemJFCount),
						new SqlParameter("@ShortName", sSF_Config.ShortName),
						new SqlParameter("@Flowmeter", sSF_Config.Flowmeter),
                             new SqlParameter("@UpdatePro",sSF_Config.UpdatePro),
                             new SqlParameter("@JiaThis",sSF_Config.JiaThis),
                             new SqlParameter("@PCount", sSF_Config.PCount),
                             new SqlParameter("@CloseContent", sSF_Config.CloseContent),
                                new SqlParameter("@KdKey", sSF_Config.KdKey)
					};

                // The count of updated rows is held in i but is not passed back to the caller.
                int i = DBHelper.ExecuteCommand(sql, values);
                // The method returns 1 whenever ExecuteCommand finishes without throwing, even
                // when no row had this Id.
                return 1;

			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
        }



        /// <summary>
        /// Updates only Pic and PCount. It writes to the SSF_Config table, not ConfigView, and
        /// always to the row with Id 1. The argument's Id is never read, so the argument only
        /// carries these two values.
        /// </summary>
        public static int ModifySSF_ConfigChange(SSF_Config sSF_Config)
        {
            // Id = 1 is fixed in the SQL text; GetSSF_ConfigDM reads from the same row of the same
            // table.
            string sql = "UPDATE SSF_Config SET Pic = @Pic, PCount = @PCount WHERE Id = 1";

            try
            {
                // Only @Pic and @PCount are bound, because the key is a literal in the statement.
                SqlParameter[] values = 
					{
                        new SqlParameter("@Pic", sSF_Config.Pic),
                        new SqlParameter("@PCount", sSF_Config.PCount)
                     
					};

                // As in ModifySSF_Config, the row count in i is not used for the result.
                int i = DBHelper.ExecuteCommand(sql, values);

                // The method returns 1 on any run that does not throw, whether or not a row with
                // Id 1 exists.
                return 1;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 获取LIST集合的方法

        /// <summary>
        /// 获取网站信息主表(ConfigView)的全部对象列表，方法中未使用任何查询条件。
        /// </summary>
        public static IList<SSF_Config> GetAllSSF_Configs()
        {
            // Selects all rows with no WHERE clause. The shared mapper reads each of these column
            // names, and a DataRow indexer throws on a name that is missing, so removing a column
            // here breaks the mapping. with(nolock) reads without taking shared locks, so rows
            // that are being changed can be returned in an uncommitted state.
            string sql = "SELECT Id,AllTitle, Domain, LOGO, Trait, Keyword, Describe, MainPhone, MainEmail, BqBa, IsHtml, Pic, Model, SyWz, SyWzSize, SyWzColor, SyWzFamily, SyPic, SyAddress, Sy, SyMo, IsClose, NewMemJF, NewMemJFCount,KdKey, ShortName,Flowmeter,UpdatePro,JiaThis,PCount,CloseContent,KdKey  FROM ConfigView with(nolock)";

            
            // Uses the overload that takes no parameters, because this query has none.
            return GetSSF_ConfigsBySql(sql);
        }

        /// <summary>
        /// Reads a reduced set of columns for one Id. MainEmail, the SyWz and Sy* fields, IsClose,
        /// NewMemJF, NewMemJFCount and ShortName are not selected, so those properties keep
        /// whatever SSF_Config gives them by default.
        /// </summary>
        public static SSF_Config GetSSF_ConfigByIdDefault(int id)
        {
            // Every column that the mapping below reads must appear in this list, because indexing
            // a DataRow by a missing column name throws. Reading a new property below therefore
            // also means adding its column here.
            string sql = "SELECT Id,AllTitle,Domain,LOGO,Trait,KdKey,Keyword,Describe,MainPhone,IsHtml,UpdatePro,Flowmeter,BqBa,Model,JiaThis,Pic,PCount,CloseContent,KdKey FROM ConfigView with(nolock) WHERE Id = @Id";

            try
            {
                SqlParameter[] values = { new SqlParameter("@Id", id) };

                // DBHelper runs the parameterised query and returns its rows as a DataTable, which
                // is then mapped by column name.
                DataTable dt = DBHelper.GetDataSet(sql, values);

                // When no row matches, the method skips mapping and returns null instead of
                // throwing.
                if (dt.Rows.Count > 0)
                {
                    SSF_Config sSF_Config = new SSF_Config();
                    // If the query returns more than one row, every row writes into the same
                    // object. Non-empty values from later rows win, while NULL or empty columns
                    // keep earlier values. For example, a first row with AllTitle "A" and a second
                    // with AllTitle "" gives "A".
                    foreach (DataRow rdr in dt.Rows)
                    {

                        // A property is set only when its column is not NULL and its text is not
                        // empty; otherwise it keeps the model default. The casts unbox the stored
                        // value, so each column's SQL type must map exactly. An Id stored as
                        // smallint comes back as short, and unboxing it as int throws
                        // InvalidCastException, which the catch block below rethrows.
                        if (rdr["Id"] != DBNull.Value && rdr["Id"].ToString() != "")
                            sSF_Config.Id = (int)(rdr["Id"]);
                        if (rdr["AllTitle"] != DBNull.Value && rdr["AllTitle"].ToString() != "")
                            sSF_Config.AllTitle = (string)(rdr["AllTitle"]);
                        if (rdr["Domain"] != DBNull.Value && rdr["Domain"].ToString() != "")
                            sSF_Config.Domain = (string)(rdr["Domain"]);
                        if (rdr["LOGO"] != DBNull.Value && rdr["LOGO"].ToString() != "")
                            sSF_Config.LOGO = (string)(rdr["LOGO"]);
                        if (rdr["Trait"] != DBNull.Value && rdr["Trait"].ToString() != "")
                            sSF_Config.Trait = (string)(rdr["Trait"]);
                        if (rdr["Keyword"] != DBNull.Value && rdr["Keyword"].ToString() != "")
                            sSF_Config.Keyword = (string)(rdr["Keyword"]);
                        if (rdr["Describe"] != DBNull.Value && rdr["Describe"].ToString() != "")
                            sSF_Config.Describe = (string)(rdr["Describe"]);
                        if (rdr["MainPhone"] != DBNull.Value && rdr["MainPhone"].ToString() != "")
                            sSF_Config.MainPhone = (string)(rdr["MainPhone"]);
                        if (rdr["IsHtml"] != DBNull.Value && rdr["IsHtml"].ToString() != "")
                            sSF_Config.IsHtml = (int)(rdr["IsHtml"]);

                        // Unlike the columns above, UpdatePro and Flowmeter are tested only for
                        // NULL. A stored empty string therefore replaces the model's default with
                        // "".
                        if (rdr["UpdatePro"] != DBNull.Value)
                            sSF_Config.UpdatePro = (string)(rdr["UpdatePro"]);
                        if (rdr["Flowmeter"] != DBNull.Value)
                            sSF_Config.Flowmeter = (string)(rdr["Flowmeter"]);

                        if (rdr["BqBa"] != DBNull.Value && rdr["BqBa"].ToString() != "")
                            sSF_Config.BqBa = (string)(rdr["BqBa"]);
                        if (rdr["Model"] != DBNull.Value && rdr["Model"].ToString() != "")
                            sSF_Config.Model = (int)(rdr["Model"]);
                        if (rdr["JiaThis"] != DBNull.Value && rdr["JiaThis"].ToString() != "")
                            sSF_Config.JiaThis = (string)(rdr["JiaThis"]);
                        // KdKey is selected twice and tested twice with the same condition. The
                        // second assignment writes the same value again.
                        if (rdr["KdKey"] != DBNull.Value && rdr["KdKey"].ToString() != "")
                            sSF_Config.KdKey = (string)(rdr["KdKey"]);
                        if (rdr["Pic"] != DBNull.Value && rdr["Pic"].ToString() != "")
                            sSF_Config.Pic = (int)(rdr["Pic"]);
                        if (rdr["PCount"] != DBNull.Value && rdr["PCount"].ToString() != "")
                            sSF_Config.PCount = (int)(rdr["PCount"]);
                        if (rdr["CloseContent"] != DBNull.Value && rdr["CloseContent"].ToString() != "")
                            sSF_Config.CloseContent = (string)(rdr["CloseContent"]);
                        if (rdr["KdKey"] != DBNull.Value && rdr["KdKey"].ToString() != "")
                            sSF_Config.KdKey = (string)(rdr["KdKey"]);
                    }

                    return sSF_Config;
                }

                // Reached only when the query returned no rows.
                return null;


            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 获取网站信息主表(ConfigView)的对象列表，在网站信息主表(ConfigView)对象中填充属性时使用。
        /// </summary>
        /// <param name="id">网站信息主表(ConfigView)对象的Id属性，唯一约束字段。该属性为必填属性。</param>
        public static SSF_Config GetSSF_ConfigById(int id)
        {
            // Selects the full set of columns that the insert writes, plus Id. AddSSF_Config
            // depends on this method to hand back the row it has just stored.
            string sql = "SELECT Id,AllTitle, Domain, LOGO, Trait, Keyword, Describe, MainPhone, MainEmail, BqBa, IsHtml, Pic, Model, SyWz, SyWzSize, SyWzColor, SyWzFamily, SyPic, SyAddress, Sy, SyMo, IsClose, NewMemJF, NewMemJFCount, ShortName, Flowmeter,UpdatePro,JiaThis,PCount,CloseContent,KdKey FROM ConfigView with(nolock) WHERE Id = @Id";

            try
            {
                SqlParameter[] values = { new SqlParameter("@Id", id) };

                // The Id is bound as a parameter, so only rows with that exact key come back.
                DataTable dt = DBHelper.GetDataSet(sql, values);
                if (dt.Rows.Count > 0)
                {
                    SSF_Config sSF_Config = new SSF_Config();
                    // With several rows matching, later non-empty values overwrite earlier ones in
                    // the single object, as in GetSSF_ConfigByIdDefault.
                    foreach (DataRow rdr in dt.Rows)
                    {

                        // Same rule as the default reader: a property is assigned only when the
                        // column is neither NULL nor empty text, and its SQL type must unbox to
                        // the property's exact type.
                        if (rdr["Id"] != DBNull.Value && rdr["Id"].ToString() != "")
                            sSF_Config.Id = (int)(rdr["Id"]);
                        if (rdr["AllTitle"] != DBNull.Value && rdr["AllTitle"].ToString() != "")
                            sSF_Config.AllTitle = (string)(rdr["AllTitle"]);
                        if (rdr["Domain"] != DBNull.Value && rdr["Domain"].ToString() != "")
                            sSF_Config.Domain = (string)(rdr["Domain"]);
                        if (rdr["LOGO"] != DBNull.Value && rdr["LOGO"].ToString() != "")
                            sSF_Config.LOGO = (string)(rdr["LOGO"]);
                        if (rdr["Trait"] != DBNull.Value && rdr["Trait"].ToString() != "")
                            sSF_Config.Trait = (string)(rdr["Trait"]);
                        if (rdr["Keyword"] != DBNull.Value && rdr["Keyword"].ToString() != "")
                            sSF_Config.Keyword = (string)(rdr["Keyword"]);
                        if (rdr["Describe"] != DBNull.Value && rdr["Describe"].ToString() != "")
                            sSF_Config.Describe = (string)(rdr["Describe"]);
                        if (rdr["MainPhone"] != DBNull.Value && rdr["MainPhone"].ToString() != "")
                            sSF_Config.MainPhone = (string)(rdr["MainPhone"]);
                        if (rdr["MainEmail"] != DBNull.Value && rdr["MainEmail"].ToString() != "")
                            sSF_Config.MainEmail = (string)(rdr["MainEmail"]);
                        if (rdr["BqBa"] != DBNull.Value && rdr["BqBa"].ToString() != "")
                            sSF_Config.BqBa = (string)(rdr["BqBa"]);
                        if (rdr["IsHtml"] != DBNull.Value && rdr["IsHtml"].ToString() != "")
                            sSF_Config.IsHtml = (int)(rdr["IsHtml"]);
                        if (rdr["Pic"] != DBNull.Value && rdr["Pic"].ToString() != "")
                            sSF_Config.Pic = (int)(rdr["Pic"]);
                        if (rdr["Model"] != DBNull.Value && rdr["Model"].ToString() != "")
                            sSF_Config.Model = (int)(rdr["Model"]);
                        if (rdr["JiaThis"] != DBNull.Value && rdr["JiaThis"].ToString() != "")
                            sSF_Config.JiaThis = (string)(rdr["JiaThis"]);
                        if (rdr["SyWz"] != DBNull.Value && rdr["SyWz"].ToString() != "")
                            sSF_Config.SyWz = (string)(rdr["SyWz"]);
                        if (rdr["SyWzSize"] != DBNull.Value && rdr["SyWzSize"].ToString() != "")
                            sSF_Config.SyWzSize = (int)(rdr["SyWzSize"]);
                        if (rdr["SyWzColor"] != DBNull.Value && rdr["SyWzColor"].ToString() != "")
                            sSF_Config.SyWzColor = (string)(rdr["SyWzColor"]);
                        if (rdr["SyWzFamily"] != DBNull.Value && rdr["SyWzFamily"].ToString() != "")
                            sSF_Config.SyWzFamily = (string)(rdr["SyWzFamily"]);
                        if (rdr["SyPic"] != DBNull.Value && rdr["SyPic"].ToString() != "")
                            sSF_Config.SyPic = (string)(rdr["SyPic"]);
                        if (rdr["SyAddress"] != DBNull.Value && rdr["SyAddress"].ToString() != "")
                            sSF_Config.SyAddress = (int)(rdr["SyAddress"]);
                        if (rdr["Sy"] != DBNull.Value && rdr["Sy"].ToString() != "")
                            sSF_Config.Sy = (int)(rdr["Sy"]);
                        if (rdr["SyMo"] != DBNull.Value && rdr["SyMo"].ToString() != "")
                            sSF_Config.SyMo = (int)(rdr["SyMo"]);
                        if (rdr["IsClose"] != DBNull.Value && rdr["IsClose"].ToString() != "")
                            sSF_Config.IsClose = (int)(rdr["IsClose"]);
                        if (rdr["NewMemJF"] != DBNull.Value && rdr["NewMemJF"].ToString() != "")
                            sSF_Config.NewMemJF = (int)(rdr["NewMemJF"]);
                        // NewMemJFCount is unboxed as long, so the column must come back as
                        // bigint. An int column would throw InvalidCastException here.
                        if (rdr["NewMemJFCount"] != DBNull.Value && rdr["NewMemJFCount"].ToString() != "")
                            sSF_Config.NewMemJFCount = (long)(rdr["NewMemJFCount"]);
                        if (rdr["ShortName"] != DBNull.Value && rdr["ShortName"].ToString() != "")
                            sSF_Config.ShortName = (string)(rdr["ShortName"]);
                        // Flowmeter and UpdatePro skip the empty-string test, so "" is copied
                        // through unchanged.
                        if (rdr["Flowmeter"] != DBNull.Value)
                            sSF_Config.Flowmeter = (string)(rdr["Flowmeter"]);
                        if (rdr["UpdatePro"] != DBNull.Value)
                            sSF_Config.UpdatePro = (string)(rdr["UpdatePro"]);

                        if (rdr["PCount"] != DBNull.Value && rdr["PCount"].ToString() != "")
                            sSF_Config.PCount = (int)(rdr["PCount"]);
                        if (rdr["CloseContent"] != DBNull.Value && rdr["CloseContent"].ToString() != "")
                            sSF_Config.CloseContent = (string)(rdr["CloseContent"]);
                        if (rdr["KdKey"] != DBNull.Value && rdr["KdKey"].ToString() != "")
                            sSF_Config.KdKey = (string)(rdr["KdKey"]);
                    }

                    // The object holds the values of the last matching row, after the per-column
                    // skips above.
                    return sSF_Config;
                }
                // No row for this Id gives null, which AddSSF_Config passes on to its caller.
                return null;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 通过自定义的 SQL 语句获取网站信息主表(ConfigView)的列表，
        /// 通常用于复杂条件的查询，该方式将给予开发人员最大的灵活性，
        /// 但是该种方式编写的 SQL 可移植性会受到影响。
        /// SQL 可能包含的参数已经被格式化为 {0}, {1}, {2}...
        /// </summary>
        /// <param name="safeSql">安全的 SQL 语句，即所有的 SQL 语句都已经确保不包含用户输入的内容了。</param>
        /// <returns></returns>
        private static IList<SSF_Config> GetSSF_ConfigsBySql(string safeSql)
        {
            // Builds one new object per row. When the query returns no rows, the result is an
            // empty list, never null.
            List<SSF_Config> list = new List<SSF_Config>();

            try
            {
                // The SQL text runs exactly as given, with no parameters.
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow rdr in dt.Rows)
                {
                    SSF_Config sSF_Config = new SSF_Config();

						
                        // In this mapper most columns are tested only for NULL, so empty strings
                        // are copied in. Only Trait, JiaThis, PCount, CloseContent and the second
                        // KdKey read also skip "". The same row can therefore give "" here but the
                        // model default in the by-Id readers.
                        if (rdr["Id"] != DBNull.Value)
                            sSF_Config.Id = (int)(rdr["Id"]);
                        if (rdr["AllTitle"] != DBNull.Value)
                            sSF_Config.AllTitle = (string)(rdr["AllTitle"]);
                        if (rdr["Domain"] != DBNull.Value)
                            sSF_Config.Domain = (string)(rdr["Domain"]);
                        if (rdr["LOGO"] != DBNull.Value)
                            sSF_Config.LOGO = (string)(rdr["LOGO"]);
                        if (rdr["Trait"] != DBNull.Value && rdr["Trait"].ToString()!="")
                            sSF_Config.Trait = (string)(rdr["Trait"]);
                        if (rdr["Keyword"] != DBNull.Value)
                            sSF_Config.Keyword = (string)(rdr["Keyword"]);
                        if (rdr["Describe"] != DBNull.Value)
                            sSF_Config.Describe = (string)(rdr["Describe"]);
                        if (rdr["MainPhone"] != DBNull.Value)
                            sSF_Config.MainPhone = (string)(rdr["MainPhone"]);
                        if (rdr["MainEmail"] != DBNull.Value)
                            sSF_Config.MainEmail = (string)(rdr["MainEmail"]);
                        if (rdr["BqBa"] != DBNull.Value)
                            sSF_Config.BqBa = (string)(rdr["BqBa"]);
                        // KdKey is first set for any non-NULL value, then set again below only
                        // when it is non-empty. For a stored "", the first assignment already sets
                        // "" and the second is skipped, so the result is "" either way.
                        if (rdr["KdKey"] != DBNull.Value)
                            sSF_Config.KdKey = (string)(rdr["KdKey"]);
                        if (rdr["IsHtml"] != DBNull.Value)
                            sSF_Config.IsHtml = (int)(rdr["IsHtml"]);
                        if (rdr["Pic"] != DBNull.Value)
                            sSF_Config.Pic = (int)(rdr["Pic"]);
                        if (rdr["Model"] != DBNull.Value)
                            sSF_Config.Model = (int)(rdr["Model"]);
                        if (rdr["SyWz"] != DBNull.Value)
                            sSF_Config.SyWz = (string)(rdr["SyWz"]);
                        if (rdr["SyWzSize"] != DBNull.Value)
                            sSF_Config.SyWzSize = (int)(rdr["SyWzSize"]);
                        if (rdr["SyWzColor"] != DBNull.Value)
                            sSF_Config.SyWzColor = (string)(rdr["SyWzColor"]);
                        if (rdr["SyWzFamily"] != DBNull.Value)
                            sSF_Config.SyWzFamily = (string)(rdr["SyWzFamily"]);
                        if (rdr["SyPic"] != DBNull.Value)
                            sSF_Config.SyPic = (string)(rdr["SyPic"]);
                        if (rdr["SyAddress"] != DBNull.Value)
                            sSF_Config.SyAddress = (int)(rdr["SyAddress"]);
                        if (rdr["Sy"] != DBNull.Value)
                            sSF_Config.Sy = (int)(rdr["Sy"]);
                        if (rdr["SyMo"] != DBNull.Value)
                            sSF_Config.SyMo = (int)(rdr["SyMo"]);
                        if (rdr["IsClose"] != DBNull.Value)
                            sSF_Config.IsClose = (int)(rdr["IsClose"]);
                        if (rdr["NewMemJF"] != DBNull.Value)
                            sSF_Config.NewMemJF = (int)(rdr["NewMemJF"]);
                        // NewMemJFCount must be bigint in the result set for the long unbox to
                        // succeed.
                        if (rdr["NewMemJFCount"] != DBNull.Value)
                            sSF_Config.NewMemJFCount = (long)(rdr["NewMemJFCount"]);
                        if (rdr["ShortName"] != DBNull.Value)
                            sSF_Config.ShortName = (string)(rdr["ShortName"]);

                        if (rdr["Flowmeter"] != DBNull.Value)
                            sSF_Config.Flowmeter = (string)(rdr["Flowmeter"]);
                        if (rdr["UpdatePro"] != DBNull.Value)
                            sSF_Config.UpdatePro = (string)(rdr["UpdatePro"]);
                        if (rdr["JiaThis"] != DBNull.Value && rdr["JiaThis"].ToString()!="")
                            sSF_Config.JiaThis = (string)(rdr["JiaThis"]);

                        if (rdr["PCount"] != DBNull.Value && rdr["PCount"].ToString() != "")
                            sSF_Config.PCount = (int)(rdr["PCount"]);
                        if (rdr["CloseContent"] != DBNull.Value && rdr["CloseContent"].ToString() != "")
                            sSF_Config.CloseContent = (string)(rdr["CloseContent"]);
                        if (rdr["KdKey"] != DBNull.Value && rdr["KdKey"].ToString() != "")
                            sSF_Config.KdKey = (string)(rdr["KdKey"]);
                    // A fresh object is added for each row, so the list length equals the number
                    // of rows returned.
                    list.Add(sSF_Config);
                }

                // Rows keep the order in which the query returned them, because no sorting happens
                // here.
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 通过自定义的 SQL 语句获取网站信息主表(ConfigView)的列表，
        /// 通常用于复杂条件的查询，该方式将给予开发人员最大的灵活性，
        /// 但是该种方式编写的 SQL 可移植性会受到影响。
        /// SQL 可能包含的参数已经被格式化为参数化的标识，即 @P0, @P1...
        /// </summary>
        /// <param name="sql">包含条件的 SQL 语句</param>
        /// <param name="values">用于格式化 SQL 参数</param>
        /// <returns></returns>
        private static IList<SSF_Config> GetSSF_ConfigsBySql(string sql, params SqlParameter[] values)
        {
            // Uses the same mapping as the other overload, but the SQL runs with the given
            // SqlParameters. Here IsClose is read earlier and Flowmeter is read twice; neither
            // changes the result, since each repeat copies the same value from the same row.
            List<SSF_Config> list = new List<SSF_Config>();

            try
            {
                // The params array is handed to DBHelper as it is. Calling with no extra arguments
                // passes an empty array, not null.
                DataTable dt = DBHelper.GetDataSet(sql, values);

                foreach (DataRow rdr in dt.Rows)
                {
                    SSF_Config sSF_Config = new SSF_Config();
                    
                    if (rdr["Id"] != DBNull.Value)
                        sSF_Config.Id = (int)(rdr["Id"]);
                    if (rdr["AllTitle"] != DBNull.Value)
                        sSF_Config.AllTitle = (string)(rdr["AllTitle"]);
                    if (rdr["Domain"] != DBNull.Value)
                        sSF_Config.Domain = (string)(rdr["Domain"]);
                    if (rdr["LOGO"] != DBNull.Value)
                        sSF_Config.LOGO = (string)(rdr["LOGO"]);
                    if (rdr["Trait"] != DBNull.Value && rdr["Trait"].ToString() != "")
                        sSF_Config.Trait = (string)(rdr["Trait"]);
                    if (rdr["Keyword"] != DBNull.Value)
                        sSF_Config.Keyword = (string)(rdr["Keyword"]);
                    if (rdr["Describe"] != DBNull.Value)
                        sSF_Config.Describe = (string)(rdr["Describe"]);
                    if (rdr["MainPhone"] != DBNull.Value)
                        sSF_Config.MainPhone = (string)(rdr["MainPhone"]);
                    if (rdr["MainEmail"] != DBNull.Value)
                        sSF_Config.MainEmail = (string)(rdr["MainEmail"]);
                    if (rdr["BqBa"] != DBNull.Value)
                        sSF_Config.BqBa = (string)(rdr["BqBa"]);
                    if (rdr["IsClose"] != DBNull.Value)
                        sSF_Config.IsClose = (int)(rdr["IsClose"]);
                    if (rdr["KdKey"] != DBNull.Value)
                        sSF_Config.KdKey = (string)(rdr["KdKey"]);
                    if (rdr["IsHtml"] != DBNull.Value)
                        sSF_Config.IsHtml = (int)(rdr["IsHtml"]);
                    if (rdr["Pic"] != DBNull.Value)
                        sSF_Config.Pic = (int)(rdr["Pic"]);
                    if (rdr["Model"] != DBNull.Value)
                        sSF_Config.Model = (int)(rdr["Model"]);

                    // Flowmeter is assigned here and again further down, using the same NULL-only
                    // test.
                    if (rdr["Flowmeter"] != DBNull.Value)
                        sSF_Config.Flowmeter = (string)(rdr["Flowmeter"]);

                    if (rdr["SyWz"] != DBNull.Value)
                        sSF_Config.SyWz = (string)(rdr["SyWz"]);
                    if (rdr["SyWzSize"] != DBNull.Value)
                        sSF_Config.SyWzSize = (int)(rdr["SyWzSize"]);
                    if (rdr["SyWzColor"] != DBNull.Value)
                        sSF_Config.SyWzColor = (string)(rdr["SyWzColor"]);
                    if (rdr["SyWzFamily"] != DBNull.Value)
                        sSF_Config.SyWzFamily = (string)(rdr["SyWzFamily"]);
                    if (rdr["SyPic"] != DBNull.Value)
                        sSF_Config.SyPic = (string)(rdr["SyPic"]);
                    if (rdr["SyAddress"] != DBNull.Value)
                        sSF_Config.SyAddress = (int)(rdr["SyAddress"]);
                    if (rdr["Sy"] != DBNull.Value)
                        sSF_Config.Sy = (int)(rdr["Sy"]);
                    if (rdr["SyMo"] != DBNull.Value)
                        sSF_Config.SyMo = (int)(rdr["SyMo"]);
                    if (rdr["NewMemJF"] != DBNull.Value)
                        sSF_Config.NewMemJF = (int)(rdr["NewMemJF"]);
                    if (rdr["NewMemJFCount"] != DBNull.Value)
                        sSF_Config.NewMemJFCount = (long)(rdr["NewMemJFCount"]);
                    if (rdr["ShortName"] != DBNull.Value)
                        sSF_Config.ShortName = (string)(rdr["ShortName"]);
                    if (rdr["Flowmeter"] != DBNull.Value)
                        sSF_Config.Flowmeter = (string)(rdr["Flowmeter"]);
                    if (rdr["UpdatePro"] != DBNull.Value)
                        sSF_Config.UpdatePro = (string)(rdr["UpdatePro"]);
                    // JiaThis is skipped when it is empty text, so that property keeps the model
                    // default instead of becoming "".
                    if (rdr["JiaThis"] != DBNull.Value && rdr["JiaThis"].ToString() != "")
                                                   sSF_Config.JiaThis = (string)(rdr["JiaThis"]);

                        // PCount, CloseContent and KdKey also skip empty text. KdKey was set
                        // earlier for any non-NULL value, so the second read changes nothing.
                        if (rdr["PCount"] != DBNull.Value && rdr["PCount"].ToString() != "")
                            sSF_Config.PCount = (int)(rdr["PCount"]);
                        if (rdr["CloseContent"] != DBNull.Value && rdr["CloseContent"].ToString() != "")
                            sSF_Config.CloseContent = (string)(rdr["CloseContent"]);
                        if (rdr["KdKey"] != DBNull.Value && rdr["KdKey"].ToString() != "")
                            sSF_Config.KdKey = (string)(rdr["KdKey"]);
                    // Each mapped row becomes its own list entry, even when two rows share the
                    // same Id.
                    list.Add(sSF_Config);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
  

        #endregion

        /// <summary>
        /// Reads Domain from row 1 of the SSF_Config table through DBHelper.GetScalar1, which
        /// returns a string. This method has no try/catch, so an exception reaches the caller
        /// without being written to the console.
        /// </summary>
        public static string GetSSF_ConfigDM()
        {
            return DBHelper.GetScalar1(@"select Domain from SSF_Config where Id=1");

        }

		#endregion

	}
}
