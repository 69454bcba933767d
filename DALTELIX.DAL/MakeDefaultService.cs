/*
 * Builds display lists of banner slides, products, articles and bulletins from fixed or spliced
 * SQL. Each method except GetSearchProList runs its query through SQLHelper.ExecuteDataset. It
 * then walks the first table of the DataSet row by row and copies chosen columns into new model
 * objects, so a missing column or non-numeric text throws. The category methods first expand a
 * class id through MakePublicService.GetDownCLassList and splice the result into an IN clause.
 * GetSearchProList checks its TOP text against TopClausePattern and leaves row mapping to
 * SSF_ProductService. Errors are written to the console and rethrown, so callers still see each
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.Models;
using System.Data;
using System.Text.RegularExpressions;

namespace DALTELIX.DAL
{
    public static class MakeDefaultService
    {
        /// <summary>
        /// Matches either an empty or whitespace-only string or a single TOP clause, anchored to
        /// the whole string and case-insensitive. For example "top 10", "TOP (5) percent" and "top
        /// 3 with ties" match, while "top 10 *" or "1; x" do not. GetSearchProList throws when its
        /// topValue does not match.
        /// </summary>
        private static readonly Regex TopClausePattern = new Regex(@"^\s*(top\s*(\d+|\(\s*\d+\s*\))(\s+percent)?(\s+with\s+ties)?)?\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        #region GetBigPicList
        /// <summary>
        /// 获取焦点动画图片
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_DefaultFlash> GetBigPicList()
        {
            IList<SSF_DefaultFlash> bigPicList = new List<SSF_DefaultFlash>();

            // Rows come back in ascending Id order, and that is the order of the returned list.
            string sql = "select * from SSF_DefaultFlash Order By Id asc";
            try
            {
                DataSet ds = SQLHelper.ExecuteDataset(sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SSF_DefaultFlash sp = new SSF_DefaultFlash();
                    // Each column is copied only when it is neither DBNull nor empty text, so an
                    // absent value leaves the property as the model constructor set it. TypeId and
                    // Type are parsed from text by Convert.ToInt32, which throws FormatException
                    // on non-numeric text such as "a1".
                    if (ds.Tables[0].Rows[i]["OutLinkBigPic"] != DBNull.Value && ds.Tables[0].Rows[i]["OutLinkBigPic"].ToString() != "")
                        sp.OutLinkBigPic = ds.Tables[0].Rows[i]["OutLinkBigPic"].ToString();
                    if (ds.Tables[0].Rows[i]["OutLinkSmallPic"] != DBNull.Value && ds.Tables[0].Rows[i]["OutLinkSmallPic"].ToString() != "")
                        sp.OutLinkSmallPic = ds.Tables[0].Rows[i]["OutLinkSmallPic"].ToString();
                    if (ds.Tables[0].Rows[i]["Title"] != DBNull.Value && ds.Tables[0].Rows[i]["Title"].ToString() != "")
                        sp.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                    if (ds.Tables[0].Rows[i]["ShuoMing"] != DBNull.Value && ds.Tables[0].Rows[i]["ShuoMing"].ToString() != "")
                        sp.ShuoMing = ds.Tables[0].Rows[i]["ShuoMing"].ToString();
                    if (ds.Tables[0].Rows[i]["TypeId"] != DBNull.Value && ds.Tables[0].Rows[i]["TypeId"].ToString() != "")
                        sp.TypeId = Convert.ToInt32(ds.Tables[0].Rows[i]["TypeId"].ToString());
                    if (ds.Tables[0].Rows[i]["Type"] != DBNull.Value && ds.Tables[0].Rows[i]["Type"].ToString() != "")
                        sp.Type = Convert.ToInt32(ds.Tables[0].Rows[i]["Type"].ToString());
                    if (ds.Tables[0].Rows[i]["OutLink"] != DBNull.Value && ds.Tables[0].Rows[i]["OutLink"].ToString() != "")
                        sp.OutLink = ds.Tables[0].Rows[i]["OutLink"].ToString();
                    bigPicList.Add(sp);
                }
                return bigPicList;
            }
            catch (Exception err)
            {
                // Logging happens before the rethrow, so the message reaches the console even when
                // a caller catches the exception.
                Console.WriteLine(err.Message);
                throw err;
            }
        }
        #endregion


        #region GetGgList
        /// <summary>
        /// 获取销量排行商品列表
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Product> GetGgList()
        {
            IList<SSF_Product> bigPicList = new List<SSF_Product>();

            // Takes at most 7 rows, highest SellNum first.
            string sql = "select top 7 * from ProductView Order By SellNum Desc";
            try
            {
                DataSet ds = SQLHelper.ExecuteDataset(sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SSF_Product sp = new SSF_Product();
                    // No DBNull checks here. A NULL Id makes Convert.ToInt32 throw
                    // InvalidCastException. A NULL SellNum becomes empty text through ToString,
                    // and Convert.ToInt32("") throws FormatException.
                    sp.ProName = ds.Tables[0].Rows[i]["ProName"].ToString();
                    sp.Id = Convert.ToInt32(ds.Tables[0].Rows[i]["Id"]);
                    sp.SellNum = Convert.ToInt32(ds.Tables[0].Rows[i]["SellNum"].ToString());
                    sp.SmallPic = ds.Tables[0].Rows[i]["SmallPic"].ToString();
                    bigPicList.Add(sp);
                }
                return bigPicList;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }
        #endregion

        #region GetBulletinList
        /// <summary>
        /// 获取文章列表
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_New> GetBulletinList()
        {
            IList<SSF_New> bigPicList = new List<SSF_New>();

            // Only rows with ToTop=1 qualify, so the first sort key is the same for every row and
            // AddDate desc decides the order of the at most 6 rows. Only Title and Id are copied.
            string sql = "select top 6 * from ssf_News where  ToTop=1 Order By ToTop Desc,AddDate desc";
            try
            {
                DataSet ds = SQLHelper.ExecuteDataset(sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SSF_New sp = new SSF_New();
                    sp.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                    sp.Id = Convert.ToInt32(ds.Tables[0].Rows[i]["Id"]);
                    bigPicList.Add(sp);
                }
                return bigPicList;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }
        #endregion

        #region GetBulletinListdj 获取等级公告
        /// <summary>
        /// 获取等级公告
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Bulletin> GetBulletinListdj(string memberLevelId)
        {
            IList<SSF_Bulletin> bigPicList = new List<SSF_Bulletin>();

            // The query already keeps only bulletins with ShowXz=1, taking at most 6 by ToTop
            // desc, then newest AddDate. memberLevelId is checked per row further down.
            string sql = "select top 6 * from SSF_Bulletin where ShowXz=1  Order By ToTop Desc,AddDate desc";
            try
            {
                DataSet ds = SQLHelper.ExecuteDataset(sql);

                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SSF_Bulletin sp = new SSF_Bulletin();
                    sp.Title = ds.Tables[0].Rows[i]["Title"].ToString();
                    sp.Id = Convert.ToInt32(ds.Tables[0].Rows[i]["Id"]);
                    sp.Cont = ds.Tables[0].Rows[i]["Cont"].ToString();
                    sp.UserDjList = ds.Tables[0].Rows[i]["UserDjList"].ToString();
                    if (sp.ShowXz != 1)
                    {
                        bigPicList.Add(sp);
                    }
                    else
                    {
                        // GetC keeps the bulletin only when memberLevelId, trimmed, equals one
                        // whole '|'-separated entry of UserDjList. For example, level "3" with
                        // list "1|3|5" is kept, but with list "1|35" it is not.
                        if (GetC(memberLevelId, sp.UserDjList))
                        {

                            bigPicList.Add(sp);
                        }
                    }



                }
                return bigPicList;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }


        #region GetC
        /// <summary>
        /// 判断用户等级是否在等级列表中
        /// </summary>
        /// <returns></returns>
        public static bool GetC(string a, string b)
        {
            bool bl = false;
            // Entries are compared exactly and are not trimmed, so a = "2" does not match the
            // entry " 2". An empty b splits into one empty entry, which matches only an a that
            // trims to empty. A null a or b throws NullReferenceException.
            string[] dj = b.Split('|');
            for (int k = 0; k < dj.Length; k++)
            {
                // The loop does not stop at the first match; any match anywhere sets the result to
                // true.
                if (a.ToString().Trim() == dj[k])
                {
                    bl = true;
                }
            }
            return bl;
        }
        #endregion

        #endregion

        #region GetNewList
        /// <summary>
        /// 获取指定类型的商品列表
        /// </summary>
        /// <returns></returns>
        public static List<SSF_Product> GetNewList(string Type)
        {
            List<SSF_Product> bigPicList = new List<SSF_Product>();

            // Type is used as a column name. It is wrapped in brackets with each ']' doubled, so
            // "ToNew" gives [ToNew]=1. The query takes at most 10 on-rack rows with that flag set,
            // sorted by OrderId ascending and then newest AddDate.
            string sql = "select top 10 Id,ProName,SellNum,Number,MartPrice,MainPrice,SmallPic from ProductView where [" + (Type ?? "").Replace("]", "]]") + "]=1 and OnRack=1  Order By OrderId ,AddDate desc";
            try
            {
                DataSet ds = SQLHelper.ExecuteDataset(sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SSF_Product sp = new SSF_Product();
                    sp.ProName = ds.Tables[0].Rows[i]["ProName"].ToString();
                    sp.Number = ds.Tables[0].Rows[i]["Number"].ToString();
                    sp.Id = Convert.ToInt32(ds.Tables[0].Rows[i]["Id"]);
                    sp.SellNum = Convert.ToInt32(ds.Tables[0].Rows[i]["SellNum"].ToString());
                    // The prices go through Convert.ToDecimal without DBNull checks, so a NULL
                    // price throws InvalidCastException.
                    sp.MartPrice = Convert.ToDecimal(ds.Tables[0].Rows[i]["MartPrice"]);
                    sp.MainPrice = Convert.ToDecimal(ds.Tables[0].Rows[i]["MainPrice"]);
                    sp.SmallPic = ds.Tables[0].Rows[i]["SmallPic"].ToString();
                    bigPicList.Add(sp);
                }
                return bigPicList.ToList(); ;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }
        #endregion

        #region GetToDifProList
        /// <summary>
        /// 获取不同样式的商品列表
        /// </summary>
        /// <param name="count">获取的总条数</param>
        /// <param name="Type">要获取的类型</param>
        /// <returns></returns>
        public static IList<SSF_Product> GetToDifProList(int count, string Type)
        {
            IList<SSF_Product> bigPicList = new List<SSF_Product>();
            string sql;
            // The literal "xllist" means every on-rack product ranked by SellNum desc. Any other
            // Type is a flag column, bracket-quoted as in GetNewList and sorted by OrderId desc,
            // then AddDate desc. In both cases count is concatenated as the TOP value.
            if (Type == "xllist")
                sql = "select top " + count + "Id,ProName,SellNum,Number,MartPrice,MainPrice,SmallPic from ProductView where OnRack=1 order by SellNum desc";
            else
                sql = "select top " + count + "Id,ProName,SellNum,Number,MartPrice,MainPrice,SmallPic from ProductView where [" + (Type ?? "").Replace("]", "]]") + "]=1 and OnRack=1  Order By OrderId desc,AddDate desc";
            try
            {
                DataSet ds = SQLHelper.ExecuteDataset(sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SSF_Product sp = new SSF_Product();
                    sp.ProName = ds.Tables[0].Rows[i]["ProName"].ToString();
                    sp.Number = ds.Tables[0].Rows[i]["Number"].ToString();
                    sp.Id = Convert.ToInt32(ds.Tables[0].Rows[i]["Id"]);
                    sp.SellNum = Convert.ToInt32(ds.Tables[0].Rows[i]["SellNum"].ToString());
                    sp.MartPrice = Convert.ToDecimal(ds.Tables[0].Rows[i]["MartPrice"]);
                    sp.MainPrice = Convert.ToDecimal(ds.Tables[0].Rows[i]["MainPrice"]);
                    sp.SmallPic = ds.Tables[0].Rows[i]["SmallPic"].ToString();
                    // BrandId does not come from the row here: it holds the 1-based position in
                    // the result, so the first row gets 1 and the third gets 3.
                    sp.BrandId = i + 1;
                    bigPicList.Add(sp);
                }
                return bigPicList;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }
        #endregion

        #region GetCLassNewList
        /// <summary>
        /// 根据类别显示商品
        /// </summary>
        /// <param name="ClassId"></param>
        /// <param name="type">类型：0为最新的前4条 其他为其后的4条</param>
        /// <returns></returns>
        public static IList<SSF_Product> GetCLassNewList(string ClassId, int type)
        {
            string allClass = "";
            string sql = "";
            //取相关类别数据
            allClass = MakePublicService.GetDownCLassList(ClassId, "0");
            IList<SSF_Product> spList = new List<SSF_Product>();
            // With type 0 the query takes the first 4 rows by ToNew desc, then AddDate desc. Any
            // other value takes the next 4: a NOT IN subquery with the same filter and order
            // excludes the Ids of the first 4, which yields rows 5 to 8 of that ranking.
            if (type == 0)
            {
                sql = "select top 4 * from ProductView  where ClassId in (" + allClass + ") order by ToNew desc, AddDate desc";
            }
            else
            {
                sql = "select top 4 * from ProductView  where ClassId in (" + allClass + ") and Id not in (select top 4 Id from ProductView where ClassId in (" + allClass + ") order by ToNew desc, AddDate desc) order by ToNew desc, AddDate desc";
            }
            try
            {

                DataSet ds = SQLHelper.ExecuteDataset(sql);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    SSF_Product sp = new SSF_Product();
                    sp.ProName = ds.Tables[0].Rows[i]["ProName"].ToString();
                    sp.Id = Convert.ToInt32(ds.Tables[0].Rows[i]["Id"]);
                    sp.SellNum = Convert.ToInt32(ds.Tables[0].Rows[i]["SellNum"].ToString());
                    sp.MainPrice = Convert.ToDecimal(ds.Tables[0].Rows[i]["MainPrice"]);
                    sp.SmallPic = ds.Tables[0].Rows[i]["SmallPic"].ToString();
                    spList.Add(sp);
                }
                return spList;
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
                throw err;
            }
        }
        #endregion

        #region GetCLassSixList
        /// <summary>
        /// 依据类别获取所有商品列表
        /// </summary>
        /// <param name="ClassId"></param>
        /// <param name="count">显示条数</param>
        /// <returns></returns>
        public static IList<SSF_Product> GetCLassSixList(string ClassId, int count)
        {
            string allClass = "", sql = "";
            allClass = MakePublicService.GetDownCLassList(ClassId, "0");
            // When the class list is empty the method returns null rather than an empty list, so
            // callers must check for null before iterating.
            if (allClass != "")
            {
                IList<SSF_Product> spList = new List<SSF_Product>();
                // Takes at most count on-rack products in the class list, sorted by OrderId
                // ascending, then newest AddDate.
                sql = "select top " + count + " * from ProductView  where  OnRack=1 and  ClassId in (" + allClass + ") order by OrderId, AddDate desc";
                try
                {
                    DataSet ds = SQLHelper.ExecuteDataset(sql);
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        SSF_Product sp = new SSF_Product();
                        sp.ProName = ds.Tables[0].Rows[i]["ProName"].ToString();
                        sp.Id = Convert.ToInt32(ds.Tables[0].Rows[i]["Id"]);
                        sp.SellNum = Convert.ToInt32(ds.Tables[0].Rows[i]["SellNum"].ToString());
                        sp.MainPrice = Convert.ToDecimal(ds.Tables[0].Rows[i]["MainPrice"]);
                        sp.MartPrice = Convert.ToDecimal(ds.Tables[0].Rows[i]["MartPrice"]);
                        sp.SmallPic = ds.Tables[0].Rows[i]["SmallPic"].ToString();

                        spList.Add(sp);
                    }
                    return spList;
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    throw err;
                }
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region GetSearchProList
        /// <summary>
        /// GetSearchProList
        /// </summary>
        /// <param name="desc">1销量排序 2价格降序 3升排序 4收藏数 5上架时间排序 0默认排序</param>
        /// <param name="To">1促销 2热销 3精品 4新品 5热卖 0全部</param>
        /// <param name="topValue">取条数的TOP子句</param>
        /// <returns></returns>
        public static List<SSF_Product> GetSearchProList(int desc, int To, string topValue)
        {
            List<SSF_Product> productList = new List<SSF_Product>();

            string order = "";
            // desc values 1 to 5 choose sales, price down, price up, SeeNum or oldest AddDate
            // first. Any other value, 0 included, falls back to newest AddDate first.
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
                default: order = " Order by AddDate desc";
                    break;
            }

            string ToSql = "";
            // To values 1 to 5 require one flag column to equal 1. Any other value gives where
            // 1=1, so the later " and OnRack=1" still follows a valid WHERE.
            switch (To)
            {
                case 1: ToSql = " where IsCx=1 and OnRack=1 ";
                    break;
                case 2: ToSql = " where ToHotX=1 and OnRack=1";
                    break;
                case 3: ToSql = " where ToGood=1 and OnRack=1";
                    break;
                case 4: ToSql = " where ToNew=1 and OnRack=1";
                    break;
                case 5: ToSql = " where ToHotP=1 and OnRack=1";
                    break;
                default: ToSql = " where 1=1";
                    break;
            }
            // Null counts as empty text, which matches the pattern. An empty topValue produces no
            // TOP, so every matching row is returned. Any text that does not match throws
            // ArgumentException before the SQL is built.
            if (!TopClausePattern.IsMatch(topValue ?? ""))
                throw new ArgumentException("Invalid TOP clause.", "topValue");
            // " and OnRack=1" is always appended. For To 1 to 5 the condition then appears twice,
            // and for the default branch it is the only filter besides 1=1.
            string sql = "SELECT " + topValue + " Id,ProName,Number,MainPrice,MartPrice,SmallPic,CxPrice,CxBegDate,CxEndDate,CxDes,OnRack FROM ProductView " + ToSql + " and OnRack=1 " + order;
            // Row mapping and error handling happen inside
            // SSF_ProductService.GetSSF_ProductsListBySqlCx; this method has no try/catch of its
            // own.
            productList = SSF_ProductService.GetSSF_ProductsListBySqlCx(sql);
            return productList;
        }
        #endregion

        #region GetCLassHotSell
        /// <summary>
        /// 据类别获取销量热门商品
        /// </summary>
        /// <param name="ClassId"></param>
        /// <param name="count">显示条数</param>
        /// <returns></returns>
        public static IList<SSF_Product> GetCLassHotSell(string ClassId, int count)
        {
            string allClass = "", sql = "";
            allClass = MakePublicService.GetDownCLassList(ClassId, "0");
            // An empty class list returns null, as in GetCLassSixList.
            if (allClass != "")
            {
                IList<SSF_Product> spList = new List<SSF_Product>();
                // Sorts by SellNum desc, breaking ties by OrderId desc and then AddDate desc. For
                // example, two products with SellNum 50 are ordered by the higher OrderId first.
                sql = "select top " + count + " Id,ProName,SellNum,MainPrice,MartPrice,SmallPic,OnRack from ProductView  where OnRack=1 and ClassId in (" + allClass + ") order by SellNum desc,OrderId desc,AddDate desc";
                try
                {
                    DataSet ds = SQLHelper.ExecuteDataset(sql);
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        SSF_Product sp = new SSF_Product();
                        sp.ProName = ds.Tables[0].Rows[i]["ProName"].ToString();
                        sp.Id = Convert.ToInt32(ds.Tables[0].Rows[i]["Id"]);
                        // OnRack is parsed from text, so a NULL there becomes "" and throws
                        // FormatException, even though the WHERE clause already fixes it to 1.
                        sp.OnRack = Convert.ToInt32(ds.Tables[0].Rows[i]["OnRack"].ToString());
                        sp.SellNum = Convert.ToInt32(ds.Tables[0].Rows[i]["SellNum"].ToString());
                        sp.MainPrice = Convert.ToDecimal(ds.Tables[0].Rows[i]["MainPrice"]);
                        sp.MartPrice = Convert.ToDecimal(ds.Tables[0].Rows[i]["MartPrice"]);
                        sp.SmallPic = ds.Tables[0].Rows[i]["SmallPic"].ToString();

                        spList.Add(sp);

                    }
                    return spList;
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.Message);
                    throw err;
                }
            }
            else
            {
                return null;
            }
        }
        #endregion

    }
}
