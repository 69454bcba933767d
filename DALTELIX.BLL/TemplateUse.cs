/*
 * Serves storefront pages. Most methods pass their arguments straight to MakeDefaultService,
 * MakePublicService, MakeClassService or a manager; the rest build SQL text or breadcrumb HTML
 * themselves. The category listing runs GetAllSSF_Products. It takes sort, brand, price and class
 * clauses from GetRequirement and turns the underscore-separated attribute and standard id strings
 * into subqueries through GetClassOtherUrlList. It then counts the matches into proCounts, clamps
 * the page against GetTotalPage, fetches one page and lets GetProStandatChooies overlay prices.
 * GetProBrandListBySql also writes proCounts, so a pager must read it after its own listing call
 * and before the next one on that thread. GetMapPath walks a class's Begl parents to build a trail
 * of links that starts at the home page, and its link form follows the IsHtml flag of config
 * record 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALTELIX.Models;
using DALTELIX.DAL;
using System.Data.SqlClient;
using System.Collections;
using DALTELIX.BLL;
using System.Drawing.Imaging;
namespace DALTELIX.BLL
{
    /// <summary>
    /// Storefront helpers for the product list, breadcrumb, review and promotion pages. Several
    /// methods build SQL text and then read or write the per-thread static proCounts.
    /// </summary>
    public static class TemplateUse
    {
        /// <summary>
        /// 商品类别二级
        /// </summary>
        public static System.Collections.Generic.List<DALTELIX.Models.SSF_ProClass> GetProSecondClasslList(int id)
        {
            // The `as` cast gives null, not an exception, when the manager's result is not a
            // List<SSF_ProClass>, so callers must allow for null.
            return SSF_ProClassManager.GetFirSSF_ProClass(id) as System.Collections.Generic.List<SSF_ProClass>;
        }

        //发现首页前6个中的较热的产品Hot
        public static IList<DALTELIX.Models.SSF_Product> GetToDifProList(int count, string Type)
        {
            // Passes count and Type through unchanged; which products count as hot, and how many
            // are returned, is decided in MakeDefaultService.
            return MakeDefaultService.GetToDifProList(count, Type);
        }
        public static IList<DALTELIX.Models.SSF_DefaultFlash> GetBigPicList()
        {
            return MakeDefaultService.GetBigPicList();
        }
        public static IList<DALTELIX.Models.SSF_Product> GetGgList()
        {
            return MakeDefaultService.GetGgList();
        }
        public static IList<DALTELIX.Models.SSF_New> GetBulletinList()
        {
            return MakeDefaultService.GetBulletinList();
        }
        public static IList<DALTELIX.Models.SSF_Bulletin> GetBulletinListdj(string memberLevelId)
        {
            return MakeDefaultService.GetBulletinListdj(memberLevelId);
        }
        /// <summary>
        /// Returns true when the trimmed a equals any '|'-separated part of b, and false otherwise.
        /// For example, a " 3 " against "1|3|5" gives true. The parts themselves are not trimmed,
        /// so "1| 3" gives false because " 3" is not "3".
        /// </summary>
        public static bool GetC(string a, string b)
        {
            bool bl = false;
            string[] c = b.Split('|');
            for (int i = 0; i < c.Length; i++)
            {
                if (a.ToString().Trim() == c[i])
                {
                    // The loop does not stop at the first match, but bl is never set back to
                    // false, so one match is enough.
                    bl = true;
                }
            } return bl;
        }
        //新品
        public static IList<DALTELIX.Models.SSF_Product> GetNewList(string Type)
        {
            return MakeDefaultService.GetNewList(Type);
        }
        //母或者子类的新品
        public static IList<DALTELIX.Models.SSF_Product> GetCLassNewList(string ClassId, int type)
        {
            return MakeDefaultService.GetCLassNewList(ClassId, type);
        }
        //母或者子类促销前6的
        public static IList<DALTELIX.Models.SSF_Product> GetCLassSixList(string ClassId, int count)
        {
            return MakeDefaultService.GetCLassSixList(ClassId, count);
        }
        //母或者子类热销
        public static IList<DALTELIX.Models.SSF_Product> GetCLassHotSell(string ClassId, int count)
        {
            return MakeDefaultService.GetCLassHotSell(ClassId, count);
        }
        /// <summary>
        /// 品牌分类列表
        /// </summary>
        public static IList<DALTELIX.Models.SSF_ProClass> GetCLassList(string Id)
        {
            return MakePublicService.GetCLassList(Id);
        }
        //限时抢购的库存>0的查询总数的几个前几
        public static List<SSF_Product> GetXianShiProList(string topValue)
        {
            // The flags passed are 0 and 1, with topValue passed through to
            // MakeDefaultService.GetSearchProList.
            List<SSF_Product> ssfpros = MakeDefaultService.GetSearchProList(0, 1, topValue);
            // When the search finds nothing, the list that GetNewList gives for "ToHotP" is
            // returned instead, so the page shows those products rather than an empty block.
            if (ssfpros.Count == 0)
            {
                ssfpros = MakeDefaultService.GetNewList("ToHotP");
            }
            return ssfpros;
        }

        #region 品牌热销

        /// <summary>
        /// 得到商品的属性值
        /// </summary>
        /// <param name="proClass"></param>
        /// <returns></returns>
        public static string GetClassOtherStr(SSF_ProClass proClass)
        {
            // Returns "" when proClass is null, when its kind has Id 0, or when no attribute list
            // comes back. Otherwise it returns one "_0" for each attribute of the class's kind.
            // These placeholders fill the attribute slots of a static class URL, with 0 meaning no
            // value is chosen.
            IList<SSF_Attribute> ssfAs = null;
            StringBuilder otherClassList = new StringBuilder();

            if (proClass != null)
            {
                // The class is reloaded by Id because only its KindId is needed, and the passed
                // object may not carry it.
                SSF_ProClass currentSSF_ProClass = SSF_ProClassManager.GetSSF_ProClassById(proClass.Id);
                SSF_ProKind currentSSF_ProKind = SSF_ProKindManager.GetSSF_ProKindById(currentSSF_ProClass.KindId);
                if (currentSSF_ProKind.Id != 0)
                {
                    ssfAs = SSF_AttributeManager.GetGetSSF_AttributesByType(currentSSF_ProKind.Id);
                }
            }

            if (ssfAs != null)
            {
                //避免商品价格类型报错误，专门加上的。
                otherClassList = new StringBuilder("_0");
                if (ssfAs.Count > 0)
                {
                    // The loop starts at 1 because the first "_0" is already in the builder. Three
                    // attributes give "_0_0_0". An empty list still gives a single "_0".
                    for (int i = 1; i < ssfAs.Count; i++)
                    {
                        otherClassList.Append("_0");
                    }
                }
            }
            return otherClassList.ToString();
        }
        /// <summary>
        /// 得到分类检索为标准的字符串
        /// </summary>
        /// <returns></returns>
        public static string GetStandStr(SSF_ProClass proClass)
        {
            // Works like GetClassOtherStr(SSF_ProClass), but counts the standards of the class's
            // kind instead of its attributes. Two standards give "_0_0", and a null class or a
            // kind with Id 0 gives "".
            IList<SSF_Standard> ssfAs = null;
            StringBuilder otherClassList = new StringBuilder();

            if (proClass != null)
            {
                SSF_ProClass currentSSF_ProClass = SSF_ProClassManager.GetSSF_ProClassById(proClass.Id);
                SSF_ProKind currentSSF_ProKind = SSF_ProKindManager.GetSSF_ProKindById(currentSSF_ProClass.KindId);
                if (currentSSF_ProKind.Id != 0)
                {
                    ssfAs = SSF_StandardManager.GetSSF_StandardsByType(currentSSF_ProKind.Id);
                }
            }

            if (ssfAs != null)
            {
                //避免商品价格类型报错误，专门加上的。
                otherClassList = new StringBuilder("_0");
                if (ssfAs.Count > 0)
                {
                    for (int i = 1; i < ssfAs.Count; i++)
                    {
                        otherClassList.Append("_0");
                    }
                }
            }
            return otherClassList.ToString();

        }
        #endregion

        #region 根据分类条件，得到品牌
        public static IList<SSF_Brand> GetAllSSF_BrandByClass(string BrandIdList)
        {
            return MakeClassService.GetAllSSF_BrandByClass(BrandIdList);
        }
        #endregion

        #region 获得分页的总页数
        /// <summary>
        /// 获得分页的总页数
        /// </summary>
        /// <param name="totalRecord">总记录数</param>
        /// <param name="showCnt">每页显示记录数</param>
        /// <returns>总页数</returns>
        public static int GetTotalPage(int totalRecord, int showCnt)
        {
            // Ceiling division: 25 records at 10 per page give 3 pages, 20 give 2, and 0 give 0.
            // showCnt must not be 0, so GetAllSSF_Products raises it to 1 before calling.
            int result = 0;
            if (totalRecord % showCnt == 0)
            {
                result = totalRecord / showCnt;
            }
            else
            {
                result = totalRecord / showCnt + 1;
            }
            return result;
        }
        #endregion

        #region 得到条件筛选的SQL语句。
        /// <summary>
        /// 得到条件筛选的SQL语句。
        /// </summary>
        /// <param name="proClass"></param>
        /// <param name="priceBand"></param>
        /// <param name="otherProClass"></param>
        /// <param name="desc"></param>
        /// <param name="brand"></param>
        /// <param name="CId"></param>
        /// <param name="brandwhere"></param>
        /// <param name="otherClasList"></param>
        /// <param name="pricebandRequirement"></param>
        /// <param name="descRequirement"></param>
        public static void GetRequirement(SSF_ProClass proClass, string priceBand, string otherProClass, int desc, SSF_Brand brand, out string CId, out string brandwhere, out string otherClasList, out string pricebandRequirement, out string descRequirement)
        {
            // proClass must not be null, since its Id is read here. CId ends up as a
            // comma-separated id list that is placed inside "ClassId in (...)" and split again for
            // the Oc match in GetAllSSF_Products.
            CId = "";
            //子类不为0获得此类下全部子类的id, 此方法放在这里为了不影响类该变量的影响
            CId = SSF_ProductManager.GetClassList(proClass.Id, proClass.Id.ToString());

            brandwhere = string.Empty;
            // A brand clause is added only for a non-null brand with a non-zero Id, so a brand
            // with Id 0 means any brand.
            if (brand != null)
            {
                if (brand.Id != 0)
                {
                    brandwhere = " and BrandId=" + brand.Id.ToString();
                }
            }

            otherClasList = "";
            pricebandRequirement = string.Empty;
            // 价格区段:"100-200" 为 100 至 200 元,"500-以上" 为 500 元以上
            string[] pbList = priceBand.Split('-');
            decimal minPrice, maxPrice;
            // A band without '-' or with a non-numeric lower bound adds no price clause. "100-200"
            // gives " and MainPrice>=100 and MainPrice<=200". "500-以上" keeps only the lower bound,
            // because its upper part does not parse.
            if (pbList.Length > 1 && decimal.TryParse(pbList[0], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out minPrice))
            {
                // The SQL gets the parsed decimal written back out in invariant form, so "99.50"
                // stays "99.50" whatever culture the server runs under.
                pricebandRequirement = " and MainPrice>=" + minPrice.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (decimal.TryParse(pbList[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out maxPrice))
                {
                    pricebandRequirement += " and MainPrice<=" + maxPrice.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            descRequirement = string.Empty;
            //排序检索
            switch (desc)
            {
                case 1:
                    descRequirement = " Order by SellNumF desc";
                    break;
                case 2:
                    descRequirement = " Order by MainPrice desc";
                    break;
                case 3:
                    descRequirement = " Order by MainPrice asc";
                    break;
                case 4:
                    descRequirement = " Order by SeeNum desc";
                    break;
                case 5:
                    descRequirement = " Order by AddDate asc";
                    break;
                case 6:
                    descRequirement = " Order by AddDate desc";
                    break;
                default:
                    descRequirement = " Order by OrderId";
                    break;
            }
        }
        #endregion


        /// <summary>
        /// An empty classother is replaced by GetClassOtherStr's placeholders. The string is then
        /// split on '_', so "_12_0_7" gives "", "12", "0" and "7". The leading empty item comes
        /// from the opening underscore, and callers skip both "" and "0".
        /// </summary>
        public static IList<string> GetClassOtherUrlList(string classother, SSF_ProClass proClass)
        {
            if (classother == "")
            {
                classother = GetClassOtherStr(proClass);
            }
            IList<string> ssfList = new List<string>();
            string classOtherUrl = classother;
            if (classOtherUrl != "")
            {
                string[] otherStringArray = classOtherUrl.Split('_');
                for (int i = 0; i < otherStringArray.Length; i++)
                {
                    ssfList.Add(otherStringArray[i].ToString());
                }
            }
            return ssfList;
        }

        #region 分类模板，调用得到产品列表列表

        /// <summary>
        /// 得到对应的产品列表人
        /// </summary>
        public static List<SSF_Product> GetAllSSF_Products(SSF_ProClass proClass, string priceBand, string otherProClass, int desc, SSF_Brand brand, int pageIndex, int showCnt)
        {
            // Raising 0 to 1 keeps GetTotalPage and the row_number window from dividing by or
            // multiplying with zero.
            if (showCnt == 0)
            {
                showCnt = 1;
            }

            #region 获得参数
            string CId;
            string brandwhere;
            string otherClasList;
            string pricebandRequirement;
            string descRequirement;
            GetRequirement(proClass, priceBand, otherProClass, desc, brand, out CId, out brandwhere, out otherClasList, out pricebandRequirement, out descRequirement);
            #endregion

            #region 检索最大，最小Id成为一个字符
            StringBuilder sbld = new StringBuilder(" or (");
            // Split always returns at least one element, so the loop runs at least once and the
            // Remove below always finds a trailing "or" to drop.
            if (CId.Split(",".ToCharArray()).Length > 0)
            {
                string[] arrClassIds = CId.Split(",".ToCharArray());
                foreach (string asId in arrClassIds)
                {
                    // oc is wrapped in commas in the view subquery, so '%,5,%' matches the whole
                    // id 5 and not 15 or 25. CId "5,6" gives " or ( Oc like '%,5,%' or Oc like
                    // '%,6,%' ) " once the trailing "or" is removed.
                    sbld.Append(" Oc like '%," + asId + ",%' or");
                }
            }
            sbld.Remove(sbld.Length - 2, 2);
            sbld.Append(") ");
            #endregion

            #region 属性检索
            string otherClasList_oc = "";
            string checkproSql = "";
            int checkindex2 = 0;
            int valueId;
            // Each non-empty, non-zero, integer token adds an OR term, and checkindex2 counts
            // them. The HAVING count(proId)=checkindex2 keeps only products with that many
            // matching value rows. For example, "_3_0_9" gives terms for 3 and 9 and requires 2
            // matching rows.
            if (otherProClass != null)
            {
                IList<string> othersIds = GetClassOtherUrlList(otherProClass, proClass);
                for (int i = 0; i < othersIds.Count; i++)
                {
                    if (othersIds[i] != "")
                    {
                        if (othersIds[i] != "0")
                        {
                            // Non-numeric tokens are dropped here. valueId is only the parse
                            // target, and the token text itself goes into the SQL.
                            if (int.TryParse(othersIds[i], out valueId))
                            {
                                checkindex2++;
                                otherClasList =
                                    "" +
                                    otherClasList + (otherClasList == "" ? "  " : " or ") +
                                    "   AttributeValueId like '%," + othersIds[i] +
                                    ",%'";
                            }
                        }
                    }
                }
                // No usable ids means no attribute subquery at all, so every product passes this
                // filter.
                if (otherClasList != "")
                {
                    otherClasList_oc =
                        " and Id in(select ProId from (select AttributeValueId=','+AttributeValueId+','," +
                        "ProId from SSF_ProAttributeValue) as ssf where " +
                        otherClasList + " group by proId having count(proId)=" +
                        checkindex2 + ")";
                }
                else
                {
                    otherClasList_oc = "";
                }
                checkproSql = otherClasList_oc;
            }
            #endregion

            #region 价格套餐

            string otherClasList_pricep = "";
            // The counter and term list still hold the attribute pass's values, so they are reset
            // before the standard ids are read.
            checkindex2 = 0;
            otherClasList = "";
            string checkproPricebandSql = "";
            if (priceBand != "")
            {
                // priceBand is split on '_' here for standard value ids, while GetRequirement
                // splits the same string on '-' for the MainPrice range, so each reading applies
                // only when the string has its separator.
                IList<string> othersIds = GetClassOtherUrlList(priceBand, proClass);


                for (int i = 0; i < othersIds.Count; i++)
                {
                    if (othersIds[i] != "")
                    {
                        if (othersIds[i] != "0")
                        {
                            if (int.TryParse(othersIds[i], out valueId))
                            {
                                checkindex2++;
                                otherClasList =
                                    "" +
                                    otherClasList + (otherClasList == "" ? "  " : " or ") +
                                    "   StandardValueId like '%," + othersIds[i] +
                                    ",%'";
                            }
                        }
                    }
                }
                if (otherClasList != "")
                {
                    // Works like the attribute subquery, but against SSF_ProStandardValue with
                    // StandardValueId wrapped in commas, and again requires checkindex2 matching
                    // rows for each product.
                    otherClasList_pricep =
                        " and Id in(select ProId from (select StandardValueId=','+StandardValueId+'," +
                        "',ProId from SSF_ProStandardValue) as ssfs where " + otherClasList +
                        " group by proId having count(proId)=" +
                        checkindex2 + ")";
                }
                else
                {
                    otherClasList_pricep = "";
                }
                checkproPricebandSql = otherClasList_pricep;
            }
            #endregion

            #region //得到符合的产品数量
            // Counts on-rack products that pass the attribute and standard subqueries, sit in a
            // CId class or match one through Oc, and meet the brand and price clauses. The sort is
            // left out because it does not change a count.
            string sqlCount =
                                "select count(Id) from (select Id from" +
                                " (select oc=','+oc+',',Id,OnRack,ClassId,BrandId,Ocl,SellNumF,MainPrice,SeeNum,AddDate,OrderId from ProductView) as b where OnRack=1 " +
                                checkproSql + checkproPricebandSql + " and (ClassId in (" + CId + ") " + sbld.ToString() +
                                ") " + brandwhere + " " + pricebandRequirement + ") as a ";

            int recordCount = DBHelper.GetScalar(sqlCount);

            // The count is stored as at least 1, while recordCount itself (possibly 0) drives the
            // page count.
            proCounts = (recordCount == 0 ? 1 : recordCount);

            #endregion  //得到符合的产品数量



            #region 分页
            string otherSql;
            string pageSql;
            string resultSql;
            string standSql;
            #region 设定页数
            //总页数
            int pageCount = GetTotalPage(recordCount, showCnt);

            if (pageIndex < 0)
            {
                pageIndex = 0;
            }
            else
                if (!(pageIndex < pageCount))
                {
                    pageIndex = pageCount - 1;
                }
            if (!(pageCount > 0))
            {
                pageIndex = 0;
            }
            #endregion
            #region 设定sql
            // On this path the page size is proClass.PCount, while the row_number path uses
            // showCnt.
            pageSql =
                "select top " + proClass.PCount +
                " Id,ProName,Number,MainPrice,MartPrice,SmallPic,SellNum,SeeNum,AddDate,OrderId,Oc,ClassId,Ocl,ProSContent,SellNumF ";
            resultSql =
        "from (select Id,ProName,Number,MainPrice,MartPrice,SmallPic,SellNum,SeeNum,AddDate,OrderId,Oc,ClassId,Ocl,ProSContent,SellNumF from" +
        " (select oc=','+oc+',',Id,ProName,Number,MartPrice,OnRack,ClassId,BrandId,Ocl,SellNumF,MainPrice,SmallPic,SellNum,SeeNum,AddDate,ProSContent,OrderId from ProductView) as b" +
        " where OnRack=1 " + checkproSql + checkproPricebandSql + " and (ClassId in (" + CId + ") " + sbld.ToString() + ")" +
        brandwhere + "  " + pricebandRequirement + ") as a ";

            // The inner query repeats the filters and the sort, so the ids it excludes are the
            // same first rows the listing would show. Page 2 with PCount 10 excludes the top 20
            // ids.
            otherSql =
                " where Id not in(select top " + (pageIndex * proClass.PCount) + " Id from (select oc=','+oc+',',Id,ProName,Number,MartPrice,OnRack,ClassId,BrandId,Ocl,SellNumF,MainPrice,SmallPic,SellNum,SeeNum,AddDate,ProSContent,OrderId from ProductView) as b" +
                " where OnRack=1 and (ClassId in (" + CId + ") " + sbld.ToString() + ")" +
                " " + brandwhere + "  " + checkproSql + checkproPricebandSql + descRequirement +
                ") ";
            standSql = descRequirement;
            // On any edition other than "2000", row_number() paging is used. For example,
            // pageIndex 2 with 10 a page asks for rows between 21 and 30. The "2000" path instead
            // skips the first pageIndex*PCount ids with TOP and NOT IN.
            if (DBHelper.sqledition != "2000")
            {
                // The filtered derived table from resultSql is numbered in the chosen sort, and
                // descRequirement is appended again so the returned page keeps that order.
                resultSql =
                    "SELECT Id,ProName,Number,MainPrice,MartPrice,SmallPic,SellNum,SeeNum,AddDate,OrderId,Oc,ClassId,Ocl,ProSContent,SellNumF FROM (select *,row_number() over(" +
                    standSql + ") as row_number " + resultSql + " ) as d  where  row_number between " + (pageIndex * showCnt + 1) + " and  " + ((pageIndex + 1) * showCnt) + descRequirement;

            }
            else
            {
                // The pieces are joined as TOP clause, FROM derived table, NOT IN exclusion and
                // sort, in that order.
                resultSql = pageSql + resultSql + otherSql + standSql;
            }
            #endregion

            // The page is loaded through the product manager and then handed to
            // GetProStandatChooies, which adds standard choices and prices before it is returned.
            List<SSF_Product> ssfpros = GetProStandatChooies(SSF_ProductManager.GetSSF_ProductsListBySqlPartContent(resultSql.ToString()));
            #endregion

            return ssfpros;
        }


        /// <summary>
        /// 获得产品列表
        /// </summary>
        /// <param name="ssfpros"></param>
        public static List<SSF_Product> GetProStandatChooies(List<SSF_Product> ssfpros)
        {

            // ssfp refers to the same list as ssfpros, so the caller's list is changed in place
            // and also returned.
            List<SSF_Product> ssfp = ssfpros;

            for (int i = 0; i < ssfpros.Count; i++)
            {

                // One extra lookup runs for each product. Both the listed item and the lookup
                // result must be SSF_GetProductPassStandarChooise instances, or the casts throw
                // InvalidCastException.
                SSF_Product ssfbr = SSF_ProStandardValueManager.GetSSF_ProStandardChooise(ssfpros[i].Id);
                ((SSF_GetProductPassStandarChooise)ssfp[i]).ComStandar = ((SSF_GetProductPassStandarChooise)ssfbr).ComStandar;
                // A price of 0 from the standard choice means no override, and the listed price is
                // kept. For example, 0 against a listed 99 keeps 99, while 120 replaces it.
                ssfp[i].MainPrice = ssfbr.MainPrice == 0 ? ssfpros[i].MainPrice : ssfbr.MainPrice;
                ssfp[i].MartPrice = ssfbr.MartPrice == 0 ? ssfpros[i].MartPrice : ssfbr.MartPrice;
            }

            return ssfp;


        }
        #endregion


        #region 产品详细模板，用一下函数向产品详细的标签输出树形菜单效果
        /// <summary>
        /// 得到商品的属性值
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string GetClassOtherStr(int ids)
        {
            // Gives one "_0" for each class-other entry of class ids, with at least one. Two
            // entries give "_0_0", and none still gives "_0".
            List<SSF_ClassOther> ssfCos = new List<SSF_ClassOther>();
            ssfCos = (SSF_ClassOtherManager.GetAllSSF_ClassOthersByClassId(ids)) as List<SSF_ClassOther>;
            StringBuilder otherClassList = new StringBuilder();
            //避免商品价格类型报错误，专门加上的。
            otherClassList = new StringBuilder("_0");
            if (ssfCos.Count > 0)
            {
                for (int i = 1; i < ssfCos.Count; i++)
                {
                    otherClassList.Append("_0");
                }
            }
            return otherClassList.ToString();
        }

        /// <summary>
        /// 得到商品分类列表
        /// </summary>
        /// <param name="proName"></param>
        /// <param name="classId"></param>
        /// <returns></returns>
        public static string GetMapPath(string proName, int classId)
        {
            // Builds the class trail as on a product page and appends the product name as the last
            // item, which is plain text and not a link.
            string mapPath = string.Empty;
            mapPath = GetMapPath(SSF_ProClassManager.GetSSF_ProClassById(classId), "Product");
            mapPath = mapPath + "&gt;&gt;<span class='font_2'>" + proName + "</span>";
            return mapPath;
        }
        /// <summary>
        /// 得到商品分类列表
        /// </summary>
        /// <param name="proClass"></param>
        /// <param name="pageName"></param>
        /// <returns></returns>
        public static string GetMapPath(SSF_ProClass proClass, string pageName)
        {
            // Config record 1's IsHtml chooses the link form. At 1, links point to generated .html
            // pages. Otherwise they point to Class.aspx with query arguments.
            SSF_Config ssfconfig = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string mapPath = string.Empty;
            SSF_ProClass spcbegl = null;
            if (proClass != null)
            {
                // Begl gives the parent class id, and the walk below starts from that parent.
                spcbegl = SSF_ProClassManager.GetSSF_ProClassById(proClass.Begl);
            }
            string otherClassList = GetClassOtherStr(proClass);
            // On the class page itself, the current class is shown as plain text rather than a
            // link. proClass is read without a null check on this branch.
            if (pageName == "ProClass")
            {
                mapPath = "&gt;&gt;<span class='font_2'>" + proClass.ClassName + "</span>";

            }
            else
            {
                if (ssfconfig.IsHtml == 1)
                {
                    if (proClass != null)
                    {
                        // The static URL carries the class id twice, in the folder and in the file
                        // name, followed by the placeholder slots from GetClassOtherStr.
                        mapPath = "&gt;&gt;" + "<a href='/Pattern_1/Class/" + proClass.Id.ToString() + "/SellNumDesc/Class_" + proClass.Id.ToString() + "_0_0_0_0_0_" + otherClassList + "_0_0.html'>" + proClass.ClassName + "</a>";
                    }
                    else
                    {
                        mapPath = "&gt;&gt;";
                    }
                }
                else
                {
                    if (proClass != null)
                    {
                        mapPath = "&gt;&gt;" + "<a href='/Pattern_1/Class/Class.aspx?desc=0&pageIndex=0&ClassId=" + proClass.Id.ToString() + "'>" + proClass.ClassName + "</a>";
                    }
                    else
                    {
                        mapPath = "&gt;&gt;";
                    }
                }
            }

            string otherstr = string.Empty;
            // Each ancestor is put in front of the trail, so for a chain A, B, C with C current,
            // the result reads Home >> A >> B >> C. The walk stops once the lookup returns null.
            while (spcbegl != null)
            {
                otherstr = GetClassOtherStr(spcbegl);

                if (ssfconfig.IsHtml == 1)
                {
                    mapPath = "&gt;&gt;" + "<a href='/Pattern_1/Class/" + spcbegl.Id.ToString() + "/SellNumDesc/Class_" + spcbegl.Id.ToString() + "_0_0_0_0_0_" + otherstr + "_0_0.html'>" + spcbegl.ClassName + "</a>" + mapPath;
                }
                else
                {
                    mapPath = "&gt;&gt;" + "<a href='/Pattern_1/Class/Class.aspx?desc=0&pageIndex=0&ClassId=" + spcbegl.Id.ToString() + "'>" + spcbegl.ClassName + "</a>" + mapPath;
                }
                spcbegl = SSF_ProClassManager.GetSSF_ProClassById(spcbegl.Begl);
            }
            // The home link goes in front last, to Default.aspx when IsHtml is 0 and to
            // Default.htm for any other value.
            if (ssfconfig.IsHtml == 0)
            {
                mapPath = "您当前的位置：<a href='/Default.aspx'>首页</a>" + mapPath;
            }
            else
            {
                mapPath = "您当前的位置：<a href='/Default.htm'>首页</a>" + mapPath;
            }


            return mapPath;
        }

        /// <summary>
        /// 得到满意度
        /// </summary>
        /// <param name="proid"></param>
        /// <returns></returns>
        public static int GetManYi(int proid)
        {
            // Reviews are found through the product's Number, so the product id is first resolved
            // to a product record.
            List<SSF_ProReview> ssfProReviews = (SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(SSF_ProductManager.GetSSF_ProductById(proid).Number)) as List<SSF_ProReview>;
            int grade = 0;
            int medium = 0;
            int bad = 0;
            int manyiji = 100;
            if (ssfProReviews.Count > 0)
            {
                List<SSF_Member> ssfmembers = new List<SSF_Member>();
                foreach (SSF_ProReview pr in ssfProReviews)
                {
                    if (!ssfmembers.Contains(SSF_MemberManager.GetSSF_MemberByUserId(pr.UserId)))
                    {
                        ssfmembers.Add(SSF_MemberManager.GetSSF_MemberByUserId(pr.UserId));
                    }
                    switch (pr.Mark)
                    {
                        case 2: grade++; break;
                        case 1: medium++; break;
                        case 0: bad++; break;
                        default:
                            break;
                    }
                }
                if (ssfProReviews.Count == 0)
                {
                    manyiji = 100;
                }
                else
                {
                    // Good counts 5, medium 3 and bad 1, and the average is turned into a whole
                    // number of tens using integer maths. For 2 good and 1 bad, 11*10/15 = 7,
                    // which gives 70. All good gives 100 and all bad gives 20.
                    manyiji = ((grade * 5 + medium * 3 + bad * 1) * 10 / ((grade + medium + bad) * 5)) * 10;
                }
            }
            // With no reviews the score stays at its starting value of 100.
            return manyiji;
        }
        #endregion


        #region 产品促销和产品导入文件
        /// <summary>
        /// 根据对应的参数选择是某些产品的集合并返回
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static List<SSF_Product> GetProductsByCx(int param)
        {
            // As with the other `as` casts here, the result is null when the service returns
            // something other than a List<SSF_Product>.
            return SSF_ProductService.GetProductsByCx(param) as List<SSF_Product>;
        }
        #endregion

        #region 帮助中心
        public static string GetHelpMapPath(SSF_Help currentHelp)
        {
            SSF_Config ssfconfig = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string mapPath = string.Empty;
            // The string is built from its end: the closing div comes first, then the help label
            // is put in front, then the wrapper and home link.
            mapPath = "</div>";
            mapPath = "&gt;&gt;<span  class='font_2'>帮助中心</span>" + mapPath;
            if (ssfconfig.IsHtml == 1)
            {
                // The home link goes two folders up, to Default.htm when IsHtml is 1 and to
                // Default.aspx otherwise.
                mapPath = "<div class='MapPath'><div class='bgimg'></div>您当前的位置：<a href='../../Default.htm'>首页</a>" + mapPath;
            }
            else
            {
                mapPath = "<div class='MapPath'><div class='bgimg'></div>您当前的位置：<a href='../../Default.aspx'>首页</a>" + mapPath;
            }
            return mapPath;
        }
        #endregion

        #region 促销
        public static List<SSF_Product> GetSearchProList(int desc, int To)
        {
            List<SSF_Product> ssfpros = new List<SSF_Product>();
            string orderRequirement = string.Empty;
            #region 排序检索
            // Sort codes 1 to 5 match GetRequirement's, except that 1 uses SellNum instead of
            // SellNumF. Any other value sorts newest first.
            switch (desc)
            {
                case 1:
                    orderRequirement = " Order by SellNum desc";
                    break;

                case 2:
                    orderRequirement = " Order by MainPrice desc";
                    break;

                case 3:
                    orderRequirement = " Order by MainPrice asc";
                    break;
                case 4:
                    orderRequirement = " Order by SeeNum desc";
                    break;
                case 5:
                    orderRequirement = " Order by AddDate asc";
                    break;

                default:
                    orderRequirement = " Order by AddDate desc";
                    break;
            }
            #endregion
            #region 是否推荐热门
            string ToxResult = string.Empty;
            // Cases 1 to 5 each open a where clause on one promotion or recommendation flag, and
            // the fixed " and OnRack=1" appended below extends it.
            switch (To)
            {
                case 1:
                    ToxResult = " where IsCx=1 and OnRack=1 ";
                    break;


                case 2:
                    ToxResult = " where ToHotX=1 and OnRack=1";
                    break;

                case 3:
                    ToxResult = " where ToGood=1 and OnRack=1";
                    break;
                case 4:
                    ToxResult = " where ToNew=1 and OnRack=1";
                    break;
                case 5:
                    ToxResult = " where ToHotP=1 and OnRack=1";
                    break;
                default:
                    ToxResult = "";
                    break;
            }
            #endregion
            string sql =
                "SELECT Id,ProName,Number,MainPrice,MartPrice,SmallPic,CxPrice,CxBegDate,CxEndDate,CxDes,OnRack FROM ProductView "
                + ToxResult + " and OnRack=1 "
                + orderRequirement;

            ssfpros = SSF_ProductService.GetSSF_ProductsListBySqlCx(sql);


            return ssfpros;
        }

        //促销商品搜索
        public static List<SSF_Product> GetSearchProList2()
        {
            List<SSF_Product> ssfpros = new List<SSF_Product>();
            // Keeps promoted products whose window contains the database server's current time,
            // with the start inclusive and the end exclusive.
            string sql = "SELECT Id,ProName,Number,MainPrice,MartPrice,SmallPic,CxPrice,CxBegDate,CxEndDate,CxDes,OnRack FROM ProductView "
                + " where IsCx=1 and CxBegDate<=getdate() and CxEndDate>getdate()";
            ssfpros = SSF_ProductService.GetSSF_ProductsListBySqlCx(sql);
            return ssfpros;
        }
        #endregion

        #region 秒杀

        /// <summary>
        /// 根据日期查询秒杀中的商品
        /// </summary>
        /// <returns></returns>
        public static List<SSF_Product> GetSecKillProList()
        {
            // Returns null rather than an empty list when no entries are due, so callers must
            // check for null.
            List<SSF_Product> listProducts = null;
            List<SSF_TimeToBuy> listTimeToBuys = SSF_TimeToBuyManager.GetSecKillProListByDate() as List<SSF_TimeToBuy>;
            if (listTimeToBuys != null && listTimeToBuys.Count > 0)
            {
                listProducts = new List<SSF_Product>();
                SSF_Product productTemp;
                // There is one product lookup for each entry, in the entry order, and two entries
                // for the same ProId add that product twice.
                foreach (SSF_TimeToBuy ttb in listTimeToBuys)
                {
                    productTemp = SSF_ProductManager.GetSSF_ProductById(ttb.ProId);
                    listProducts.Add(productTemp);
                }
            }
            return listProducts;
        }

        /// <summary>
        /// 取出秒杀表中的所有商品
        /// </summary>
        /// <returns></returns>
        public static List<SSF_Product> GetAllSecKillProList()
        {
            // Like GetSecKillProList but over every entry in the table regardless of date, and it
            // also returns null when the table is empty.
            List<SSF_Product> listProducts = null;
            List<SSF_TimeToBuy> listTimeToBuys = SSF_TimeToBuyManager.GetAllSSF_TimeToBuys() as List<SSF_TimeToBuy>;
            if (listTimeToBuys != null && listTimeToBuys.Count > 0)
            {
                listProducts = new List<SSF_Product>();
                SSF_Product productTemp;
                foreach (SSF_TimeToBuy ttb in listTimeToBuys)
                {
                    productTemp = SSF_ProductManager.GetSSF_ProductById(ttb.ProId);
                    listProducts.Add(productTemp);
                }
            }
            return listProducts;
        }

        #endregion

        #region 论坛品牌热销
        /// <summary>
        /// pageIndex is 1-based here, unlike GetAllSSF_Products. For example, page 3 with PCount 10
        /// asks for row_number between 21 and 30. toolNum is passed back from config.Pic. Page size
        /// and toolNum come from config record 1.
        /// </summary>
        public static List<SSF_Product> GetProBrandListBySql(int desc, int brandId, int pageIndex, out int toolNum)
        {
            // Config is read through the service here, while the other methods use
            // SSF_ConfigManager.GetSSF_ConfigByIdDefault.
            SSF_Config config = SSF_ConfigService.GetSSF_ConfigById(1);
            toolNum = config.Pic;
            string sql = "";
            string orderRequirement = string.Empty;
            #region 排序检索
            switch (desc)
            {
                case 1:
                    orderRequirement = " Order by SellNum desc";
                    break;
                case 2:
                    orderRequirement = " Order by MainPrice desc";
                    break;
                case 3:
                    orderRequirement = " Order by MainPrice asc";
                    break;
                case 4:
                    orderRequirement = " Order by SeeNum desc";
                    break;
                case 5:
                    orderRequirement = " Order by AddDate asc";
                    break;
                default:
                    orderRequirement = " Order by AddDate desc";
                    break;
            }
            #endregion
            if (DBHelper.sqledition != "2000")
            {
                // orderRequirement is trimmed inside over() and then appended again so the page
                // keeps the order. The filter is only BrandId.
                sql = "SELECT Id,ProName,Number,MainPrice,MartPrice,SmallPic,CxPrice,CxBegDate,CxEndDate,CxDes,OnRack FROM (" +
                  "select *,row_number() over(" + orderRequirement.Trim() + ") as row_number from ProductView where BrandId=" +
                  brandId + ") as d  where  row_number between " + ((pageIndex - 1) * config.PCount + 1) + " and  " + pageIndex * config.PCount
                              + orderRequirement;
            }
            else
            {
                // Only this path treats a pageIndex of 0 or below as page 1. Page 3 with PCount 10
                // skips the first 20 ids of the brand in sort order.
                sql = "SELECT TOP " + config.PCount + " Id,ProName,Number,MainPrice,MartPrice,SmallPic,CxPrice,CxBegDate,CxEndDate,CxDes,OnRack FROM ProductView"
                        + " where BrandId=" + brandId + " and Id not in(select top " + ((pageIndex <= 0 ? 1 : pageIndex) - 1) * config.PCount + " Id from ProductView where BrandId=" + brandId + orderRequirement + ")"
                        + orderRequirement;
            }
            List<SSF_Product> ssfpros = SSF_ProductService.GetSSF_ProductsListBySqlCx(sql);
            // The total is the count for the whole brand, ignoring the paging and sort, and it
            // overwrites this thread's proCounts.
            proCounts = DBHelper.GetScalar("select count(Id) from ProductView where BrandId=" + brandId);
            return ssfpros;
        }
        #endregion

        /// <summary>
        /// One value for each thread, so that a request's pager reads the count its own listing
        /// set, not one of a request running beside it. Whichever listing method ran last on the
        /// thread sets it; the 1 it starts from holds on the first thread only, others start at 0.
        /// </summary>
        [ThreadStatic]
        public static int proCounts = 1;
    }
}
