/*
 * Business layer for products, placed over SSF_ProductService. Most methods pass their arguments
 * straight to that service. A few add their own logic. Deleting a product first reorders products,
 * then removes its group-buy and time-to-buy records, and only then removes the row. Category
 * searches widen a class id into a comma list of the class and all its descendants. That list is
 * built by the recursive GetClassList through a per-thread field, which it resets on each
 * top-level call. String helpers parse and rebuild the comma lists used for pairings, spec values
 * and colours. OpenCSV turns a tab-delimited export into a DataTable for InsertTaobaos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Data;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;
using System.IO;

namespace DALTELIX.BLL
{
    /// <summary>
    /// Stateless apart from the thread-static classlist buffer, so every member is static and
    /// callers need no instance.
    /// </summary>
    public static class SSF_ProductManager
    {
        public static SSF_Product AddSSF_Product(SSF_Product sSF_Product)
        {
            return SSF_ProductService.AddSSF_Product(sSF_Product);
        }

        public static void DeleteSSF_Product(SSF_Product sSF_Product)
        {
            SSF_ProductService.DeleteSSF_Product(sSF_Product);
        }

        /// <summary>
        /// Order matters: UpdateProductOrderId reads the product's OrderId, so it must run while
        /// the row still exists. The group-buy and time-to-buy records go next, and the product row
        /// is deleted last.
        /// </summary>
        public static void DeleteSSF_ProductById(int id)
        {
            UpdateProductOrderId(id);
            //删除团购设置
            deleteGroupProduct(id);
            SSF_ProductService.DeleteSSF_ProductById(id);
        }
        /// <summary>
        /// 删除团购
        /// </summary>
        /// <param name="id"></param>
        private static void deleteGroupProduct(int id)
        {
            // Each group-buy tied to the product is deleted one by one through its own id; null
            // entries in the returned list are skipped.
            List<SSF_GroupBuy> list = SSF_GroupBuyManager.GetSSF_GroupBuyByProId(id);
            if (list.Count > 0)
            {
                foreach (SSF_GroupBuy buy in list)
                {
                    if (buy != null)
                    {
                        SSF_GroupBuyManager.DeleteSSF_GroupBuyById(buy.Id);
                    }
                }
            }
            //删除限时抢购
            SSF_TimeToBuyService.DeleteSSF_TimeToBuyByProId(id);
        }

        /// <summary>
        /// 修改当前商品排序所有产品排序
        /// </summary>
        /// <param name="id"></param>
        private static void UpdateProductOrderId(int id)
        {
            // This method only supplies the deleted product's OrderId and calls UpdateProductById
            // once for each row returned. Which products are chosen, and how each one's order
            // value changes, is decided inside SSF_ProductService.
            SSF_Product product = GetSSF_ProductById(id);
            // The "as" cast needs the service to return a List<SSF_Product>; any other IList
            // implementation would give null here.
            List<SSF_Product> list = SSF_ProductService.GetProductByOrderId(product.OrderId) as List<SSF_Product>;
            foreach (SSF_Product model in list)
            {
                SSF_ProductService.UpdateProductById(model.Id);
            }
        }

        public static int ModifySSF_Product(SSF_Product sSF_Product)
        {
            return SSF_ProductService.ModifySSF_Product(sSF_Product);
        }

        public static IList<SSF_Product> GetAllSSF_Products()
        {
            return SSF_ProductService.GetAllSSF_Products();
        }

        /// <summary>
        /// 根据商品编码查询产品
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        public static SSF_Product GetSSF_ProductByNumber(string Number)
        {
            return SSF_ProductService.GetSSF_ProductByNumber(Number);
        }

        /// <summary>
        /// 根据id查询产品
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_Product GetSSF_ProductById(int id)
        {
            return SSF_ProductService.GetSSF_ProductById(id);
        }

        /// <summary>
        /// 根据商品编码查询产品(LANNETRA_ProductManager 调用的名字)
        /// </summary>
        public static SSF_Product GetLANNETRA_ProductByNumber(string Number)
        {
            return SSF_ProductService.GetSSF_ProductByNumber(Number);
        }

        /// <summary>
        /// 根据id查询产品(LANNETRA_ProductManager 调用的名字)
        /// </summary>
        public static SSF_Product GetLANNETRA_ProductById(int id)
        {
            return SSF_ProductService.GetSSF_ProductById(id);
        }

        /// <summary>
        /// Per-thread buffer used by GetClassList, so concurrent requests on different threads do
        /// not share one id list. GetClassList assigns it on entry, so the starting value on any
        /// thread is never read.
        /// </summary>
        [ThreadStatic]
        private static string classlist = string.Empty;

        /// <summary>
        /// Builds a depth-first list of the class and all its descendants by appending to the
        /// shared classlist field, not by using return values. Example: class 5 has children 7 and
        /// 9, and 7 has child 12. Start "5", append 7 to get "5,7", recurse into 7 and append 12 to
        /// get "5,7,12", then back at 5 append 9. The result is "5,7,12,9".
        /// </summary>
        public static string GetClassList(int classid, string classidlist)
        {
            classlist = classidlist;
            // Children are fetched only when SSF_ProClassManager.GetBeglExist reports true for
            // this id; otherwise the list comes back unchanged.
            if (SSF_ProClassManager.GetBeglExist(classid.ToString()))
            {
                List<SSF_ProClass> beg = new List<SSF_ProClass>();
                beg = SSF_ProClassManager.GetFirSSF_ProClass(classid).ToList();
                for (int j = 0; j < beg.Count; j++)
                {
                    classlist = classlist + "," + beg[j].Id.ToString();
                    // The recursive call gets the current list, so its reset of classlist changes
                    // nothing. Its return value is ignored because the appended ids already sit in
                    // the shared field that the outer loop keeps extending.
                    GetClassList(beg[j].Id, classlist);
                }
            }
            return classlist;
        }

        /// <summary>
        /// 根据分类查询产品前几个
        /// </summary>
        /// <param name="classid"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetSSF_ProductsByClassId(int classid, int top)
        {
            return SSF_ProductService.GetSSF_ProductsByClassIdOrder(classid, top);
        }

        /// <summary>
        /// 查询产品
        /// </summary>
        /// <param name="classid"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetSSF_ProductsByYiDongClassId(int classid)
        {
            return SSF_ProductService.GetSSF_ProductsByYiDongClassId(classid);
        }

        /// <summary>
        /// 分页搜索产品
        /// </summary>
        /// <param name="currentpage"></param>
        /// <param name="classid"></param>
        /// <param name="num"></param>
        /// <param name="proname"></param>
        /// <param name="desc"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetSearchSSF_ProductsList(int currentpage, string classid, string num, string proname, string desc)
        {
            // classid must parse as an int. The service then receives the root id followed by
            // every descendant id, comma-joined, so products in sub-classes are also found.
            string classidlist = GetClassList(Convert.ToInt32(classid), classid.ToString());
            return SSF_ProductService.GetSearchSSF_ProductsList(currentpage, classidlist, num, proname, desc);
        }

        /// <summary>
        /// Builds the class list the same way as GetSearchSSF_ProductsList, so the page count
        /// matches the pages that method returns for the same arguments.
        /// </summary>
        public static int GetSearchSSF_ProductsListPageCount(string classid, string num, string proname, string desc)
        {
            string classidlist = GetClassList(Convert.ToInt32(classid), classid.ToString());
            return SSF_ProductService.GetSearchSSF_ProductsListPageCount(classidlist, num, proname, desc);
        }

        /// <summary>
        /// Same expansion as the string overloads, but the class id already arrives as an int, so
        /// no parsing is needed.
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsListPrice(int currentpage, int classid, string desc, string Stime, string Etime)
        {
            string classidlist = GetClassList(classid, classid.ToString());
            return SSF_ProductService.GetAllSSF_ProductsListPrice(currentpage, classidlist, desc, Stime, Etime);
        }

        /// <summary>
        /// 价格区间分页查询
        /// </summary>
        /// <param name="currentpage"></param>
        /// <param name="desc"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetAllSSF_ProductsListPrices(int currentpage, string desc, string classId, string Stime, string Etime)
        {
            // classId is passed on as given with no descendant expansion. GetProductsByPrices
            // expands the class first and then calls this method with the expanded list.
            return SSF_ProductService.GetAllSSF_ProductsListPrices(currentpage, desc, classId, Stime, Etime);
        }

        /// <summary>
        /// 常用代码Random 批量发布商品商品编码。
        /// </summary>
        /// <returns></returns>
        public static string Random()
        {
            // Returns the current local time down to milliseconds as a 17-digit string. Two calls
            // in the same millisecond give the same value.
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        /// <summary>
        /// 获取新产品OrderId
        /// </summary>
        /// <returns></returns>
        public static int GetMaxOrderId()
        {
            // Any service result below 1 is clamped to 0, so the next order id is at least 1. For
            // example, 0 or -1 gives 1, and 7 gives 8.
            int MaxId = SSF_ProductService.GetMaxOrderId();
            if (MaxId < 1)
            {
                MaxId = 0;
            }
            return (MaxId + 1);
        }

        #region 处理平台提供的搭配功能
        /// <summary>
        /// 为dataset赋值
        /// </summary>
        /// <param name="DPNumber"></param>
        /// <param name="DPPrice"></param>
        /// <returns></returns>
        public static DataSet dp(string DPNumber, string DPPrice)
        {
            // Builds a one-table DataSet named DP with three string columns, one row per paired
            // product.
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("DP");
            DataColumn column = table.Columns.Add("DPNumber", typeof(string));
            DataColumn column2 = table.Columns.Add("DPName", typeof(string));
            DataColumn column3 = table.Columns.Add("DPPrice", typeof(string));

            // Numbers and prices are matched by position, so DPPrice needs at least as many comma
            // entries as DPNumber.
            string[] number = DPNumber.Split(',');
            string[] price = DPPrice.Split(',');

            for (int i = 0; i < number.Length; i++)
            {
                DataRow row = ds.Tables["DP"].NewRow();
                SSF_Product model = SSF_ProductManager.GetSSF_ProductByNumber(number[i]);
                // A single unknown product number throws away the whole result. For example, "A,B"
                // where B has no product returns null rather than a table holding only A.
                if (model != null)
                {
                    row["DPName"] = SSF_ProductManager.GetSSF_ProductByNumber(number[i]).ProName;
                    row["DPNumber"] = number[i];
                    row["DPPrice"] = price[i];
                    ds.Tables["DP"].Rows.Add(row);
                }
                else
                {
                    ds = null;
                    break;
                }
            }
            return ds;
        }

        /// <summary>
        /// 删除相关产品
        /// </summary>
        /// <returns></returns>
        public static string GetDelDp(string DPNumber, string DPPrice, string DelNumber, int type)
        {
            // Removes every entry whose number equals DelNumber and drops the price at the same
            // position, keeping the two lists aligned. Example: "A,B,C" with "10,20,30" and
            // DelNumber " B " gives "A,C" and "10,30".
            string[] number = DPNumber.Split(',');
            string[] price = DPPrice.Split(',');

            string numbers = "";
            string prices = "";
            for (int i = 0; i < number.Length; i++)
            {
                // Only DelNumber is trimmed. An entry stored with a space, such as " B" from "A,
                // B", does not match "B" and is kept.
                if (number[i] != DelNumber.Trim())
                {
                    // The first kept entry opens the string with no separator, so the result never
                    // starts with a comma.
                    if (numbers == "")
                    {
                        numbers += number[i];
                        prices += price[i];
                    }
                    else
                    {
                        numbers += ("," + number[i]);
                        prices += ("," + price[i]);
                    }
                }
                else
                {
                    continue;
                }
            }
            // type 0 returns the remaining numbers; any other value returns the matching remaining
            // prices.
            if (type == 0)
                return numbers;
            else
                return prices;

        }
        #endregion

        #region 商品查询

        /// <summary>
        /// The caller supplies the whole query text; this layer adds nothing to it.
        /// </summary>
        public static IList<SSF_Product> GetSSF_ProductsBySql(string sql)
        {
            return SSF_ProductService.GetSSF_ProductsBySql(sql);
        }

        /// <summary>
        /// 判断指定编号集合是否已添加到相关产品
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static IList<SSF_Product> ProductsInId(string pid)
        {
            return SSF_ProductService.ProductsInId(pid);
        }

        /// <summary>
        /// 判断指定编号集合是否已添加到相关产品
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static IList<SSF_Product> ProductsNotInId(string pid)
        {
            return SSF_ProductService.ProductsNotInId(pid);
        }

        /// <summary>
        /// 获取缺货产品数量
        /// </summary>
        /// <returns></returns>
        public static int GetNoStocksProductCount()
        {
            // Counts out-of-stock products by loading the full list from the service and taking
            // its Count.
            return SSF_ProductService.GetNoStock().Count;
        }

        /// <summary>
        /// 验证商品单位使用
        /// </summary>
        /// <param name="dw"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetProductsByDw(int dw)
        {
            return SSF_ProductService.GetProductsByDw(dw);
        }

        /// <summary>
        /// 价格区间搜索
        /// </summary>
        /// <param name="page"></param>
        /// <param name="desc"></param>
        /// <param name="classid"></param>
        /// <param name="Stime"></param>
        /// <param name="Etime"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetProductsByPrices(int page, string desc, string classid, string Stime, string Etime)
        {
            // Expands the class into itself plus all descendants, then delegates to
            // GetAllSSF_ProductsListPrices, which does no expansion of its own.
            string classidlist = GetClassList(Convert.ToInt32(classid), classid.ToString());
            return GetAllSSF_ProductsListPrices(page, desc, classidlist, Stime, Etime);
        }

        /// <summary>
        /// 间隔数量查询
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="classid"></param>
        /// <param name="Stime"></param>
        /// <param name="Etime"></param>
        /// <returns></returns>
        public static int GetAllSSF_ProductsListPricesPageCount(string desc, string classid, string Stime, string Etime)
        {
            // Uses the same class expansion as GetProductsByPrices, so the page count matches
            // those results.
            string classidlist = GetClassList(Convert.ToInt32(classid), classid.ToString());
            return SSF_ProductService.GetAllSSF_ProductsListPricesPageCount(desc, classidlist, Stime, Etime);
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="page"></param>
        /// <param name="classid"></param>
        /// <param name="num"></param>
        /// <param name="proname"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetProductsByC(int page, int classid, string num, string proname)
        {
            // A class filter wins over everything else, and num and proname are ignored when it is
            // set. Both 0 and 888888 count as "no class". After that, product number and name are
            // used alone or together, and with none of them every product is listed.
            if (classid != 0 && classid != 888888)
            {
                // Passes the class as its string form; GetProductListByCondition then expands it
                // into the class and its descendants.
                return GetProductListByCondition(page, "", "", "", "", "", "", "", "", "", classid.ToString());
            }
            else if (num != "" && proname == "")
            {
                return GetProductListByCondition(page, "", "", "", "", "", "", num, "", "", "");
            }
            else if (proname != "" && num == "")
            {
                return GetProductListByCondition(page, "", "", "", "", "", proname, "", "", "", "");
            }
            else if (proname != "" && num != "")
            {
                return GetProductListByCondition(page, "", "", "", "", "", proname, num, "", "", "");
            }
            else
            {
                return GetProductListByCondition(page, "", "", "", "", "", "", "", "", "", "");
            }
        }

        /// <summary>
        /// 搜索定价商品
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="currentpage"></param>
        /// <returns></returns>
        public static PagedDataSource GetProductsAdd(string sql, int currentpage)
        {
            return SSF_ProductService.GetProductsAdd(sql, currentpage);
        }

        public static IList<SSF_Product> GetAllProducts(string sql)
        {
            return SSF_ProductService.GetSSF_ProductsBySql(sql);
        }

        public static int GetProductCnt(string sqlAll)
        {
            return SSF_ProductService.GetProductCnt(sqlAll);
        }

        public static List<SSF_Product> GetSSF_ProductsListBySql(string sqlAll)
        {
            return SSF_ProductService.GetSSF_ProductsListBySql(sqlAll);
        }

        /// <summary>
        /// 设置产品库存及库房信息
        /// </summary>
        /// <param name="product"></param>
        /// <param name="proStandarValStr"></param>
        /// <returns></returns>
        public static SSF_ProStandardValue CurrentProStandardValue(SSF_Product product, string proStandarValStr)
        {
            // Returns the first spec-value record of the product whose StandardValueId list
            // contains every id in proStandarValStr. Extra ids in the record do not stop a match,
            // so list order decides between records that match.
            if (product != null)//产品不为空
            {
                List<SSF_ProStandardValue> list = SSF_ProStandardValueManager.GetAllSSF_ProStandardValuesByProId(product.Id); //通过ID查询产品库存和库房编号
                List<string> ss = SSF_ProStandardValueManager.GetStandarValueIdStr(list);

                foreach (SSF_ProStandardValue model in list)
                {
                    List<bool> lb = new List<bool>();
                    // Example: a record with "3,8,15" matches a request of "8,3", because both ids
                    // are found. It does not match "8,4", because 4 is missing, so the loop moves
                    // on to the next record.
                    string[] proids = proStandarValStr.Split(",".ToCharArray());
                    for (int i = 0; i < proids.Length; i++)  //产品库存编号和产品库存编号进行对比
                    {
                        bool b = false;
                        foreach (string s in model.StandardValueId.Split(",".ToCharArray()))
                        {
                            if (s == proids[i])
                            {
                                b = true;
                                break;
                            }
                        }
                        lb.Add(b);
                    }
                    // The record is accepted only if every requested id was found; one false is
                    // enough to reject it.
                    bool sb = true;
                    foreach (bool b in lb)
                    {
                        if (!b)
                        {
                            sb = false;
                            break;
                        }
                    }
                    if (sb)
                    {
                        return model;
                    }
                }
            }
            // With a null product or no matching record, an empty new object is returned instead
            // of null, so callers can read its members without a null check.
            return new SSF_ProStandardValue();
        }

        /// <summary>
        /// 通过颜色字符串获取颜色数组
        /// </summary>
        /// <param name="procolor"></param>
        /// <returns></returns>
        public static IList<string> GetProColor(string procolor)
        {
            // Splits on commas with no trimming. An empty input gives a list holding one empty
            // string.
            IList<string> cs = new List<string>();
            string[] color = procolor.Split(',');
            foreach (string s in color)
            {
                cs.Add(s);
            }
            return cs;
        }

        /// <summary>
        /// 通过数组去对应的颜色
        /// </summary>
        /// <param name="procolor"></param>
        /// <param name="procolors"></param>
        /// <returns></returns>
        public static IList<string> DeleteProColor(string procolor,string procolors)
        {
            // Removes only the first exact match. For example, removing "red" from "red,blue,red"
            // leaves "blue,red".
            List<string> css = GetProColor(procolors) as List<string>;
            foreach (string s in css)
            {
                if (s == procolor)
                {
                    css.Remove(procolor);
                    // The break is required: changing a List<T> while a foreach is walking it
                    // makes the next step of the loop throw InvalidOperationException.
                    break;
                }
            }
            return css;
        }

        /// <summary>
        /// 通过字符串对应的产品颜色集合
        /// </summary>
        /// <param name="colors"></param>
        /// <returns></returns>
        public static string GetString(List<string> colors)
        {
            // Joins with commas, but an empty first entry leaves the result empty, so the next
            // entry gets no leading comma. For example, ["", "a"] gives "a", not ",a".
            string joined = "";
            foreach (string ProColorValue in colors)
            {
                if (joined == "")
                {
                    joined = ProColorValue;
                }
                else
                {
                    joined = joined + "," + ProColorValue;
                }
            }
            return joined;
        }

        /// <summary>
        /// 通过积分查询商品
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Product> GetProductByJf()
        {
            return SSF_ProductService.GetProductByJf();
        }

        /// <summary>
        /// 通过距离进行查询产品
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="sid"></param>
        /// <param name="searchName"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetProductByOrder(int desc, int sid,string searchName)
        {
            return SSF_ProductService.GetProductByOrder(desc,sid,searchName);
        }

        /// <summary>
        /// 通过距离进行查询产品
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="searchName"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetProductByOrder(int desc, string searchName)
        {
            return SSF_ProductService.GetProductByOrder(desc, searchName);
        }

        /// <summary>
        /// 读取Excel
        /// </summary>
        /// <param name="chose"></param>
        /// <param name="condition"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DataTable GetTaoBaoPro(int chose, string condition,string path)
        {
            return SSF_ProductService.GetTaoBaoPro(chose, condition,path);
        }

        /// <summary>
        /// 读取Excel
        /// </summary>
        /// <param name="chose"></param>
        /// <param name="condition"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DataTable GetPaiPaiPro(int chose, string condition, string path)
        {
            return SSF_ProductService.GetPaiPaiPro(chose, condition, path);
        }


        /// <summary>
        /// 将淘宝csv商品入库方法
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static int[] InsertTaobaos(string filename)
        {
            // A read error or a failed header check both return new int[1], a one-element array
            // holding 0. Otherwise the service's insert result is returned.
            DataTable dt = new DataTable();
            try
            {
                dt = OpenCSV(filename);
            }
            catch
            {
                return new int[1];
            }
            if (dt == null)
            {
                return new int[1];
            }
            return SSF_ProductService.InsertTaobaos(dt);
        }


        /// <summary>
        /// 打开csv文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static DataTable OpenCSV(string fileName)
        {
            // Reads the file with Encoding.Default, the system's ANSI code page. Returns null when
            // the first line lacks the "宝贝类目" header marker. An empty file returns an empty table
            // with no columns, not null.
            DataTable dt = new DataTable();
            FileStream fs = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
            string str = string.Empty;
            string[] strArray = new string[] { };
            string strline = string.Empty;
            string[] biaoti;
            int count1 = 0;
            bool IsFirst = true;

            // IsFirst is always true at this point, so the test really only checks that a first
            // line exists.
            if ((strline = sr.ReadLine()) != null && IsFirst == true)
            {
                if (strline.IndexOf("宝贝类目") == -1)
                {
                    sr.Close();
                    fs.Close();
                    return null;
                }
                biaoti = strline.Split(',');

                // The header is treated as tab-delimited: literal commas become spaces, then tabs
                // become commas, so each tab-separated title becomes one column name.
                strline = strline.Replace(",", " ");
                strline = strline.Replace("\t", ",");
                biaoti = strline.Split(',');
                if (IsFirst == true)
                {
                    IsFirst = false;
                    count1 = biaoti.Length;
                    for (int i = 0; i < count1; i++)
                    {
                        DataColumn dc = new DataColumn(biaoti[i]);
                        dt.Columns.Add(dc);
                    }
                }
            }
            // IsFirst is false only when a valid header was read. That means count1 is at least 1
            // before it is used as a divisor.
            if (IsFirst == false)
            {
                if (str == string.Empty)
                {
                    str = sr.ReadToEnd();
                    int inner = str.IndexOf(",");
                    if (inner != -1)
                    {
                        // Commas inside the data become full-width commas, so only tabs, turned
                        // into commas, split fields. Each quote becomes "*&", a doubled quote is
                        // restored to one literal quote, and any lone quote is removed.
                        str = str.Replace(",", "，");
                        str = str.Replace("\t", ",");
                        str = str.Replace("\"", "*&");
                        str = str.Replace("*&*&", "\"");
                        str = str.Replace("*&", "");
                        // Line breaks pass through placeholder marks and come back out the same: a
                        // CRLF becomes "@@@", which is turned back into "\r\n". They are kept
                        // inside field text because the data is split only on commas.
                        str = str.Replace("\n", "@");
                        str = str.Replace("\r", "@@");
                        str = str.Replace("@@@@@@@@", "\n\r");
                        str = str.Replace("@@", "\r");
                        str = str.Replace("@", "\n");
                        strArray = str.Split(',');
                    }
                    else
                    {
                        // Without any comma in the data, tabs are the only separators and line
                        // breaks become spaces.
                        str = str.Replace("\t", ",");
                        str = str.Replace("\n", " ");
                        str = str.Replace("\r", " ");
                        strArray = str.Split(',');
                    }
                }
                // Rows are cut as consecutive groups of count1 fields from the flat array.
                // Leftover fields fewer than one full row are dropped; for example, 7 fields with
                // 3 columns give 2 rows and the last field is ignored.
                for (int j = 0; j < strArray.Length / count1; j++)
                {
                    DataRow dr = dt.NewRow();
                    int index = 0;
                    for (int i = count1 * j; i < count1 * (j + 1); i++)
                    {
                        dr[index] = strArray[i];
                        index++;
                    }
                    dt.Rows.Add(dr);
                }

            }
            sr.Close();
            fs.Close();
            return dt;
        }
        #endregion

        #region 拍拍图片买家秀上传地址匹配函数 +是否在架判断
        public static int[] InsertPaiPais(string file, string filename)
        {
            return SSF_ProductService.InsertPaiPais(file, filename);
        }
        #endregion

        #region 价格区间
        public static decimal GetAllPrice(string classid, string bt, string et)
        {
            // Expands the class into itself plus all descendants before the service works out the
            // price total over the bt and et range.
            string classidlist = GetClassList(Convert.ToInt32(classid), classid.ToString());
            return SSF_ProductService.GetAllPrice(classidlist, bt, et);
        }
        #endregion

        #region 市场价格
        public static int GetAllCount()
        {
            return SSF_ProductService.GetAllCount();
        }
        #endregion 

        #region 留言中查询商品
        public static List<SSF_Product> GetSSF_ProductsListBySqljs(string sqlAll)
        {
            return SSF_ProductService.GetSSF_ProductsListBySqljs(sqlAll);
        }

        #endregion

        #region 获取产品属性和内容
        public static List<SSF_Product> GetSSF_ProductsListBySqlPartContent(string sqlAll)
        {
            return SSF_ProductService.GetSSF_ProductsListBySqlPartContent(sqlAll);
        }
        #endregion

        /// <summary>
        /// 获取搜索的产品集合
        /// </summary>
        /// <param name="sqlAll"></param>
        /// <returns></returns>
        public static IList<SSF_Product> GetSearchPro1(string sqlAll)
        {
            return SSF_ProductService.GetSearchPro1(sqlAll);
        }
        #region 搜索商品

        /// <summary>
        /// 获取符合筛选条件的商品列表
        /// </summary>
        /// <param name="SearchOn">发布状态</param>
        /// <param name="SearchHot">热门状态</param>
        /// <param name="SearchNew">新品状态</param>
        /// <param name="SearchGood">精品状态</param>
        /// <param name="SearchProName">商品名称</param>
        /// <returns>商品集合</returns>
        public static IList<SSF_Product> GetProductListByCondition(int currentpage, string SearchOn,
             string SearchHot, string SearchNew, string SearchGood, string SearchTj, string SearchProName,
            string SearchProNumber, string SearchTimeP, string SearchTimeN, string proClass)
        {
            // proClass "0" or "" means no class filter: classidlist stays empty and
            // Convert.ToInt32 is never called. Any other value must parse as an int.
            string classidlist = "";
            if (proClass != "0" && proClass != "")
            {
                classidlist = GetClassList(Convert.ToInt32(proClass), proClass);
            }
            return SSF_ProductService.GetProductListByCondition(currentpage, SearchOn, SearchHot, SearchNew, SearchGood, SearchTj
                , SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, classidlist);
        }

        /// <summary>
        /// 计算总页数
        /// </summary>
        /// <returns></returns>
        public static int GetPageCount(string SearchOn, string SearchHot, string SearchNew, string SearchGood,
            string SearchTj, string SearchProName, string SearchProNumber, string SearchTimeP, string SearchTimeN, string proClass)
        {
            // Uses the same class rule as GetProductListByCondition, so the page count matches its
            // results.
            string classidlist = "";
            if (proClass != "0" && proClass != "")
            {
                classidlist = GetClassList(Convert.ToInt32(proClass), proClass);
            }
            return SSF_ProductService.GetPageCount(SearchOn, SearchHot, SearchNew, SearchGood,
            SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, classidlist);
        }

        public static int GetCount(string SearchOn, string SearchHot, string SearchNew, string SearchGood,
           string SearchTj, string SearchProName, string SearchProNumber, string SearchTimeP, string SearchTimeN, string proClass)
        {
            // Same class handling again, keeping the total count consistent with the paged list
            // for identical filters.
            string classidlist = "";
            if (proClass != "0" && proClass != "")
            {
                classidlist = GetClassList(Convert.ToInt32(proClass), proClass);
            }
            return SSF_ProductService.GetCount(SearchOn, SearchHot, SearchNew, SearchGood,
            SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, classidlist);
        }


        public static List<SSF_Product> GetSearchProList(int desc, int To)
        {
            List<SSF_Product> SearchPro = new List<SSF_Product>();

            // desc picks the sort order: 1 by sales, 2 by price high to low, 3 by price low to
            // high, 4 by views, 5 by oldest first. Any other value sorts newest first.
            string order = "";
            switch (desc)
            {
                case 1:
                    order = " Order by SellNum desc";
                    break;
                case 2:
                    order = " Order by MainPrice desc";
                    break;
                case 3:
                    order = " Order by MainPrice asc";
                    break;
                case 4:
                    order = " Order by SeeNum desc";
                    break;
                case 5:
                    order = " Order by AddDate asc";
                    break;
                default:
                    order = " Order by AddDate desc";
                    break;
            }

            string where = "";
            // To picks a filter flag, and cases 1 to 5 also require OnRack=1. Any other value
            // leaves the WHERE part empty, so off-rack products are included too. Example: desc 3
            // with To 2 gives " where ToHotX=1 and OnRack=1" and " Order by MainPrice asc".
            switch (To)
            {
                case 1:
                    where = " where IsCx=1 and OnRack=1 ";
                    break;
                case 2:
                    where = " where ToHotX=1 and OnRack=1";
                    break;
                case 3:
                    where = " where ToGood=1 and OnRack=1";
                    break;
                case 4:
                    where = " where ToNew=1 and OnRack=1";
                    break;
                case 5:
                    where = " where ToHotP=1 and OnRack=1";
                    break;
                default:
                    where = "";
                    break;
            }
            return SSF_ProductService.GetNeedSSF_ProductList(where, order);
        }

        /// <summary>
        /// 移动端产品列表
        /// </summary>
        /// <param name="pronumber"></param>
        /// <returns></returns>
        public static int GetRepeaterProNum(string pronumber)
        {
            return SSF_ProductService.GetRepeaterProNum(pronumber);
        }

        /// <summary>
        /// 查看产品为什么添加到产品分类中
        /// </summary>
        /// <returns></returns>
        public static string KindGroupCount()
        {
            return SSF_ProductService.KindGroupCount();
        }

        #endregion

        #region 条件搜索

        /// <summary>
        /// 条件搜索 返回sql
        /// </summary>
        /// <param name="SearchOn"></param>
        /// <param name="SearchHot"></param>
        /// <param name="SearchNew"></param>
        /// <param name="SearchGood"></param>
        /// <param name="SearchTj"></param>
        /// <param name="SearchProName"></param>
        /// <param name="SearchProNumber"></param>
        /// <param name="SearchTimeP"></param>
        /// <param name="SearchTimeN"></param>
        /// <param name="proClass"></param>
        /// <returns></returns>
        public static string GetOdProductListByConditions(string SearchOn,
            string SearchHot, string SearchNew, string SearchGood, string SearchTj, string SearchProName,
           string SearchProNumber, string SearchTimeP, string SearchTimeN, string proClass)
        {
            // Applies the same class expansion as the paged search, then has the service build the
            // condition text instead of running it.
            string classidlist = "";
            if (proClass != "0" && proClass != "")
            {
                classidlist = GetClassList(Convert.ToInt32(proClass), proClass);
            }
            return SSF_ProductService.ProListCondition(SearchOn, SearchHot, SearchNew, SearchGood, SearchTj
                , SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, classidlist);
        }
        #endregion
    }
}
