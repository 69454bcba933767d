/*
 * Static facade for product attribute values. Each member forwards to SSF_ProAttributeValueService
 * with its arguments unchanged, and returns the service result when there is one. The add, delete,
 * modify and single-id lookup calls act on one row. The product-keyed calls list, fetch or delete
 * the values for a whole product.
 */
using System.Collections.Generic;

using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    public static class SSF_ProAttributeValueManager
    {
        #region SSF_ProAttributeValue

        public static SSF_ProAttributeValue AddSSF_ProAttributeValue(SSF_ProAttributeValue sSF_ProAttributeValue)
        {
            return SSF_ProAttributeValueService.AddSSF_ProAttributeValue(sSF_ProAttributeValue);
        }

        public static void DeleteSSF_ProAttributeValue(SSF_ProAttributeValue sSF_ProAttributeValue)
        {
            SSF_ProAttributeValueService.DeleteSSF_ProAttributeValue(sSF_ProAttributeValue);
        }

        public static void DeleteSSF_ProAttributeValueById(int id)
        {
            SSF_ProAttributeValueService.DeleteSSF_ProAttributeValueById(id);
        }

        /// <summary>
        /// Unlike several other managers, this update returns nothing. The caller gets no row count
        /// or success flag.
        /// </summary>
        public static void ModifySSF_ProAttributeValue(SSF_ProAttributeValue sSF_ProAttributeValue)
        {
            SSF_ProAttributeValueService.ModifySSF_ProAttributeValue(sSF_ProAttributeValue);
        }

        public static IList<SSF_ProAttributeValue> GetAllSSF_ProAttributeValues()
        {
            return SSF_ProAttributeValueService.GetAllSSF_ProAttributeValues();
        }

        public static SSF_ProAttributeValue GetSSF_ProAttributeValueById(int id)
        {
            return SSF_ProAttributeValueService.GetSSF_ProAttributeValueById(id);
        }



        /// <summary>
        /// 根据产品Id 返回属性ID
        /// </summary>
        /// <param name="id">产品Id</param>
        /// <returns>SSF_ProAttributeValue</returns>
        public static List<SSF_ProAttributeValue> GetAllSSF_ProAttributeValuesByProId(int Id)
        {
            // Returns every value row whose product id matches. The return type is the concrete
            // List, not IList.
            return SSF_ProAttributeValueService.GetAllSSF_ProAttributeValuesByProId(Id);
        
        }


        /// <summary>
        /// 根据ProAttributeNameId 产品ID 返回属性
        /// </summary>
        /// <param name="id">产品Id</param>
        /// <returns>SSF_ProAttributeValue</returns>
        public static SSF_ProAttributeValue GetAllSSF_ProAttributeValuesByProIdAnd(int proId,int id)
        {
            return SSF_ProAttributeValueService.GetAllSSF_ProAttributeValuesByProId(proId,id);

        }

        /// <summary>
        /// 根据ProId 删除相应的属性对应值
        /// </summary>
        /// <param name="id">ProId</param>
        /// <returns>SSF_ProAttributeValue</returns>
        public static void DeleteSSF_ProAttributeValueByProId(int id)
        {
            // Removes every attribute value for one product in one service call. It is the
            // counterpart to GetAllSSF_ProAttributeValuesByProId when a product's attributes are
            // cleared.
            SSF_ProAttributeValueService.DeleteSSF_ProAttributeValueByProId(id);
        }
        #endregion
    }
}
