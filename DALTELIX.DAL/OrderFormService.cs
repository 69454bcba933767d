using System;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 订单 服务类
    /// </summary>
    public static class OrderFormService
    {
        /// <summary>
        /// 获取支付成功待审核订单列表
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="paytype"></param>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetOrderFormStateT(string userid,string paytype)
        {
            // This lists the operator's orders with State 2 for exactly this pay type, newest
            // first.
            string sql = "select * from SSF_OrderForm where UserId='"+SqlEscape(userid)+"' and PayType='"+SqlEscape(paytype)+"' and State=2 order by AddDate desc";
            return SSF_OrderFormService.GetSSF_OrderFormsBySql(sql);
        }
        /// <summary>
        /// 获取待支付订单列表
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="paytype"></param>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetOrderFormStateS(string userid, string paytype)
        {
            // This lists the operator's orders with State 3 for exactly this pay type, newest
            // first.
            string sql = "select * from SSF_OrderForm where UserId='" + SqlEscape(userid) + "' and PayType='" + SqlEscape(paytype) + "' and State=3 order by AddDate desc";
            return SSF_OrderFormService.GetSSF_OrderFormsBySql(sql);
        }
        /// <summary>
        /// 根据订单号或者缴费人姓名获取订单信息,明细 角色:操作员 
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetOrderFormByGatherNameOrFormId(string formId)
        {
            string keyword = SqlEscape(formId);
            // One escaped term fills all four placeholders, each matched as a substring. A null or
            // empty term gives like '%%', which matches every row where any of the four columns is
            // not NULL.
            string sql = string.Format("select * from SSF_OrderForm where FormId like '%{0}%' or GatherName like '%{1}%' or Telphone like '%{2}%' or Mobile like '%{3}%' order by AddDate desc", keyword, keyword, keyword, keyword);
            return SSF_OrderFormService.GetSSF_OrderFormsBySql(sql);
        }
        /// <summary>
        /// 根据经办人Id获取订单信息
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetOrderFormByUserId(string userid)
        {
            // A null userid produces UserId='', so only rows with an empty UserId match.
            string sql = string.Format("select * from SSF_OrderForm where UserId='{0}' order by AddDate desc", SqlEscape(userid));
            return SSF_OrderFormService.GetSSF_OrderFormsBySql(sql);
        }

        /// <summary>
        /// 转义sql字符串常量中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Each single quote is doubled so the value stays inside its quoted literal. For
            // example, O'Neil becomes O''Neil. Null passes through and becomes empty text when
            // concatenated.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
