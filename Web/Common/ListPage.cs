/*
 * Shared request steps for admin list pages. PageIndex decides what each request gets: a redirect
 * to the admin home, a script block that hands the menu's admin rights to reSizeThisDiv, or the
 * requested page number. A result of 0 tells Bind and Draw to draw nothing. Bind fills a Repeater,
 * and Draw renders rows through LogicCombinationBase; both then add the previous and next links
 * from Pager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 后台列表页（AdminList、GiftList 等，由修改页的保存提示指向）：与其它列表一样，没有上页地址时回到后台首页；
    /// 第一次加载只把该菜单下管理员的权限交给 reSizeThisDiv（list.js 随即以 pageIndex=1 重新请求）；
    /// 带 pageIndex 请求时才画出该页的行。
    /// </summary>
    public static class ListPage
    {
        /// <summary>请求的页码；不画行时为 0</summary>
        public static int PageIndex(Page page, string menu, string name)
        {
            // The referrer check runs first, so a URL typed in directly is redirected even if it
            // carries pageIndex.
            if (page.Request.UrlReferrer == null)
            {
                page.Response.Redirect("../default.aspx");
                return 0;
            }
            if (page.Request["pageIndex"] == null)
            {
                page.ClientScript.RegisterClientScriptBlock(page.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + BLLAjaxLogic.GetAdminMessage(menu) + "','" + name + "');</script>");
                return 0;
            }
            // A non-numeric pageIndex throws. A pageIndex of "0" returns 0, which callers treat
            // the same as "draw nothing".
            return Convert.ToInt32(page.Request["pageIndex"]);
        }

        /// <summary>把 Repeater 绑定到请求页的数据；pages 给出总页数时返回翻页链接</summary>
        public static string Bind(Page page, string menu, string name, Repeater rows, Func<int, object> data, Func<int> pages = null)
        {
            int index = PageIndex(page, menu, name);
            if (index == 0)
            {
                return "";
            }
            rows.DataSource = data(index);
            rows.DataBind();
            // pages is called only after the data has been bound; passing null gives no links at
            // all.
            return pages == null ? "" : Pager(index, pages());
        }

        /// <summary>
        /// 请求页的行，由 LogicCombinationBase 按表（TGift 即 SSF_Gift 等）画出；列值取自模型中与列同名的属性。后接翻页链接
        /// </summary>
        public static string Draw<T>(Page page, string menu, string name, string table, Func<int, IList<T>> data, Func<int> pages)
        {
            int index = PageIndex(page, menu, name);
            if (index == 0)
            {
                return "";
            }
            // Each model becomes a dictionary of all its public properties keyed by name. Values
            // are taken as they are, so null stays null, unlike AdminAjax.Row.
            List<Dictionary<string, object>> rows = data(index).Select(m => typeof(T).GetProperties().ToDictionary(p => p.Name, p => p.GetValue(m, null))).ToList();
            // 没有行时 CombinationTemplateBase 答 "ok"
            return (rows.Count == 0 ? "" : LogicCombinationBase.CombinationTemplateBase(rows, table)) + Pager(index, pages());
        }

        /// <summary>上一页、下一页链接（与 list.js 一样以 pageIndex 请求）</summary>
        private static string Pager(int index, int count)
        {
            // Index 1 of 3 gives only a link to ?pageIndex=2. Index 3 of 3 gives only a link to
            // ?pageIndex=2. A count of 1 gives an empty string.
            return (index > 1 ? "<a href=\"?pageIndex=" + (index - 1) + "\">上一页</a> " : "") + (index < count ? "<a href=\"?pageIndex=" + (index + 1) + "\">下一页</a>" : "");
        }
    }
}
