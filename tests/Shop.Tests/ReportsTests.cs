using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The back-office reports and charts, used as the seeded administrator behind the licence
    /// check (the Admin cookie, a Referer). Orders are written as the checkout writes them (an SSF_OrderForm row
    /// and its SSF_ShopCart line), members as the registration writes them. The pages load their data with
    /// pageIndex, as the frame's script asks for them; the charts come as PNG pictures in the page.
    /// </summary>
    [Collection("stack")]
    public class ReportsTests
    {
        static int seq = new Random().Next(1000);

        /// <summary>Places an order of 2 x P0001 as the checkout writes it, at the given time and payment state.</summary>
        static string Order(string user, DateTime addDate, int zf = 0, decimal price = 208.00m)
        {
            string formId = DateTime.Now.ToString("yyMMddHHmmssfff") + (Interlocked.Increment(ref seq) % 1000).ToString("000");
            DBHelper.ExecuteCommand(
                "insert into SSF_OrderForm (FormId, State, UserId, PayType, PostType, ProPrice, PostPrice, Price, GatherName, Telphone, Mobile, Email, Address, PostCode, Introduction, AddDate, PostTime, Ip, ZFState, FHState, EndState, ProvinsId, CityId, AreaId, ReTime) " +
                "values (@f, 0, @u, 1, 1, 198.00, 10.00, @p, N'张三', N'0755-12345678', N'13900000000', N'buyer@localhost', N'科技园1号', N'518000', N'', @d, getdate(), N'127.0.0.1', @zf, 0, 0, N'440000', N'440300', N'440305', 3)",
                new SqlParameter("@f", formId), new SqlParameter("@u", user), new SqlParameter("@p", price),
                new SqlParameter("@d", addDate), new SqlParameter("@zf", zf));
            DBHelper.ExecuteCommand(
                "insert into SSF_ShopCart (OderFormId, IsGift, State, UserId, ProNumber, ProCount, UnitPrice, TotalPrice, UnitWeight, TotalWeight, AddDate, AddIp, ProStandardValue, JF) " +
                "values (@f, 0, 1, @u, N'P0001', 2, 99.00, 198.00, 0, 0, @d, N'127.0.0.1', N'', 20)",
                new SqlParameter("@f", formId), new SqlParameter("@u", user), new SqlParameter("@d", addDate));
            return formId;
        }

        /// <summary>A member as the registration writes it, registered at the given time.</summary>
        static void Member(string userId, DateTime regDate)
        {
            DBHelper.ExecuteCommand(
                "insert into SSF_Member (UserId, PassWord, Email, TrueName, Province, City, Area, Address, IsActivation, RegDate) " +
                "values (@u, 'E10ADC3949BA59ABBE56E057F20F883E', @e, N'测试会员', '440000', '0', '0', N'测试路1号', '1', @d)",
                new SqlParameter("@u", userId), new SqlParameter("@e", userId + "@example.test"), new SqlParameter("@d", regDate));
        }

        /// <summary>The cells of the table row that holds the given text.</summary>
        static string[] Row(string html, string text)
        {
            foreach (Match tr in Regex.Matches(html, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline))
            {
                var cells = Regex.Matches(tr.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>()
                    .Select(m => Regex.Replace(m.Groups[1].Value, "<[^>]*>", "").Trim()).ToArray();
                if (cells.Contains(text)) return cells;
            }
            return null;
        }

        static string Cell(string html, string id)
        {
            return Regex.Match(html, "<(?:td|span) id=\"" + id + "\">([^<]*)<").Groups[1].Value;
        }

        /// <summary>The PNG picture a chart control put into the page.</summary>
        static string Chart(string html, string id)
        {
            string b64 = Regex.Match(html, "<img id=\"" + id + "_zedGraphControl\"[^>]*src=\"data:image/png;base64,([^\"]*)\"").Groups[1].Value;
            Assert.False(b64 == "", "no picture for " + id);
            byte[] png = Convert.FromBase64String(b64);
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4).ToArray());
            return b64;
        }

        static int SellNum()
        {
            return Convert.ToInt32(Scalar("select SellNum from SSF_Product where Number = 'P0001'"));
        }

        // ---- Sell report by product and count ----

        [Fact]
        public void SellReportCountsTheProductsOfShippedOrdersAndFiltersByClass()
        {
            string user = Unique("u");
            string formId = Order(user, DateTime.Now);
            int before = SellNum();
            var b = Admin();

            // The order is taken in and shipped from the order list: shipping counts the sale.
            string list = "/Admin/alvedor/Order/OrderList.aspx?pageIndex=1&pageCondition=" + System.Web.HttpUtility.UrlEncode("pageIndex," + user + ",,,,,,y,,0,0,,,,,0,0,0,0");
            for (int i = 0; i < 2; i++)
            {
                b.Get(list);
                string control = Regex.Match(b.Html, "value=\"" + formId + "\".*?(rptOrderList\\$ctl\\d+\\$(?:rptShopList\\$ctl00\\$)?lbOp)", RegexOptions.Singleline).Groups[1].Value;
                b.PostBack(null, "__EVENTTARGET", control, "__EVENTARGUMENT", "");
            }
            Assert.Equal(1, Convert.ToInt32(Scalar("select FHState from SSF_OrderForm where FormId = @f", new SqlParameter("@f", formId))));
            Assert.Equal(before + 2, SellNum());

            b.Get("/Admin/alvedor/Product/SellReportFormnum.aspx");
            Assert.Equal(200, b.Status);
            Assert.Contains("reSizeThisDiv('", b.Html);

            b.Get("/Admin/alvedor/Product/SellReportFormnum.aspx?pageIndex=1");
            string[] row = Row(b.Html, "纯棉T恤");
            Assert.NotNull(row);
            Assert.Equal((before + 2).ToString(), row[3]);
            // The best seller comes first.
            Assert.Equal("01", Row(b.Html, "纯棉T恤")[0]);

            // A page holds 30 products, unsold ones newest first, so the seeded products (on the rack 2026-12-01
            // to 06) are looked for among themselves: other tests add products of their own.
            b.PostBack("btnReport", "DropDownList1", "0", "SearchTimeP", "2026-12-01", "SearchTimeN", "2026-12-06");
            Assert.NotNull(Row(b.Html, "双肩背包"));

            // Class 1 (服装) takes in its child class 4 (上衣, P0001) and leaves out 家居 (P0006).
            b.PostBack("btnReport", "DropDownList1", "1", "SearchTimeP", "2026-12-01", "SearchTimeN", "2026-12-06");
            Assert.NotNull(Row(b.Html, "纯棉T恤"));
            Assert.NotNull(Row(b.Html, "直筒牛仔裤"));
            Assert.Null(Row(b.Html, "双肩背包"));

            // Products put on the rack after the end date are left out.
            b.PostBack("btnReport", "DropDownList1", "0", "SearchTimeP", "2026-12-01", "SearchTimeN", "2026-12-02");
            Assert.NotNull(Row(b.Html, "纯棉T恤"));
            Assert.NotNull(Row(b.Html, "直筒牛仔裤"));
            Assert.Null(Row(b.Html, "轻便运动鞋"));
        }

        // ---- Stock report ----

        [Fact]
        public void StockReportListsStocksWithTheTotalAndSearchesByNumberAndName()
        {
            var b = Admin();
            b.Get("/Admin/alvedor/Product/StockReportForm.aspx?pageIndex=1");
            Assert.Equal(200, b.Status);
            Assert.Equal(Convert.ToInt64(Scalar("select sum(Stocks) from SSF_Product")).ToString(), Cell(b.Html, "allstocks"));
            string stocks = Scalar("select Stocks from SSF_Product where Number = 'P0003'").ToString();
            Assert.Equal(stocks, Row(b.Html, "P0003")[3]);

            // Fewest in stock first.
            var listed = Regex.Matches(b.Html, "<td class=\"stocks\">(\\d+)</td>").Cast<Match>().Select(m => long.Parse(m.Groups[1].Value)).ToArray();
            Assert.Equal(listed.OrderBy(x => x), listed);

            b.PostBack("Button1", "Number", "P0003");
            Assert.Equal(new[] { "P0003" }, Regex.Matches(b.Html, "<td class=\"number\">([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray());

            b.PostBack("Button1", "Number", "", "ProName", "牛仔");
            Assert.Equal(new[] { "直筒牛仔裤" }, Regex.Matches(b.Html, "<td class=\"proname\">([^<]*)</td>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray());
        }

        // ---- Member report and member chart ----

        [Fact]
        public void MemberReportShowsEachMembersOrdersAndSpendingWithinTheDates()
        {
            string user = Unique("m");
            Member(user, DateTime.Now);
            Order(user, new DateTime(2020, 3, 10), price: 100.00m);
            Order(user, new DateTime(2020, 5, 10), price: 50.50m);
            var b = Admin();

            b.Get("/Admin/alvedor/Member/MemberReportForm.aspx");
            Assert.Contains("reSizeThisDiv('", b.Html);

            // Sorted by order count, most first, the page shows the member's two orders.
            b.Get("/Admin/alvedor/Member/MemberReportForm.aspx?pageIndex=1&px=1");
            Assert.Equal(Convert.ToInt32(Scalar("select count(*) from SSF_Member")).ToString(), Cell(b.Html, "allmember"));
            var orders = Regex.Matches(b.Html, "<td class=\"orders\">(\\d+)</td>").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
            Assert.Equal(orders.OrderByDescending(x => x), orders);
            string[] row = Row(b.Html, user);
            Assert.NotNull(row);
            Assert.Equal(new[] { "2", "150.50" }, new[] { row[3], row[4] });

            // The search keeps the dates: only the March order is counted.
            b.PostBack("btnReport", "SearchTimeP", "2020-03-01", "SearchTimeN", "2020-04-01");
            Assert.Contains("bt=2020-03-01", b.Url);
            b.Get(b.Url.Replace("MemberReportForm.aspx?", "MemberReportForm.aspx?pageIndex=1&pxp=1&"));
            row = Row(b.Html, user);
            Assert.NotNull(row);
            Assert.Equal(new[] { "1", "100.00" }, new[] { row[3], row[4] });
        }

        [Fact]
        public void MemberChartIsDrawnFromTheRegistrations()
        {
            int year = DateTime.Now.Year - 5;
            var b = Admin();
            b.Get("/Admin/alvedor/Member/kutongji.aspx");
            Assert.Contains("reSizeThisDiv('", b.Html);

            b.Get("/Admin/alvedor/Member/kutongji.aspx?pageIndex=1");
            Assert.Equal(200, b.Status);
            Chart(b.Html, "dg");
            Chart(b.Html, "dg1");
            Chart(b.Html, "dg2");

            b.PostBack("btn2", "dlYear", year.ToString());
            string before = Chart(b.Html, "dg2");
            Member(Unique("k"), new DateTime(year, 4, 15, 12, 0, 0));
            b.PostBack("btn2", "dlYear", year.ToString());
            Assert.NotEqual(before, Chart(b.Html, "dg2"));
        }

        // ---- Order charts by year and month ----

        [Fact]
        public void OrderChartsAreDrawnFromThePaidOrdersOfTheChosenYearAndMonth()
        {
            int year = DateTime.Now.Year - 5;
            var b = Admin();
            b.Get("/Admin/alvedor/Order/Sptongji.aspx");
            Assert.Contains("reSizeThisDiv('", b.Html);
            b.Get("/Admin/alvedor/Order/Sptongji.aspx?pageIndex=1");
            Assert.Equal(200, b.Status);
            Chart(b.Html, "dg");

            // The year chart (by month) and the month chart (by day) of a year with no sales.
            b.PostBack("btn2", "dlYear", year.ToString());
            string yearBefore = Chart(b.Html, "dg2");
            b.PostBack("btn", "txtYear", year.ToString(), "Mons", "6");
            string monthBefore = Chart(b.Html, "dg1");
            Assert.Equal(year + "年", Regex.Match(b.Html, "<span id=\"year\">([^<]*)</span>").Groups[1].Value);
            Assert.Equal("6月", Regex.Match(b.Html, "<span id=\"mon\">([^<]*)</span>").Groups[1].Value);

            // An unpaid order is not a sale and changes neither picture.
            string user = Unique("u");
            Order(user, new DateTime(year, 6, 10, 12, 0, 0));
            b.PostBack("btn2", "dlYear", year.ToString());
            Assert.Equal(yearBefore, Chart(b.Html, "dg2"));
            b.PostBack("btn", "txtYear", year.ToString(), "Mons", "6");
            Assert.Equal(monthBefore, Chart(b.Html, "dg1"));

            Order(user, new DateTime(year, 6, 10, 12, 0, 0), zf: 1);
            b.PostBack("btn2", "dlYear", year.ToString());
            Assert.NotEqual(yearBefore, Chart(b.Html, "dg2"));
            b.PostBack("btn", "txtYear", year.ToString(), "Mons", "6");
            Assert.NotEqual(monthBefore, Chart(b.Html, "dg1"));
        }

        [Fact]
        public void SalesAnalysisTotalsThePaidOrdersAndMembers()
        {
            string user = Unique("m");
            Member(user, DateTime.Now);
            Order(user, DateTime.Now, zf: 1, price: 300.00m);
            var b = Admin();
            b.Get("/Admin/alvedor/Order/Sptongjifenx.aspx?pageIndex=1");
            Assert.Equal(200, b.Status);

            decimal paid = Convert.ToDecimal(Scalar("select sum(Price) from SSF_OrderForm where ZFState = 1"));
            int orders = Convert.ToInt32(Scalar("select count(*) from SSF_OrderForm"));
            int members = Convert.ToInt32(Scalar("select count(*) from SSF_Member"));
            int buyers = Convert.ToInt32(Scalar("select count(*) from SSF_Member where UserId in (select UserId from SSF_OrderForm)"));
            Assert.Equal(paid.ToString("0.00"), Cell(b.Html, "allprice"));
            Assert.Equal(orders.ToString(), Cell(b.Html, "ordercount"));
            Assert.Equal(members.ToString(), Cell(b.Html, "memcount"));
            Assert.Equal(buyers.ToString(), Cell(b.Html, "buymemcount"));
            Assert.Equal((paid / orders).ToString("0.00"), Cell(b.Html, "orderavg"));
            // The members' buying rate is a percentage of all members.
            Assert.Equal(((decimal)buyers * 100 / members).ToString("0.00") + "%", Cell(b.Html, "memrate"));
        }
    }
}
