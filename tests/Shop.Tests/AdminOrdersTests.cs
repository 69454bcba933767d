/*
 * Tests the back-office order pages through the shared browser helpers, each test seeding its own
 * orders straight into the database under a fresh member name. Order writes the three kinds of
 * rows a checkout leaves behind. The tests then load a list shell, load its rows with pageIndex
 * and a pageCondition from Condition, and act on one order by finding its control with Control and
 * posting it back with Press. Results are read two ways: from the returned HTML through small
 * regex helpers (Label, Hidden, Orders, Block), and from the database through OrderRow and
 * LastOperation. The "stack" collection makes xUnit run these tests one after another with the
 * other tests of that collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The back-office order pages under /Admin/alvedor/Order/, used as the seeded
    /// administrator behind the licence check (the Admin cookie as the login sets it, a Referer). The orders are
    /// written as the checkout (MakeSure.aspx) writes them: an SSF_OrderForm row, its SSF_ShopCart lines moved to
    /// the order (State 1, OderFormId) and the buyer's SSF_OrderOperator record. The lists load their rows with
    /// pageIndex (and pageCondition), as the frame's script asks for them.
    /// </summary>
    [Collection("stack")]
    public class AdminOrdersTests
    {
        /// <summary>
        /// Every page path starts with this folder. Relative links taken from a page, such as the
        /// print address, are joined back onto it.
        /// </summary>
        const string Dir = "/Admin/alvedor/Order/";
        /// <summary>
        /// The order-number counter starts at a random value below 1000, so the suffixes differ
        /// from one run to the next even when the clock part repeats.
        /// </summary>
        static int seq = new Random().Next(1000);

        /// <summary>
        /// Looks an order up by its order number, not by its numeric Id. The tests treat a null
        /// result as the row having been deleted.
        /// </summary>
        static DataRow OrderRow(string formId)
        {
            return Row("select * from SSF_OrderForm where FormId = @f", new SqlParameter("@f", formId));
        }

        /// <summary>
        /// Places an order as the checkout writes it: 2 x P0001 (99.00) with 10.00 postage to 广东省深圳市南山区,
        /// in the given payment, shipping and end states; gives its order number.
        /// </summary>
        internal static string Order(string user, int zf = 0, int fh = 0, int end = 0, int payType = 1, int invoice = 0)
        {
            // The order number is 15 timestamp digits down to the millisecond plus a three-digit
            // counter suffix, 18 characters in all. Interlocked keeps concurrent calls from
            // drawing the same counter value. For example, if the counter reaches 1000, the suffix
            // is "000". Two orders made in the same millisecond differ unless they are 1000 calls
            // apart.
            string formId = DateTime.Now.ToString("yyMMddHHmmssfff") + (Interlocked.Increment(ref seq) % 1000).ToString("000");
            // State 0 keeps the order out of the recycle bin. The amounts add up as goods 198.00
            // plus postage 10.00 equals 208.00. The invoice title and the tax of 5.00 are only
            // filled in when invoice is 1. The three region codes are what the show and print
            // pages turn into the address prefix.
            DBHelper.ExecuteCommand(
                "insert into SSF_OrderForm (FormId, State, UserId, PayType, PostType, ProPrice, PostPrice, Price, GatherName, Telphone, Mobile, Email, Address, PostCode, Introduction, AddDate, PostTime, Ip, IsUseInvoice, InvoicesRise, ImpostMoney, ProGroupBuySecKillState, ZFState, FHState, EndState, ProvinsId, CityId, AreaId, ReTime) " +
                "values (@f, 0, @u, @pt, 1, 198.00, 10.00, 208.00, N'张三', N'0755-12345678', N'13900000000', N'buyer@localhost', N'科技园1号', N'518000', N'请尽快发货', getdate(), getdate(), N'127.0.0.1', @inv, @rise, @tax, 0, @zf, @fh, @end, N'440000', N'440300', N'440305', 3)",
                new SqlParameter("@f", formId), new SqlParameter("@u", user), new SqlParameter("@pt", payType),
                new SqlParameter("@inv", invoice), new SqlParameter("@rise", invoice == 1 ? "示例公司" : ""), new SqlParameter("@tax", invoice == 1 ? 5.00m : 0m),
                new SqlParameter("@zf", zf), new SqlParameter("@fh", fh), new SqlParameter("@end", end));
            // One cart line already bound to the order through OderFormId with State 1: 2 x 99.00
            // = 198.00, matching ProPrice above. Its ProCount of 2 is what shipping later takes
            // from stock.
            DBHelper.ExecuteCommand(
                "insert into SSF_ShopCart (OderFormId, IsGift, State, UserId, ProNumber, ProCount, UnitPrice, TotalPrice, UnitWeight, TotalWeight, AddDate, AddIp, ProStandardValue, JF) " +
                "values (@f, 0, 1, @u, N'P0001', 2, 99.00, 198.00, 0, 0, getdate(), N'127.0.0.1', N'', 20)",
                new SqlParameter("@f", formId), new SqlParameter("@u", user));
            // The buyer's first operator record. The show and edit pages list it, and
            // LastOperation compares later records against it.
            DBHelper.ExecuteCommand(
                "insert into SSF_OrderOperator (OperatorName, OperatorCount, OperatorTime, OrderId) values (@n, N'买家下单成功', getdate(), @f)",
                new SqlParameter("@n", "会员：" + user), new SqlParameter("@f", formId));
            return formId;
        }

        /// <summary>The list's pageCondition for one member's orders (index 7 "y": not in the recycle bin; 15: state type).</summary>
        internal static string Condition(string user, int type = 0)
        {
            // The condition has 19 comma-separated fields: index 1 is the member, index 7 is "y",
            // index 15 is the state type, and the others are empty or 0. With type 11 the text
            // becomes "pageIndex,<user>,,,,,,y,,0,0,,,,,11,0,0,0". It is URL-encoded as a whole so
            // that the commas travel intact inside the query string.
            return HttpUtility.UrlEncode("pageIndex," + user + ",,,,,,y,,0,0,,,,," + type + ",0,0,0");
        }

        /// <summary>
        /// Takes the inner text of the first span carrying that id. The lazy group with Singleline
        /// stops at the first closing tag even across lines. When the span is absent, the result is
        /// an empty string rather than an exception.
        /// </summary>
        static string Label(string html, string id)
        {
            return Regex.Match(html, "<span id=\"" + id + "\"[^>]*>(.*?)</span>", RegexOptions.Singleline).Groups[1].Value;
        }

        /// <summary>
        /// Expects the id attribute to come directly before the name attribute, as ASP.NET renders
        /// hidden fields. The value is HTML-decoded so that stored markup, such as a print design,
        /// compares as plain text.
        /// </summary>
        static string Hidden(string html, string id)
        {
            return HttpUtility.HtmlDecode(Regex.Match(html, "id=\"" + id + "\" name=\"" + id + "\" value=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>
        /// Regex.Escape makes the text match literally, so characters such as '.' or '?' are not
        /// read as patterns.
        /// </summary>
        static int Count(string html, string text)
        {
            return Regex.Matches(html, Regex.Escape(text)).Count;
        }

        /// <summary>The order numbers the list shows.</summary>
        static string[] Orders(string html)
        {
            // The order numbers are returned in the order the page shows them. Callers that only
            // care about membership sort both sides first.
            return Regex.Matches(html, "<span class=\"formid\">([^<]*)</span>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        /// <summary>The name of a control in the given order's block of a list.</summary>
        internal static string Control(string html, string formId, string id)
        {
            // Starts at the first value attribute equal to the order number, then lazily takes the
            // first following control name of the outer repeater. A name can also sit one level
            // down, in the row's first shop-line item. When nothing matches, the result is an
            // empty string, which Press rejects.
            return Regex.Match(html, "value=\"" + Regex.Escape(formId) + "\".*?(rptOrderList\\$ctl\\d+\\$(?:rptShopList\\$ctl00\\$)?" + id + ")", RegexOptions.Singleline).Groups[1].Value;
        }

        /// <summary>The text of the given order's block of a list, up to the next order.</summary>
        static string Block(string html, string formId)
        {
            // Ordinal search, so the match is byte-exact and does not depend on the culture of the
            // machine running the tests.
            int i = html.IndexOf("value=\"" + formId + "\"", StringComparison.Ordinal);
            Assert.True(i >= 0, "order " + formId + " is not listed");
            // The block ends where the next order's class="order" begins. For the last order on
            // the page it runs to the end of the page.
            int j = html.IndexOf("class=\"order\"", i, StringComparison.Ordinal);
            return j < 0 ? html.Substring(i) : html.Substring(i, j - i);
        }

        internal static void Press(Browser b, string control)
        {
            Assert.False(string.IsNullOrEmpty(control), "no such control on the page");
            // Raises the control's server event the way __doPostBack does: no button is named, and
            // __EVENTTARGET carries the control's full name.
            b.PostBack(null, "__EVENTTARGET", control, "__EVENTARGUMENT", "");
            Assert.Equal(200, b.Status);
        }

        static string LastOperation(string formId)
        {
            // Sorting by Id in descending order makes the first row the newest record. The result
            // joins operator and action with one space, as in "管理员：admin 卖家收款".
            DataRow row = Row("select * from SSF_OrderOperator where OrderId = @f order by Id desc", new SqlParameter("@f", formId));
            return row["OperatorName"] + " " + row["OperatorCount"];
        }

        // ---- The order list: state filters and paging ----

        [Fact]
        public void OrderListFiltersByStateAndPages()
        {
            // A fresh member name keeps these rows separate from orders that other tests leave in
            // the shared tables.
            string user = Unique("u");
            string paid = Order(user, zf: 1);
            var unpaid = Enumerable.Range(0, 15).Select(i => Order(user)).ToArray();
            var b = Admin();

            // Opened from the menu, the page hands its rows to the frame's script.
            b.Get(Dir + "OrderList.aspx");
            Assert.Equal(200, b.Status);
            // Without pageIndex the page is only a shell that calls reSizeThisDiv. The rows come
            // from the second request, which carries pageIndex.
            Assert.Contains("reSizeThisDiv('", b.Html);

            b.Get(Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user));
            // The 16 orders come out as 2 pages, with 15 on the first and 1 on the second, which
            // shows 15 rows to a page.
            Assert.Equal("16", Label(b.Html, "lblallcount"));
            Assert.Equal("2", Label(b.Html, "lblpc"));
            Assert.Contains("value=\"" + user + "\"", b.Html);
            var first = Orders(b.Html);
            Assert.Equal(15, first.Length);
            Assert.Contains("等待买家付款", b.Html);

            // "hln" is posted as the event target directly, since it is a page-level control
            // rather than one inside the repeater.
            Press(b, "hln");
            Assert.Equal("2", Label(b.Html, "lblp"));
            var second = Orders(b.Html);
            Assert.Single(second);
            // The two pages together hold exactly the 16 seeded orders, each one once. Both sides
            // are sorted because the list's own ordering is not asserted here.
            Assert.Equal(new[] { paid }.Concat(unpaid).OrderBy(s => s), first.Concat(second).OrderBy(s => s));

            // 11: paid and waiting to be shipped; 8: waiting for payment.
            b.Get(Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user, 11));
            Assert.Equal(new[] { paid }, Orders(b.Html));
            Assert.Contains("买家已付款", b.Html);
            b.Get(Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user, 8));
            Assert.Equal("15", Label(b.Html, "lblallcount"));
            Assert.DoesNotContain(paid, Orders(b.Html));

            // The state buttons filter the whole list.
            b.Get(Dir + "OrderList.aspx?pageIndex=1");
            // The state buttons post back from an unconditioned list. The assertions therefore
            // only check whether this test's orders are present or absent, not the totals.
            b.PostBack("btnWaitSend");
            Assert.Contains(paid, Orders(b.Html));
            Assert.DoesNotContain(unpaid[14], Orders(b.Html));
            // The pressed button carries the order_sel_default class. The alternation accepts the
            // class attribute either before or after the id.
            Assert.Matches("class=\"order_sel_default\"[^>]*id=\"btnWaitSend\"|id=\"btnWaitSend\"[^>]*class=\"order_sel_default\"", b.Html);
            b.PostBack("btnWaitPay");
            Assert.Contains(unpaid[14], Orders(b.Html));
            Assert.DoesNotContain(paid, Orders(b.Html));
        }

        // ---- Retrieving orders by number, member and dates ----

        [Fact]
        public void OrdersAreFoundByNumberMemberAndDates()
        {
            string user = Unique("u");
            string a = Order(user), c = Order(user), other = Order(Unique("u"));
            var b = Admin();
            b.Get(Dir + "OrderList.aspx?pageIndex=1");

            // The browser keeps the values of earlier postbacks, so each later search sets to
            // empty the fields it does not want.
            b.PostBack("ibtSearch", "SearchUserId", user);
            Assert.Equal(new[] { a, c }.OrderBy(s => s), Orders(b.Html).OrderBy(s => s));
            Assert.Equal("2", Label(b.Html, "lblallcount"));

            b.PostBack("ibtSearch", "SearchUserId", "", "SearchOrderId", a);
            Assert.Equal(new[] { a }, Orders(b.Html));

            // Orders are stamped with getdate(), so a range from today to tomorrow covers them.
            // The later range far in the past finds none and shows a count of "0".
            string today = DateTime.Now.ToString("yyyy-MM-dd"), tomorrow = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
            b.PostBack("ibtSearch", "SearchOrderId", "", "SearchUserId", user, "SearchTimeP", today, "SearchTimeN", tomorrow);
            Assert.Equal(2, Orders(b.Html).Length);
            b.PostBack("ibtSearch", "SearchUserId", user, "SearchTimeP", "2000-01-01", "SearchTimeN", "2000-01-02");
            Assert.Empty(Orders(b.Html));
            Assert.Equal("0", Label(b.Html, "lblallcount"));

            // Every seeded order carries the same consignee name, so it is the order number that
            // narrows this search to the single other member's order.
            b.PostBack("ibtSearch", "SearchUserId", "", "SearchTimeP", "", "SearchTimeN", "", "SearchName", "张三", "SearchOrderId", other);
            Assert.Equal(new[] { other }, Orders(b.Html));
        }

        // ---- Changing an order's state from the list, with the operator record ----

        [Fact]
        public void OrderMovesFromPaymentToShippingToDoneWithOperatorRecords()
        {
            string user = Unique("u");
            string formId = Order(user);
            // The stock figure is read before any action, so the shipping step can be checked as a
            // drop of exactly the line's 2 units.
            long stocks = Convert.ToInt64(Row("select Stocks from SSF_Product where Number = 'P0001'")["Stocks"]);
            var b = Admin();
            string list = Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user);

            b.Get(list);
            Assert.Contains(">线下收款</a>", Block(b.Html, formId));
            // lbOp is one link whose action follows the state: it records an offline payment here,
            // ships on the next press, and finishes on the third. Each press adds an operator
            // record, and LastOperation checks the newest one.
            Press(b, Control(b.Html, formId, "lbOp"));
            Assert.Equal(1, OrderRow(formId)["ZFState"]);
            Assert.Equal("管理员：admin 卖家收款", LastOperation(formId));

            b.Get(list);
            Assert.Contains("买家已付款", Block(b.Html, formId));
            Press(b, Control(b.Html, formId, "lbOp"));
            Assert.Equal(1, OrderRow(formId)["FHState"]);
            Assert.Equal("管理员：admin 卖家发货", LastOperation(formId));
            // Shipping took the cart line's ProCount from the product's stock: stocks - 2.
            Assert.Equal(stocks - 2, Convert.ToInt64(Row("select Stocks from SSF_Product where Number = 'P0001'")["Stocks"]));

            b.Get(list);
            Assert.Contains(">完成交易</a>", Block(b.Html, formId));
            Press(b, Control(b.Html, formId, "lbOp"));
            DataRow done = OrderRow(formId);
            // Each flag is cast to int, so the comparison is between int arrays and not between
            // boxed objects.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { (int)done["ZFState"], (int)done["FHState"], (int)done["EndState"] });
            Assert.Equal("管理员：admin 卖家订单完成", LastOperation(formId));

            b.Get(list);
            string block = Block(b.Html, formId);
            Assert.Contains("交易成功", block);
            // A finished order has no lbOp left. Its link now points to the read-only show page
            // instead of the edit page.
            Assert.DoesNotContain("lbOp", block);
            // A finished order opens read-only.
            Assert.Contains("href='OrderShow.aspx?Id=" + formId + "'", block);

            // Cash on delivery (pay type 4) is shipped without a payment step.
            string cod = Order(user, payType: 4);
            b.Get(list);
            // With pay type 4 the first lbOp action is shipping. ZFState stays 0 while FHState
            // becomes 1.
            Assert.Contains(">发 货</a>", Block(b.Html, cod));
            Assert.Contains("等待发货", Block(b.Html, cod));
            Press(b, Control(b.Html, cod, "lbOp"));
            Assert.Equal(new[] { 0, 1 }, new[] { (int)OrderRow(cod)["ZFState"], (int)OrderRow(cod)["FHState"] });
        }

        [Fact]
        public void ShippingAnOrderWhoseLaterLineLacksStockTakesNoStock()
        {
            string user = Unique("u");
            string cod = Order(user, payType: 4);   // 2 x P0001
            // A second line asks for 100000 units of P0001's neighbour. The shipping press has to
            // see that this line lacks stock, even though the first line has enough.
            DBHelper.ExecuteCommand(
                "insert into SSF_ShopCart (OderFormId, IsGift, State, UserId, ProNumber, ProCount, UnitPrice, TotalPrice, UnitWeight, TotalWeight, AddDate, AddIp, ProStandardValue, JF) " +
                "values (@f, 0, 1, @u, N'P0005', 100000, 149.00, 149.00, 0, 0, getdate(), N'127.0.0.1', N'', 0)",
                new SqlParameter("@f", cod), new SqlParameter("@u", user));
            long stocks = Convert.ToInt64(Row("select Stocks from SSF_Product where Number = 'P0001'")["Stocks"]);
            var b = Admin();
            b.Get(Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user));
            Press(b, Control(b.Html, cod, "lbOp"));
            // P0001's stock is unchanged, so no line was taken once a later line could not be
            // served.
            Assert.Equal(stocks, Convert.ToInt64(Row("select Stocks from SSF_Product where Number = 'P0001'")["Stocks"]));
        }

        [Fact]
        public void UnpaidOrderIsClosedAndRestored()
        {
            string user = Unique("u");
            string formId = Order(user);
            string paid = Order(user, zf: 1);
            var b = Admin();
            string list = Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user);

            b.Get(list);
            // Only the unpaid order offers lbCancel. It is checked within the paid order's block,
            // so a control from another order cannot satisfy the check.
            Assert.DoesNotContain("lbCancel", Block(b.Html, paid));
            Press(b, Control(b.Html, formId, "lbCancel"));
            // EndState 2 marks the order as closed. The btnCancel filter then lists the closed
            // order and not the paid one.
            Assert.Equal(2, OrderRow(formId)["EndState"]);
            Assert.Equal("管理员：admin 卖家关闭订单", LastOperation(formId));

            b.Get(list);
            Assert.Contains("交易关闭", Block(b.Html, formId));
            Assert.Contains(">恢 复</a>", Block(b.Html, formId));
            b.PostBack("btnCancel");
            Assert.Contains(formId, Orders(b.Html));
            Assert.DoesNotContain(paid, Orders(b.Html));

            b.Get(list);
            // On a closed order the same lbOp link restores it, setting EndState back to 0.
            Press(b, Control(b.Html, formId, "lbOp"));
            Assert.Equal(0, OrderRow(formId)["EndState"]);
            Assert.Equal("管理员：admin 卖家恢复订单", LastOperation(formId));
        }

        // ---- Showing an order ----

        [Fact]
        public void OrderIsShownWithItsItemsAddressAndRecords()
        {
            string user = Unique("u");
            string formId = Order(user, zf: 1, fh: 1, invoice: 1);
            var b = Admin();

            b.Get(Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user));
            // The block's link chooses between the show page and the edit page. For an order that
            // is paid and shipped it is the show page.
            string link = Regex.Match(Block(b.Html, formId), "href='(Order(?:Show|Edit)\\.aspx[^']*)'").Groups[1].Value;
            Assert.Equal("OrderShow.aspx?Id=" + formId, link);

            b.Get(Dir + link);
            Assert.Equal(200, b.Status);
            Assert.Equal(formId, Label(b.Html, "FormId"));
            Assert.Equal(user, Label(b.Html, "UserId"));
            // The address label joins the names of the seeded region codes with the street part
            // stored in Address.
            Assert.Equal("广东省深圳市南山区科技园1号", Label(b.Html, "Address"));
            Assert.Equal("支付宝在线支付", Label(b.Html, "PayType"));
            Assert.Equal("快递", Label(b.Html, "PostType"));
            Assert.Equal("208.00", Label(b.Html, "Price"));
            Assert.Equal("198.00", Label(b.Html, "ProPrice"));
            Assert.Equal("需要发票", Label(b.Html, "IsUseInvoice"));
            Assert.Equal("示例公司", Label(b.Html, "InvoicesRise"));
            Assert.Contains("纯棉T恤", b.Html);
            Assert.Contains("买家下单成功", b.Html);
            // The buyer's operator record written by Order appears with its operator name.
            Assert.Contains("会员：" + user, b.Html);
        }

        // ---- Editing an order ----

        [Fact]
        public void OrderEditSavesConsigneeDeliveryAndAmounts()
        {
            string user = Unique("u"), carrier = Unique("lm");
            string formId = Order(user);
            // A second carrier as the back office adds one; it is keyed by its contact (LinkMan).
            DBHelper.ExecuteCommand("insert into SSF_LogisticsCompany (Name, URL, Phone, Email, LinkMan, State, Deciption) values (@n, N'', N'', N'', @l, 1, N'')",
                new SqlParameter("@n", Unique("物流")), new SqlParameter("@l", carrier));
            var b = Admin();
            b.Get(Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user));
            string link = Regex.Match(Block(b.Html, formId), "href='(Order(?:Show|Edit)\\.aspx[^']*)'").Groups[1].Value;
            Assert.Equal("OrderEdit.aspx?Id=" + formId, link);

            b.Get(Dir + link);
            Assert.Equal(200, b.Status);
            Assert.Equal(formId, Label(b.Html, "FormId"));
            Assert.Equal("198.00", Label(b.Html, "ProPrice"));
            Assert.Contains("买家下单成功", b.Html);
            // "ibupdate.x" and "ibupdate.y" are the click coordinates a browser sends for an image
            // button, and they are what triggers the save. "fud" carries the price adjustment.
            b.PostBack(null, "GatherName", "李雷", "Mobile", "13700000000", "PostPrice", "12.00", "fud", "-5",
                "IsUseInvoice", "1", "InvoicesRise", "示例公司", "ImpostMoney", "3.50",
                "LogisticsCompany", carrier, "DeliveryNum", "SF1234567", "ReTime", "1", "UsIntroductions", "已电话确认",
                "ibupdate.x", "3", "ibupdate.y", "4");
            // The hidden message holds the result image and the page to go back to, separated by a
            // comma.
            Assert.Equal("images/success.gif,OrderList.aspx", Hidden(b.Html, "hfMessage"));

            DataRow row = OrderRow(formId);
            Assert.Equal("李雷", row["GatherName"]);
            Assert.Equal("13700000000", row["Mobile"]);
            Assert.Equal(12.00m, row["PostPrice"]);
            // Goods 198.00 + postage 12.00 + adjustment -5 = 205.00.
            Assert.Equal(205.00m, row["Price"]);
            Assert.Equal(1, row["IsUseInvoice"]);
            Assert.Equal(3.50m, row["ImpostMoney"]);
            Assert.Equal(carrier, row["DeliveryCom"]);
            Assert.Equal("SF1234567", row["DeliveryNum"]);
            // ReTime was seeded as 3, so reading 1 shows the posted value was saved.
            Assert.Equal(1, row["ReTime"]);
            Assert.Equal("已电话确认", row["UsIntroduction"]);

            // The saved order opens again with its carrier chosen.
            b.Get(Dir + link);
            Assert.Equal(200, b.Status);
            // On reopening, the stored DeliveryCom selects its carrier again, and the saved total
            // is shown.
            Assert.Contains("<option selected=\"selected\" value=\"" + carrier + "\">", b.Html);
            Assert.Contains("value=\"SF1234567\"", b.Html);
            Assert.Equal("205.00", Label(b.Html, "Price"));
        }

        [Fact]
        public void OrderEditCitiesFollowTheChosenProvince()
        {
            string formId = Order(Unique("u"));
            var b = Admin();
            b.Get(Dir + "OrderEdit.aspx?Id=" + formId);
            Assert.Matches("<option selected=\"selected\" value=\"440300\">深圳市</option>", b.Html);
            // Province is posted as the event target, as its automatic postback does. Choosing "0"
            // clears the city and area lists of the order's earlier choices.
            b.PostBack(null, "__EVENTTARGET", "Province", "__EVENTARGUMENT", "", "Province", "0");
            string city = Regex.Match(b.Html, "<select name=\"City\".*?</select>", RegexOptions.Singleline).Value;
            Assert.DoesNotContain("深圳市", city);
            Assert.DoesNotContain("南山区", Regex.Match(b.Html, "<select name=\"Area\".*?</select>", RegexOptions.Singleline).Value);
        }

        // ---- The recycle bin: orders put away from the list, restored and deleted ----

        [Fact]
        public void RecycledOrderIsRestoredOrDeleted()
        {
            string user = Unique("u");
            string kept = Order(user), gone = Order(user);
            var b = Admin();
            string list = Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user);

            b.Get(list);
            // Both orders' CheckOne boxes are posted as "on" with lbDel. On the list page this
            // only moves the orders to the recycle bin, with State -1.
            b.PostBack(null, "__EVENTTARGET", "lbDel", "__EVENTARGUMENT", "", Control(b.Html, kept, "CheckOne"), "on", Control(b.Html, gone, "CheckOne"), "on");
            Assert.Contains("订单已放入回收站", b.Html);
            Assert.Equal(-1, OrderRow(kept)["State"]);
            Assert.Equal(-1, OrderRow(gone)["State"]);
            b.Get(list);
            // The list's condition field "y" hides recycled orders, so nothing of this member
            // remains in the list.
            Assert.Empty(Orders(b.Html));

            b.Get(Dir + "OrderRetrieve.aspx");
            Assert.Contains("reSizeThisDiv('", b.Html);
            b.Get(Dir + "OrderRetrieve.aspx?pageIndex=1");
            Assert.Contains(kept, Orders(b.Html));
            Assert.Contains(gone, Orders(b.Html));

            // On the recycle page lbOp restores the order, setting State back to 0. The page
            // re-renders without it, and the next control is looked up in that response.
            Press(b, Control(b.Html, kept, "lbOp"));
            Assert.Equal(0, OrderRow(kept)["State"]);
            Assert.Equal("管理员：admin 卖家还原订单", LastOperation(kept));
            Assert.DoesNotContain(kept, Orders(b.Html));

            // lbDelOne deletes the row outright, so the order number no longer finds any row.
            Press(b, Control(b.Html, gone, "lbDelOne"));
            Assert.Null(OrderRow(gone));

            b.Get(list);
            Assert.Equal(new[] { kept }, Orders(b.Html));
        }

        [Fact]
        public void RecycleBinDeletesTheCheckedOrdersAndRefusesAnEmptyChoice()
        {
            string user = Unique("u");
            string formId = Order(user);
            var b = Admin();
            b.Get(Dir + "OrderList.aspx?pageIndex=1&pageCondition=" + Condition(user));
            // With no box checked, lbDel refuses and leaves State at 0.
            b.PostBack(null, "__EVENTTARGET", "lbDel", "__EVENTARGUMENT", "");
            Assert.Contains("请选择一项进行删除", b.Html);
            Assert.Equal(0, OrderRow(formId)["State"]);

            b.PostBack(null, "__EVENTTARGET", "lbDel", "__EVENTARGUMENT", "", Control(b.Html, formId, "CheckOne"), "on");
            b.Get(Dir + "OrderRetrieve.aspx?pageIndex=1");
            // The recycle page's lbDel also refuses an empty choice, and the row is kept.
            b.PostBack(null, "__EVENTTARGET", "lbDel", "__EVENTARGUMENT", "");
            Assert.Contains("请选择一项进行删除", b.Html);
            Assert.NotNull(OrderRow(formId));
            b.Get(Dir + "OrderRetrieve.aspx?pageIndex=1");
            // Here lbDel deletes the checked rows for good, whereas the list page's lbDel only
            // sets State -1.
            b.PostBack(null, "__EVENTTARGET", "lbDel", "__EVENTARGUMENT", "", Control(b.Html, formId, "CheckOne"), "on");
            Assert.Contains("订单已删除", b.Html);
            Assert.Null(OrderRow(formId));
        }

        // ---- Order statistics ----

        [Fact]
        public void StatisticsListTheMembersCompletedOrders()
        {
            string user = Unique("u");
            // Only orders with EndState 1 are counted. The open order of the same member stays out
            // of the statistics.
            string done = Order(user, zf: 1, fh: 1, end: 1);
            string open = Order(user, zf: 1, fh: 1);
            // Newer orders of other members come first in the table; the member's order is still found.
            for (int i = 0; i < 10; i++) Order(Unique("u"), zf: 1, fh: 1, end: 1);
            var b = Admin();

            b.Get(Dir + "OrderStatistics.aspx");
            Assert.Equal(200, b.Status);
            Assert.Contains("reSizeThisDiv('", b.Html);

            b.Get(Dir + "OrderStatistics.aspx?pageIndex=1&member=" + user);
            Assert.Contains("<td class=\"formid\">" + done + "</td>", b.Html);
            Assert.DoesNotContain(open, b.Html);
            // ProAllNum counts the matching orders. The single order's total of 208.00 is shown in
            // the price span.
            Assert.Equal("1", Label(b.Html, "ProAllNum"));
            Assert.Contains("<span class=\"price\">208.00</span>", b.Html);

            b.Get(Dir + "OrderStatistics.aspx?pageIndex=1");
            // "reg" filters by member, "SearchTimeP" and "SearchTimeN" give the date range, and
            // "ddan" gives an order number. Cleared fields are sent as empty because the browser
            // keeps earlier values.
            b.PostBack("btnReport", "reg", user);
            Assert.Contains("<td class=\"formid\">" + done + "</td>", b.Html);
            Assert.Equal("1", Label(b.Html, "ProAllNum"));
            b.PostBack("btnReport", "reg", user, "SearchTimeP", DateTime.Now.ToString("yyyy-MM-dd"), "SearchTimeN", DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
            Assert.Contains("<td class=\"formid\">" + done + "</td>", b.Html);
            Assert.Equal("1", Label(b.Html, "ProAllNum"));
            b.PostBack("btnReport", "reg", user, "SearchTimeP", "2000-01-01", "SearchTimeN", "2000-01-02");
            Assert.DoesNotContain(done, b.Html);
            Assert.Equal("0", Label(b.Html, "ProAllNum"));
            b.PostBack("btnReport", "reg", "", "SearchTimeP", "", "SearchTimeN", "", "ddan", done);
            Assert.Contains("<td class=\"formid\">" + done + "</td>", b.Html);

            // Paging after a box search keeps the search: a member's 11 orders fill two pages.
            string many = Unique("u");
            for (int i = 0; i < 11; i++) Order(many, zf: 1, fh: 1, end: 1);
            b.PostBack("btnReport", "reg", many, "ddan", "");
            Assert.Equal("11", Label(b.Html, "ProAllNum"));
            // 11 orders with a single row on page two show 10 rows to a statistics page. The total
            // stays 11, so the next-page postback kept the box search.
            b.PostBack(null, "__EVENTTARGET", "hln", "__EVENTARGUMENT", "");
            Assert.Equal("11", Label(b.Html, "ProAllNum"));
            Assert.Single(Regex.Matches(b.Html, "<td class=\"formid\">"));
            // A page asked for in the address is the first load's; the paging buttons move on from it.
            b.Get(Dir + "OrderStatistics.aspx?page=1&pageIndex=1&member=" + many);
            b.PostBack(null, "__EVENTTARGET", "hln", "__EVENTARGUMENT", "");
            Assert.Single(Regex.Matches(b.Html, "<td class=\"formid\">"));
        }

        // ---- Printing an order in its three forms, with the print settings ----

        [Fact]
        public void OrderIsPrintedAsOrderShoppingListAndWaybill()
        {
            string user = Unique("u");
            string formId = Order(user, zf: 1);
            // A carrier and waybill number are set directly, so the print page has a delivery
            // number to show in Label2.
            DBHelper.ExecuteCommand("update SSF_OrderForm set DeliveryCom = N'shunfeng', DeliveryNum = N'SF7654321' where FormId = @f", new SqlParameter("@f", formId));
            var b = Admin();

            b.Get(Dir + "OrderPrint.aspx?Id=" + formId);
            Assert.Equal(200, b.Status);
            Assert.Equal(formId, Label(b.Html, "FormId"));
            Assert.Equal("张三", Label(b.Html, "GatherName"));
            Assert.Equal("SF7654321", Label(b.Html, "Label2"));
            Assert.Equal("支付宝在线支付", Label(b.Html, "PayType"));
            Assert.Equal("2", Label(b.Html, "ProCount"));
            // Label16, Label17 and Label18 are goods, postage and total: 198.00 + 10.00 = 208.00.
            Assert.Equal("198.00", Label(b.Html, "Label16"));
            Assert.Equal("10.00", Label(b.Html, "Label17"));
            Assert.Equal("208.00", Label(b.Html, "Label18"));
            Assert.Contains("纯棉T恤", b.Html);

            b.Get(Dir + "ShopOrderPrint.aspx?Id=" + formId);
            Assert.Equal(200, b.Status);
            // The shopping list's header shows the shop's configured name rather than anything
            // from the order.
            Assert.Equal("示例商城", Label(b.Html, "lblXinxi"));
            Assert.Equal(formId, Label(b.Html, "FormId"));
            Assert.Equal("张三", Label(b.Html, "lblShouHuoPeople"));
            Assert.Equal("518000", Label(b.Html, "lblyoubian"));
            Assert.Equal("208.00", Label(b.Html, "Label18"));
            Assert.Contains(" + 纯棉T恤", b.Html);

            // A waybill template as the back office saves one: its background uploaded, then its design.
            string template = Unique("快递单"), background = Unique("bg") + ".gif";
            b.Get(Dir + "OrderComTempleteAdd.aspx");
            // The background file is uploaded first, and the test checks it lands on disk in the
            // OdMessage folder. The design saved next refers to it by a relative CSS url.
            Upload(b, "fudBG", background, Gif, "Button1", "上传");
            Assert.True(File.Exists(Path.Combine(Stack.Root, "Web", "Admin", "alvedor", "OdMessage", background)), b.Html);
            b.Get(Dir + "OrderComTempleteAdd.aspx");
            b.PostBack("btnSaveThisPage", "TextBox1", template, "HiddenField2", "<div>收货人-姓名</div>", "HiddenField3", "url(\"../OdMessage/" + background + "\")");
            // The new template's Id is read back by its unique name, so the print settings can
            // select it.
            int templateId = (int)Row("select Id from SSF_OrderComTemplete where CompernyName = @n", new SqlParameter("@n", template))["Id"];

            b.Get(Dir + "PrintSet.aspx?Id=" + formId);
            Assert.Equal(200, b.Status);
            Assert.Equal("张三", Label(b.Html, "lblNameC"));
            Assert.Equal("0755-12345678", Label(b.Html, "lblPhoneC"));
            Assert.Equal("广东省深圳市南山区科技园1号", Label(b.Html, "lblAddressC"));
            Assert.Equal("李四", Label(b.Html, "lblNameF"));
            Assert.Equal("示例商城", Label(b.Html, "lblFromName"));
            Assert.Contains("<option value=\"" + templateId + "\">" + template + "</option>", b.Html);
            b.PostBack("btnPrint", "DropDownList2", templateId.ToString());
            string print = Regex.Match(b.Html, "window.open\\('([^']*)'").Groups[1].Value;
            long id = (long)OrderRow(formId)["Id"];
            // Fid is the order's numeric Id (bigint, hence long), Hid is the template, and HFid is
            // the order number. FTid is 1.
            Assert.Equal("print.aspx?Fid=" + id + "&FTid=1&Hid=" + templateId + "&HFid=" + formId, print);

            b.Get(Dir + print);
            Assert.Equal(200, b.Status);
            // The print page carries the saved design back unchanged. Its field list maps each
            // design key to this order's value, with the details as product*count.
            Assert.Equal("<div>收货人-姓名</div>", Hidden(b.Html, "HiddenField2"));
            Assert.Equal("1,1", Hidden(b.Html, "HiddenField4"));
            Assert.Contains("<option value=\"收货人-姓名\">张三</option>", b.Html);
            Assert.Contains("<option value=\"订单-订单号\">" + formId + "</option>", b.Html);
            Assert.Contains("<option value=\"发货人-姓名\">李四</option>", b.Html);
            Assert.Contains("<option value=\"订单-详情\">纯棉T恤*2;</option>", b.Html);
        }

        // ---- Editing a payment type ----

        [Fact]
        public void PaymentTypeIsEditedInItsOwnPanel()
        {
            // The seeded payment type 1 is shared with every other test's orders. It is captured
            // here so the finally block can write its fields back whatever the outcome.
            DataRow seeded = Row("select * from SSF_PayType where Id = 1");
            try
            {
                var b = Admin();
                b.Get(Dir + "PayEdit.aspx?Id=1");
                Assert.Equal(200, b.Status);
                Assert.Equal("支付宝在线支付", Label(b.Html, "PayTypeName"));
                Assert.Contains("id=\"Panel1\"", b.Html);
                Assert.DoesNotContain("id=\"Panel2\"", b.Html);
                Assert.Matches("<option selected=\"selected\" value=\"4\">", b.Html);
                // The save is raised by the image button's coordinates. The fields posted here are
                // the ones Panel1 shows.
                b.PostBack(null, "UserId", "pay@shop.example", "TextBox2", "2088000000000001", "TextBox3", "key-001",
                    "ddlIFType", "2", "OrderId2", "3", "TextBox4", "支付宝即时到账", "ImageButton2.x", "3", "ImageButton2.y", "4");
                Assert.Equal("images/success.gif,PayList.aspx", Hidden(b.Html, "mess"));
                DataRow row = Row("select * from SSF_PayType where Id = 1");
                Assert.Equal("pay@shop.example", row["UserId"]);
                Assert.Equal("2088000000000001", row["OnLineId"]);
                Assert.Equal("key-001", row["OnLineKey"]);
                Assert.Equal(2, row["IfType"]);
                Assert.Equal(3, row["OrderId"]);
                // Show and PayTypeName were not posted, yet keep their stored values.
                Assert.Equal(1, row["Show"]);
                Assert.Equal("支付宝在线支付", row["PayTypeName"]);
                Assert.Equal("支付宝即时到账", row["ShuoMing"]);

                // Another type opens its own panel; its save keeps the fields that panel does not show.
                b.Get(Dir + "PayEdit.aspx?Id=4");
                Assert.Equal("货到付款", Label(b.Html, "PayTypeName"));
                Assert.Contains("id=\"Panel4\"", b.Html);
                Assert.DoesNotContain("id=\"Panel1\"", b.Html);
            }
            finally
            {
                // Restores only the columns the save can change. PayTypeName is left alone, since
                // the assertion above shows it unchanged.
                DBHelper.ExecuteCommand("update SSF_PayType set UserId = @u, OnLineId = @i, OnLineKey = @k, IfType = @t, OrderId = @o, Show = @s, ShuoMing = @m where Id = 1",
                    new SqlParameter("@u", seeded["UserId"]), new SqlParameter("@i", seeded["OnLineId"]), new SqlParameter("@k", seeded["OnLineKey"]),
                    new SqlParameter("@t", seeded["IfType"]), new SqlParameter("@o", seeded["OrderId"]), new SqlParameter("@s", seeded["Show"]),
                    new SqlParameter("@m", seeded["ShuoMing"]));
            }
        }

        // ---- The pages open only from the back office (with a Referer) ----

        [Fact]
        public void OrderPagesOpenedWithoutAReferrerGoBackToTheBackOfficeHome()
        {
            string formId = Order(Unique("u"));
            foreach (string page in new[] { "OrderList.aspx?pageIndex=1", "OrderShow.aspx?Id=" + formId, "OrderEdit.aspx?Id=" + formId,
                "OrderRetrieve.aspx?pageIndex=1", "OrderStatistics.aspx?pageIndex=1", "OrderPrint.aspx?Id=" + formId,
                "ShopOrderPrint.aspx?Id=" + formId, "PrintSet.aspx?Id=" + formId, "PayEdit.aspx?Id=1" })
            {
                // Each page gets a fresh browser holding only the Admin cookie, with no Referer
                // from an earlier request. The missing Referer is therefore what sends every one
                // of these pages back to the back-office home.
                var b = new Browser().SetCookie("Admin", "AdminId=admin");
                b.Get(Dir + page);
                Assert.EndsWith("/Admin/alvedor/default.aspx", b.Url, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
