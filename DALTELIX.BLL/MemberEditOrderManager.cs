/*
 * Passes an order lookup by form id straight to the data layer's MemberEditOrderService and
 * returns its SSF_OrderForm unchanged, adding no checks of its own.
 */
using DALTELIX.Models;
using System.Web;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 非流程订单管理后台
    /// </summary>
   public static class MemberEditOrderManager
    {
          /// <summary>
       /// 根据表单id获取订单的全部信息
        /// </summary>
        /// <returns></returns>
        public static SSF_OrderForm GetSSF_OrderFormByFormId(string formid)
        {
            return DAL.MemberEditOrderService.GetSSF_OrderFormByFormId(formid);
        }
       
    }
}
