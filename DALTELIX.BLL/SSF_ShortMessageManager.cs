/*
 * Maps short-message type numbers 1 to 11 onto template columns and display names, then reads or
 * updates that column's template, and the SMS account codes, through SSF_ShortMessageService. The
 * two private arrays are parallel: index n-1 in each describes type n, and getShortMessageType
 * exposes the same numbering as a table. A new type needs an entry at the same position in both
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 短信模板业务。短信类型号1-11依次对应表SSF_ShortMessage中Id之后的模板列。
    /// </summary>
    public static class SSF_ShortMessageManager
    {
        /// <summary>
        /// 类型号n对应的列名(下标n-1)
        /// </summary>
        private static readonly string[] columns = { "Reg", "Login", "PasswordReturn", "PasswordChange", "OrderUnOperator", "OrderWaitePayDollor", "OrderWaiteFH", "OrderWaiteComplate", "ReturnOrder", "OrderComplate", "OrderDisuse" };

        /// <summary>
        /// 类型号n对应的名称(下标n-1)
        /// </summary>
        private static readonly string[] names = { "注册", "登录", "找回密码", "修改密码", "订单未处理", "订单等待付款", "订单等待发货", "订单等待完成", "退单", "订单完成", "订单作废" };

        /// <summary>
        /// 获取某类型的短信模板
        /// </summary>
        /// <param name="type">类型号</param>
        public static string GetOnlySSF_ShortMessages(string type)
        {
            // Example: type "3" becomes index 2, column PasswordReturn. A value outside 1 to 11
            // throws IndexOutOfRangeException, non-numeric text throws FormatException, and null
            // converts to 0 and so also falls outside the array.
            return SSF_ShortMessageService.GetOnlySSF_ShortMessages(columns[Convert.ToInt32(type) - 1]);
        }

        /// <summary>
        /// 修改某类型的短信模板
        /// </summary>
        /// <param name="type">类型号</param>
        /// <param name="Content">模板内容</param>
        public static bool GetOnlyUSSF_ShortMessages(string type, string Content)
        {
            // The column is chosen the same way as for reading, so the same type numbers and
            // failures apply.
            return SSF_ShortMessageService.GetOnlyUSSF_ShortMessages(columns[Convert.ToInt32(type) - 1], Content);
        }

        /// <summary>
        /// 获取某类型的名称
        /// </summary>
        /// <param name="type">类型号</param>
        public static string getType(string type)
        {
            return names[Convert.ToInt32(type) - 1];
        }

        /// <summary>
        /// 所有短信类型：列Id(类型号)和Name(名称)
        /// </summary>
        public static DataTable getShortMessageType()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Name", typeof(string));
            for (int i = 0; i < names.Length; i++)
            {
                // Row Id is i + 1, so each row's Id is the type number the other methods expect.
                dt.Rows.Add(i + 1, names[i]);
            }
            return dt;
        }

        /// <summary>
        /// 短信帐号：[0]IDCode,[1]PenCode
        /// </summary>
        public static List<string> getIdCodePenCode()
        {
            return SSF_ShortMessageService.getIdCodePenCode();
        }

        /// <summary>
        /// 修改短信帐号：[0]IDCode,[1]PenCode
        /// </summary>
        public static int ModifyCodeValue(List<string> codeValue)
        {
            return SSF_ShortMessageService.ModifyCodeValue(codeValue);
        }
    }
}
