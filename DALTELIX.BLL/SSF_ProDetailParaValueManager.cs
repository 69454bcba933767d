/*
 * Forwards create, delete, modify and lookup calls for detail parameter values to
 * SSF_ProDetailParaValueService, with no checks or steps of its own. Besides the by-Id and
 * full-list lookups, it offers three filtered reads: all values of one product, the value for one
 * product and parameter pair, and all values of one detail parameter.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    public static class SSF_ProDetailParaValueManager
    {
        public static SSF_ProDetailParaValue AddSSF_ProDetailParaValue(SSF_ProDetailParaValue sSF_ProDetailParaValue)
        {
            return SSF_ProDetailParaValueService.AddSSF_ProDetailParaValue(sSF_ProDetailParaValue);
        }

        public static void DeleteSSF_ProDetailParaValue(SSF_ProDetailParaValue sSF_ProDetailParaValue)
        {
            SSF_ProDetailParaValueService.DeleteSSF_ProDetailParaValue(sSF_ProDetailParaValue);
        }

        /// <summary>
        /// Deletion by Id needs only the key, while DeleteSSF_ProDetailParaValue takes the whole
        /// object; both go straight to the service.
        /// </summary>
        public static void DeleteSSF_ProDetailParaValueById(int id)
        {
            SSF_ProDetailParaValueService.DeleteSSF_ProDetailParaValueById(id);
        }
     
        public static void ModifySSF_ProDetailParaValue(SSF_ProDetailParaValue sSF_ProDetailParaValue)
        {
            SSF_ProDetailParaValueService.ModifySSF_ProDetailParaValue(sSF_ProDetailParaValue);
        }

        public static IList<SSF_ProDetailParaValue> GetAllSSF_ProDetailParaValues()
        {
            return SSF_ProDetailParaValueService.GetAllSSF_ProDetailParaValues();
        }

        public static SSF_ProDetailParaValue GetSSF_ProDetailParaValueById(int id)
        {
            return SSF_ProDetailParaValueService.GetSSF_ProDetailParaValueById(id);
        }

        /// <summary>
        /// 根据商品Id判断是否存在产品详细参数值
        /// </summary>
        /// <param name="ProId"></param>
        /// <returns></returns>
        public static List<SSF_ProDetailParaValue> GetAllSSF_ProDetailParaValuesByProId(int ProId)
        {
            return SSF_ProDetailParaValueService.GetAllSSF_ProDetailParaValuesByProId(ProId);
        }

        /// <summary>
        /// 根据商品Id和产品参数Id判断是否存在对应项
        /// </summary>
        /// <param name="ProId">商品ProId</param>
        /// <param name="id">产品参数Id</param>
        /// <returns></returns>
        public static SSF_ProDetailParaValue GetAllSSF_ProDetailParaValuesByProIdAnd(int ProId, int id)
        {
            return SSF_ProDetailParaValueService.GetAllSSF_ProDetailParaValuesByProIdAnd(ProId,id);
        }

        /// <summary>
        /// 根据详细参数Id得到详细参数值
        /// </summary>
        /// <param name="SSF_DetaId">详细参数Id</param>
        /// <returns>详细参数值</returns>
        public static List<SSF_ProDetailParaValue> GetSSF_ProDetailParaValueBy(int SSF_DetaId)
        {
            return SSF_ProDetailParaValueService.GetSSF_ProDetailParaValueBy(SSF_DetaId);
        }

    }
}
