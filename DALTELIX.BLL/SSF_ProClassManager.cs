/*
 * Manages product classes arranged as a parent-child tree, mostly by forwarding calls to
 * SSF_ProClassService. Its own logic lies in three areas. COutLine walks up from a class and
 * builds one HTML div marker per ancestor level into the instance field ProCLassList.
 * DeleteSSF_ProClassByList removes a class together with its navigation bar entry, its products
 * and, recursively, its child classes. A few helpers split stored strings or pick an image field
 * by a numeric kind code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.Models;
using System.Data;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// The class is not static because COutLine keeps its result in an instance field. Callers need
    /// an instance only for COutLine; every other member is called on the type.
    /// </summary>
    public class SSF_ProClassManager
    {
        /// <summary>
        /// 得到顶级分类Id，一级分类为classid
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static IList<SSF_ProClass> GetFirSSF_ProClass(int i)
        {
            return SSF_ProClassService.GetFirSSF_ProClass(i);
        }

        /// <summary>
        /// 得到是否有子分类
        /// </summary>
        /// <returns></returns>
        public static bool GetBeglExist(string Id)
        {
            return SSF_ProClassService.GetBeglExist(Id);
        }

        /// <summary>
        ///  家居分类导航线
        /// </summary>
        public string ProCLassList = "";
        /// <summary>
        /// Looks up the parent and grandparent of Id. It prepends a cb3d6 div when IsLast is true
        /// for the parent and a cb3c0 div otherwise, then recurses on the parent while the
        /// grandparent is not "0". Example: for the chain A, B, C, where A's parent comes back as
        /// "0", COutLine(C, 0) adds B's div, recurses with B, adds A's div in front and stops.
        /// </summary>
        public string COutLine(string Id, int i)
        {
            // Recursive calls pass 1 so the markup already built is kept; outside callers pass 0
            // to start fresh.
            if (i == 0)
                this.ProCLassList = "";
            string nClass = GetUPClassId(Id);
            string xupClass = GetUPClassId(nClass);
            if (xupClass != "0")
            {
                if (IsLast(nClass))
                {
                    this.ProCLassList = "         <div class='cb3d6'></div>" + this.ProCLassList;
                }
                else
                {
                    this.ProCLassList = "         <div class='cb3c0'></div>" + this.ProCLassList;
                }
                COutLine(nClass, 1);
            }
            else
            {
                if (IsLast(nClass))
                {
                    this.ProCLassList = "         <div class='cb3d6'></div>" + this.ProCLassList;
                }
                else
                {
                    this.ProCLassList = "         <div class='cb3c0'></div>" + this.ProCLassList;
                }
            }
            return this.ProCLassList;

        }

        /// <summary>
        /// 得到父分类Id
        /// </summary>
        /// <returns></returns>
        public static string GetUPClassId(string Id)
        {
            SSF_ProClass UPProClass = new SSF_ProClass();
            UPProClass = SSF_ProClassService.GetUPClassId(Id);
            return UPProClass.Id.ToString();
        }

        /// <summary>
        /// 得到是否为末级分类
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static bool IsLast(string Id)
        {
            return SSF_ProClassService.IsLast(Id);
        }


        public static SSF_ProClass AddSSF_ProClass(SSF_ProClass sSF_ProClass)
        {
            return SSF_ProClassService.AddSSF_ProClass(sSF_ProClass);
        }

        public static void DeleteSSF_ProClass(SSF_ProClass sSF_ProClass)
        {
            SSF_ProClassService.DeleteSSF_ProClass(sSF_ProClass);
        }

        public static bool DeleteSSF_ProClassById(int id)
        {
            return SSF_ProClassService.DeleteSSF_ProClassById(id);
        }
        /// <summary>
        /// DeleteNB and the order update both load the class by Id, so they must run before the
        /// class row is deleted. The method returns false if any step here throws, and steps
        /// already finished are not undone by it. A child call that returns false does not change
        /// this call's true.
        /// </summary>
        public static bool DeleteSSF_ProClassByList(int classid)
        {
            try
            {
                //删除导航栏目
                DeleteNB(classid);
                //顺序号更新
                UpdateSSF_ProClassOrderId(classid);
                //删除分类
                DeleteSSF_ProClassById(classid);
                //删除商品
                DeleteSSF_ProductByClassId(classid);
                //判断是否有子分类
                if (GetBeglExist(classid.ToString()))
                {
                    // ToList copies the child list before the loop. Each child is passed back into
                    // this method, so grandchildren are removed the same way.
                    List<SSF_ProClass> t = new List<SSF_ProClass>();
                    t = GetFirSSF_ProClass(classid).ToList();
                    for (int i = 0; i < t.Count; i++)
                    {
                        DeleteSSF_ProClassByList(t[i].Id);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 删除相关导航栏目
        /// </summary>
        /// <param name="classid">分类Id</param>
        private static void DeleteNB(int classid)
        {
            // The navigation bar entry is found by the class name, not by Id, so whichever entry
            // has the same name as this class is the one removed.
            SSF_ProClass t = GetSSF_ProClassById(classid);
            SSF_NavigateBar nb = SSF_NavigateBarManager.GetSSF_NavigateBarByName(t.ClassName);
            // The cast to object makes this a plain reference null check that ignores any ==
            // operator SSF_NavigateBar defines. An Id of 0 is also treated as no entry.
            if (((object)nb) != null && nb.Id != 0)
            {
                SSF_NavigateBarManager.DeleteSSF_NavigateBarById(nb.Id);
            }
        }

        /// <summary>
        /// 删除该分类下的相关商品
        /// </summary>
        /// <param name="cid">分类Id</param>
        private static void DeleteSSF_ProductByClassId(int cid)
        {
            // Each product is removed through SSF_ProductManager.DeleteSSF_ProductById, one call
            // per product, so that method's per-product work applies here as well.
            List<SSF_Product> Products = SSF_ProductService.GetSSF_ProductsByClassId(cid) as List<SSF_Product>;
            foreach (SSF_Product t in Products)
            {
                SSF_ProductManager.DeleteSSF_ProductById(t.Id);
            }
        }

        /// <summary>
        /// 上移下移时修改当前排序值
        /// </summary>
        /// <param name="id">要修改的Id</param>
        private static void UpdateSSF_ProClassOrderId(int id)
        {
            // Works like the other order helpers, except the rows are those with the same OrderId
            // within the same Begl. It reads the class row, so it must run while that row still
            // exists.
            SSF_ProClass pClass = GetSSF_ProClassById(id);
            List<SSF_ProClass> pClasss = SSF_ProClassService.GetSSF_ProClassByOrderId(pClass.OrderId, pClass.Begl) as List<SSF_ProClass>;
            foreach (SSF_ProClass t in pClasss)
            {
                SSF_ProClassService.UpdateSSF_ProClassById(t.Id);
            }
        }

        public static int ModifySSF_ProClass(SSF_ProClass sSF_ProClass)
        {
            return SSF_ProClassService.ModifySSF_ProClass(sSF_ProClass);
        }

        public static IList<SSF_ProClass> GetAllSSF_ProClasses()
        {
            return SSF_ProClassService.GetAllSSF_ProClasses();
        }

        public static IList<SSF_ProClass> GetSSF_ProClassesTop()
        {
            return SSF_ProClassService.GetSSF_ProClassesTop();
        }
        public static IList<SSF_ProClass> GetAllSSF_ProClassesId()
        {
            return SSF_ProClassService.GetAllSSF_ProClassesId();
        }

        public static SSF_ProClass GetSSF_ProClassById(int id)
        {
            return SSF_ProClassService.GetSSF_ProClassById(id);
        }

        /// <summary>
        /// 得到分类属性
        /// </summary>
        /// <param name="id">分类Id</param>
        /// <returns></returns>
        public static IList<string> GetTrait(int id)
        {
            IList<string> list = new List<string>();
            SSF_ProClass pClass = GetSSF_ProClassById(id);
            string strTrait = pClass.Trait;
            // Split keeps empty pieces: "a|b||c" yields four entries with the third empty, and an
            // empty Trait yields a single empty entry.
            string[] strTraits = strTrait.Split('|');
            foreach (string s in strTraits)
            {
                list.Add(s);
            }
            return list;
        }

        public static int GetMaxOrderId(int begl)
        {
            // Follows the same rule as the other order counters, scoped by begl: a stored maximum
            // below 1 gives 1, and otherwise the maximum plus 1.
            int result = SSF_ProClassService.GetMaxOrderId(begl);
            if (result < 1)
            {
                result = 0;
            }
            return result + 1;
        }

        /// <summary>
        /// DataSet形形式返回分类广告
        /// </summary>
        /// <returns></returns>
        public static DataSet GetClassFyGg()
        {
            return SSF_ProClassService.GetClassFyGg();
        }
        /// <summary>
        /// 得到顶级分类地F1广告
        /// </summary>
        /// <returns></returns>
        public static SSF_ProClass GetFlashBigPic(string Id)
        {
            return SSF_ProClassService.GetFlashBigPic(Id);
        }

        /// <summary>
        /// 得到顶级分类地F1底部广告
        /// </summary>
        /// <returns></returns>
        public static SSF_ProClass GetFlashSmallPic(string Id)
        {
            return SSF_ProClassService.GetFlashSmallPic(Id);
        }
        /// <summary>
        /// 返回广告IList形势
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_ProClass> GetClassLongGg()
        {
            return SSF_ProClassService.GetClassLongGg();
        }
        /// <summary>
        /// 返回外层广告
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_ProClass> GetClassShortGg()
        {
            return SSF_ProClassService.GetClassShortGg();
        }
        /// <summary>
        ///返回分类主题广告
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_ProClass> GetClassZTGg()
        {
            return SSF_ProClassService.GetClassZTGg();
        }

        /// <summary>
        /// 得到长透明图片
        /// </summary>
        /// <param name="i">0商品，1类型，其他品牌</param>
        /// <param name="j">Id值</param>
        /// <returns></returns>
        public static string GetLongPic(int i, int j)
        {
            // Any i other than 0 or 1 falls to the brand branch. For example, i = 5 reads the
            // FY_Big field of the brand with Id j.
            if (i == 0)
            {
                return SSF_ProductManager.GetSSF_ProductById(j).HT_Long;
            }
            else if (i == 1)
            {
                return GetSSF_ProClassById(j).HT_Long;
            }
            else
            {
                return SSF_BrandManager.GetSSF_BrandById(j).FY_Big;
            }
        }

        /// <summary>
        /// 得到长主题图片
        /// </summary>
        /// <param name="i">0商品，1类型，其他品牌</param>
        /// <param name="j">Id值</param>
        /// <returns></returns>
        public static string GetZTPic(int i, int j)
        {
            // The kind codes work as in GetLongPic, and the brand branch returns the same FY_Big
            // field as it does there.
            if (i == 0)
            {
                return SSF_ProductManager.GetSSF_ProductById(j).ZT;
            }
            else if (i == 1)
            {
                return GetSSF_ProClassById(j).ZT;
            }
            else
            {
                return SSF_BrandManager.GetSSF_BrandById(j).FY_Big;
            }
        }

        /// <summary>
        /// Pairs two comma-separated lists by position into a one-table DataSet named DP. Empty
        /// entries in DPNumber are skipped together with their partner: DPNumber "3,,5" and OCL
        /// "x,y,z" give the rows (3, x) and (5, z). OCL must have an entry at every index where
        /// DPNumber's entry is non-empty, or the indexer throws.
        /// </summary>
        public static DataSet dp(string DPNumber, string OCL)
        {
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("DP");
            DataColumn dc5 = dt.Columns.Add("OtherClass", typeof(string));
            DataColumn dc6 = dt.Columns.Add("OtherClassList", typeof(string));
            string[] strarr, strarr2;
            strarr = DPNumber.Split(',');
            strarr2 = OCL.Split(',');
            for (int i = 0; i < strarr.Length; i++)
            {
                if (strarr[i] != "")
                {
                    DataRow row = ds.Tables["DP"].NewRow();
                    row["OtherClass"] = strarr[i];
                    row["OtherClassList"] = strarr2[i];
                    ds.Tables["DP"].Rows.Add(row);
                }
            }
            return ds;
        }

        /// <summary>
        ///按树状显示商品分类 
        /// </summary>
        public static DataTable tree(string parentid)
        {
            return SSF_ProClassService.tree(parentid);
        }

        /// <summary>
        /// 通过参数返回产品类型
        /// </summary>
        /// <param name="p">参数</param>
        /// <returns></returns>
        public static List<SSF_ProClass> GetSSF_ProClassesBySql(string p)
        {
            return SSF_ProClassService.GetSSF_ProClassesBySql(p) as List<SSF_ProClass>;
        }

        /// <summary>
        /// 通过参数返回类型列表
        /// </summary>
        /// <param name="p">参数</param>
        /// <returns>产品类型列表</returns>
        public static List<SSF_ProClass> GetSSF_ProClassesListBySql(string p)
        {
            return SSF_ProClassService.GetSSF_ProClassesListBySql(p);
        }

        /// <summary>
        /// 通过参数返回类型列表
        /// </summary>
        /// <param name="p">参数</param>
        /// <returns>产品类型列表</returns>
        public static List<SSF_ProClass> GetSSF_ProClassesListBySqls(string p)
        {
            return SSF_ProClassService.GetSSF_ProClassesListBySqls(p);
        }
        /// <summary>
        /// 得到竖向广告的分类
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static IList<SSF_ProClass> GetSSF_ProClassByGg(int i)
        {
            return SSF_ProClassService.GetSSF_ProClassByGg(i);
        }

        /// <summary>
        /// 返回顶级分类Id
        /// </summary>
        /// <returns></returns>
        public static int GetTopClassId(int Id)
        {
            return SSF_ProClassService.GetTopClassId(Id);
        }

        /// <summary>
        /// 返回分类编号相关信息
        /// </summary>
        /// <returns></returns>
        public static SSF_ProClass GetSSF_ProClassByCN(string cn)
        {
            return SSF_ProClassService.GetSSF_ProClassByCN(cn);
        }

        #region 客户端

        /// <summary>
        /// 返回分类列表
        /// </summary>
        /// <returns></returns>
        public static List<SSF_ProClass> GetSSF_ProClasses(int currentpage)
        {
            return SSF_ProClassService.GetSSF_ProClasses(currentpage);
        }

        public static int GetPageCount()
        {
            return SSF_ProClassService.GetPageCount();
        }

        /// <summary>
        /// 判断是否有分类
        /// </summary>
        /// <returns></returns>
        public static bool getProClassExist()
        {
            return SSF_ProClassService.getProClassExist();
        }

        /// <summary>
        /// 返回指定数量地分类
        /// </summary>
        /// <returns></returns>
        public static List<SSF_ProClass> GetSSF_ProClassByTop(int count)
        {
            return SSF_ProClassService.GetSSF_ProClassByTop(count);
        }
        #endregion

        /// <summary>
        /// 重新统计商品分类快捷导航数量
        /// </summary>
        /// <returns></returns>
        public static string KindGroupCount()
        {
            return SSF_ProClassService.KindGroupCount();
        }

    }
}
