/*
 * Drives the back-office list Ajax handler the way list.js does. A list page is fetched, its lb
 * div supplies the table name, page, page size, row style and column names, and a form post to
 * Ajax.ashx sends the operation with ids and values. The tests cover a product's on-sale switch
 * and its move to the recycle bin, multi-row deletes that refill the page, in-place add and edit
 * of news types, reordering help types, and member points answering a level. Rows are inserted
 * directly with Execute and checked with Scalar.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The back-office lists' Ajax handler (/Admin/Ajax.ashx). A list page draws LogicCombinationBase's rows
    /// in &lt;div id="lb"&gt;, whose attributes name the table and row style; Web/Admin/js/list.js posts them to the
    /// handler with the operation (op), the row ids and the values, and so do these tests.
    /// </summary>
    [Collection("stack")]
    public class AdminListAjaxTests
    {
        const string Dir = "/Admin/alvedor/";

        /// <summary>Posts to the handler as list.js does; a value "data-x" is taken from the page's list attribute.</summary>
        static string Ajax(Browser b, string page, params object[] nameValues)
        {
            // The lb div's attributes as one string. It is empty if the page has no such div, and
            // then every data- value posts empty.
            string list = Regex.Match(page, "<div id=\"lb\"([^>]*)>").Groups[1].Value;
            var body = new StringBuilder();
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                string value = nameValues[i + 1].ToString();
                // A value such as data-tname is replaced by that attribute's value from the list.
                if (value.StartsWith("data-")) value = Regex.Match(list, value + "=\"([^\"]*)\"").Groups[1].Value;
                // Names go in as they are and values percent-encoded, joined with & into a form
                // body.
                body.Append(i == 0 ? "" : "&").Append(nameValues[i]).Append('=').Append(Uri.EscapeDataString(value));
            }
            return b.Post("/Admin/Ajax.ashx", body.ToString());
        }

        static string Delete(Browser b, string page, string ids)
        {
            // The current page, page size and row style are sent so the handler can draw the rows
            // that move up into the page; oCon is sent as the text null.
            return Ajax(b, page, "op", "AjaxDelBase", "Tname", "data-tname", "Id", ids, "pageindex", "data-page",
                "ProPageCount", "data-size", "oCon", "null", "templeteStyle", "data-style");
        }

        static int IdOf(string sql, string value)
        {
            // Binds the value to @v and converts the single result to an int.
            return Convert.ToInt32(Scalar(sql, Parameters(new object[] { "@v", value })));
        }

        [Fact]
        public void AProductGoesOffAndOnSaleAndIntoTheRecycleBinFromTheList()
        {
            string name = Unique("Ajax");
            Execute("insert into SSF_Product (ProName, Number, OnRack, AddDate) values (@v, @v, 1, getdate())", "@v", name);
            int id = IdOf("select Id from SSF_Product where ProName = @v", name);
            var b = Admin();
            // pageCondition's seventh comma field filters by product name, so the new product is
            // on the first page.
            string page = b.Get(Dir + "Product/ProList.aspx?pageIndex=1&pageCondition=" + Uri.EscapeDataString("pageIndex,,,,,," + name + ",,,,0"));
            Assert.Contains("<input class=\"check\" type=\"checkbox\" value=\"" + id + "\" />", page);
            string onRack = "select OnRack from SSF_Product where Id = " + id;

            // data-switch names the on-sale column. Each call answers the text True and sets
            // OnRack to 0, then back to 1.
            Assert.Equal("True", Ajax(b, page, "op", "ModifyOnlyAjaxBase", "Tname", "data-tname", "Id", id, "Cname", "data-switch", "OnlyValue", 0));
            Assert.Equal(0, Scalar(onRack));
            Assert.Equal("True", Ajax(b, page, "op", "ModifyOnlyAjaxBase", "Tname", "data-tname", "Id", id, "Cname", "data-switch", "OnlyValue", 1));
            Assert.Equal(1, Scalar(onRack));

            Assert.NotEqual("", Delete(b, page, id.ToString()));
            // A product deleted from the list stays in the table with OnRack -1.
            Assert.Equal(-1, Scalar(onRack));
        }

        [Fact]
        public void TickedRowsAreDeletedAndThePageIsRefilledWithTheRowsThatFollow()
        {
            string user = Unique("log");
            // Sixteen rows for one user, so rows remain to move up after two are deleted.
            for (int i = 0; i < 16; i++)
                Execute("insert into SSF_LoginLog (UserId, LoginTime, LiginIp, Type) values (@u, getdate(), '10.9.9.9', 1)", "@u", user);
            var b = Admin();
            string page = b.Get(Dir + "Member/MemberLoginLog.aspx?pageIndex=1");
            // Ids of the first two rows whose user cell holds this user: checkbox, a number cell,
            // then the user.
            string[] ticked = Regex.Matches(page, "value=\"(\\d+)\" /></div><div[^>]*>\\d+</div><div[^>]*>" + user + "</div>")
                .Cast<Match>().Take(2).Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(2, ticked.Length);

            string answer = Delete(b, page, string.Join(",", ticked));
            // The answer draws the rows that fill the page: two rows with the delete tool, as many
            // as were removed.
            Assert.Equal(2, Regex.Matches(answer, "<div class=\"lb_x\">.*?name=\"DelthisTool\"").Count);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_LoginLog where Id in (" + string.Join(",", ticked) + ")")));
        }

        [Fact]
        public void ALogisticsCompanyIsDeletedFromItsListAndTheRowFillingThePageIsDrawn()
        {
            // The list draws the handler's rows, and the handler draws the row that fills the page (all seven cells).
            string name = Unique("物流");
            // 31 rows with one name, more than a 30-row page, so a row is left to fill the page
            // after the delete.
            for (int i = 0; i < 31; i++)
                Execute("insert into SSF_LogisticsCompany (Name, URL, Phone, Email, LinkMan, State, Deciption) values (@v, 'http://wl.example.test', '400', 'wl@example.test', @v, 1, '')", "@v", name);
            int id = IdOf("select min(Id) from SSF_LogisticsCompany where Name = @v", name);
            // The page holding the lowest new Id, at 30 rows a page by Id. For example, 45 earlier
            // rows give 45/30+1 = page 2.
            int pageIndex = Convert.ToInt32(Scalar("select count(*) from SSF_LogisticsCompany where Id < " + id)) / 30 + 1;
            var b = Admin();
            string page = b.Get(Dir + "Order/LogisticsCompany.aspx?pageIndex=" + pageIndex);
            Assert.Contains("value=\"" + id + "\" /></div><div class=\"down2\" style=\" width:10%\">" + name + "<", page);

            string answer = Delete(b, page, id.ToString());
            Assert.Equal(200, b.Status);
            // The reply starts with a drawn row.
            Assert.StartsWith("<div class=\"lb_x\">", answer);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_LogisticsCompany where Id = " + id)));
        }

        [Fact]
        public void ANewsTypeIsAddedAndEditedInPlace()
        {
            string type = Unique("分类");
            var b = Admin();
            string page = b.Get(Dir + "Content/NewsType.aspx?pageIndex=1");
            // RPparams holds column:value pairs separated by commas; the reply is the new row
            // drawn in the list's style.
            string row = Ajax(b, page, "op", "AjaxRPAddBase", "Tname", "data-tname", "RPparams", "TypeName:" + type + ",OrderId:7", "templeteStyle", "data-style");
            int id = IdOf("select Id from SSF_NewsType where TypeName = @v", type);
            Assert.Contains("value=\"" + id + "\"", row);
            // The name cell is edited by double click, as its title says, and ends with a
            // non-breaking space.
            Assert.Contains("双击修改\">" + type + "&nbsp;</div>", row);

            // An in-place edit answers the text 1, and the reloaded list shows the new name.
            Assert.Equal("1", Ajax(b, page, "op", "AjaxRPEditBase", "Tname", "data-tname", "Id", id, "RPparams", "TypeName:" + type + "改"));
            Assert.Contains("双击修改\">" + type + "改&nbsp;</div>", b.Get(Dir + "Content/NewsType.aspx?pageIndex=1"));
        }

        [Fact]
        public void AHelpTypeMovesUpAndAMembersPointsAnswerTheirLevel()
        {
            string first = Unique("上"), second = Unique("下");
            // Two help types with OrderId 1 and 2.
            Execute("insert into SSF_HelpType (TypeName, OrderId) values (@a, 1), (@b, 2)", "@a", first, "@b", second);
            int a = IdOf("select Id from SSF_HelpType where TypeName = @v", first), z = IdOf("select Id from SSF_HelpType where TypeName = @v", second);
            var b = Admin();
            string page = b.Get(Dir + "Content/HelpType.aspx?pageIndex=1");
            // The second type's up arrow carries its OrderId 2 in info and its Id in idnum.
            Assert.Contains("alt=\"Up\" src=\"../images/List_Up.gif\" info=\"2\" idnum=\"" + z + "\"", page);
            // Ids and new order values pair by position: z gets 1 and a gets 2.
            Assert.Equal("True", Ajax(b, page, "op", "AjaxChangeBase", "Tname", "data-tname", "Id", z + "," + a, "val", "2,1", "Oname", "OrderId"));
            Assert.Equal(1, Scalar("select OrderId from SSF_HelpType where Id = " + z));
            Assert.Equal(2, Scalar("select OrderId from SSF_HelpType where Id = " + a));

            // The member list's points cell is the one its data-edit names JF, as list.js reads it on a double click.
            string user = Unique("jf");
            Execute("insert into SSF_Member (UserId, JF, DJ, RegDate) values (@v, 0, 0, getdate())", "@v", user);
            int member = IdOf("select Id from SSF_Member where UserId = @v", user);
            string members = b.Get(Dir + "Member/MemberList.aspx?pageIndex=1");
            // The member's row, from its checkbox to the row's closing divs.
            string row = Regex.Match(members, "<div class=\"lb_x\"><div[^>]*><input class=\"check\" type=\"checkbox\" value=\"" + member + "\" />.*?</div></div>").Value;
            var cells = Regex.Matches(row, "title=\"双击修改\">([^<]*)<").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            string[] edit = Regex.Match(members, "<div id=\"lb\"[^>]*data-edit=\"([^\"]*)\"").Groups[1].Value.Split(',');
            // data-edit lists column names in the order of the editable cells. The index of the
            // first cell showing 0 picks the column at that index.
            string column = edit[cells.IndexOf("0")];
            // Setting 30 points answers True plus the level name those points give.
            Assert.Equal("True:普通会员", Ajax(b, members, "op", "ModifyOnlyAjaxBase", "Tname", "data-tname", "Id", member, "Cname", column, "OnlyValue", 30));
            // JF comes back as a long.
            Assert.Equal(30L, Scalar("select JF from SSF_Member where Id = " + member));
        }

        [Fact]
        public void TickedHelpArticlesAreDeletedTogetherAndThePageShownAgainKeepsItsOrder()
        {
            string title = Unique("帮助");
            for (int i = 0; i < 3; i++)
                Execute("insert into SSF_Help (Title, HelpContent, OrderId, TypeId) values (@t, '', @o, 1)", "@t", title + i, "@o", 900 + i);
            var b = Admin();
            string page = b.Get(Dir + "Content/HelpList.aspx?pageIndex=1");
            // Ids of the rows titled with suffix 0 or 1. The lookahead stops a match from running
            // past lb_x into another row.
            string[] ids = Regex.Matches(page, "value=\"(\\d+)\" />(?:(?!lb_x).)*?" + title + "[01]").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(2, ids.Length);
            Assert.Contains("DEL='" + ids[0] + "' name=\"DelthisTool\"", page);   // list.js gives the tool bar 删除 for such rows

            Assert.NotEqual("", Delete(b, page, string.Join(",", ids)));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_Help where Id in (" + string.Join(",", ids) + ")")));
            // list.js then asks for the page shown again: each row once, the third article still there
            page = b.Get(Dir + "Content/HelpList.aspx?pageIndex=" + Regex.Match(page, "data-page=\"(\\d+)\"").Groups[1].Value);
            string[] rows = Regex.Matches(page, "class=\"check\" type=\"checkbox\" value=\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            // No row id appears twice in the page shown again.
            Assert.Equal(rows.Distinct().Count(), rows.Length);
            Assert.Contains(title + "2", page);
            Assert.DoesNotContain(title + "0", page);
        }
    }
}
