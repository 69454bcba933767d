/*
 * Member purchase statistics: the order count and the order-amount total for one member. Both are
 * passed straight to MemberReportFormService with the same user and optional date-range strings.
 */
using System;
using DALTELIX.DAL.ReportFormDAL;

namespace DALTELIX.BLL.ReportFormsBLL
{
    /// <summary>
    /// 会员购物量(额)统计
    /// </summary>
    public static class MemberReportFormManager
    {
        /// <summary>
        /// 会员的订单数（bt、et 都不为空时只算其间下的订单）
        /// </summary>
        public static int GetOrderCount(string userid, string bt, string et)
        {
            // bt and et are passed on as given, without parsing here.
            return MemberReportFormService.GetOrderCount(userid, bt, et);
        }

        /// <summary>
        /// 会员的订单金额合计（bt、et 都不为空时只算其间下的订单）
        /// </summary>
        public static decimal GetMoney(string userid, string bt, string et)
        {
            return MemberReportFormService.GetMoney(userid, bt, et);
        }
    }
}
