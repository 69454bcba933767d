using System.Collections.Generic;
using DALTELIX.DAL.Pattern_MemberDAL;
using DALTELIX.Models;
using System.Collections;

namespace DALTELIX.BLL.Pattern_Member
{
    /// <summary>
    /// Order counts for the member site.
    /// </summary>
    public static class OrderFormManager
    {
        public static int GetOrderFormStateT()
        {
            // The "as" cast gives null if the service returns an IList that is not a List, and
            // then list.Count throws.
            List<SSF_OrderForm> list = OrderFormService.GetOrderFormStateT() as List<SSF_OrderForm>;
            // The branch returns list.Count either way, so the result is simply the count.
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

        /// <summary>
        /// The one formId argument is used to match either the consignee name or the order number.
        /// </summary>
        public static IList<SSF_OrderForm> GetOrderFormByGatherNameOrFormId(string formId)
        {
            return OrderFormService.GetOrderFormByGatherNameOrFormId(formId);
        }
    }
}
