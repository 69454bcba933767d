/*
 * Reads and writes rows of the SSF_Product table and maps them onto SSF_Product objects. Single
 * rows are inserted, updated, deleted and looked up through DBHelper with named SqlParameters,
 * while paged and DataSet results come from SQLHelper. Each reader copies a column only when it is
 * not DBNull, so NULL columns leave the model's default value in place. Most methods print an
 * exception's message to the console and rethrow it. The two picture lookups at the end instead
 * swallow errors and return a fallback image path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Web.UI.WebControls;

namespace DALTELIX.DAL
{
    /// <summary>
    /// Has no fields and keeps no state between calls, so its methods can be called in any order
    /// and each one runs its own command.
    /// </summary>
    public static class MakeProductService
    {
        /// <summary>
        /// Inserts every column except Id, then reads the new row back by its generated Id. The
        /// caller therefore gets the row as the database stored it, including columns this insert
        /// does not set.
        /// </summary>
        public static SSF_Product AddSSF_Product(SSF_Product sSF_Product)
        {
            // The column list and the VALUES list must stay in the same order and length. SQL
            // Server pairs them by position, even though the parameters themselves bind by name.
            var sql = new StringBuilder("INSERT SSF_Product (ProName, Number, OrderId, MainPrice, MartPrice, ProContent, ProSContent, ProKg, ProDW, Stocks, MinStocks, OnRack, SellNum, SeeNum, AddDate, ClassId, ClassKeyword, OtherClassId, SmallPic, BigPic, BrandId, BrandKeyword, ToHotX, ToGood, ToNew, ToHotP, JFOK, JFNum, Keyword, Description, FY_Big, FY_Small, HT_Long, TagId, QC, ZT)");
            sql.Append("VALUES (@ProName, @Number, @OrderId, @MainPrice, @MartPrice, @ProContent, @ProSContent, @ProKg, @ProDW, @Stocks, @MinStocks, @OnRack, @SellNum, @SeeNum, @AddDate, @ClassId, @ClassKeyword, @OtherClassId, @SmallPic, @BigPic, @BrandId, @BrandKeyword, @ToHotX, @ToGood, @ToNew, @ToHotP, @JFOK, @JFNum, @Keyword, @Description, @FY_Big, @FY_Small, @HT_Long, @TagId, @QC, @ZT)");
            // The leading space and semicolon make this a second statement in the same batch. It
            // returns the identity value produced by the insert, and DBHelper.GetScalar hands that
            // value back as the query's scalar result.
            sql.Append(" ; SELECT @@IDENTITY");
            try
            {

                // SqlClient matches these parameters to the placeholders by name, so their order
                // here does not have to follow the column order. Each placeholder in the SQL still
                // needs a parameter with exactly the same name.
                SqlParameter[] values =
                 {

                        new SqlParameter("@ProName", sSF_Product.ProName),

                        new SqlParameter("@Number", sSF_Product.Number),
                       new SqlParameter("@OrderId",sSF_Product.OrderId),

                        new SqlParameter("@MainPrice",sSF_Product.MainPrice),
                        new SqlParameter("@MartPrice",sSF_Product.MartPrice),
                        new SqlParameter("@ProContent",sSF_Product.ProContent),
                        new SqlParameter("@ProSContent", sSF_Product.ProSContent),

                        new SqlParameter("@ProKg",sSF_Product.ProKg),
                        new SqlParameter("@ProDW",sSF_Product.ProDW),

                        new SqlParameter("@Stocks", sSF_Product.Stocks),
                        new SqlParameter("@MinStocks", sSF_Product.MinStocks),

                        new SqlParameter("@OnRack",  sSF_Product.OnRack),
                        new SqlParameter("@SellNum", sSF_Product.SellNum),

                        new SqlParameter("@SeeNum", sSF_Product.SeeNum),
                        new SqlParameter("@AddDate",sSF_Product.AddDate),

                        new SqlParameter("@ClassId", sSF_Product.ClassId),
                        new SqlParameter("@ClassKeyword", sSF_Product.ClassKeyword),

                        new SqlParameter("@OtherClassId", sSF_Product.OtherClassId),
                        new SqlParameter("@SmallPic",sSF_Product.SmallPic),

                        new SqlParameter("@BigPic", sSF_Product.BigPic),
                        new SqlParameter("@BrandId",sSF_Product.BrandId),

                        new SqlParameter("@BrandKeyword",  sSF_Product.BrandKeyword),
                        new SqlParameter("@ToHotX", sSF_Product.ToHotX),

                        new SqlParameter("@ToGood",  sSF_Product.ToGood),
                        new SqlParameter("@ToNew", sSF_Product.ToNew),

                        new SqlParameter("@ToHotP",  sSF_Product.ToHotP),
                        new SqlParameter("@JFOK", sSF_Product.JFOK),

                        new SqlParameter("@JFNum", sSF_Product.JFNum),
                         new SqlParameter("@Keyword",sSF_Product.Keyword),

                        new SqlParameter("@Description",  sSF_Product.Description),
                        new SqlParameter("@FY_Big",sSF_Product.FY_Big),

                        new SqlParameter("@FY_Small",  sSF_Product.FY_Small),
                        new SqlParameter("@HT_Long", sSF_Product.HT_Long),

                        new SqlParameter("@TagId", sSF_Product.TagId),
                        new SqlParameter("@QC", sSF_Product.QC),

                        new SqlParameter("@ZT", sSF_Product.ZT),
                 };

                // newId is the value returned by SELECT @@IDENTITY in the batch above, and it is
                // used as the new row's Id.
                var newId = DBHelper.GetScalar(sql.ToString(), values);

                // Re-reading the row fills in columns such as DPNumber, DPPrice, Oc, Ocl and
                // MutualityPro, which the insert never supplies. If the Id finds no row, this
                // returns null.
                return GetSSF_ProductById(newId);
            }

            catch (Exception ex)
            {
                // The message is written to the console and the exception is then thrown again, so
                // the caller still sees the failure.
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Only the Id of the passed object is used. Every other property is ignored.
        /// </summary>
        public static void DeleteSSF_Product(SSF_Product sSF_Product)
        {
            // A null sSF_Product throws a NullReferenceException here, before any SQL runs.
            DeleteSSF_ProductById(sSF_Product.Id);
        }


        public static void DeleteSSF_ProductById(int id)
        {
            // If no row has this Id, the statement deletes nothing and completes normally.
            var safeSql = "DELETE SSF_Product WHERE Id = @Id";
            try
            {
                SqlParameter[] values =
                {
                    new   SqlParameter("@Id",id)
                 };

                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// Overwrites every listed column of the row whose Id matches sSF_Product.Id with the
        /// object's current values. Properties left at their defaults are written too, so a partly
        /// filled object clears or zeroes those columns.
        /// </summary>
        public static int ModifySSF_Product(SSF_Product sSF_Product)
        {
            // DPNumber, DPPrice, Oc, Ocl and MutualityPro are not in the SET list, so an update
            // leaves those columns as they are in the table.
            var safeSql = @"UPDATE SSF_Product SET ProName = @ProName, Number = @Number, OrderId = @OrderId, MainPrice = @MainPrice, MartPrice = @MartPrice, ProContent = @ProContent, ProSContent = @ProSContent, ProKg = @ProKg, ProDW = @ProDW, Stocks = @Stocks, MinStocks = @MinStocks, OnRack = @OnRack, SellNum = @SellNum, SeeNum = @SeeNum, AddDate = @AddDate, ClassId = @ClassId, ClassKeyword = @ClassKeyword, OtherClassId = @OtherClassId, SmallPic = @SmallPic, BigPic = @BigPic, BrandId = @BrandId, BrandKeyword = @BrandKeyword, ToHotX = @ToHotX, ToGood = @ToGood, ToNew = @ToNew, ToHotP = @ToHotP, JFOK = @JFOK, JFNum = @JFNum, Keyword = @Keyword, Description = @Description, FY_Big = @FY_Big, FY_Small = @FY_Small, HT_Long = @HT_Long, TagId = @TagId, QC = @QC, ZT = @ZT WHERE Id = @Id";
            try
            {
                // @Id appears only in the WHERE clause. An object whose Id matches no row makes
                // the update change nothing.
                SqlParameter[] values =
                {

                    new SqlParameter("@Id", sSF_Product.Id),
                       new SqlParameter("@ProName",sSF_Product.ProName),

                       new SqlParameter("@Number",sSF_Product.Number),
                       new SqlParameter("@OrderId",sSF_Product.OrderId),

                       new SqlParameter("@MainPrice",sSF_Product.MainPrice),
                       new SqlParameter("@MartPrice",sSF_Product.MartPrice),

                       new SqlParameter("@ProContent", sSF_Product.ProContent),
                       new SqlParameter("@ProSContent",sSF_Product.ProSContent),

                       new SqlParameter("@ProKg", sSF_Product.ProKg),
                       new SqlParameter("@ProDW",sSF_Product.ProDW),

                       new SqlParameter("@Stocks",sSF_Product.Stocks),
                       new SqlParameter("@MinStocks",  sSF_Product.MinStocks),

                       new SqlParameter("@OnRack",sSF_Product.OnRack),
                       new SqlParameter("@SellNum",sSF_Product.SellNum),

                       new SqlParameter("@SeeNum",  sSF_Product.SeeNum),
                       new SqlParameter("@AddDate", sSF_Product.AddDate),
                       new SqlParameter("@ClassId", sSF_Product.ClassId),

                       new SqlParameter("@ClassKeyword",
                        sSF_Product.ClassKeyword),
                         new SqlParameter("@OtherClassId", sSF_Product.OtherClassId),
                       new SqlParameter("@SmallPic",sSF_Product.SmallPic),
                       new SqlParameter("@BigPic",  sSF_Product.BigPic),
                       new SqlParameter("@BrandId", sSF_Product.BrandId),

                       new SqlParameter("@BrandKeyword",sSF_Product.BrandKeyword),
                       new SqlParameter("@ToHotX", sSF_Product.ToHotX),
                       new SqlParameter("@ToGood", sSF_Product.ToGood),

                       new SqlParameter("@ToNew", sSF_Product.ToNew),
                       new SqlParameter("@ToHotP",   sSF_Product.ToHotP),

                       new SqlParameter("@JFOK", sSF_Product.JFOK),
                       new SqlParameter("@JFNum",  sSF_Product.JFNum),

                       new SqlParameter("@Keyword", sSF_Product.Keyword),
                       new SqlParameter("@Description",sSF_Product.Description),

                       new SqlParameter("@FY_Big", sSF_Product.FY_Big),
                       new SqlParameter("@FY_Small",sSF_Product.FY_Small),

                       new SqlParameter("@HT_Long",sSF_Product.HT_Long),
                       new SqlParameter("@TagId", sSF_Product.TagId),

                       new SqlParameter("@QC", sSF_Product.QC),
                       new SqlParameter("@ZT", sSF_Product.ZT),
                };

                // Hands back whatever DBHelper.ExecuteCommand returns for the UPDATE.
                return DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Turns a comma-separated list of class ids into an IN list and returns every product
        /// whose ClassId is in it. For "2,'4'" the query ends with "classid in (2,4)".
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_Products(string classlist)
        {
            // Parsing happens outside any try block, so a non-numeric entry throws straight to the
            // caller before any SQL is built.
            var ids = ParseClassIdList(classlist);
            // With no ids the clause becomes "in (NULL)". That matches no row, so an empty or null
            // classlist gives an empty list.
            var safeSql = "SELECT * FROM SSF_Product where classid in (" + JoinClassIds(ids, false) + ")";
            // A call with only a SQL string binds to the parameterless overload, because C#
            // prefers a method that applies without expanding params.
            return GetSSF_ProductsBySql(safeSql);
        }

        /// <summary>
        /// Accepts ids that may be wrapped in single quotes and padded with spaces. For " '3', 5
        /// ,,'7' " the parts become "3", "5", "" and "7"; the empty part is skipped, so the result
        /// is [3, 5, 7].
        /// </summary>
        private static List<int> ParseClassIdList(string list)
        {
            var ids = new List<int>();
            // Null and "" both give an empty list rather than an error.
            if (string.IsNullOrEmpty(list)) return ids;
            foreach (var part in list.Split(','))
            {
                // Trims whitespace, then single quotes, then whitespace again, so both " '3' " and
                // "' 3 '" reduce to "3".
                var item = part.Trim().Trim('\'').Trim();
                if (item.Length == 0) continue;
                // int.Parse throws FormatException for text such as "a" and OverflowException for
                // values beyond Int32. Either one stops the whole parse.
                ids.Add(int.Parse(item, System.Globalization.CultureInfo.InvariantCulture));
            }
            return ids;
        }

        /// <summary>
        /// Formats parsed ids back into SQL list text, for example [3, 5] becomes "3,5", or
        /// "'3','5'" when quoted is true. Only the formatted integers reach the SQL text.
        /// </summary>
        private static string JoinClassIds(List<int> ids, bool quoted)
        {
            // An empty list still has to produce something valid inside parentheses. Unquoted it
            // yields NULL, which matches nothing; quoted it yields an empty string literal.
            if (ids.Count == 0) return quoted ? "''" : "NULL";
            // InvariantCulture keeps the digits free of culture-specific formatting, so the text
            // reads back as plain SQL numbers.
            return string.Join(",", ids.Select(i => quoted
                ? "'" + i.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"
                : i.ToString(System.Globalization.CultureInfo.InvariantCulture)).ToArray());
        }

        /// <summary>
        /// Returns the product with this Id, or null when no row matches. Unlike the list readers,
        /// it also fills DPNumber, DPPrice, Oc, Ocl and MutualityPro.
        /// </summary>
        public static SSF_Product GetSSF_ProductById(int id)
        {
            var safeSql = "SELECT * FROM SSF_Product WHERE Id = @Id";
            try
            {
                // The Id is passed as a parameter, and the result is read as a table of rows.
                var dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Id", id));
                // One object collects the row's values. If the query returned several rows, each
                // later row overwrites the fields it has non-null values for.
                var list = new SSF_Product();


                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow read in dt.Rows)
                    {
                        // Each cast unboxes the column value, so it must match the column's stored
                        // type exactly. Id must be int, MainPrice decimal and Stocks long, or an
                        // InvalidCastException is thrown.
                        if (read["Id"] != DBNull.Value) list.Id = (int)read["Id"];
                        if (read["ProName"] != DBNull.Value) list.ProName = (string)read["ProName"];
                        if (read["Number"] != DBNull.Value) list.Number = (string)read["Number"];
                        if (read["OrderId"] != DBNull.Value) list.OrderId = (int)read["OrderId"];
                        if (read["MainPrice"] != DBNull.Value) list.MainPrice = (decimal)read["MainPrice"];
                        if (read["MartPrice"] != DBNull.Value) list.MartPrice = (decimal)read["MartPrice"];
                        if (read["ProContent"] != DBNull.Value) list.ProContent = (string)read["ProContent"];
                        if (read["ProSContent"] != DBNull.Value) list.ProSContent = (string)read["ProSContent"];
                        if (read["ProKg"] != DBNull.Value) list.ProKg = (decimal)read["ProKg"];
                        if (read["ProDW"] != DBNull.Value) list.ProDW = (string)read["ProDW"];
                        if (read["Stocks"] != DBNull.Value) list.Stocks = (long)read["Stocks"];
                        if (read["MinStocks"] != DBNull.Value) list.MinStocks = (int)read["MinStocks"];
                        if (read["OnRack"] != DBNull.Value) list.OnRack = (int)read["OnRack"];
                        if (read["SellNum"] != DBNull.Value) list.SellNum = (int)read["SellNum"];
                        if (read["SeeNum"] != DBNull.Value) list.SeeNum = (int)read["SeeNum"];
                        if (read["AddDate"] != DBNull.Value) list.AddDate = (DateTime)read["AddDate"];
                        if (read["ClassId"] != DBNull.Value) list.ClassId = (int)read["ClassId"];
                        if (read["ClassKeyword"] != DBNull.Value) list.ClassKeyword = (string)read["ClassKeyword"];
                        if (read["OtherClassId"] != DBNull.Value) list.OtherClassId = (string)read["OtherClassId"];
                        if (read["SmallPic"] != DBNull.Value) list.SmallPic = (string)read["SmallPic"];
                        if (read["BigPic"] != DBNull.Value) list.BigPic = (string)read["BigPic"];
                        if (read["BrandId"] != DBNull.Value) list.BrandId = (int)read["BrandId"];
                        if (read["BrandKeyword"] != DBNull.Value) list.BrandKeyword = (string)read["BrandKeyword"];
                        if (read["ToHotX"] != DBNull.Value) list.ToHotX = (int)read["ToHotX"];
                        if (read["ToGood"] != DBNull.Value) list.ToGood = (int)read["ToGood"];
                        if (read["ToNew"] != DBNull.Value) list.ToNew = (int)read["ToNew"];
                        if (read["ToHotP"] != DBNull.Value) list.ToHotP = (int)read["ToHotP"];
                        if (read["JFOK"] != DBNull.Value) list.JFOK = (int)read["JFOK"];
                        if (read["JFNum"] != DBNull.Value) list.JFNum = (int)read["JFNum"];
                        if (read["Keyword"] != DBNull.Value) list.Keyword = (string)read["Keyword"];
                        if (read["Description"] != DBNull.Value) list.Description = (string)read["Description"];
                        if (read["FY_Big"] != DBNull.Value) list.FY_Big = (string)read["FY_Big"];
                        if (read["FY_Small"] != DBNull.Value) list.FY_Small = (string)read["FY_Small"];
                        if (read["HT_Long"] != DBNull.Value) list.HT_Long = (string)read["HT_Long"];
                        if (read["TagId"] != DBNull.Value) list.TagId = (string)read["TagId"];
                        if (read["QC"] != DBNull.Value) list.QC = (string)read["QC"];
                        if (read["ZT"] != DBNull.Value) list.ZT = (string)read["ZT"];
                        // These four columns and MutualityPro are read only by the single-row
                        // lookups. Products built by GetSSF_ProductsBySql leave them at their
                        // defaults.
                        if (read["DPNumber"] != DBNull.Value) list.DPNumber = (string)read["DPNumber"];
                        if (read["DPPrice"] != DBNull.Value) list.DPPrice = (string)read["DPPrice"];
                        if (read["Oc"] != DBNull.Value) list.Oc = (string)read["Oc"];
                        if (read["Ocl"] != DBNull.Value) list.Ocl = (string)read["Ocl"];
                        // Besides NULL, an empty string is skipped as well, so MutualityPro keeps
                        // its default in both cases.
                        if (read["MutualityPro"] != DBNull.Value && read["MutualityPro"].ToString() != "")
                            list.MutualityPro = (string)read["MutualityPro"];

                    }
                    // Returned only when at least one row was found.
                    return list;
                }
                // A missing Id gives null rather than an empty object, so callers must check for
                // null before using the result.
                return null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                throw ex;
            }
        }

        /// <summary>
        /// Same mapping as GetSSF_ProductById, but matched on Number. If several rows share a
        /// number, later rows overwrite earlier values, and a column that is NULL in a later row
        /// keeps the earlier row's value.
        /// </summary>
        public static SSF_Product GetSSF_ProductByNumber(string number)
        {
            var safeSql = "SELECT * FROM SSF_Product WHERE Number = @Number";
            try
            {
                var dt = DBHelper.GetDataSet(safeSql, new SqlParameter("@Number", number));
                var list = new SSF_Product();


                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow read in dt.Rows)
                    {
                        if (read["Id"] != DBNull.Value) list.Id = (int)read["Id"];
                        if (read["ProName"] != DBNull.Value) list.ProName = (string)read["ProName"];
                        if (read["Number"] != DBNull.Value) list.Number = (string)read["Number"];
                        if (read["OrderId"] != DBNull.Value) list.OrderId = (int)read["OrderId"];
                        if (read["MainPrice"] != DBNull.Value) list.MainPrice = (decimal)read["MainPrice"];
                        if (read["MartPrice"] != DBNull.Value) list.MartPrice = (decimal)read["MartPrice"];
                        if (read["ProContent"] != DBNull.Value) list.ProContent = (string)read["ProContent"];
                        if (read["ProSContent"] != DBNull.Value) list.ProSContent = (string)read["ProSContent"];
                        if (read["ProKg"] != DBNull.Value) list.ProKg = (decimal)read["ProKg"];
                        if (read["ProDW"] != DBNull.Value) list.ProDW = (string)read["ProDW"];
                        if (read["Stocks"] != DBNull.Value) list.Stocks = (long)read["Stocks"];
                        if (read["MinStocks"] != DBNull.Value) list.MinStocks = (int)read["MinStocks"];
                        if (read["OnRack"] != DBNull.Value) list.OnRack = (int)read["OnRack"];
                        if (read["SellNum"] != DBNull.Value) list.SellNum = (int)read["SellNum"];
                        if (read["SeeNum"] != DBNull.Value) list.SeeNum = (int)read["SeeNum"];
                        if (read["AddDate"] != DBNull.Value) list.AddDate = (DateTime)read["AddDate"];
                        if (read["ClassId"] != DBNull.Value) list.ClassId = (int)read["ClassId"];
                        if (read["ClassKeyword"] != DBNull.Value) list.ClassKeyword = (string)read["ClassKeyword"];
                        if (read["OtherClassId"] != DBNull.Value) list.OtherClassId = (string)read["OtherClassId"];
                        if (read["SmallPic"] != DBNull.Value) list.SmallPic = (string)read["SmallPic"];
                        if (read["BigPic"] != DBNull.Value) list.BigPic = (string)read["BigPic"];
                        if (read["BrandId"] != DBNull.Value) list.BrandId = (int)read["BrandId"];
                        if (read["BrandKeyword"] != DBNull.Value) list.BrandKeyword = (string)read["BrandKeyword"];
                        if (read["ToHotX"] != DBNull.Value) list.ToHotX = (int)read["ToHotX"];
                        if (read["ToGood"] != DBNull.Value) list.ToGood = (int)read["ToGood"];
                        if (read["ToNew"] != DBNull.Value) list.ToNew = (int)read["ToNew"];
                        if (read["ToHotP"] != DBNull.Value) list.ToHotP = (int)read["ToHotP"];
                        if (read["JFOK"] != DBNull.Value) list.JFOK = (int)read["JFOK"];
                        if (read["JFNum"] != DBNull.Value) list.JFNum = (int)read["JFNum"];
                        if (read["Keyword"] != DBNull.Value) list.Keyword = (string)read["Keyword"];
                        if (read["Description"] != DBNull.Value) list.Description = (string)read["Description"];
                        if (read["FY_Big"] != DBNull.Value) list.FY_Big = (string)read["FY_Big"];
                        if (read["FY_Small"] != DBNull.Value) list.FY_Small = (string)read["FY_Small"];
                        if (read["HT_Long"] != DBNull.Value) list.HT_Long = (string)read["HT_Long"];
                        if (read["TagId"] != DBNull.Value) list.TagId = (string)read["TagId"];
                        if (read["QC"] != DBNull.Value) list.QC = (string)read["QC"];
                        if (read["ZT"] != DBNull.Value) list.ZT = (string)read["ZT"];
                        if (read["DPNumber"] != DBNull.Value) list.DPNumber = (string)read["DPNumber"];
                        if (read["DPPrice"] != DBNull.Value) list.DPPrice = (string)read["DPPrice"];
                        if (read["Oc"] != DBNull.Value) list.Oc = (string)read["Oc"];
                        if (read["Ocl"] != DBNull.Value) list.Ocl = (string)read["Ocl"];
                        if (read["MutualityPro"] != DBNull.Value && read["MutualityPro"].ToString() != "")
                            list.MutualityPro = (string)read["MutualityPro"];
                    }
                    return list;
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
        /// Runs SQL text without parameters and builds one new SSF_Product per row. An empty result
        /// gives an empty list, never null.
        /// </summary>
        static IList<SSF_Product> GetSSF_ProductsBySql(string safeSql)
        {
            var list = new List<SSF_Product>();
            try
            {
                // The SQL is executed exactly as given, so callers build their conditions into the
                // text before calling.
                var dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow read in dt.Rows)
                {
                    var model = new SSF_Product();
                    // Same unboxing rules as the single-row readers. A column whose stored type
                    // differs from the cast throws and aborts the whole list.
                    if (read["Id"] != DBNull.Value) model.Id = (int)read["Id"];
                    if (read["ProName"] != DBNull.Value) model.ProName = (string)read["ProName"];
                    if (read["Number"] != DBNull.Value) model.Number = (string)read["Number"];
                    if (read["OrderId"] != DBNull.Value) model.OrderId = (int)read["OrderId"];
                    if (read["MainPrice"] != DBNull.Value) model.MainPrice = (decimal)read["MainPrice"];
                    if (read["MartPrice"] != DBNull.Value) model.MartPrice = (decimal)read["MartPrice"];
                    if (read["ProContent"] != DBNull.Value) model.ProContent = (string)read["ProContent"];
                    if (read["ProSContent"] != DBNull.Value) model.ProSContent = (string)read["ProSContent"];
                    if (read["ProKg"] != DBNull.Value) model.ProKg = (decimal)read["ProKg"];
                    if (read["ProDW"] != DBNull.Value) model.ProDW = (string)read["ProDW"];
                    // Stocks is unboxed as long, so the column must hold a 64-bit integer.
                    if (read["Stocks"] != DBNull.Value) model.Stocks = (long)read["Stocks"];
                    if (read["MinStocks"] != DBNull.Value) model.MinStocks = (int)read["MinStocks"];
                    if (read["OnRack"] != DBNull.Value) model.OnRack = (int)read["OnRack"];
                    if (read["SellNum"] != DBNull.Value) model.SellNum = (int)read["SellNum"];
                    if (read["SeeNum"] != DBNull.Value) model.SeeNum = (int)read["SeeNum"];
                    if (read["AddDate"] != DBNull.Value) model.AddDate = (DateTime)read["AddDate"];
                    if (read["ClassId"] != DBNull.Value) model.ClassId = (int)read["ClassId"];
                    if (read["ClassKeyword"] != DBNull.Value) model.ClassKeyword = (string)read["ClassKeyword"];
                    if (read["OtherClassId"] != DBNull.Value) model.OtherClassId = (string)read["OtherClassId"];
                    if (read["SmallPic"] != DBNull.Value) model.SmallPic = (string)read["SmallPic"];
                    if (read["BigPic"] != DBNull.Value) model.BigPic = (string)read["BigPic"];
                    if (read["BrandId"] != DBNull.Value) model.BrandId = (int)read["BrandId"];
                    if (read["BrandKeyword"] != DBNull.Value) model.BrandKeyword = (string)read["BrandKeyword"];
                    if (read["ToHotX"] != DBNull.Value) model.ToHotX = (int)read["ToHotX"];
                    if (read["ToGood"] != DBNull.Value) model.ToGood = (int)read["ToGood"];
                    if (read["ToNew"] != DBNull.Value) model.ToNew = (int)read["ToNew"];
                    if (read["ToHotP"] != DBNull.Value) model.ToHotP = (int)read["ToHotP"];
                    if (read["JFOK"] != DBNull.Value) model.JFOK = (int)read["JFOK"];
                    if (read["JFNum"] != DBNull.Value) model.JFNum = (int)read["JFNum"];
                    if (read["Keyword"] != DBNull.Value) model.Keyword = (string)read["Keyword"];
                    if (read["Description"] != DBNull.Value) model.Description = (string)read["Description"];
                    if (read["FY_Big"] != DBNull.Value) model.FY_Big = (string)read["FY_Big"];
                    if (read["FY_Small"] != DBNull.Value) model.FY_Small = (string)read["FY_Small"];
                    if (read["HT_Long"] != DBNull.Value) model.HT_Long = (string)read["HT_Long"];
                    if (read["TagId"] != DBNull.Value) model.TagId = (string)read["TagId"];
                    if (read["QC"] != DBNull.Value) model.QC = (string)read["QC"];
                    if (read["ZT"] != DBNull.Value) model.ZT = (string)read["ZT"];
                    // A fresh model per row keeps values from one row out of the next, unlike the
                    // single-row readers that reuse one object.
                    list.Add(model);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Same mapping as the overload above, but passes parameters through to
        /// DBHelper.GetDataSet. A call with no SqlParameter arguments resolves to the other
        /// overload.
        /// </summary>
        static IList<SSF_Product> GetSSF_ProductsBySql(string sql, params SqlParameter[] values)
        {
            var list = new List<SSF_Product>();
            try
            {
                // Each name in values must match a placeholder in sql.
                var dt = DBHelper.GetDataSet(sql, values);
                foreach (DataRow read in dt.Rows)
                {
                    var model = new SSF_Product();
                    if (read["Id"] != DBNull.Value) model.Id = (int)read["Id"];
                    if (read["ProName"] != DBNull.Value) model.ProName = (string)read["ProName"];
                    if (read["Number"] != DBNull.Value) model.Number = (string)read["Number"];
                    if (read["OrderId"] != DBNull.Value) model.OrderId = (int)read["OrderId"];
                    if (read["MainPrice"] != DBNull.Value) model.MainPrice = (decimal)read["MainPrice"];
                    if (read["MartPrice"] != DBNull.Value) model.MartPrice = (decimal)read["MartPrice"];
                    if (read["ProContent"] != DBNull.Value) model.ProContent = (string)read["ProContent"];
                    if (read["ProSContent"] != DBNull.Value) model.ProSContent = (string)read["ProSContent"];
                    if (read["ProKg"] != DBNull.Value) model.ProKg = (decimal)read["ProKg"];
                    if (read["ProDW"] != DBNull.Value) model.ProDW = (string)read["ProDW"];
                    if (read["Stocks"] != DBNull.Value) model.Stocks = (long)read["Stocks"];
                    if (read["MinStocks"] != DBNull.Value) model.MinStocks = (int)read["MinStocks"];
                    if (read["OnRack"] != DBNull.Value) model.OnRack = (int)read["OnRack"];
                    if (read["SellNum"] != DBNull.Value) model.SellNum = (int)read["SellNum"];
                    if (read["SeeNum"] != DBNull.Value) model.SeeNum = (int)read["SeeNum"];
                    if (read["AddDate"] != DBNull.Value) model.AddDate = (DateTime)read["AddDate"];
                    if (read["ClassId"] != DBNull.Value) model.ClassId = (int)read["ClassId"];
                    if (read["ClassKeyword"] != DBNull.Value) model.ClassKeyword = (string)read["ClassKeyword"];
                    if (read["OtherClassId"] != DBNull.Value) model.OtherClassId = (string)read["OtherClassId"];
                    if (read["SmallPic"] != DBNull.Value) model.SmallPic = (string)read["SmallPic"];
                    if (read["BigPic"] != DBNull.Value) model.BigPic = (string)read["BigPic"];
                    if (read["BrandId"] != DBNull.Value) model.BrandId = (int)read["BrandId"];
                    if (read["BrandKeyword"] != DBNull.Value) model.BrandKeyword = (string)read["BrandKeyword"];
                    if (read["ToHotX"] != DBNull.Value) model.ToHotX = (int)read["ToHotX"];
                    if (read["ToGood"] != DBNull.Value) model.ToGood = (int)read["ToGood"];
                    if (read["ToNew"] != DBNull.Value) model.ToNew = (int)read["ToNew"];
                    if (read["ToHotP"] != DBNull.Value) model.ToHotP = (int)read["ToHotP"];
                    if (read["JFOK"] != DBNull.Value) model.JFOK = (int)read["JFOK"];
                    if (read["JFNum"] != DBNull.Value) model.JFNum = (int)read["JFNum"];
                    if (read["Keyword"] != DBNull.Value) model.Keyword = (string)read["Keyword"];
                    if (read["Description"] != DBNull.Value) model.Description = (string)read["Description"];
                    if (read["FY_Big"] != DBNull.Value) model.FY_Big = (string)read["FY_Big"];
                    if (read["FY_Small"] != DBNull.Value) model.FY_Small = (string)read["FY_Small"];
                    if (read["HT_Long"] != DBNull.Value) model.HT_Long = (string)read["HT_Long"];
                    if (read["TagId"] != DBNull.Value) model.TagId = (string)read["TagId"];
                    if (read["QC"] != DBNull.Value) model.QC = (string)read["QC"];
                    if (read["ZT"] != DBNull.Value) model.ZT = (string)read["ZT"];

                    list.Add(model);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }


        }



        /// <summary>
        /// Pages over products whose ClassId is in the list or whose whole OtherClassId equals one
        /// of the ids. The list is parsed with the same rules as GetAllSSF_Products.
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList(int currentpage, string classidlist)
        {
            var ids = ParseClassIdList(classidlist);
            // Matches a product if its ClassId is in the list, or if its whole OtherClassId string
            // equals one of the quoted ids. When no ids are given the second IN list is (NULL),
            // which matches no row, so an empty OtherClassId never matches. For ids [3, 5] the
            // condition is "ClassId in (3,5) or OtherClassId in ('3','5')".
            string sql = @"SELECT * FROM SSF_Product where ClassId in (" + JoinClassIds(ids, false) + ") or OtherClassId in (" + (ids.Count > 0 ? JoinClassIds(ids, true) : "NULL") + ")";
            // Every matching row is loaded into memory, and PagedDataSource then picks out one
            // page of the DataView.
            PagedDataSource pg = new PagedDataSource();
            // SQLHelper.ExecuteDataset returns a DataSet whose first table holds the query rows.
            DataSet ds = SQLHelper.ExecuteDataset(sql);
            pg.DataSource = ds.Tables[0].DefaultView;
            pg.AllowPaging = true;
            // Each page holds 14 rows. For 30 matching rows there are three pages, holding 14, 14
            // and 2 rows.
            pg.PageSize = 14;
            // CurrentPageIndex counts from zero, so passing 0 selects the first 14 rows.
            pg.CurrentPageIndex = currentpage;
            return pg;
        }



        /// <summary>
        /// Pages over products with OnRack equal to 1, using the same 14-row, zero-based paging as
        /// GetAllSSF_ProductsList.
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList1(int currentpage)
        {
            string sql = @"SELECT * FROM SSF_Product where OnRack=1";
            PagedDataSource pg = new PagedDataSource();
            DataSet ds = SQLHelper.ExecuteDataset(sql);
            pg.DataSource = ds.Tables[0].DefaultView;
            pg.AllowPaging = true;
            pg.PageSize = 14;
            pg.CurrentPageIndex = currentpage;
            return pg;
        }

        /// <summary>
        /// Pages over products with OnRack equal to 0. Rows with a NULL OnRack appear in neither
        /// this list nor GetAllSSF_ProductsList1.
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList2(int currentpage)
        {
            string sql = @"SELECT * FROM SSF_Product where OnRack=0";
            PagedDataSource pg = new PagedDataSource();
            DataSet ds = SQLHelper.ExecuteDataset(sql);
            pg.DataSource = ds.Tables[0].DefaultView;
            pg.AllowPaging = true;
            pg.PageSize = 14;
            pg.CurrentPageIndex = currentpage;
            return pg;
        }

        /// <summary>
        /// Pages over products whose stock has fallen to or below their minimum. For example,
        /// Stocks 3 with MinStocks 5 is included.
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList3(int currentpage)
        {
            // If either column is NULL the comparison is unknown, so that row is left out.
            string sql = @"SELECT * FROM SSF_Product where Stocks<=MinStocks";
            PagedDataSource pg = new PagedDataSource();
            DataSet ds = SQLHelper.ExecuteDataset(sql);
            pg.DataSource = ds.Tables[0].DefaultView;
            pg.AllowPaging = true;
            pg.PageSize = 14;
            pg.CurrentPageIndex = currentpage;
            return pg;
        }

        /// <summary>
        /// Returns the highest OrderId across all products, read through DBHelper.GetScalar.
        /// </summary>
        public static int GetMaxOrderId()
        {
            var safeSql = "SELECT Max(OrderId) FROM SSF_Product ";
            var maxOrderId = DBHelper.GetScalar(safeSql);
            return maxOrderId;
        }

        /// <summary>
        /// Finds products whose ClassId equals cid or whose OtherClassId is exactly that id. For
        /// cid 7 the condition is "ClassId=7 or OtherClassId in ('7')".
        /// </summary>
        public static IList<SSF_Product> GetProductByClassId(int cid)
        {
            // IN with a single quoted value is a whole-string equality test, so an OtherClassId of
            // "7,9" does not match 7.
            var safeSql = string.Format("select * from SSF_Product where ClassId={0} or OtherClassId in ('{0}')", cid);
            return GetSSF_ProductsBySql(safeSql);
        }

        /// <summary>
        /// Returns products whose OrderId is strictly greater than orderId. The row holding orderId
        /// itself is excluded.
        /// </summary>
        public static IList<SSF_Product> GetProductByOrderId(int orderId)
        {
            // Because orderId is an int, only digits and an optional minus sign are formatted into
            // the text.
            var safeSql = string.Format("select * from SSF_Product where OrderId>{0}", orderId);
            return GetSSF_ProductsBySql(safeSql);
        }

        /// <summary>
        /// 根据类别编号获得产品（包括新类别和旧类别）
        /// </summary>
        /// <param name="classid"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetSSF_ProductsByClassId(int classid)
        {
            // Builds the same condition as GetProductByClassId, so both return the same rows for
            // the same id.
            string safeSql = "SELECT * FROM SSF_Product where classid=" + classid + " or OtherClassId in ('" + classid + "')";
            return GetSSF_ProductsBySql(safeSql);
        }

        /// <summary>
        /// Lowers one product's OrderId by 1. An Id with no row changes nothing.
        /// </summary>
        public static void UpdateProductById(int id)
        {
            // The decrement happens inside the UPDATE itself, so the new value is computed from
            // what the row holds when the statement runs.
            var sql = string.Format("update SSF_Product set OrderId=OrderId-1 where Id={0}", id);
            try
            {
                DBHelper.ExecuteCommand(sql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Returns products whose FY_Big and FY_Small are both set to something other than '0',
        /// newest AddDate first.
        /// </summary>
        public static DataSet GetProFyGg()
        {
            // A NULL in either column makes its <> test unknown, so such rows are excluded along
            // with those holding '0'.
            string sql = "select * from SSF_Product where FY_Big<>'0' and FY_Small<>'0' order by AddDate Desc";
            return SQLHelper.ExecuteDataset(sql);
        }

        /// <summary>
        /// Returns a new SSF_Product with only FY_Big filled from the row whose Id is given as
        /// text. Every failure is replaced by a fallback image path.
        /// </summary>
        public static SSF_Product GetFlashBigPic(string Id)
        {
            SSF_Product Model = new SSF_Product();
            try
            {
                // int.Parse throws for text such as "abc" or "". The catch below turns that into
                // the fallback path, and no SQL runs.
                string sql = "select * from SSF_Product where Id=" + int.Parse(Id);
                DataSet objds = SQLHelper.ExecuteDataset(sql);
                if (objds.Tables[0].Rows.Count > 0)
                {
                    // A NULL FY_Big becomes "", since DBNull.ToString returns an empty string.
                    // When no row matches, FY_Big keeps its default and does not get the fallback.
                    Model.FY_Big = objds.Tables[0].Rows[0]["FY_Big"].ToString();
                }

            }
            catch
            {
                // This catch has no filter, so parse errors and database errors alike produce this
                // path, and no exception reaches the caller.
                Model.FY_Big = "Images/NoFlashBigPic.jpg";
            }
            return Model;
        }

        /// <summary>
        /// Mirrors GetFlashBigPic for FY_Small, with its own fallback image path.
        /// </summary>
        public static SSF_Product GetFlashSmallPic(string Id)
        {
            SSF_Product Model = new SSF_Product();
            try
            {
                string sql = "select * from SSF_Product where Id=" + int.Parse(Id);
                DataSet objds = SQLHelper.ExecuteDataset(sql);
                if (objds.Tables[0].Rows.Count > 0)
                {
                    // Only the first row's FY_Small is read. A NULL value becomes an empty string.
                    Model.FY_Small = objds.Tables[0].Rows[0]["FY_Small"].ToString();
                }

            }
            catch
            {
                // Any exception, whether from parsing or the query, yields this fixed path instead
                // of being thrown.
                Model.FY_Small = "Images/NoFlashSmallPic.jpg";
            }
            return Model;
        }
    }
}
