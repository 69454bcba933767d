/*
 * Performs every database operation on products: writing rows of SSF_Product, single and list
 * lookups, storefront and back-office paging, report figures, and Taobao/Paipai table export and
 * CSV import. Nearly all reads go through Read, which maps whatever columns a query returns, so
 * callers may pass their own SQL. WHERE fragments come from small builders (Condition,
 * ReportWhere, SearchWhere, IdList) that share one List<SqlParameter> per statement through Value.
 * Paging is either in memory via Paged (14 rows, page from 0) or in SQL via GetPage (page from 1).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 商品服务（SSF_Product表，列表查询也读ProductView视图）
    /// </summary>
    public static class SSF_ProductService
    {
        /// <summary>
        /// SSF_Product中由对象写入的列（Id为自增列）
        /// </summary>
        private const string Columns = "ProName,Number,OrderId,MainPrice,MartPrice,ProContent,ProSContent,ProKg,ProDW,Stocks,MinStocks,OnRack,SellNum,SeeNum,AddDate,ClassId,ClassKeyword,OtherClassId,SmallPic,BigPic,BrandId,BrandKeyword,ToHotX,ToGood,ToNew,ToHotP,JFOK,JFNum,Trait,Keyword,Description,FY_Big,FY_Small,HT_Long,TagId,QC,ZT,DPNumber,DPPrice,Oc,Ocl,MutualityPro,IsSetStocks,MemberPriceOrDiscount,SearchKey,SellNumF,SeeNumF";

        /// <summary>
        /// 后台列表每页条数
        /// </summary>
        private const int PageSize = 30;

        #region 增删改

        /// <summary>
        /// 添加商品，返回数据库中的新行；插入失败时返回null
        /// </summary>
        public static SSF_Product AddSSF_Product(SSF_Product sSF_Product)
        {
            // Replace puts @ after every comma and the literal "(@" covers the first name, so
            // "ProName,Number" becomes "@ProName,@Number". SELECT @@IDENTITY then yields the Id
            // just generated, and that Id is used to read the stored row back.
            string safeSql = "INSERT SSF_Product (" + Columns + ") VALUES (@" + Columns.Replace(",", ",@") + "); SELECT @@IDENTITY";
            // GetScalar gives 0 when the insert fails, and no row has Id 0, so null comes back.
            int id = DBHelper.GetScalar(safeSql, Parameters(sSF_Product));
            return GetSSF_ProductById(id);
        }

        public static void DeleteSSF_Product(SSF_Product sSF_Product)
        {
            DeleteSSF_ProductById(sSF_Product.Id);
        }

        public static void DeleteSSF_ProductById(int id)
        {
            DBHelper.ExecuteCommand("DELETE SSF_Product WHERE Id = @Id", new SqlParameter("@Id", id));
        }

        /// <summary>
        /// 修改商品的全部列，返回受影响的行数
        /// </summary>
        public static int ModifySSF_Product(SSF_Product sSF_Product)
        {
            // Builds "ProName = @ProName, Number = @Number, …" from Columns. The row is chosen by
            // sSF_Product.Id, so the object must carry the Id of an existing product, otherwise
            // nothing changes and 0 is returned.
            string safeSql = "UPDATE SSF_Product SET " + string.Join(", ", Columns.Split(',').Select(c => c + " = @" + c).ToArray()) + " WHERE Id = @Id";
            return DBHelper.ExecuteCommand(safeSql, Parameters(sSF_Product));
        }

        /// <summary>
        /// 排序号大于orderId的商品（删除商品后前移排序用）
        /// </summary>
        public static IList<SSF_Product> GetProductByOrderId(int orderId)
        {
            // No ORDER BY is given. Paired with UpdateProductById, a caller can walk these rows
            // and move each one down by one place.
            return Read("SELECT * FROM SSF_Product WHERE OrderId > @OrderId", new SqlParameter("@OrderId", orderId));
        }

        /// <summary>
        /// 商品排序号减1
        /// </summary>
        public static void UpdateProductById(int id)
        {
            // The decrement is computed in SQL from the stored value, so each call lowers OrderId
            // by exactly 1.
            DBHelper.ExecuteCommand("UPDATE SSF_Product SET OrderId = OrderId - 1 WHERE Id = @Id", new SqlParameter("@Id", id));
        }

        /// <summary>
        /// 批量增减库存：type为"add"时加sc，否则减sc；返回受影响的行数
        /// </summary>
        public static int GetStockCount(string idlist, string type, int sc)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // Any type other than "add" subtracts. For example, type "sub" with sc 3 gives @Num =
            // -3, so Stocks 10 becomes 7. @Num is added before IdList runs, and IdList's names all
            // start with @p, so the names cannot clash.
            values.Add(new SqlParameter("@Num", type == "add" ? sc : -sc));
            return DBHelper.ExecuteCommand("UPDATE SSF_Product SET Stocks = Stocks + @Num WHERE Id IN (" + IdList(idlist, false, values) + ")", values.ToArray());
        }

        #endregion

        #region 单个商品

        /// <summary>
        /// 根据Id获取商品，不存在时返回null
        /// </summary>
        public static SSF_Product GetSSF_ProductById(int id)
        {
            // Read returns every match; FirstOrDefault keeps the first one or gives null when none
            // came back.
            return Read("SELECT * FROM SSF_Product WHERE Id = @Id", new SqlParameter("@Id", id)).FirstOrDefault();
        }

        /// <summary>
        /// 根据商品编码获取商品，不存在时返回null
        /// </summary>
        public static SSF_Product GetSSF_ProductByNumber(string number)
        {
            // If several products share the code, whichever row the database returns first is
            // used.
            return Read("SELECT * FROM SSF_Product WHERE Number = @Number", new SqlParameter("@Number", number)).FirstOrDefault();
        }

        /// <summary>
        /// 使用该商品编码的商品数
        /// </summary>
        public static int GetRepeaterProNum(string pronumber)
        {
            // A result above 1 means the code is duplicated.
            return DBHelper.GetScalar("SELECT COUNT(*) FROM SSF_Product WHERE Number = @Number", new SqlParameter("@Number", pronumber));
        }

        /// <summary>
        /// 最大排序号，没有商品时为0
        /// </summary>
        public static int GetMaxOrderId()
        {
            return DBHelper.GetScalar("SELECT MAX(OrderId) FROM SSF_Product");
        }

        #endregion

        #region 按给定的Sql查询

        /// <summary>
        /// 执行给定的Sql语句，把结果中有的列填入商品对象
        /// </summary>
        public static IList<SSF_Product> GetSSF_ProductsBySql(string safeSql)
        {
            // The given SQL runs as is, with no parameters, and Read fills only the columns it
            // returns. The other BySql methods below behave the same and differ only in name and
            // return type.
            return Read(safeSql);
        }

        public static List<SSF_Product> GetSSF_ProductsListBySql(string sqlAll)
        {
            return Read(sqlAll);
        }

        /// <summary>
        /// 促销商品列表（Sql选出促销列）
        /// </summary>
        public static List<SSF_Product> GetSSF_ProductsListBySqlCx(string sql)
        {
            return Read(sql);
        }

        public static List<SSF_Product> GetSSF_ProductsListBySqljs(string sqlAll)
        {
            return Read(sqlAll);
        }

        /// <summary>
        /// 产品属性和内容（Sql选出ProSContent等列）
        /// </summary>
        public static List<SSF_Product> GetSSF_ProductsListBySqlPartContent(string sqlAll)
        {
            return Read(sqlAll);
        }

        public static IList<SSF_Product> GetSearchPro1(string sqlAll)
        {
            return Read(sqlAll);
        }

        /// <summary>
        /// ProductView加上给定的where子句（可为空）和order by子句
        /// </summary>
        public static List<SSF_Product> GetNeedSSF_ProductList(string where, string order)
        {
            // No spaces or keywords are added here. So where must be empty or begin with " where",
            // and order must begin with " order by", each with its own leading space.
            return Read("SELECT * FROM ProductView" + where + order);
        }

        /// <summary>
        /// 给定的整条查询语句，取结果数
        /// </summary>
        public static int GetProductCnt(string sqlAll)
        {
            // The statement must return the number in its first column.
            return DBHelper.GetScalar(sqlAll);
        }

        /// <summary>
        /// 给定的整条查询语句，内存分页，每页14条，currentpage从0开始
        /// </summary>
        public static PagedDataSource GetProductsAdd(string sql, int currentpage)
        {
            return Paged(sql, currentpage);
        }

        #endregion

        #region 商品集合

        public static IList<SSF_Product> GetAllSSF_Products()
        {
            // Returns every product, including those off the rack or in the recycle bin.
            return Read("SELECT * FROM SSF_Product");
        }

        /// <summary>
        /// 导出淘宝格式用的全部商品
        /// </summary>
        public static IList<SSF_Product> GetProductListByExcel()
        {
            return Read("SELECT * FROM SSF_Product ORDER BY Id");
        }

        /// <summary>
        /// 根据类别编号获得产品（包括新类别和旧类别）
        /// </summary>
        public static IList<SSF_Product> GetSSF_ProductsByClassId(int classid)
        {
            // OtherClassId is a text column, so the id is passed as text and only an exact match
            // such as "12" hits. A value like "12,15" in that column does not match.
            return Read("SELECT * FROM SSF_Product WHERE ClassId = @ClassId OR OtherClassId = @OtherClassId",
                new SqlParameter("@ClassId", classid), new SqlParameter("@OtherClassId", classid.ToString()));
        }

        /// <summary>
        /// 分类下的商品（移动商品、下拉选择用）
        /// </summary>
        public static IList<SSF_Product> GetSSF_ProductsByYiDongClassId(int classid)
        {
            return Read("SELECT * FROM SSF_Product WHERE ClassId = @ClassId ORDER BY OrderId DESC", new SqlParameter("@ClassId", classid));
        }

        /// <summary>
        /// 根据分类查询在架产品前几个，按排序号
        /// </summary>
        public static IList<SSF_Product> GetSSF_ProductsByClassIdOrder(int classid, int top)
        {
            // TOP takes its count as a parameter, so a top of 0 returns no rows.
            return Read("SELECT TOP (@Top) * FROM SSF_Product WHERE ClassId = @ClassId AND OnRack = 1 ORDER BY OrderId DESC",
                new SqlParameter("@Top", top), new SqlParameter("@ClassId", classid));
        }

        /// <summary>
        /// 分类列表（逗号分隔的分类Id）下的在架商品
        /// </summary>
        public static IList<SSF_Product> GetProductByClassId(string classlist)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // IdList fills values while building the string, so the array is taken only after the
            // statement text is complete.
            return Read("SELECT * FROM SSF_Product WHERE OnRack = 1 AND ClassId IN (" + IdList(classlist, false, values) + ") ORDER BY OrderId DESC", values.ToArray());
        }

        /// <summary>
        /// 按商品销量获取在架商品
        /// </summary>
        public static IList<SSF_Product> GetProductsBysellnum()
        {
            return Read("SELECT * FROM SSF_Product WHERE OnRack = 1 ORDER BY SellNum DESC");
        }

        /// <summary>
        /// 销售排行：销量最高的param个在架商品
        /// </summary>
        public static IList<SSF_Product> GetProductsByCx(int param)
        {
            // Unlike its neighbours, this reads ProductView, so any extra view columns that Read
            // knows (such as Zj, Bili, Chuci) are filled too.
            return Read("SELECT TOP (@Top) * FROM ProductView WHERE OnRack = 1 ORDER BY SellNum DESC", new SqlParameter("@Top", param));
        }

        /// <summary>
        /// 可用积分兑换的在架商品
        /// </summary>
        public static IList<SSF_Product> GetProductByJf()
        {
            return Read("SELECT * FROM SSF_Product WHERE JFOK = 1 AND OnRack = 1 ORDER BY OrderId DESC");
        }

        /// <summary>
        /// 搜索在架商品：名称包含searchName，按desc排序
        /// </summary>
        public static IList<SSF_Product> GetProductByOrder(int desc, string searchName)
        {
            // Only the sort key is concatenated, and it always comes from DescOrder's fixed list.
            // The search text is a parameter wrapped in %…%, so an empty searchName matches every
            // product on the rack whose ProName is not NULL.
            return Read("SELECT * FROM SSF_Product WHERE OnRack = 1 AND ProName LIKE @Name ORDER BY " + DescOrder(desc),
                new SqlParameter("@Name", "%" + searchName + "%"));
        }

        /// <summary>
        /// 搜索在架商品：名称包含searchName，或附加词库(SearchKey)中有关键词sid，按desc排序
        /// </summary>
        public static IList<SSF_Product> GetProductByOrder(int desc, int sid, string searchName)
        {
            // Wrapping SearchKey in commas makes the match whole-item. For example, SearchKey
            // "3,15" becomes ",3,15,", which contains ",15," but not ",5,", so sid 5 does not hit
            // that product.
            return Read("SELECT * FROM SSF_Product WHERE OnRack = 1 AND (ProName LIKE @Name OR ',' + SearchKey + ',' LIKE @Key) ORDER BY " + DescOrder(desc),
                new SqlParameter("@Name", "%" + searchName + "%"), new SqlParameter("@Key", "%," + sid + ",%"));
        }

        /// <summary>
        /// Id在pid（逗号分隔）中的商品
        /// </summary>
        public static IList<SSF_Product> ProductsInId(string pid)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            return Read("SELECT * FROM SSF_Product WHERE Id IN (" + IdList(pid, false, values) + ")", values.ToArray());
        }

        /// <summary>
        /// Id不在pid（逗号分隔）中的商品
        /// </summary>
        public static IList<SSF_Product> ProductsNotInId(string pid)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // An empty pid yields NOT IN (-1), which returns every product.
            return Read("SELECT * FROM SSF_Product WHERE Id NOT IN (" + IdList(pid, false, values) + ")", values.ToArray());
        }

        /// <summary>
        /// 库存警告商品（库存不高于最低库存，不含回收站中的商品）
        /// </summary>
        public static IList<SSF_Product> GetNoStock()
        {
            // OnRack -1 marks the recycle bin. GetAllSSF_ProductsList3 below uses the same stock
            // test without this exclusion.
            return Read("SELECT * FROM SSF_Product WHERE Stocks <= MinStocks AND OnRack <> -1");
        }

        /// <summary>
        /// 使用该单位的商品
        /// </summary>
        public static IList<SSF_Product> GetProductsByDw(int dw)
        {
            return Read("SELECT * FROM SSF_Product WHERE ProDW = @ProDW", new SqlParameter("@ProDW", dw.ToString()));
        }

        /// <summary>
        /// 促销/热销/推荐/新品/滚动商品分页（pageIndex从1开始，每页条数取网站配置PCount）；productCount返回配置的每行图片数Pic
        /// </summary>
        public static List<SSF_Product> GetSSF_NewProductsListBySql(int desc, int To, int pageIndex, out int productCount)
        {
            // Configuration row 1 supplies both the page size (PCount) and the Pic value returned
            // through productCount.
            SSF_Config config = SSF_ConfigService.GetSSF_ConfigById(1);
            productCount = config.Pic;
            // flags[0] is empty, so To = 0 or any value outside 1–5 adds no flag filter. For
            // example, To = 2 gives " and ToHotX=1 and OnRack=1".
            string[] flags = { "", " and IsCx=1", " and ToHotX=1", " and ToGood=1", " and ToNew=1", " and ToHotP=1" };
            string where = (To >= 1 && To <= 5 ? flags[To] : "") + " and OnRack=1";
            // Every filter here is a fixed literal, so an empty parameter list is passed.
            return GetPage("ProductView", where, DescOrder(desc), pageIndex, config.PCount, new List<SqlParameter>());
        }

        #endregion

        #region 后台分页列表（PagedDataSource，每页14条，currentpage从0开始）

        /// <summary>
        /// 分类列表（逗号分隔）下的商品，包括旧类别OtherClassId
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList(int currentpage, string classidlist)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // Both IdList calls fill the same list. For example, ids "3,7" become ClassId IN
            // (@p0,@p1) OR OtherClassId IN (@p2,@p3), where @p2 and @p3 are the texts "3" and "7"
            // for the text column.
            string sql = "SELECT * FROM SSF_Product WHERE ClassId IN (" + IdList(classidlist, false, values) + ") OR OtherClassId IN (" + IdList(classidlist, true, values) + ")";
            return Paged(sql, currentpage, values.ToArray());
        }

        /// <summary>
        /// 在架商品
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList1(int currentpage)
        {
            // The full result is loaded and then cut into 14-row pages by Paged.
            return Paged("SELECT * FROM SSF_Product WHERE OnRack = 1", currentpage);
        }

        /// <summary>
        /// 仓库中的商品
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList2(int currentpage)
        {
            return Paged("SELECT * FROM SSF_Product WHERE OnRack = 0", currentpage);
        }

        /// <summary>
        /// 库存不高于最低库存的商品
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsList3(int currentpage)
        {
            return Paged("SELECT * FROM SSF_Product WHERE Stocks <= MinStocks", currentpage);
        }

        /// <summary>
        /// 分类列表下、上架时间在Stime到Etime之间的商品，按desc排序（见ReportOrder）
        /// </summary>
        public static PagedDataSource GetAllSSF_ProductsListPrice(int currentpage, string classidlist, string desc, string Stime, string Etime)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // "WHERE 1=1" lets ReportWhere's fragments, each starting with " and", be appended
            // even when there are none.
            string sql = "SELECT * FROM SSF_Product WHERE 1=1" + ReportWhere(classidlist, Stime, Etime, values) + " ORDER BY " + ReportOrder(desc);
            return Paged(sql, currentpage, values.ToArray());
        }

        #endregion

        #region 报表（每页30条，页码从1开始）

        /// <summary>
        /// 分类列表下、上架时间在Stime到Etime之间的商品分页，按desc排序（见ReportOrder）
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsListPrices(int currentpage, string desc, string classId, string Stime, string Etime)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // Page size is PageSize (30), and GetPage appends ", Id DESC" after the chosen report
            // order.
            return GetPage("SSF_Product", ReportWhere(classId, Stime, Etime, values), ReportOrder(desc), currentpage, PageSize, values);
        }

        public static int GetAllSSF_ProductsListPricesPageCount(string desc, string classidlist, string Stime, string Etime)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // Uses the same ReportWhere as the page query, so the page count matches the pages
            // when both get the same arguments.
            return PageCount(Count("SSF_Product", ReportWhere(classidlist, Stime, Etime, values), values));
        }

        /// <summary>
        /// 分类列表下、上架时间在bt到et之间的商品的销售金额（商城价×销量）合计
        /// </summary>
        public static decimal GetAllPrice(string classidlist, string bt, string et)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // ISNULL turns the SUM of no rows into 0, so dt.Rows[0][0] always holds a number for
            // Convert.ToDecimal.
            DataTable dt = DBHelper.GetDataSet("SELECT ISNULL(SUM(MainPrice * SellNum), 0) FROM SSF_Product WHERE 1=1" + ReportWhere(classidlist, bt, et, values), values.ToArray());
            return Convert.ToDecimal(dt.Rows[0][0]);
        }

        /// <summary>
        /// 库存报表：分类列表下、编码和名称包含num和proname的商品，按库存升序（desc为"1"时降序）
        /// </summary>
        public static IList<SSF_Product> GetSearchSSF_ProductsList(int currentpage, string classidlist, string num, string proname, string desc)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // A desc of "1" sorts descending; any other value sorts ascending.
            return GetPage("SSF_Product", SearchWhere(classidlist, num, proname, values), desc == "1" ? "Stocks DESC" : "Stocks ASC", currentpage, PageSize, values);
        }

        public static int GetSearchSSF_ProductsListPageCount(string classidlist, string num, string proname, string desc)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            return PageCount(Count("SSF_Product", SearchWhere(classidlist, num, proname, values), values));
        }

        /// <summary>
        /// 商品总数
        /// </summary>
        public static int GetAllCount()
        {
            return DBHelper.GetScalar("SELECT COUNT(*) FROM SSF_Product");
        }

        /// <summary>
        /// 商品使用的类型(HT_Long)，每个后跟逗号
        /// </summary>
        public static string KindGroupCount()
        {
            string kinds = "";
            // GROUP BY yields one row per distinct HT_Long. The NULL group is skipped, and a
            // trailing comma is kept, so the result looks like "A,B,".
            foreach (DataRow dr in DBHelper.GetDataSet("SELECT HT_Long FROM SSF_Product GROUP BY HT_Long", new SqlParameter[0]).Rows)
            {
                if (dr["HT_Long"] != DBNull.Value) kinds += dr["HT_Long"] + ",";
            }
            return kinds;
        }

        #endregion

        #region 后台商品管理条件搜索（ProductView）

        /// <summary>
        /// 条件搜索，返回接在"where 1=1"后的条件（值已写入语句）
        /// SearchOn: ""=回收站外全部, "3"=库存警告, 其他=OnRack的值（1在架, 0仓库, -1回收站）；
        /// SearchHot/New/Good为"1"时分别要求ToHotX/ToNew/ToGood；SearchTj "1"=ToHotP, "3"=有搭配(DPNumber)；
        /// 名称和编码为包含匹配；SearchTimeP/N为上架日期起止（含当天）；classidlist为逗号分隔的分类Id，空为不限
        /// </summary>
        public static string ProListCondition(string SearchOn, string SearchHot, string SearchNew, string SearchGood, string SearchTj,
            string SearchProName, string SearchProNumber, string SearchTimeP, string SearchTimeN, string classidlist)
        {
            // Passing null for values makes Condition write each value into the text as a literal.
            // The returned string therefore works on its own when later appended to a query
            // without parameters, as GetTaoBaoPro and GetPaiPaiPro do.
            return Condition(SearchOn, SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, classidlist, null);
        }

        /// <summary>
        /// 条件搜索商品分页（条件同ProListCondition，页码从1开始，按排序号）
        /// </summary>
        public static IList<SSF_Product> GetProductListByCondition(int currentpage, string SearchOn, string SearchHot, string SearchNew, string SearchGood, string SearchTj,
            string SearchProName, string SearchProNumber, string SearchTimeP, string SearchTimeN, string classidlist)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            // With a list instead of null, the same conditions come out as @p parameters added to
            // values.
            string where = Condition(SearchOn, SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, classidlist, values);
            return GetPage("ProductView", where, "OrderId DESC", currentpage, PageSize, values);
        }

        /// <summary>
        /// 条件搜索总页数
        /// </summary>
        public static int GetPageCount(string SearchOn, string SearchHot, string SearchNew, string SearchGood, string SearchTj,
            string SearchProName, string SearchProNumber, string SearchTimeP, string SearchTimeN, string classidlist)
        {
            // The count is rounded up by PageCount, so 61 matches give 3 pages of 30.
            return PageCount(GetCount(SearchOn, SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, classidlist));
        }

        /// <summary>
        /// 条件搜索商品数
        /// </summary>
        public static int GetCount(string SearchOn, string SearchHot, string SearchNew, string SearchGood, string SearchTj,
            string SearchProName, string SearchProNumber, string SearchTimeP, string SearchTimeN, string classidlist)
        {
            List<SqlParameter> values = new List<SqlParameter>();
            return Count("ProductView", Condition(SearchOn, SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, classidlist, values), values);
        }

        #endregion

        #region 淘宝、拍拍导入导出

        /// <summary>
        /// 淘宝格式导出：condition为ProListCondition给出的条件（接在"where 1=1"后）；chose和path未用
        /// </summary>
        public static DataTable GetTaoBaoPro(int chose, string condition, string path)
        {
            DataTable dt = new DataTable();
            // The column order fixes where each value goes in Rows.Add below, and InsertTaobaos
            // looks these header texts up again on import.
            foreach (string column in "宝贝名称,宝贝类目,宝贝价格,宝贝数量,放入仓库,宝贝描述,新图片,商家编码".Split(','))
                dt.Columns.Add(column);
            foreach (SSF_Product p in Read("SELECT * FROM ProductView WHERE 1=1" + condition + " ORDER BY Id"))
                dt.Rows.Add(p.ProName, "0", p.MainPrice, p.Stocks, p.OnRack == 1 ? "0" : "1", p.ProContent, p.BigPic, p.Number);
            return dt;
        }

        /// <summary>
        /// 拍拍格式导出：condition同上；商品大图复制到path目录，表中只写文件名；chose未用
        /// </summary>
        public static DataTable GetPaiPaiPro(int chose, string condition, string path)
        {
            DataTable dt = new DataTable();
            foreach (string column in "商品名称,商家编码,商品价格,商品数量,是否上架,商品描述,商品图片".Split(','))
                dt.Columns.Add(column);
            foreach (SSF_Product p in Read("SELECT * FROM ProductView WHERE 1=1" + condition + " ORDER BY Id"))
            {
                string pic = "";
                // Only site-relative paths starting with "/" are mapped to disk through the
                // current request; any other BigPic exports an empty picture name.
                string file = p.BigPic.StartsWith("/") ? HttpContext.Current.Server.MapPath(p.BigPic) : "";
                if (file != "" && File.Exists(file))
                {
                    pic = Path.GetFileName(file);
                    // Overwrite is allowed, so a later picture with the same file name replaces an
                    // earlier copy in path.
                    File.Copy(file, Path.Combine(path, pic), true);
                }
                // Here "1" means on the rack, the opposite sense of the Taobao "放入仓库" column.
                dt.Rows.Add(p.ProName, p.Number, p.MainPrice, p.Stocks, p.OnRack == 1 ? "1" : "0", p.ProContent, pic);
            }
            return dt;
        }

        /// <summary>
        /// 淘宝csv商品入库，返回{总数, 成功数, 失败数}；"放入仓库"为1的商品不上架
        /// </summary>
        public static int[] InsertTaobaos(DataTable dt)
        {
            // The lambda sets OnRack per row. "放入仓库" equal to "1" puts the product in the
            // warehouse (0); anything else, including a missing column, puts it on the rack (1).
            return Import(dt, "宝贝名称", "商家编码", "宝贝价格", "宝贝数量", "宝贝描述", "新图片", r => Cell(r, "放入仓库") == "1" ? 0 : 1);
        }

        /// <summary>
        /// 拍拍csv商品入库（列同GetPaiPaiPro），返回{总数, 成功数, 失败数}，文件读不出时返回长度为1的数组；"是否上架"为0的商品不上架；filename未用
        /// </summary>
        public static int[] InsertPaiPais(string file, string filename)
        {
            DataTable dt;
            try
            {
                // Any exception while reading the file ends the import before any row is added.
                dt = ExcelUpload.OpenCSV(file);
            }
            catch
            {
                // The single element is 0, so callers can tell a failed read by the array's length
                // of 1 instead of 3.
                return new int[1];
            }
            return Import(dt, "商品名称", "商家编码", "商品价格", "商品数量", "商品描述", "商品图片", r => Cell(r, "是否上架") == "0" ? 0 : 1);
        }

        /// <summary>
        /// 逐行添加商品，放入BatchUpload所选的分类（它写在响应的"class"cookie里）：没有名称的行算失败；编码为空或已被使用时另取随机编码
        /// </summary>
        private static int[] Import(DataTable dt, string name, string number, string price, string stocks, string content, string pic, Func<DataRow, int> onRack)
        {
            int ok = 0, classId;
            // If the cookie value is missing or not a number, TryParse leaves classId at 0.
            int.TryParse(HttpContext.Current.Response.Cookies["class"].Values["classId"], out classId);
            foreach (DataRow r in dt.Rows)
            {
                SSF_Product p = new SSF_Product();
                p.ProName = Cell(r, name);
                // A row without a name is skipped, so it lands in the failure count of the result.
                if (p.ProName == "") continue;
                p.ClassId = classId;
                p.Number = Cell(r, number);
                // Each pass queries the database, and new random codes are drawn until one is
                // found that no product uses.
                while (p.Number == "" || GetSSF_ProductByNumber(p.Number) != null)
                    p.Number = ExcelUpload.Random();
                decimal mainPrice;
                // A price that fails to parse becomes 0, and the same value fills both MainPrice
                // and MartPrice.
                decimal.TryParse(Cell(r, price), out mainPrice);
                p.MainPrice = p.MartPrice = mainPrice;
                long stock;
                long.TryParse(Cell(r, stocks), out stock);
                p.Stocks = stock;
                p.ProContent = Cell(r, content);
                // The single picture cell fills the small picture, the big picture and FY_Big.
                p.BigPic = p.SmallPic = p.FY_Big = Cell(r, pic);
                p.OnRack = onRack(r);
                // The maximum is reread for each row after the previous insert, so if the current
                // maximum is 40, successive rows get 41, 42, and so on.
                p.OrderId = GetMaxOrderId() + 1;
                if (AddSSF_Product(p) != null) ok++;
            }
            // For example, 10 rows with 2 lacking names and 8 inserted gives {10, 8, 2}.
            return new int[] { dt.Rows.Count, ok, dt.Rows.Count - ok };
        }

        /// <summary>
        /// 单元格文本（去掉空白和引号），没有该列时为空串
        /// </summary>
        private static string Cell(DataRow r, string column)
        {
            // Spaces, then quotes, then spaces again are stripped, so a cell holding  "abc"  with
            // surrounding spaces becomes abc.
            return r.Table.Columns.Contains(column) && r[column] != DBNull.Value ? r[column].ToString().Trim().Trim('"').Trim() : "";
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 商品对象的全部列参数，外加@Id
        /// </summary>
        private static SqlParameter[] Parameters(SSF_Product p)
        {
            // The INSERT and UPDATE texts reference only @Id and the names in Columns. The
            // promotion fields (IsCx to CxDes) appear here but are not in Columns.
            return new SqlParameter[] {
                new SqlParameter("@Id", p.Id),
                new SqlParameter("@ProName", p.ProName),
                new SqlParameter("@Number", p.Number),
                new SqlParameter("@OrderId", p.OrderId),
                new SqlParameter("@MainPrice", p.MainPrice),
                new SqlParameter("@MartPrice", p.MartPrice),
                new SqlParameter("@ProContent", p.ProContent),
                new SqlParameter("@ProSContent", p.ProSContent),
                new SqlParameter("@ProKg", p.ProKg),
                new SqlParameter("@ProDW", p.ProDW),
                new SqlParameter("@Stocks", p.Stocks),
                new SqlParameter("@MinStocks", p.MinStocks),
                new SqlParameter("@OnRack", p.OnRack),
                new SqlParameter("@SellNum", p.SellNum),
                new SqlParameter("@SeeNum", p.SeeNum),
                new SqlParameter("@AddDate", p.AddDate),
                new SqlParameter("@ClassId", p.ClassId),
                new SqlParameter("@ClassKeyword", p.ClassKeyword),
                new SqlParameter("@OtherClassId", p.OtherClassId),
                new SqlParameter("@SmallPic", p.SmallPic),
                new SqlParameter("@BigPic", p.BigPic),
                new SqlParameter("@BrandId", p.BrandId),
                new SqlParameter("@BrandKeyword", p.BrandKeyword),
                new SqlParameter("@ToHotX", p.ToHotX),
                new SqlParameter("@ToGood", p.ToGood),
                new SqlParameter("@ToNew", p.ToNew),
                new SqlParameter("@ToHotP", p.ToHotP),
                new SqlParameter("@JFOK", p.JFOK),
                new SqlParameter("@JFNum", p.JFNum),
                new SqlParameter("@Trait", p.Trait),
                new SqlParameter("@Keyword", p.Keyword),
                new SqlParameter("@Description", p.Description),
                new SqlParameter("@FY_Big", p.FY_Big),
                new SqlParameter("@FY_Small", p.FY_Small),
                new SqlParameter("@HT_Long", p.HT_Long),
                new SqlParameter("@TagId", p.TagId),
                new SqlParameter("@QC", p.QC),
                new SqlParameter("@ZT", p.ZT),
                new SqlParameter("@DPNumber", p.DPNumber),
                new SqlParameter("@DPPrice", p.DPPrice),
                new SqlParameter("@Oc", p.Oc),
                new SqlParameter("@Ocl", p.Ocl),
                new SqlParameter("@MutualityPro", p.MutualityPro),
                new SqlParameter("@IsSetStocks", p.IsSetStocks),
                new SqlParameter("@IsCx", p.IsCx),
                new SqlParameter("@CxBegDate", p.CxBegDate),
                new SqlParameter("@CxEndDate", p.CxEndDate),
                new SqlParameter("@CxPrice", p.CxPrice),
                new SqlParameter("@CxDes", p.CxDes),
                new SqlParameter("@MemberPriceOrDiscount", p.MemberPriceOrDiscount),
                new SqlParameter("@SearchKey", p.SearchKey),
                new SqlParameter("@SellNumF", p.SellNumF),
                new SqlParameter("@SeeNumF", p.SeeNumF)
            };
        }

        /// <summary>
        /// 执行查询，每行一个商品；只填结果中有的列，所以只选部分列的语句也可以用
        /// </summary>
        private static List<SSF_Product> Read(string sql, params SqlParameter[] values)
        {
            // Read serves both whole-row and partial SELECTs because every assignment is guarded
            // by Has.
            List<SSF_Product> list = new List<SSF_Product>();
            foreach (DataRow dr in DBHelper.GetDataSet(sql, values).Rows)
            {
                SSF_Product p = new SSF_Product();
                // Each cast is an unboxing, so every column must arrive with the matching SQL type
                // (int, bigint for Stocks, decimal for prices, datetime for dates), or an
                // InvalidCastException ends the read.
                if (Has(dr, "Id")) p.Id = (int)dr["Id"];
                if (Has(dr, "ProName")) p.ProName = (string)dr["ProName"];
                if (Has(dr, "Number")) p.Number = (string)dr["Number"];
                if (Has(dr, "OrderId")) p.OrderId = (int)dr["OrderId"];
                if (Has(dr, "MainPrice")) p.MainPrice = (decimal)dr["MainPrice"];
                if (Has(dr, "MartPrice")) p.MartPrice = (decimal)dr["MartPrice"];
                if (Has(dr, "ProContent")) p.ProContent = (string)dr["ProContent"];
                if (Has(dr, "ProSContent")) p.ProSContent = (string)dr["ProSContent"];
                if (Has(dr, "ProKg")) p.ProKg = (decimal)dr["ProKg"];
                if (Has(dr, "ProDW")) p.ProDW = (string)dr["ProDW"];
                if (Has(dr, "Stocks")) p.Stocks = (long)dr["Stocks"];
                if (Has(dr, "MinStocks")) p.MinStocks = (int)dr["MinStocks"];
                if (Has(dr, "OnRack")) p.OnRack = (int)dr["OnRack"];
                if (Has(dr, "SellNum")) p.SellNum = (int)dr["SellNum"];
                if (Has(dr, "SeeNum")) p.SeeNum = (int)dr["SeeNum"];
                if (Has(dr, "AddDate")) p.AddDate = (DateTime)dr["AddDate"];
                if (Has(dr, "ClassId")) p.ClassId = (int)dr["ClassId"];
                if (Has(dr, "ClassKeyword")) p.ClassKeyword = (string)dr["ClassKeyword"];
                if (Has(dr, "OtherClassId")) p.OtherClassId = (string)dr["OtherClassId"];
                if (Has(dr, "SmallPic")) p.SmallPic = (string)dr["SmallPic"];
                if (Has(dr, "BigPic")) p.BigPic = (string)dr["BigPic"];
                if (Has(dr, "BrandId")) p.BrandId = (int)dr["BrandId"];
                if (Has(dr, "BrandKeyword")) p.BrandKeyword = (string)dr["BrandKeyword"];
                if (Has(dr, "ToHotX")) p.ToHotX = (int)dr["ToHotX"];
                if (Has(dr, "ToGood")) p.ToGood = (int)dr["ToGood"];
                if (Has(dr, "ToNew")) p.ToNew = (int)dr["ToNew"];
                if (Has(dr, "ToHotP")) p.ToHotP = (int)dr["ToHotP"];
                if (Has(dr, "JFOK")) p.JFOK = (int)dr["JFOK"];
                if (Has(dr, "JFNum")) p.JFNum = (int)dr["JFNum"];
                if (Has(dr, "Trait")) p.Trait = (string)dr["Trait"];
                if (Has(dr, "Keyword")) p.Keyword = (string)dr["Keyword"];
                if (Has(dr, "Description")) p.Description = (string)dr["Description"];
                if (Has(dr, "FY_Big")) p.FY_Big = (string)dr["FY_Big"];
                if (Has(dr, "FY_Small")) p.FY_Small = (string)dr["FY_Small"];
                if (Has(dr, "HT_Long")) p.HT_Long = (string)dr["HT_Long"];
                if (Has(dr, "TagId")) p.TagId = (string)dr["TagId"];
                if (Has(dr, "QC")) p.QC = (string)dr["QC"];
                if (Has(dr, "ZT")) p.ZT = (string)dr["ZT"];
                if (Has(dr, "DPNumber")) p.DPNumber = (string)dr["DPNumber"];
                if (Has(dr, "DPPrice")) p.DPPrice = (string)dr["DPPrice"];
                if (Has(dr, "Oc")) p.Oc = (string)dr["Oc"];
                if (Has(dr, "Ocl")) p.Ocl = (string)dr["Ocl"];
                if (Has(dr, "MutualityPro")) p.MutualityPro = (string)dr["MutualityPro"];
                if (Has(dr, "IsSetStocks")) p.IsSetStocks = (int)dr["IsSetStocks"];
                if (Has(dr, "IsCx")) p.IsCx = (int)dr["IsCx"];
                if (Has(dr, "CxBegDate")) p.CxBegDate = (DateTime)dr["CxBegDate"];
                if (Has(dr, "CxEndDate")) p.CxEndDate = (DateTime)dr["CxEndDate"];
                if (Has(dr, "CxPrice")) p.CxPrice = (decimal)dr["CxPrice"];
                if (Has(dr, "CxDes")) p.CxDes = (string)dr["CxDes"];
                if (Has(dr, "MemberPriceOrDiscount")) p.MemberPriceOrDiscount = (int)dr["MemberPriceOrDiscount"];
                if (Has(dr, "SearchKey")) p.SearchKey = (string)dr["SearchKey"];
                if (Has(dr, "SellNumF")) p.SellNumF = (int)dr["SellNumF"];
                if (Has(dr, "SeeNumF")) p.SeeNumF = (int)dr["SeeNumF"];
                // Zj, Bili and Chuci are not SSF_Product columns in Columns; they are set only
                // when a query or view returns them.
                if (Has(dr, "Zj")) p.Zj = (decimal)dr["Zj"];
                if (Has(dr, "Bili")) p.Bili = (decimal)dr["Bili"];
                if (Has(dr, "Chuci")) p.Chuci = (int)dr["Chuci"];
                list.Add(p);
            }
            return list;
        }

        /// <summary>
        /// 结果中有该列且值不为NULL
        /// </summary>
        private static bool Has(DataRow dr, string column)
        {
            // A NULL or absent column leaves the property at its default value.
            return dr.Table.Columns.Contains(column) && dr[column] != DBNull.Value;
        }

        /// <summary>
        /// 整条语句的结果放进内存分页，每页14条，currentpage从0开始
        /// </summary>
        private static PagedDataSource Paged(string sql, int currentpage, params SqlParameter[] values)
        {
            PagedDataSource pg = new PagedDataSource();
            // The whole result is loaded before paging, so currentpage 2 shows the 29th to 42nd
            // rows.
            pg.DataSource = DBHelper.GetDataSet(sql, values).DefaultView;
            pg.AllowPaging = true;
            pg.PageSize = 14;
            pg.CurrentPageIndex = currentpage;
            return pg;
        }

        /// <summary>
        /// 第page页（从1开始）：table中满足where（接在"where 1=1"后）的行，按order再按Id降序
        /// </summary>
        private static List<SSF_Product> GetPage(string table, string where, string order, int page, int size, List<SqlParameter> values)
        {
            // A page below 1 is treated as page 1.
            if (page < 1) page = 1;
            // Appending Id DESC makes the order total, so rows with equal sort keys keep a stable
            // position across pages.
            order += ", Id DESC";
            string sql;
            if (DBHelper.sqledition == "2005")
            {
                // With sqledition "2005", ROW_NUMBER is used; page 3 of 30 keeps row_number 61
                // through 90.
                sql = string.Format("select * from (select *,row_number() over(order by {0}) as row_number from {1} where 1=1{2}) as d where row_number between {3} and {4} order by row_number",
                    order, table, where, (page - 1) * size + 1, page * size);
            }
            else
            {
                // Otherwise, page 3 of 30 takes the top 30 rows whose Id is not among the first 60
                // in the same order, which relies on Id being unique. The where text appears twice
                // but names the same parameters, so one values array serves both.
                sql = string.Format("select top {0} * from {1} where 1=1{2} and Id not in (select top {3} Id from {1} where 1=1{2} order by {4}) order by {4}",
                    size, table, where, (page - 1) * size, order);
            }
            return Read(sql, values.ToArray());
        }

        private static int Count(string table, string where, List<SqlParameter> values)
        {
            // where must be empty or start with " and" because it follows WHERE 1=1.
            return DBHelper.GetScalar("SELECT COUNT(*) FROM " + table + " WHERE 1=1" + where, values.ToArray());
        }

        private static int PageCount(int count)
        {
            // This is integer division rounded up: 0 gives 0 pages, 30 gives 1, and 31 gives 2.
            return (count + PageSize - 1) / PageSize;
        }

        /// <summary>
        /// 前台排序：1销量, 2价格从高到低, 3价格从低到高, 4点击量, 5上架时间从早到晚, 其他上架时间从晚到早
        /// </summary>
        private static string DescOrder(int desc)
        {
            string[] orders = { "AddDate DESC", "SellNum DESC", "MainPrice DESC", "MainPrice ASC", "SeeNum DESC", "AddDate ASC" };
            // orders[0] is both the value for no valid choice and the fallback, so desc 0, 6 or -1
            // all sort newest first.
            return desc >= 1 && desc <= 5 ? orders[desc] : orders[0];
        }

        /// <summary>
        /// 报表排序：0/1库存升/降, 2/3价格升/降, 4/5销量升/降, 6/7点击量升/降，其他按销量降序
        /// </summary>
        private static string ReportOrder(string desc)
        {
            string[] orders = { "Stocks ASC", "Stocks DESC", "MainPrice ASC", "MainPrice DESC", "SellNum ASC", "SellNum DESC", "SeeNum ASC", "SeeNum DESC" };
            int i;
            // A non-numeric or out-of-range desc, such as "" or "9", falls back to SellNum DESC.
            return int.TryParse(desc, out i) && i >= 0 && i < orders.Length ? orders[i] : "SellNum DESC";
        }

        /// <summary>
        /// 报表条件：分类列表（空为不限）和上架日期起止（含当天，空为不限）
        /// </summary>
        private static string ReportWhere(string classidlist, string bt, string et, List<SqlParameter> values)
        {
            // An empty classidlist adds no class filter. Any other text goes through IdList, which
            // throws if an item is not an integer.
            string where = classidlist == "" ? "" : " and ClassId in (" + IdList(classidlist, false, values) + ")";
            if (bt != "") where += " and AddDate >= " + Value(bt, values);
            // Comparing against the day after et includes every time on the end day itself.
            if (et != "") where += " and AddDate < dateadd(day, 1, " + Value(et, values) + ")";
            return where;
        }

        /// <summary>
        /// 库存报表条件：分类列表（空为不限），编码、名称包含匹配
        /// </summary>
        private static string SearchWhere(string classidlist, string num, string proname, List<SqlParameter> values)
        {
            string where = classidlist == "" ? "" : " and ClassId in (" + IdList(classidlist, false, values) + ")";
            // The patterns are parameters, but any % or _ inside num or proname still acts as a
            // LIKE wildcard.
            if (num != "") where += " and Number like " + Value("%" + num + "%", values);
            if (proname != "") where += " and ProName like " + Value("%" + proname + "%", values);
            return where;
        }

        /// <summary>
        /// 后台条件搜索，说明见ProListCondition；values为null时值写入语句，否则作为参数加入values
        /// </summary>
        private static string Condition(string on, string hot, string isNew, string good, string tj, string name, string number,
            string timeP, string timeN, string classidlist, List<SqlParameter> values)
        {
            StringBuilder sql = new StringBuilder();
            // on "" excludes the recycle bin, and "3" also requires low stock. Any other text goes
            // through Convert.ToInt32, which throws on input such as "x".
            if (on == "")
                sql.Append(" and OnRack<>-1");
            else if (on == "3")
                sql.Append(" and OnRack<>-1 and Stocks<=MinStocks");
            else
                sql.Append(" and OnRack=" + Value(Convert.ToInt32(on), values));
            if (hot == "1") sql.Append(" and ToHotX=1");
            if (isNew == "1") sql.Append(" and ToNew=1");
            if (good == "1") sql.Append(" and ToGood=1");
            if (tj == "1") sql.Append(" and ToHotP=1");
            else if (tj == "3") sql.Append(" and DPNumber<>''");
            if (name != "") sql.Append(" and ProName like " + Value("%" + name + "%", values));
            if (number != "") sql.Append(" and Number like " + Value("%" + number + "%", values));
            if (timeP != "") sql.Append(" and AddDate>=" + Value(timeP, values));
            // Same end-of-day rule as in ReportWhere.
            if (timeN != "") sql.Append(" and AddDate<dateadd(day,1," + Value(timeN, values) + ")");
            if (classidlist != "") sql.Append(" and ClassId in (" + IdList(classidlist, false, values) + ")");
            return sql.ToString();
        }

        /// <summary>
        /// values不为null时加一个参数并返回参数名；为null时返回值本身的Sql写法（字符串加引号、单引号双写）
        /// </summary>
        private static string Value(object value, List<SqlParameter> values)
        {
            // With no list, a string is quoted with single quotes doubled (it's becomes 'it''s'),
            // and any other value is written with ToString.
            if (values == null)
                return value is string ? "'" + ((string)value).Replace("'", "''") + "'" : value.ToString();
            // Names follow the list's length, so @p0, @p1, … stay unique as long as every fragment
            // of one statement uses the same list.
            string name = "@p" + values.Count;
            values.Add(new SqlParameter(name, value));
            return name;
        }

        /// <summary>
        /// 逗号分隔的Id（可带单引号）转成IN列表，每个Id先转成整数；asText时按字符串比较；没有Id时为-1（不匹配任何行）
        /// </summary>
        private static string IdList(string list, bool asText, List<SqlParameter> values)
        {
            List<string> items = new List<string>();
            foreach (string part in (list ?? "").Split(','))
            {
                // For example, "3, '7',,9" gives the items 3, 7 and 9, with empty pieces dropped.
                string item = part.Trim().Trim('\'').Trim();
                if (item == "") continue;
                // A non-integer item throws FormatException, so only integer forms reach the
                // statement, even on the literal path.
                int id = Convert.ToInt32(item);
                // asText passes the id as a string such as "7", for comparison with a text column.
                items.Add(Value(asText ? (object)id.ToString() : id, values));
            }
            // With no ids the list becomes -1 (or '-1' as text), which keeps IN () valid SQL.
            return items.Count == 0 ? (asText ? "'-1'" : "-1") : string.Join(",", items.ToArray());
        }

        #endregion
    }
}
