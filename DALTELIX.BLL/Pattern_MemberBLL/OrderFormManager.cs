/*
 * Turns order lookups into counts and per-member state filters for member-facing pages. The two
 * parameterless methods ask the Pattern_MemberDAL order service for a list and report only how
 * many orders it holds. The overloads taking a user id pull every order of that member from the
 * DALTELIX.DAL order service, not the Pattern_MemberDAL one, then filter in memory by State.
 */
using System.Collections.Generic;
using DALTELIX.DAL.Pattern_MemberDAL;
using DALTELIX.Models;
using System.Collections;

namespace DALTELIX.BLL.Pattern_Member
{
    public static class OrderFormManager
    {
        public static int GetOrderFormStateT()
        {
            // The service result is cast with as to List; the Count below relies on the service
            // returning a List.
            List<SSF_OrderForm> list = OrderFormService.GetOrderFormStateT() as List<SSF_OrderForm>;
            // The branch returns list.Count when it is positive and 0 otherwise, so the result is
            // always the plain count.
            if (list.Count > 0)
            {
                return list.Count;
            }
            return 0;
        }

        public static int GetOrderFormStateS()
        {
            List<SSF_OrderForm> list = OrderFormService.GetOrderFormStateS() as List<SSF_OrderForm>;
            if (list.Count > 0)
            {
                return list.Count;
            }
            return 0;
        }

        public static IList<SSF_OrderForm> GetOrderFormByGatherNameOrFormId(string formId)
        {
            return OrderFormService.GetOrderFormByGatherNameOrFormId(formId);
        }

        /// <summary>
        /// 会员的全部订单(新的在前)
        /// </summary>
        public static List<SSF_OrderForm> GetOrderFormByUserId(string userid)
        {
            // Fully qualified so the DALTELIX.DAL OrderFormService is used rather than the
            // imported Pattern_MemberDAL one of the same name.
            return DALTELIX.DAL.OrderFormService.GetOrderFormByUserId(userid) as List<SSF_OrderForm>;
        }

        /// <summary>
        /// 会员的订单中商户已处理的(State 2)
        /// </summary>
        public static List<SSF_OrderForm> GetOrderFormStateT(string userid)
        {
            // Each call fetches the member's whole order list again and keeps only State 2 orders,
            // in the order the service returned them.
            return GetOrderFormByUserId(userid).FindAll(o => o.State == 2);
        }

        /// <summary>
        /// 会员的订单中商户已发货的(State 3)
        /// </summary>
        public static List<SSF_OrderForm> GetOrderFormStateS(string userid)
        {
            // Same filter on State 3; two calls in a row mean two database round trips.
            return GetOrderFormByUserId(userid).FindAll(o => o.State == 3);
        }
    }
}
