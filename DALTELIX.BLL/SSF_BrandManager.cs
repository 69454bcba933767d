/*
 * Brand business layer over SSF_BrandService that adds, modifies and lists brands, looks them up
 * by Id or by a comma-separated Id string, and suggests the next sort number. getclassList is the
 * one method that goes elsewhere, to MakeClassManager.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 品牌业务逻辑，调用SSF_BrandService
    /// </summary>
    public static class SSF_BrandManager
    {
        #region SSF_Brand

        /// <summary>
        /// Returns the object the service gives back after storing it.
        /// </summary>
        public static SSF_Brand AddSSF_Brand(SSF_Brand sSF_Brand)
        {
            return SSF_BrandService.AddSSF_Brand(sSF_Brand);
        }

        public static int ModifySSF_Brand(SSF_Brand sSF_Brand)
        {
            return SSF_BrandService.ModifySSF_Brand(sSF_Brand);
        }

        public static IList<SSF_Brand> GetAllSSF_Brands()
        {
            return SSF_BrandService.GetAllSSF_Brands();
        }

        /// <summary>
        /// 取得排序在前的top个品牌
        /// </summary>
        public static IList<SSF_Brand> GetAllSSF_BrandsToTop(int top)
        {
            return SSF_BrandService.GetAllSSF_BrandsToTop(top);
        }

        /// <summary>
        /// 获取品牌表Id,BrandName,OrderId,Logo 数据
        /// </summary>
        public static IList<SSF_Brand> GetAllSSF_BrandsDefault()
        {
            return SSF_BrandService.GetAllSSF_BrandsDefault();
        }

        public static SSF_Brand GetSSF_BrandById(int id)
        {
            return SSF_BrandService.GetSSF_BrandById(id);
        }

        /// <summary>
        /// 取得全部品牌 首项为"请选择品牌"
        /// </summary>
        public static IList<SSF_Brand> GetBrands()
        {
            return SSF_BrandService.GetSSF_Brands();
        }

        /// <summary>
        /// 新品牌的默认排序号：最大排序号加1
        /// </summary>
        public static int GetMaxOrderId()
        {
            // This is the service's current maximum, and a value below 1, as with no brands, is
            // treated as 0. Example: a maximum of 7 returns 8, and a maximum of 0 or -1 returns 1.
            int orderId = SSF_BrandService.GetMaxOrderId();
            if (orderId < 1)
            {
                orderId = 0;
            }
            return orderId + 1;
        }

        /// <summary>
        /// 取得品牌(Id以逗号分隔)
        /// </summary>
        public static IList<SSF_Brand> GetShowAllSSF_BankInId(string id)
        {
            // The id string is handed on as is, for example "3,5,9", and nothing here splits or
            // checks it.
            return SSF_BrandService.GetShowAllSSF_BankInId(id);
        }

        /// <summary>
        /// 取得分类(含下级分类)商品所属品牌的Id串，以逗号分隔
        /// </summary>
        public static string getclassList(string ClassId)
        {
            // Brand Ids are worked out per category by MakeClassManager, not by the brand service.
            return MakeClassManager.GetBrandByClass(ClassId);
        }

        #endregion
    }
}
