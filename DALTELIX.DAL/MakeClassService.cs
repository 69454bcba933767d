/*
 * Builds SELECT statements against ProClassView, ProductView and SSF_Brand and passes the text to
 * the matching service class, which turns rows into model objects. Product listings first turn a
 * ClassId into an IN list with MakePublicService.GetDownCLassList, then differ only in their ORDER
 * BY and, for the two-argument overloads, an extra BrandId filter. Comma-separated id lists from
 * callers go through ToIdList, which re-formats each piece as a parsed integer before it is placed
 * in the query. One method reads ProductView through DBHelper itself and fills only a handful of
 * product fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 产品分类相关业务逻辑处理
    /// </summary>
    public static class MakeClassService
    {
        #region 用于显示表格的索引分类(分类给逻辑分离开)
        /// <summary>
        /// 取出产品分类表的数据
        /// </summary>
        public static IList<SSF_ProClass> GetAllSSF_ProClassList()
        {
            // Categories come back in ascending OrderId order; row mapping is left to
            // SSF_ProClassService.GetSSF_ProClassesBySql.
            string strWhere = "SELECT * FROM ProClassView order by OrderId asc";
            return SSF_ProClassService.GetSSF_ProClassesBySql(strWhere);
        }
        /// <summary>
        /// 取出产品分类表的指定记录
        /// </summary>
        public static IList<SSF_ProClass> GetAllSSF_ProClassListByList(string list)
        {
            // The caller's list is normalized by ToIdList before it is put inside IN (...).
            string strWhere = "SELECT * FROM ProClassView where id in (" + ToIdList(list) + ") order by OrderId asc";
            return SSF_ProClassService.GetSSF_ProClassesBySql(strWhere);
        }

        /// <summary>
        /// 将逗号分隔的编号列表转换为整数列表
        /// </summary>
        private static string ToIdList(string ids)
        {
            // Each comma-separated piece is trimmed, empty pieces are dropped, and the rest are
            // parsed and re-printed with the invariant culture; for example " 3, 012,,5 " becomes
            // "3,12,5".
            List<string> parts = new List<string>();
            // A null list gives an empty string, as does a list made only of commas or spaces.
            if (ids == null)
                return "";
            foreach (string item in ids.Split(','))
            {
                string s = item.Trim();
                // int.Parse throws FormatException for a piece that is not an integer and
                // OverflowException for one outside the Int32 range, so one bad id fails the whole
                // call.
                if (s.Length > 0)
                    parts.Add(int.Parse(s, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            return string.Join(",", parts.ToArray());
        }
        #endregion

        #region 用于显示table的列表(分类给逻辑分离开)

        /// <summary>
        /// 取出产品表的数据
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_Products(string ClassId)
        {
            string classIdListJointStr = "";
            // The second argument "0" is passed unchanged by every listing here; the returned
            // string is spliced into IN (...), so it must already be comma-separated SQL values.
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            // Newest products first; this builds the same statement as
            // GetAllSSF_ProductsByTimeDesc(ClassId).
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") Order by AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据(按上架时间有近及远排序)
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsByTimeDesc(string ClassId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") Order by AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据(按上架时间有远及近排序)
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsByTimeAsc(string ClassId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            // Oldest products first.
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") Order by AddDate asc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据(按产品价格由高到低排列)
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsByPriceDesc(string ClassId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            // AddDate descending breaks ties, so products with equal MainPrice appear newest
            // first; the sales and views sorts below use the same tie-breaker.
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") Order by MainPrice desc, AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据(按产品价格由低到高排列)
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsByPriceAsc(string ClassId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") Order by MainPrice asc, AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据(按产品销量由高到低排列)
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsBySellNumDesc(string ClassId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            // Best sellers first.
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") Order by SellNum desc, AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据(按产品浏览量由高到低排列)
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsBySeeNumDesc(string ClassId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            // Most viewed first.
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") Order by SeeNum desc, AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_Products(string ClassId, string BrandId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            // Convert.ToInt32 turns the BrandId string into a number before it enters the SQL; a
            // null BrandId becomes 0 and a non-numeric one throws FormatException.
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") and BrandId=" + Convert.ToInt32(BrandId) + " Order by AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据(带有按多少时间排序情况)
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsByTimeDesc(string ClassId, string BrandId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            // Same statement as the two-argument GetAllSSF_Products.
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") and BrandId=" + Convert.ToInt32(BrandId) + " Order by AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据(按时间排序升序)
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsByTimeAsc(string ClassId, string BrandId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") and BrandId=" + Convert.ToInt32(BrandId) + " Order by AddDate asc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据（按售价排序）
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsByPriceDesc(string ClassId, string BrandId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") and BrandId=" + Convert.ToInt32(BrandId) + " Order by MainPrice desc, AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据（按售价升序）
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsByPriceAsc(string ClassId, string BrandId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") and BrandId=" + Convert.ToInt32(BrandId) + " Order by MainPrice asc, AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据（按销量排序）
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsBySellNumDesc(string ClassId, string BrandId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") and BrandId=" + Convert.ToInt32(BrandId) + " Order by SellNum desc, AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出产品表的数据（按浏览量排序)
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsBySeeNumDesc(string ClassId, string BrandId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") and BrandId=" + Convert.ToInt32(BrandId) + " Order by SeeNum desc, AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取品牌
        /// </summary>
        public static IList<SSF_Product> GetAllSSF_ProductsBrand(string ClassId)
        {
            string classIdListJointStr = "";
            classIdListJointStr = MakePublicService.GetDownCLassList(ClassId, "0");
            // This returns products, not brands, using the same statement as
            // GetAllSSF_Products(ClassId).
            string strWhere = "SELECT * FROM ProductView where ClassId in (" + classIdListJointStr + ") Order by AddDate desc";
            return SSF_ProductService.GetSSF_ProductsBySql(strWhere);
        }
        /// <summary>
        /// 取出品牌表的数据
        /// </summary>
        public static IList<SSF_Brand> GetAllSSF_BrandByClass(string BrandIdList)
        {
            // Prefixing "0" makes ToIdList yield at least one id: an empty list becomes IN (0),
            // ",4,9" becomes 0,4,9, and "4,9" becomes "04,9", which parses to 4,9.
            string strWhere = "SELECT * FROM SSF_Brand where Id in (" + ToIdList("0" + BrandIdList) + ")";
            return SSF_BrandService.GetSSF_BrandsBySql(strWhere);
        }
        #endregion
        /// <summary>
        /// 取出列表最新产品的前$count$条数据
        /// </summary>
        public static IList<SSF_Product> GetCLassNewProductList(string ClassId,int count)
        {
            // Unlike the listings above, this matches ClassId exactly through a parameter rather
            // than through GetDownCLassList, and returns at most count rows.
            List<SSF_Product> list = new List<SSF_Product>();

            // Rows with the highest ToNew value come first, with the newest AddDate breaking ties;
            // a count of 0 returns an empty list.
            string sql = "select top " + count + " * from ProductView  where ClassId = @ClassId"
                    + " order by ToNew desc, AddDate desc";
            try
            {
                System.Data.DataTable dataTable = DBHelper.GetDataSet(sql, new SqlParameter("@ClassId", ClassId));
                if (dataTable.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dataRow in dataTable.Rows)
                    {
                        SSF_Product s = new SSF_Product();

                        // Only these six fields are set, so every other SSF_Product property keeps
                        // its default; the numeric conversions throw if Id, SellNum, MainPrice or
                        // MartPrice is NULL, while NULL text columns become empty strings.
                        s.ProName = dataRow["ProName"].ToString();
                        s.Id = System.Convert.ToInt32(dataRow["Id"]);
                        s.SellNum = System.Convert.ToInt32(dataRow["SellNum"].ToString());
                        s.MainPrice = System.Convert.ToDecimal(dataRow["MainPrice"]);
                        s.MartPrice = System.Convert.ToDecimal(dataRow["MartPrice"]);
                        s.SmallPic = dataRow["SmallPic"].ToString();
                        list.Add(s);
                    }
                }
                return list;
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// 取出品牌关系表的数据
        /// </summary>
        public static IList<SSF_Brand> GetAllBrandByClass(string BrandIdList)
        {
            // An empty string returns an empty list without querying the database.
            if (BrandIdList == "")
            { IList<SSF_Brand> List1 = new System.Collections.Generic.List<DALTELIX.Models.SSF_Brand>(); return List1; }
            else
            {
                // A single trailing comma is removed, e.g. "4,9," becomes "4,9" before ToIdList
                // formats it.
                if (BrandIdList.Substring(BrandIdList.Length - 1, 1) == ",")//去掉逗号
                {
                    BrandIdList = BrandIdList.Substring(0, BrandIdList.Length - 1);
                }
                string strWhere = "SELECT * FROM SSF_Brand where Id in (" + ToIdList(BrandIdList) + ")";
                // Row mapping is left to SSF_BrandService.GetSSF_BrandsBySql; no ORDER BY is
                // given, so brands come back in whatever order the database returns.
                return SSF_BrandService.GetSSF_BrandsBySql(strWhere);
            }

        }
    }
}
