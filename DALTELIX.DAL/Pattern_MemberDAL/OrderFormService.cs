/*
 * Reads order forms from SSF_OrderForm by building SQL text and passing it to
 * SSF_OrderFormService.GetSSF_OrderFormsBySql, which runs the text and maps the rows. Two methods
 * filter on a fixed State value, and one matches a single search term against either the order
 * number or the purchaser name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using DALTELIX.Models;
using System.Collections;

namespace DALTELIX.DAL.Pattern_MemberDAL
{
    public static class OrderFormService
    {


        /// <summary>
        /// 根据状态查询：（T）商户已处理的订单和（S）商户已发货的订单
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetOrderFormStateT()
        {
            // Returns every order whose State column is 2; GetOrderFormStateS is the same query
            // with State 3.
            string safeSql = "select * from SSF_OrderForm where State=2";
            return SSF_OrderFormService.GetSSF_OrderFormsBySql(safeSql);
        }
        public static IList<SSF_OrderForm> GetOrderFormStateS()
        {
            string safeSql = "select * from SSF_OrderForm where State=3";
            return SSF_OrderFormService.GetSSF_OrderFormsBySql(safeSql);
        }
        /// <summary>
        /// 根据订单编号或者采购商名字查询
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetOrderFormByGatherNameOrFormId(string formId)
        {
            // A null term becomes an empty string, and each single quote is doubled so the term
            // stays inside the SQL literal, e.g. a'b is written as a''b.
            string escaped = (formId ?? string.Empty).Replace("'", "''");
            // The same escaped term fills both placeholders, so a row matches when either FormId
            // or GatherName equals it exactly.
            string safeSql = string.Format("select * from SSF_OrderForm where FormId='{0}' or GatherName='{1}'", escaped, escaped);
            return SSF_OrderFormService.GetSSF_OrderFormsBySql(safeSql);
        }
    }
}
