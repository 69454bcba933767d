using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DALTELIX.Models;
using System.Data.OleDb;
using System.IO;


namespace DALTELIX.DAL
{
    /// <summary>
    /// Holds no fields, so calls share no state; each reader opens and closes its own connection or
    /// stream.
    /// </summary>
    public static class ExcelUpload
    {
        #region ExcelDataAdapter读取Excel文件
        /// <summary>
        /// 把excel文件中的数据保存到DataTable中
        /// </summary>
        /// <param name="filename">Excel文件全名</param>
        /// <returns></returns>
        public static DataTable ExcelToDT(string filename)
        {
            // "Excel 8.0" selects the binary workbook format, and IMEX=1 asks the driver to return
            // mixed-type columns as text rather than guessing one type per column.
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename + ";Extended Properties='Excel 8.0;IMEX=1'";
            OleDbConnection conn = new OleDbConnection(connString);
            conn.Open();

            // The restriction array keeps only schema rows of type TABLE, so each Table_Name is a
            // sheet or named-range name such as "Sheet1$". The connection is closed right away and
            // reopened only around the Fill below.
            DataTable sheetsName = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }); //得到所有sheet的名字
            conn.Close();

            // An exception from any query step lands in the catch, which closes the connection if
            // needed and returns null; the message is not passed back to the caller.
            try
            {
                foreach (DataRow drSheetNameSingle in sheetsName.Rows)
                {
                    // Names containing '_' are skipped; the data of the first sheet read is
                    // returned.
                    if (drSheetNameSingle["Table_Name"].ToString().IndexOf('_') < 0)
                    {
                        // The name is wrapped in brackets so sheet names with spaces or a trailing
                        // "$" are accepted as a table identifier.
                        string strExcel = "SELECT * FROM [" + drSheetNameSingle["Table_Name"].ToString() + "]";
                        OleDbCommand cmdExcel = new OleDbCommand(strExcel, conn);

                        OleDbDataAdapter da = new OleDbDataAdapter();
                        da.SelectCommand = cmdExcel;

                        DataSet ds = new DataSet();
                        conn.Open();
                        // Fill creates the result as ds.Tables[0]. With the provider's default
                        // header setting, the sheet's first row becomes the column names.
                        da.Fill(ds);
                        conn.Close();

                        DataTable dtSheet = ds.Tables[0];
                        string strResult = "";

                        strResult = filename.Substring(filename.LastIndexOf('\\') + 1);
                        return dtSheet;
                    }
                }

                // Reached when there are no sheets, or when every sheet name contains an
                // underscore.
                return null;
            }
            catch (Exception Ex)
            {
                // The exception may have come after Close, so Close is called only while the state
                // is still Open.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                string errorMessage = Ex.Message;             
              
                Console.Write("插入操作出错");
                return null;
            }
 
        }


        /// <summary>
        /// Reads every row of one sheet. "$" is appended, so "SSF_Product" becomes the table
        /// "[SSF_Product$]". Without IMEX, the driver infers each column's type from the data. Open
        /// and Fill errors propagate to the caller; InsertProduct catches them. Fill names the
        /// table after the sheet, and Tables[0] is that table.
        /// </summary>
        public static DataTable InitializeComponent(string file, string sheetName)
        {
            String odbcConnect = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source =" + file + ";Extended Properties=Excel 8.0";
            OleDbConnection odbcConn = new OleDbConnection(odbcConnect);
            odbcConn.Open();
            string strOdbcCmd = "select * from [" + sheetName + "$]";//pageName为xlsx文件List名字
            OleDbDataAdapter odbcComm = new OleDbDataAdapter(strOdbcCmd, odbcConn);
            DataSet odbcDdt = new DataSet();
            odbcComm.Fill(odbcDdt, sheetName);
            odbcConn.Close();
            return odbcDdt.Tables[0];
        }

        #endregion

        /// <summary>
        /// Uses the first row GetSchema("Tables") returns, without filtering by type. Its
        /// Table_Name already ends in "$" (or is a range name), so no suffix is added. With no
        /// schema rows, sheetName stays "" and the query becomes "select * from []".
        /// </summary>
        public static DataTable InitializeComponent(string file)
        {
            String odbcConnect = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source =" + file + ";Extended Properties=Excel 8.0";
            OleDbConnection odbcConn = new OleDbConnection(odbcConnect);
            odbcConn.Open();

            DataTable ChangeSheet = odbcConn.GetSchema("Tables");
            DataTableReader dtrSheet = new DataTableReader(ChangeSheet);
            string sheetName = "";
            if (dtrSheet.Read())
            {
                sheetName = dtrSheet["Table_Name"].ToString();
            }

            string strOdbcCmd = "select * from [" + sheetName + "]";

            OleDbDataAdapter odbcComm = new OleDbDataAdapter(strOdbcCmd, odbcConn);
            DataSet odbcDdt = new DataSet();

            odbcComm.Fill(odbcDdt, sheetName);
            odbcConn.Close();

            return odbcDdt.Tables[0];
        }

        #region CSV读取CSV文件
        /// <summary> 

        /// 将CSV文件的数据读取到DataTable中 

        /// </summary> 

        /// <param name="strFileName">CSV文件路径</param> 

        /// <returns>返回读取了CSV数据的DataTable</returns> 
        public static DataTable CsvToDataTable(string strFileName)
        {
            // Builds a table with a leading "ID" column holding a zero-based row counter, followed
            // by one string column per header cell.
            string strLine = "";
            int iColCount = 0, iRowCount = 0;
            bool bIsFirstRow = true;

            DataTable dtbl = new DataTable();

            // The file is decoded with the GB2312 code page, not the platform default used by
            // OpenCSV.
            StreamReader sr = new StreamReader(strFileName, System.Text.Encoding.GetEncoding("GB2312"));
            while ((strLine = sr.ReadLine()) != null)
            {
                // Splits on every comma with no quote handling, so a quoted "a,b" lands in two
                // cells.
                string[] strArray = strLine.Split(',');
                // Only the first line defines the columns. A repeated header name makes
                // Columns.Add throw, and nothing here catches it.
                if (bIsFirstRow)
                {
                    bIsFirstRow = false;
                    iColCount = strArray.Length;
                    dtbl.Columns.Add("ID");
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        DataColumn dc = new DataColumn(strArray[i]);
                        dtbl.Columns.Add(dc);
                    }
                }
                // There is no else branch, so the header line is also stored as a data row. For
                // example, "a,b" then "1,2" gives rows (0,"a","b") and (1,"1","2").
                DataRow dr = dtbl.NewRow();
                for (int i = 0; i < iColCount; i++)
                {
                    // A line with fewer cells than the header throws on strArray[i], and that cell
                    // is set to "1". For example, with a three-column header, the line "x" gives
                    // "x","1","1". Cells beyond the header count are dropped.
                    try
                    {
                        dr[i + 1] = strArray[i];
                    }
                    catch
                    {
                        dr[i + 1] = "1";
                    }
                }
                // Index 0 is the added ID column, which is why the data cells above are written at
                // i + 1.
                dr[0] = iRowCount;
                dtbl.Rows.Add(dr);
                iRowCount++;



            }
            sr.Close();

            return dtbl;
        }

        #endregion




        /// <summary>
        /// Imports products from the SSF_Product sheet. The loop starts at row 1, so the first data
        /// row under the header is never imported. If the sheet cannot be read, the result is a
        /// one-element array {0}. With one row or none it is {0,0,0}. Otherwise it is {rows after
        /// the skipped one, saved, rejected}. A row whose AddSSF_Product call returns null counts
        /// in neither of the last two. Every column read below must exist in the sheet, because an
        /// absent column name makes the row indexer throw, and that is not caught.
        /// </summary>
        public static int[] InsertProduct(string file, string filename)
        {
            /*int[0]：产品表总数；
             *int[1]：成功总数；
             *int[2]：导入失败总数；
            */
            SSF_Set SSFSet = SSF_SetService.GetSSF_SetById(1);
            DataTable tt = new DataTable();
            try
            {
                tt = InitializeComponent(file, "SSF_Product");
            }
            catch
            {
                // A default int array, so the caller gets a single element with value 0.
                int[] i = new int[1];
                return i;
            }

            int successCount = 0;
            int failCount = 0;
            // More than one row is needed because row 0 is skipped. A sheet with one data row
            // returns three zeros.
            if (tt.Rows.Count > 1)
            {
             

                for (int i = 1; i < tt.Rows.Count; i++)
                {
                    SSF_Product product = new SSF_Product();
                    // A name is required. A missing or blank name counts as a failure, and the row
                    // is skipped before any other column is read.
                    if (tt.Rows[i]["ProName"] != DBNull.Value && tt.Rows[i]["ProName"].ToString().Trim() != "")
                    {
                        product.ProName = tt.Rows[i]["ProName"].ToString();
                    }
                    else
                    {                     
                        failCount++;
                        continue;
                    }


                    if (tt.Rows[i]["Number"] != DBNull.Value && tt.Rows[i]["Number"].ToString().Trim() != "")
                    {
                        // A given number that already belongs to a product (non-null with Id other
                        // than 0) is discarded. Random numbers are drawn until
                        // GetSSF_ProductByNumber returns null for one. An unused number is kept as
                        // trimmed.
                        SSF_Product pp = SSF_ProductService.GetSSF_ProductByNumber(tt.Rows[i]["Number"].ToString().Trim());
                        if (pp != null && pp.Id != 0)
                        {
                            while (true)
                            {
                                product.Number = Random();
                                pp = SSF_ProductService.GetSSF_ProductByNumber(product.Number);
                                if (pp == null)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            product.Number = tt.Rows[i]["Number"].ToString().Trim();
                        }
                    }
                    else
                    {
                        // A blank number gets a generated one, retried until no product has it.
                        product.Number = Random();
                        while (SSF_ProductService.GetSSF_ProductByNumber(product.Number) != null)
                        {
                            product.Number = Random();
                        }
                    }


                    // Text that does not parse leaves proClassId at 0, and that id is still looked
                    // up. Any id with no matching class is stored as 0, which also disables the
                    // Ocl step below.
                    if (tt.Rows[i]["ClassId"] != DBNull.Value && tt.Rows[i]["ClassId"].ToString().Trim() != "")
                    {
                        int proClassId = 0;
                        try
                        {
                            proClassId = Convert.ToInt32(tt.Rows[i]["ClassId"].ToString().Trim());
                        }
                        catch
                        {
                        }

                        SSF_ProClass proClass = SSF_ProClassService.GetSSF_ProClassById(proClassId);
                        if (proClass == null)
                        {
                            proClassId = 0;
                        }
                        product.ClassId = proClassId;
                    }
                    else
                    {
                        product.ClassId = 0;
                    }

                    if (product.ClassId != 0)
                    {
                        // These entries fix both how many Ocl values the class needs and the order
                        // they are matched in.
                        List<SSF_ClassOther> ccos = SSF_ClassOtherService.GetAllSSF_ClassOthersByClassId(product.ClassId) as List<SSF_ClassOther>;

                        if (tt.Rows[i]["Ocl"] != DBNull.Value && tt.Rows[i]["Ocl"].ToString().Trim() != "")
                        {
                            // The '/'-separated names must match the class's entries one-to-one by
                            // position, or Ocl is left unset. Each name maps to the Id of the
                            // first list item with that name under its entry, or "0" when none
                            // matches. The Ids are joined with commas. For example, "Red/XL" on a
                            // two-entry class gives "15,0" when XL is not found.
                            string[] Ocls = tt.Rows[i]["Ocl"].ToString().Trim().Split('/');
                            if (Ocls.Length == ccos.Count)
                            {
                                string ocl = "";
                                for (int j = 0; j < ccos.Count; j++)
                                {
                                    SSF_ClassOtherList ccol = SSF_ClassOtherListService.GetSSF_ClassOtherTopOneByClassOtherIdAndClassOtherListName(ccos[j].Id, Ocls[j]);
                                    string id = "0";
                                    if (ccol != null)
                                    {
                                        id = ccol.Id.ToString();
                                    }
                                    if (ocl == "")
                                    {
                                        ocl = id;
                                    }
                                    else
                                    {
                                        ocl = ocl + "," + id;
                                    }
                                }
                                product.Ocl = ocl;
                            }
                        }
                    }

                    // An unparsable OrderId becomes 0 instead of rejecting the row.
                    if (tt.Rows[i]["OrderId"] != DBNull.Value && tt.Rows[i]["OrderId"].ToString().Trim() != "")
                    {
                        int OrderId = 0;
                        try
                        {
                            OrderId = Convert.ToInt32(tt.Rows[i]["OrderId"].ToString().Trim());
                        }
                        catch
                        {
                        }
                        product.OrderId = OrderId;
                    }
                    else
                    {
                        product.OrderId = 0;
                    }


                    // MainPrice is mandatory. A blank or non-decimal value counts as a failure and
                    // skips the row.
                    if (tt.Rows[i]["MainPrice"] != DBNull.Value && tt.Rows[i]["MainPrice"].ToString().Trim() != "")
                    {
                        decimal MainPrice = 0;
                        try
                        {
                            MainPrice = System.Convert.ToDecimal(tt.Rows[i]["MainPrice"].ToString().Trim());
                        }
                        catch
                        {
                            failCount++;
                            continue;
                            
                        }
                        product.MainPrice = MainPrice;
                    }
                    else
                    {
                        failCount++;
                        continue;
                    }

                    // MartPrice follows the same rule: blank or unparsable rejects the row.
                    if (tt.Rows[i]["MartPrice"] != DBNull.Value && tt.Rows[i]["MartPrice"].ToString().Trim() != "")
                    {
                        decimal MartPrice = 0;
                        try
                        {
                            MartPrice = System.Convert.ToDecimal(tt.Rows[i]["MartPrice"].ToString().Trim());
                        }
                        catch
                        {
                            failCount++;
                            continue;
                            
                        }
                        product.MartPrice = MartPrice;
                    }
                    else
                    {
                        failCount++;
                        continue;
                       
                    }


                    // These two text columns are tested without Trim, so whitespace-only content
                    // is still stored.
                    if (tt.Rows[i]["ProContent"] != DBNull.Value && tt.Rows[i]["ProContent"].ToString() != "")
                    {
                        product.ProContent = tt.Rows[i]["ProContent"].ToString();
                    }
                    if (tt.Rows[i]["ProSContent"] != DBNull.Value && tt.Rows[i]["ProSContent"].ToString() != "")
                    {
                        product.ProSContent = tt.Rows[i]["ProSContent"].ToString();
                    }


                    // Weight never rejects a row; a bad or blank value takes PProKg from the
                    // settings record.
                    if (tt.Rows[i]["ProKg"] != DBNull.Value && tt.Rows[i]["ProKg"].ToString().Trim() != "")
                    {
                        decimal ProKg = 0;
                        try
                        {
                            ProKg = System.Convert.ToDecimal(tt.Rows[i]["ProKg"].ToString().Trim());

                        }
                        catch
                        {
                            ProKg = SSFSet.PProKg;
                        }
                        product.ProKg = ProKg;
                    }
                    else
                    {
                        product.ProKg = SSFSet.PProKg;
                    }


                    // Unlike weight, a non-blank Stocks value that does not parse rejects the row,
                    // while a blank one takes PStocks.
                    if (tt.Rows[i]["Stocks"] != DBNull.Value && tt.Rows[i]["Stocks"].ToString().Trim() != "")
                    {
                        long Stocks = 0;
                        try
                        {
                            Stocks = long.Parse(tt.Rows[i]["Stocks"].ToString().Trim());
                        }
                        catch
                        {
                            failCount++;
                            continue;
                            
                        }
                        product.Stocks = Stocks;
                    }
                    else
                    {
                        product.Stocks = SSFSet.PStocks;
                    }


                    // Same split as Stocks: bad text rejects the row, blank text takes PMinStocks.
                    if (tt.Rows[i]["MinStocks"] != DBNull.Value && tt.Rows[i]["MinStocks"].ToString().Trim() != "")
                    {
                        int MinStocks = 0;
                        try
                        {
                            MinStocks = Convert.ToInt32(tt.Rows[i]["MinStocks"].ToString().Trim());
                        }
                        catch
                        {
                            failCount++;
                            continue;                            
                        }
                        product.MinStocks = MinStocks;
                    }
                    else
	                {
                        product.MinStocks = SSFSet.PMinStocks;
                    }


                    // Any value other than "0" or "1", and a blank cell, both give 1, so products
                    // default to on the rack.
                    if (tt.Rows[i]["OnRack"] != DBNull.Value && tt.Rows[i]["OnRack"].ToString().Trim() != "")
                    {
                        string OnRack = tt.Rows[i]["OnRack"].ToString().Trim();
                        if (OnRack != "0" && OnRack != "1")
                        {
                            OnRack = "1";
                        }
                        product.OnRack = Int32.Parse(OnRack);
                    }
                    else
	                {
                        product.OnRack = 1;
                    }


                    // Unparsable or blank values take PSellNum from the settings record.
                    if (tt.Rows[i]["SellNumF"] != DBNull.Value && tt.Rows[i]["SellNumF"].ToString().Trim() != "")
                    {
                        int SellNumF = 0;
                        try
                        {
                            SellNumF = Convert.ToInt32(tt.Rows[i]["SellNumF"].ToString().Trim());
                        }
                        catch
                        {
                            SellNumF = SSFSet.PSellNum;                           
                        }
                        product.SellNumF = SellNumF;
                    }
                    else
                    {
                        product.SellNumF = SSFSet.PSellNum;
                    }



                    // Unparsable or blank values take PSeeNum from the settings record.
                    if (tt.Rows[i]["SeeNumF"] != DBNull.Value && tt.Rows[i]["SeeNumF"].ToString().Trim() != "")
                    {
                        int SeeNumF = 0;
                        try
                        {
                            SeeNumF = Convert.ToInt32(tt.Rows[i]["SeeNumF"].ToString().Trim());
                        }
                        catch
                        {
                            SeeNumF = SSFSet.PSeeNum;                            
                        }
                        product.SeeNumF = SeeNumF;
                    }
                    else
                    {
                        product.SeeNumF = SSFSet.PSeeNum;
                    }


                    // Two columns decide the mode. The MemberPriceOrDiscount switch must be "1" to
                    // enable it, and any other value gives 0. When enabled,
                    // MemberPriceOrDiscountDis picks 1 or 2, a blank cell gives 1, and any other
                    // text gives 0. For example, switch "1" with Dis "2" gives 2, switch "1" with
                    // Dis "5" gives 0, and switch "yes" gives 0.
                    string MemberPriceOrDiscountDis = "";
                    if (tt.Rows[i]["MemberPriceOrDiscount"] != DBNull.Value && tt.Rows[i]["MemberPriceOrDiscount"].ToString().Trim() != "")
                    {
                        MemberPriceOrDiscountDis = tt.Rows[i]["MemberPriceOrDiscount"].ToString().Trim();
                        if (MemberPriceOrDiscountDis != "0" && MemberPriceOrDiscountDis != "1")
                        {
                            MemberPriceOrDiscountDis = "0";
                        }
                    }
                    else
                    {
                        MemberPriceOrDiscountDis = "0";
                    }
                    if (MemberPriceOrDiscountDis == "0")
                    {
                        product.MemberPriceOrDiscount = 0;
                    }
                    else
                    {
                        if (tt.Rows[i]["MemberPriceOrDiscountDis"] != DBNull.Value && tt.Rows[i]["MemberPriceOrDiscountDis"].ToString().Trim() != "")
                        {
                            MemberPriceOrDiscountDis = tt.Rows[i]["MemberPriceOrDiscountDis"].ToString().Trim();
                            if (MemberPriceOrDiscountDis != "1" && MemberPriceOrDiscountDis != "2")
                            {
                                MemberPriceOrDiscountDis = "0";
                            }
                        }
                        else
                        {
                            MemberPriceOrDiscountDis = "1";
                        }
                        product.MemberPriceOrDiscount = Int32.Parse(MemberPriceOrDiscountDis);
                    }




                    // A date that does not convert under the current culture falls back to the
                    // current time, as does a blank cell.
                    if (tt.Rows[i]["AddDate"] != DBNull.Value && tt.Rows[i]["AddDate"].ToString().Trim() != "")
                    {
                        DateTime date;
                        try
                        {
                            date = System.Convert.ToDateTime(tt.Rows[i]["AddDate"].ToString().Trim());
                        }
                        catch
                        {
                            date = DateTime.Now;
                        }
                        product.AddDate = date;
                    }
                    else
	                {
                        product.AddDate = DateTime.Now;
                    }


                    // BigPic is stored trimmed, while SmallPic and NormalPic are stored as read.
                    // NormalPic goes into FY_Big.
                    if (tt.Rows[i]["BigPic"] != DBNull.Value && tt.Rows[i]["BigPic"].ToString().Trim() != "")
                    {
                        product.BigPic = tt.Rows[i]["BigPic"].ToString().Trim();
                    }
                    if (tt.Rows[i]["SmallPic"] != DBNull.Value && tt.Rows[i]["SmallPic"].ToString().Trim() != "")
                    {
                        product.SmallPic = tt.Rows[i]["SmallPic"].ToString();
                    }
                    if (tt.Rows[i]["NormalPic"] != DBNull.Value && tt.Rows[i]["NormalPic"].ToString().Trim() != "")
                    {
                        product.FY_Big = tt.Rows[i]["NormalPic"].ToString();
                    }
                    // The check is made without Trim, so a whitespace-only cell passes it, fails
                    // conversion, and stores 0.
                    if (tt.Rows[i]["BrandId"] != DBNull.Value && tt.Rows[i]["BrandId"].ToString() != "")
                    {
                        int BrandId = 0;
                        try
                        {
                            BrandId = Convert.ToInt32(tt.Rows[i]["BrandId"].ToString().Trim());
                        }
                        catch
                        {
                        }
                        product.BrandId = BrandId;
                    }
                    else
	                {
                        product.BrandId = 0;
                    }

                    // Reading a string column does not throw here, so the empty catch never
                    // changes the trimmed value.
                    if (tt.Rows[i]["ProDW"] != DBNull.Value && tt.Rows[i]["ProDW"].ToString().Trim() != "")
                    {
                        string ProDW = "";
                        try
                        {
                            ProDW = tt.Rows[i]["ProDW"].ToString().Trim();
                        }
                        catch
                        {
                        }
                        product.ProDW = ProDW;
                    }
                    else
	                {
                        product.ProDW = "";
                    }


                    // Unlike ToGood, ToNew and ToHotP, an invalid or blank ToHotX takes PToHotX
                    // from the settings record instead of 0.
                    if (tt.Rows[i]["ToHotX"] != DBNull.Value && tt.Rows[i]["ToHotX"].ToString().Trim() != "")
                    {
                        string ToHotX = tt.Rows[i]["ToHotX"].ToString().Trim();
                        if (ToHotX != "0" && ToHotX != "1")
                        {
                            product.ToHotX = SSFSet.PToHotX;
                        }
                        else
                        {
                            product.ToHotX = Int32.Parse(ToHotX);
                        }
                    }
                    else
	                {
                        product.ToHotX = SSFSet.PToHotX;
                    }


                    // ToGood, ToNew, ToHotP, JFOK and IsSetStocks all accept only "0" or "1".
                    // Anything else, or blank, becomes 0.
                    if (tt.Rows[i]["ToGood"] != DBNull.Value && tt.Rows[i]["ToGood"].ToString().Trim() != "")
                    {
                        string ToGood = tt.Rows[i]["ToGood"].ToString().Trim();
                        if (ToGood != "0" && ToGood != "1")
                        {
                            ToGood = "0";
                        }
                        product.ToGood = Int32.Parse(ToGood);
                    }
                    else
	                {
                        product.ToGood = 0;
                    }


                    if (tt.Rows[i]["ToNew"] != DBNull.Value && tt.Rows[i]["ToNew"].ToString().Trim() != "")
                    {
                        string ToNew = tt.Rows[i]["ToNew"].ToString().Trim();
                        if (ToNew != "0" && ToNew != "1")
                        {
                            ToNew = "0";
                        }
                        product.ToNew = Int32.Parse(ToNew);
                    }
                    else
	                {
                        product.ToNew = 0;
                    }


                    if (tt.Rows[i]["ToHotP"] != DBNull.Value && tt.Rows[i]["ToHotP"].ToString().Trim() != "")
                    {
                        string ToHotP = tt.Rows[i]["ToHotP"].ToString().Trim();
                        if (ToHotP != "0" && ToHotP != "1")
                        {
                            ToHotP = "0";
                        }
                        product.ToHotP = Int32.Parse(ToHotP);
                    }
                    else
	                {
                        product.ToHotP = 0;
                    }

                    string JFOK = "";
                    if (tt.Rows[i]["JFOK"] != DBNull.Value && tt.Rows[i]["JFOK"].ToString().Trim() != "")
                    {
                        JFOK = tt.Rows[i]["JFOK"].ToString().Trim();
                        if (JFOK != "0" && JFOK != "1")
                        {
                            JFOK = "0";
                        }
                        product.JFOK = Int32.Parse(JFOK);
                    }
                    else
	                {
                        product.JFOK = 0;
                    }


                    if (tt.Rows[i]["SearchKey"] != DBNull.Value && tt.Rows[i]["SearchKey"].ToString().Trim() != "")
                    {
                        product.SearchKey = tt.Rows[i]["SearchKey"].ToString().Trim();
                    }


                    if (tt.Rows[i]["Description"] != DBNull.Value && tt.Rows[i]["Description"].ToString() != "")
                    {
                        product.Description = tt.Rows[i]["Description"].ToString();
                    }

                    if (tt.Rows[i]["Trait"] != DBNull.Value && tt.Rows[i]["Trait"].ToString() != "")
                    {
                        product.Trait = tt.Rows[i]["Trait"].ToString();
                    }
                    if (tt.Rows[i]["DPNumber"] != DBNull.Value && tt.Rows[i]["DPNumber"].ToString() != "")
                    {
                        product.DPNumber = tt.Rows[i]["DPNumber"].ToString();
                    }
                    // The decimal is stored back as text, keeping its scale. For example, "12.50"
                    // is stored as "12.50", and unparsable input is stored as "0".
                    if (tt.Rows[i]["DPPrice"] != DBNull.Value && tt.Rows[i]["DPPrice"].ToString().Trim() != "")
                    {
                        decimal DPPrice = 0;
                        try
                        {
                            DPPrice = System.Convert.ToDecimal(tt.Rows[i]["DPPrice"].ToString().Trim());
                        }
                        catch
                        {
                        }
                        product.DPPrice = DPPrice.ToString();
                    }

                    if (tt.Rows[i]["Oc"] != DBNull.Value && tt.Rows[i]["Oc"].ToString().Trim() != "")
                    {
                        product.Oc = tt.Rows[i]["Oc"].ToString().Trim();
                    }


                    // Only IsCx "1" enables the promotion fields. A blank IsCx leaves product.IsCx
                    // unset, and any other value stores 0. In both cases the dates, price and
                    // description below are not read.
                    string IsCx = "";
                    if (tt.Rows[i]["IsCx"] != DBNull.Value && tt.Rows[i]["IsCx"].ToString().Trim() != "")
                    {
                        IsCx = tt.Rows[i]["IsCx"].ToString().Trim();
                        if (IsCx != "0" && IsCx != "1")
                        {
                            IsCx = "0";
                        }
                        product.IsCx = Int32.Parse(IsCx);
                    }
                    if (IsCx == "1")
                    {
                        // A bad or blank start date becomes the current time.
                        if (tt.Rows[i]["CxBegDate"] != DBNull.Value && tt.Rows[i]["CxBegDate"].ToString().Trim() != "")
                        {
                            DateTime CxBegDate = new DateTime();
                            
                            try
                            {
                               CxBegDate = System.Convert.ToDateTime(tt.Rows[i]["CxBegDate"].ToString().Trim());
                            }
                            catch
                            {
                                CxBegDate =DateTime.Now;
                            }
                            product.CxBegDate = CxBegDate;
                        }
                        else
                        {
                            product.CxBegDate =DateTime.Now;
                        }

                        // A bad or blank end date becomes ten days after the current time. The
                        // order of the two dates is not compared.
                        if (tt.Rows[i]["CxEndDate"] != DBNull.Value && tt.Rows[i]["CxEndDate"].ToString().Trim() != "")
                        {
                            DateTime CxEndDate = new DateTime();
                            try
                            {
                               CxEndDate = System.Convert.ToDateTime(tt.Rows[i]["CxEndDate"].ToString().Trim());
                            }
                            catch
                            {
                                CxEndDate =DateTime.Now.AddDays(10);
                            }
                            product.CxEndDate = CxEndDate;
                        }
                        else
                        {
                            product.CxEndDate =DateTime.Now.AddDays(10);
                        }



                        // An unparsable or blank promotion price is stored as 0.
                        if (tt.Rows[i]["CxPrice"] != DBNull.Value && tt.Rows[i]["CxPrice"].ToString().Trim() != "")
                        {
                            decimal CxPrice = 0;
                            try
                            {
                                CxPrice = System.Convert.ToDecimal(tt.Rows[i]["CxPrice"].ToString().Trim());

                            }
                            catch
                            {
                            }
                            product.CxPrice = CxPrice;
                        }
                        else
                        {
                            product.CxPrice = System.Convert.ToDecimal(0);
                        }


                        if (tt.Rows[i]["CxDes"] != DBNull.Value && tt.Rows[i]["CxDes"].ToString() != "")
                            product.CxDes = tt.Rows[i]["CxDes"].ToString();
                    }

                    // The check uses the trimmed text, but Keyword is stored as read.
                    if (tt.Rows[i]["Keyword"] != DBNull.Value && tt.Rows[i]["Keyword"].ToString().Trim() != "")
                        product.Keyword = tt.Rows[i]["Keyword"].ToString();

                    // A non-numeric value falls back to 0.
                    if (tt.Rows[i]["JFNum"] != DBNull.Value && tt.Rows[i]["JFNum"].ToString() != "")
                    {
                        int JFNum = 0;
                        try
                        {
                            JFNum = Convert.ToInt32(tt.Rows[i]["JFNum"].ToString());
                        }
                        catch
                        {
                        }
                        product.JFNum = JFNum;
                    }


                    // The flag is stored on the product. The per-standard stock rows come
                    // separately from the SetStocks column after the save.
                    if (tt.Rows[i]["IsSetStocks"] != DBNull.Value && tt.Rows[i]["IsSetStocks"].ToString().Trim() != "")
                    {
                        string IsSetStocks = tt.Rows[i]["IsSetStocks"].ToString().Trim();
                        if (IsSetStocks != "0" && IsSetStocks != "1")
                        {
                            IsSetStocks = "0";
                        }
                        product.IsSetStocks = Int32.Parse(IsSetStocks);
                    }
                    else
	                {
                        product.IsSetStocks = 0;
                    }



                    // The follow-up rows below need the saved product's Id and Number, so they are
                    // written only after a successful save. A null result leaves the row
                    // uncounted.
                    SSF_Product pr = SSF_ProductService.AddSSF_Product(product);
                    if (pr != null)
                    {
                        successCount++;

                        if (tt.Rows[i]["OtherPic"] != DBNull.Value && tt.Rows[i]["OtherPic"].ToString().Trim() != "")
                        {
                            // Items are comma-separated, and each is either a plain path or "path
                            // <normal path>". For "a.jpg <b.jpg>", left is 6 and right is 12. Pic
                            // becomes Substring(0,5), "a.jpg", dropping the character before '<',
                            // and NormalPic becomes Substring(7,5), "b.jpg". Items with unmatched
                            // or reversed brackets are stored whole as Pic.
                            string[] OPics = tt.Rows[i]["OtherPic"].ToString().Trim().Split(',');

                            for (int j = 0; j < OPics.Length; j++)
                            {
                                SSF_OtherPic oPic = new SSF_OtherPic();

                                int left = OPics[j].IndexOf("<");
                                int right = OPics[j].IndexOf(">");
                                if (left == -1 || right == -1 || right < left)
                                {
                                    oPic.Pic = OPics[j].ToString();
                                }
                                else
                                {
                                    string p = OPics[j].Substring(0, left - 1);
                                    string NPath = OPics[j].Substring(left + 1, right - left - 1);
                                    oPic.Pic = p;
                                    oPic.NormalPic = NPath;

                                }
                                oPic.ProNumber = pr.Number;

                                SSF_OtherPicService.AddSSF_OtherPic(oPic);
                            }
                        }

                        // Member-level rows are written only for modes 1 and 2. A mode of 0
                        // ignores the ProPriceForMemberLevel column.
                        if (product.MemberPriceOrDiscount == 1 || product.MemberPriceOrDiscount == 2)
                        {
                            if (tt.Rows[i]["ProPriceForMemberLevel"] != DBNull.Value && tt.Rows[i]["ProPriceForMemberLevel"].ToString().Trim() != "")
                            {
                                AddSSF_ProPriceForMemberLevelForNewProduct(product.MemberPriceOrDiscount, tt.Rows[i]["ProPriceForMemberLevel"].ToString().Trim(), pr);
                            }
                        }

                        if (tt.Rows[i]["ProAtt"] != DBNull.Value && tt.Rows[i]["ProAtt"].ToString().Trim() != "")
                        {
                            AddSSF_ProAttributeValueForNewProduct(tt.Rows[i]["ProAtt"].ToString().Trim(), pr);
                        }

                        if (tt.Rows[i]["ProPara"] != DBNull.Value && tt.Rows[i]["ProPara"].ToString().Trim() != "")
                        {
                            // This column is passed untrimmed, so spaces stay part of each
                            // '#'-separated segment.
                            AddSSF_ProDetailParaValueForNewProduct(tt.Rows[i]["ProPara"].ToString(), pr);
                        }

                        if (tt.Rows[i]["SetStocks"] != DBNull.Value && tt.Rows[i]["SetStocks"].ToString().Trim() != "")
                        {
                            // The helper takes each stock count from the cell text itself.
                            AdSSF_ProStandardValueForNewProduct(tt.Rows[i]["SetStocks"].ToString().Trim(), pr,int.Parse(SSFSet.DefaultStock.ToString()));
                        }
                        

                       
                    }

                }
                int[] ii = new int[3];
                // Excludes only the skipped first data row, so the three counts need not add up to
                // it when saves return null.
                ii[0] = tt.Rows.Count - 1;
                ii[1] = successCount;
                ii[2] = failCount;
                return ii;
            }
            else
	        {
                int[] ii = new int[3];
                return ii;
            }
        }

        #region 根据产地规格名称空格标识 标注产品库存
        /// <summary>
        /// Each '/'-separated segment has the form "&lt;id&gt;count". For "&lt;12&gt;30", left is 0
        /// and right is 3, so the id is Substring(1,2), "12", and the stock is 30. The id is cut
        /// from index 1, so it is read correctly only when '&lt;' is the first character. Segments
        /// without both brackets, or whose count does not parse, are skipped without error.
        /// </summary>
        public static void AdSSF_ProStandardValueForNewProduct(string newSetStocks, SSF_Product newPro,int stock)
        {
            string[] sss = newSetStocks.Split('/');

            for (int i = 0; i < sss.Length; i++)
            {
                // When there is no '>', IndexOf gives -1 and this takes the whole segment, but the
                // bracket check below then skips that segment.
                string num = sss[i].Substring(sss[i].IndexOf(">") + 1);

                int left =sss[i].IndexOf("<");
                int right =sss[i].IndexOf(">");
                if (left == -1 || right == -1 || right < left)
                {
                    continue;
                }
                else
                {
                    string chandiId = sss[i].Substring(1, right - left - 1);
                    int k = 0;
                    try
                    {
                        k = Convert.ToInt32(num);

                    }
                    catch
                    {
                        continue;
                    }
                    
                    SSF_ProStandardValue PSV = new SSF_ProStandardValue();

                    PSV.ProId = newPro.Id;
                    PSV.StandardValueId = chandiId;
                    // The stock written is the count parsed above.
                    PSV.Stock = k;

                    SSF_ProStandardValueService.AddSSF_ProStandardValue(PSV);
                }

       
            }
        }

        #endregion

        #region 根据属性空格标识，标注产品属性
        /// <summary>
        /// Each '/'-separated value must equal an AttributeValue exactly; the first match's Id is
        /// linked to the product as text. A value with no match adds nothing, so "Red/Large" with
        /// only Red defined adds one row.
        /// </summary>
        public static void AddSSF_ProAttributeValueForNewProduct(string newproAtts, SSF_Product newPro)
        {
            string[] proatts = newproAtts.Split('/');

            for (int i = 0; i < proatts.Length; i++)
            {
                SSF_ProAttributeValue ProAtt = new SSF_ProAttributeValue();
                ProAtt.ProId = newPro.Id;
                // Single quotes are doubled so that a value such as O'Neil stays inside the SQL
                // string literal.
                List<SSF_AttributeValue> ssfAV = SSF_AttributeValueService.GetSSF_AttributeValuesBySql("select top 1 * from  SSF_AttributeValue where AttributeValue='" + proatts[i].ToString().Replace("'", "''") + "'") as List<SSF_AttributeValue>;

                if (ssfAV.Count > 0)
                {
                    ProAtt.AttributeValueId = ssfAV[0].Id.ToString();
                    SSF_ProAttributeValueService.AddSSF_ProAttributeValue(ProAtt);
                }
            }
        }
 

        #endregion

        #region 根据产品参数空格标识，标注产品参数
        /// <summary>
        /// Segments are separated by '#', and each has the form "id【value】" with full-width
        /// brackets. For "3【Cotton】", left is 1 and right is 8, so the id text is "3" and the value
        /// is Substring(2,6), "Cotton". Segments without brackets, with a non-integer id, or whose
        /// parameter has an empty name are skipped.
        /// </summary>
        public static void AddSSF_ProDetailParaValueForNewProduct(string newproparas, SSF_Product newPro)
        {
            string[] paras = newproparas.Split('#');

            for (int i = 0; i < paras.Length; i++)
            {
                SSF_ProDetailParaValue pdpv = new SSF_ProDetailParaValue();
                pdpv.ProId = newPro.Id;

                int left =paras[i].IndexOf("【");
                int right =paras[i].IndexOf("】");
                if (left == -1 || right == -1 || right < left)
                {
                    continue;
                }
                else
                {
                    string pastr = paras[i].Substring(0, left);
                    string paraValue = paras[i].Substring(paras[i].IndexOf("【") + 1, right - left - 1);

                    int k = 0;
                    try
                    {
                        k = Convert.ToInt32(pastr);

                    }
                    catch
                    {
                        continue;
                    }

                    if (SSF_DetailParaService.GetSSF_DetailParaById(k).ProDetailParaName == "")
                        continue;



                    pdpv.ProDetailParaId = k;
                    pdpv.ProDetailParaValue = paraValue;

                    SSF_ProDetailParaValueService.AddSSF_ProDetailParaValue(pdpv);
                }
            }
        }
        #endregion

        #region 根据会员等级空格标识，标注产品会员权限
        public static void AddSSF_ProPriceForMemberLevelForNewProduct(int memberPriceDiscount, string proPriceForMemberLevel, SSF_Product newPro)
        {
            // Levels are loaded in DJOrderId order, and that order decides which '/'-separated
            // value each level receives.
            List<SSF_MemberDJ> DJS = SSF_MemberDJService.GetSSF_MemberDJsBySql("SELECT * FROM SSF_MemberDJ order by DJOrderId asc") as List<SSF_MemberDJ>;
            string[] sss = proPriceForMemberLevel.Split('/');

            // Values are matched to member levels by position in DJOrderId order, so the count
            // must equal the number of levels; on a mismatch the flag is reset and the product is
            // saved again, while no level rows were written yet.
            if (!(sss.Length == DJS.Count))
            {
                newPro.MemberPriceOrDiscount = 0;
                SSF_ProductService.ModifySSF_Product(newPro);
            }
            else
            {
                try
                {
                    // newPro's flag chooses the meaning of each value: 1 stores it as Discount
                    // with MemberPrice 0, and otherwise as MemberPrice with Discount 0. For
                    // example, three levels with flag 1 and "9.5/9/8.5" give discounts 9.5, 9 and
                    // 8.5.
                    for (int i = 0; i < DJS.Count; i++)
                    {
                        SSF_ProPriceForMemberLevel pp = new SSF_ProPriceForMemberLevel();
                        pp.ProId = newPro.Id;
                        pp.MemberLevelId = DJS[i].Id;
                        if (newPro.MemberPriceOrDiscount == 1)
                        {
                            decimal dd = decimal.Parse(sss[i].ToString());
                            pp.Discount = dd;

                            pp.MemberPrice = 0;
                        }
                        else
                        {
                            decimal mm = decimal.Parse(sss[i].ToString());
                            pp.MemberPrice = mm;
                            pp.Discount = 0;

                        }
                        SSF_ProPriceForMemberLevelService.AddSSF_ProPriceForMemberLevel(pp);
                    }


                }
                catch
                {
                    // When a value fails decimal.Parse partway through, this removes every level
                    // row already written for the product, and the flag is reset so the saved
                    // product stays consistent.
                    SSF_ProPriceForMemberLevelService.DeleteSSF_ProPriceForMemberLevelByProId(newPro.Id);

                    newPro.MemberPriceOrDiscount = 0;
                    SSF_ProductService.ModifySSF_Product(newPro);

                }
            }
        }  
        #endregion

        #region 淘宝CVS导入
        /// <summary>
        /// Reads a whole sheet exactly as InitializeComponent(file, sheetName) does, appending "$"
        /// to the name. Open and Fill errors propagate to InsertProductTaoBao.
        /// </summary>
        public static DataTable InitializeComponentTaoBao(string file, string sheetName)
        {
            String odbcConnect = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + file + ";Extended Properties=Excel 8.0";
            OleDbConnection odbcConn = new OleDbConnection(odbcConnect);
            odbcConn.Open();
            string strOdbcCmd = "select * from [" + sheetName + "$]";//pageName为xlsx文件List名字
            OleDbDataAdapter odbcComm = new OleDbDataAdapter(strOdbcCmd, odbcConn);
            DataSet odbcDdt = new DataSet();
            odbcComm.Fill(odbcDdt, sheetName);
            odbcConn.Close();
            return odbcDdt.Tables[0];
        }


        /// <summary>
        /// Reads from row 0, unlike InsertProduct. It returns true when at least one product was
        /// saved. Quantity and price conversions are unguarded, so a bad cell throws out of the
        /// method, and rows saved before it remain saved.
        /// </summary>
        public static bool InsertProductTaoBao(string file, string filename)
        {
            //             宝贝名称    商品类型    宝贝数量    宝贝价格    物流承担    快递    EMS    平邮    平邮运费
            // 平邮数量    EMS运费    EMS数量    快递运费    快递数量    物品重量    所在地    
            // 宝贝描述    商家编码    发布时间    有效期    定时上架时间    修改商品时，是否同时更新此商品的发布时间（宝贝）

            // 修改商品时，是否同时更新此商品的有效期（宝贝）    
            // 商品属性    新颜色（测试值）    用户输入（测试文本）    用户输入（测试文本）
            // 用户输入（测试文本）    颜色分类（测试值） 新颜色（测试值）    用户输入（测试文本）    用户输入（测试文本）用户输入（测试文本）颜色分类（测试值）  商品图片     方案标签    商家状态   
            //用户属性输入框      商家自编码     口味
            bool anyAdded = false;
            DataTable table = InitializeComponentTaoBao(file, "SSF_Product");
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    SSF_Product product = new SSF_Product();
                    if (table.Rows[i]["宝贝名称"] != DBNull.Value && table.Rows[i]["宝贝名称"].ToString() != "")
                        product.ProName = table.Rows[i]["宝贝名称"].ToString();
                    if (table.Rows[i]["宝贝数量"] != DBNull.Value && table.Rows[i]["宝贝数量"].ToString() != "")
                        product.Stocks = System.Convert.ToInt64(table.Rows[i]["宝贝数量"].ToString());
                    if (table.Rows[i]["宝贝价格"] != DBNull.Value && table.Rows[i]["宝贝价格"].ToString() != "")
                        product.MainPrice = System.Convert.ToDecimal(table.Rows[i]["宝贝价格"].ToString());

                    // The market price is always the main price plus 10; for example, 25.5 gives
                    // 35.5. A blank price leaves MainPrice at its default before the addition.
                    product.MartPrice = product.MainPrice + System.Convert.ToDecimal(10);
                    if (table.Rows[i]["宝贝描述"] != DBNull.Value && table.Rows[i]["宝贝描述"].ToString() != "")
                        product.ProContent = table.Rows[i]["宝贝描述"].ToString();
                    // The merchant code is used as the product number with no check against
                    // existing numbers, and no number is generated when it is blank.
                    if (table.Rows[i]["商家编码"] != DBNull.Value && table.Rows[i]["商家编码"].ToString() != "")
                        product.Number = table.Rows[i]["商家编码"].ToString();

                    product.AddDate = DateTime.Now;

                    product.OnRack = 1;
                    if (SSF_ProductService.AddSSF_Product(product) != null)
                    {
                        anyAdded = true;
                    }
                    else
                    {
                        // The first unsuccessful save ends the import. Later rows are not tried,
                        // and earlier rows stay saved.
                        break;
                    }

                }
            }
            return anyAdded;
        }


        #endregion

        /// <summary> 
        /// 将CSV文件的数据读取到DataTable中 
        /// </summary> 
        /// <param name="fileName">CSV文件路径</param> 
        /// <returns>返回读取了CSV数据的DataTable</returns>

        public static DataTable OpenCSV(string fileName)
        {
            //建立DATATABLE对象
            DataTable dtTable = new DataTable();
            // Unlike CsvToDataTable, this uses the platform's default encoding, adds no ID column,
            // and does not store the header line as a row.
            FileStream fs = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
            string str = "";
            string[] tempArr;
            int k = 0;
            Boolean isFirst = true;


            while ((str = sr.ReadLine()) != null)
            {
                // Splits on every comma without quote handling, as CsvToDataTable does.
                tempArr = str.Split(',');

                if (isFirst)
                {
                    isFirst = false;
                    // The header's cell count k fixes the column count. A later line with fewer
                    // cells throws on tempArr[i], and nothing here catches it. For header "a,b",
                    // the line "1,2,3" keeps only 1 and 2.
                    k = tempArr.Length;
                    for (int i = 0; i < k; i++)
                    {
                        DataColumn dcTemp;
                        dcTemp = new DataColumn(tempArr[i]);
                        dtTable.Columns.Add(dcTemp);
                    }
                    /*建立DATACOLUMN对象,建立新的datatable的记录字段值*/
                }
                else
                {
                    DataRow drTemp;

                    drTemp = dtTable.NewRow();

                    for (int i = 0; i < k; i++)
                    {
                        drTemp[i] = tempArr[i];
                    }

                    dtTable.Rows.Add(drTemp);
                }

            }

            sr.Close();
            fs.Close();


            return dtTable;
        }

        /// <summary>
        /// Produces a product number from a date-and-hour prefix and a random integer from 0 to
        /// 999, without padding. For example, b = 7 appends "7" and b = 512 appends "512". "hh" is
        /// the 12-hour clock, so the same prefix recurs twelve hours apart on the same day. Callers
        /// loop until the service finds no product with the number.
        /// </summary>
        public static string Random()
        {

            string cc = "";


            string a = DateTime.Now.ToString("yyyyMMddhh");
            Random rd = new Random();
            int b = rd.Next(0, 1000);
            cc = a + b;

            return cc;




        }




    }
}
