/*
 * Handles the admin list's Ajax posts. A request without the Admin cookie is refused; otherwise
 * the comma-separated Id value is parsed into integers and the op value chooses one BLLAjaxLogic
 * call, whose answer is written back as plain text. For delete and add, the returned rows are
 * rendered by LogicCombinationBase.CombinationTemplateBase with the templeteStyle value, so the
 * client can insert finished rows. Row renders a single Repeater item through the same call, so
 * rows drawn on the server match rows returned by Ajax.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.PageClass;

namespace DALTELIX.WEB
{
    /// <summary>
    /// 后台列表的 Ajax 处理(Admin/Ajax.ashx)。list.js 以 POST 送来 op(BLLAjaxLogic 的方法名)、Tname(表名)、
    /// Id(多个以逗号分隔)和该方法的值:删除与添加答以 LogicCombinationBase 按 templeteStyle 画的行
    /// ("ok" 为已删除而无行补上,空为失败),修改与上下移动答以方法的结果
    /// </summary>
    public class AdminAjax : IHttpHandler
    {
        /// <summary>
        /// The handler keeps no per-request data in fields, so ASP.NET may reuse one instance for
        /// many requests.
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            HttpRequest r = context.Request;
            // Only the cookie's presence is tested. A missing cookie ends the request with status
            // 403 and an empty body.
            if (r.Cookies["Admin"] == null)
            {
                context.Response.StatusCode = 403;
                return;
            }
            string Tname = r["Tname"];
            string style = r["templeteStyle"];
            List<int> ids = new List<int>();
            // A missing or empty Id splits to a single empty string, which is skipped, so ids
            // stays empty; "3,,5" yields [3, 5]. A non-numeric part makes Convert.ToInt32 throw.
            foreach (string id in (r["Id"] ?? "").Split(','))
            {
                if (id != "") ids.Add(Convert.ToInt32(id));
            }
            // An unknown or missing op matches no case, so this empty string is what gets written.
            string answer = "";
            switch (r["op"])
            {
                case "AjaxDelBase"://删除后补上本页末的行;templeteStyle 兼作 pageToolCondition(cx 为放入回收站)
                    // Convert.ToInt32 turns a missing pageindex or ProPageCount into 0 rather than
                    // throwing.
                    answer = LogicCombinationBase.CombinationTemplateBase(BLLAjaxLogic.AjaxDelBase(ids, Tname, Convert.ToInt32(r["pageindex"]), Convert.ToInt32(r["ProPageCount"]), r["oCon"] ?? "", style), style);
                    break;
                case "AjaxRPAddBase"://RPparams:字段:值,字段:值
                    answer = LogicCombinationBase.CombinationTemplateBase(BLLAjaxLogic.AjaxRPAddBase(r["RPparams"], Tname), style);
                    break;
                case "AjaxRPEditBase":
                    // ids[0] needs at least one Id. An empty list throws
                    // ArgumentOutOfRangeException here and in ModifyOnlyAjaxBase.
                    answer = BLLAjaxLogic.AjaxRPEditBase(r["RPparams"], Tname, ids[0]);
                    break;
                case "ModifyOnlyAjaxBase":
                    changeOneBase cob = new changeOneBase();
                    cob.Id = ids[0];
                    cob.Tname = Tname;
                    cob.Cname = r["Cname"];
                    cob.OnlyValue = r["OnlyValue"];
                    answer = BLLAjaxLogic.ModifyOnlyAjaxBase(cob);
                    break;
                case "AjaxChangeBase"://两行交换 Oname 字段的值
                    // The values in val are paired with ids by position. A missing val gives a
                    // list holding one empty string.
                    answer = BLLAjaxLogic.AjaxChangeBase(ids, new List<string>((r["val"] ?? "").Split(',')), Tname, r["Oname"]);
                    break;
            }
            context.Response.ContentType = "text/plain";
            context.Response.Write(answer);
        }

        /// <summary>
        /// 列表页 Repeater 的一行:把数据项(模型对象或 DataRowView)的字段交给 LogicCombinationBase,
        /// 画成与 Ajax 答回的行一样的行
        /// </summary>
        public static string Row(object item, string style)
        {
            Dictionary<string, object> row = new Dictionary<string, object>();
            DataRowView view = item as DataRowView;
            if (view != null)
            {
                // For a data row, every column is copied under its column name.
                foreach (DataColumn c in view.Row.Table.Columns) row[c.ColumnName] = view[c.ColumnName];
            }
            else
            {
                // For any other item, every public property is read by reflection, and null
                // becomes DBNull.Value so the template sees both kinds of item alike.
                foreach (var p in item.GetType().GetProperties()) row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
            }
            // The single row is wrapped in a list so the same list renderer that the Ajax answers
            // use can draw it.
            return LogicCombinationBase.CombinationTemplateBase(new List<Dictionary<string, object>> { row }, style);
        }
    }
}
