/*
 * Drives the back-office member pages through a scripted browser and checks what each page writes
 * against the SSF_ tables behind it. Tests seed rows straight into the database with DBHelper,
 * open a page with the browser Admin returns, submit with Click or PostBack, then read a hidden
 * field such as hfMessage and query the tables again. Rows are keyed by values from Unique, and
 * counts filtered by those values rely on each one being new to the tables. Tests that change
 * shared settings rows read them first and write them back in a finally block. Every test in the
 * stack collection runs one at a time, so these shared rows and per-province counts hold still
 * during a test.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The back-office member pages under /Admin/alvedor/Member/, used as the
    /// seeded administrator behind the licence check (the Admin cookie as the login sets it, a Referer).
    /// </summary>
    [Collection("stack")]
    public class AdminMembersTests
    {
        /// <summary>
        /// Each page here is opened by path under this folder. The success messages the tests
        /// expect name their next page by bare file name, such as MemberList.aspx, so that page
        /// sits in the same folder.
        /// </summary>
        const string Dir = "/Admin/alvedor/Member/";

        /// <summary>
        /// Writes a member straight into SSF_Member without going through the add page, and returns
        /// its Id. The row is activated, placed in province 440000 and given the same fixed
        /// password string the add page stores, so it looks like a page-made member. myCount
        /// becomes the prepayment balance: 42.5, for example, is shown as 42.50 on the prepayment
        /// list.
        /// </summary>
        static int AddMemberRow(string userId, decimal myCount)
        {
            DBHelper.ExecuteCommand(
                "insert into SSF_Member (UserId, PassWord, Email, TrueName, Province, City, Area, Address, IsActivation, MyCount, RegDate) " +
                "values (@u, 'E1DB6F0379E148A24BE84916D1457BD0', @e, N'测试会员', '440000', '0', '0', N'测试路1号', '1', @m, getdate())",
                new SqlParameter("@u", userId), new SqlParameter("@e", userId + "@example.test"), new SqlParameter("@m", myCount));
            // The Id is looked up by account, so this relies on userId not already being in the
            // table, which Unique provides.
            return Convert.ToInt32(Scalar("select Id from SSF_Member where UserId = @u", new SqlParameter("@u", userId)));
        }

        // ---- Members: add, edit, list with search and paging, show ----

        [Fact]
        public void AddingAMemberStoresItActiveWithTheDefaultPassword()
        {
            string user = Unique("add");
            var b = Admin();
            b.Get(Dir + "MemberAdd.aspx");
            Assert.Equal(200, b.Status);
            // No password field is sent. The password checked below is the one the page stores
            // when none is given.
            Click(b, "ImageButton1", "UserId", user, "Email", user + "@example.test", "TrueName", "李四",
                "Mobile", "13900000000", "Sex", "1", "BirthDate", "1990-02-03", "Province", "440000");
            // hfMessage holds an icon and a next page, separated by a comma: here success.gif,
            // then the member list.
            Assert.Equal("images/success.gif,MemberList.aspx", Hidden(b.Html, "hfMessage"));

            DataRow row = DBHelper.GetDataSet("select * from SSF_Member where UserId = @u", new SqlParameter("@u", user)).Rows[0];
            Assert.Equal(user + "@example.test", row["Email"]);
            Assert.Equal("李四", row["TrueName"]);
            // Pass is never sent in the form; the page itself sets it to 1 for a new member.
            Assert.Equal(1, row["Pass"]);
            Assert.Equal(1, row["Sex"]);
            Assert.Equal("440000", row["Province"]);
            // The BirthDate column comes back as a DateTime at midnight of the date the form sent.
            Assert.Equal(new DateTime(1990, 2, 3), row["BirthDate"]);
            // This is the same fixed string AddMemberRow writes. A member added without a password
            // gets exactly this value.
            Assert.Equal("E1DB6F0379E148A24BE84916D1457BD0", row["PassWord"]);
        }

        [Fact]
        public void AddingAMemberRefusesATakenAccountOrEmail()
        {
            string user = Unique("dup");
            AddMemberRow(user, 0);
            var b = Admin();
            b.Get(Dir + "MemberAdd.aspx");
            // Only the account is sent, so this refusal can rest on the account alone.
            Click(b, "ImageButton1", "UserId", user);
            Assert.Contains("该账号已存在", b.Html);

            b.Get(Dir + "MemberAdd.aspx");
            // The new account is fresh, but the e-mail is the first member's. The page refuses on
            // the e-mail, and the count below shows no row was written for the new account.
            string other = Unique("dup");
            Click(b, "ImageButton1", "UserId", other, "Email", user + "@example.test");
            Assert.Contains("该邮箱已存在", b.Html);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_Member where UserId = @u", new SqlParameter("@u", other))));
        }

        [Fact]
        public void EditingAMemberSavesTheFormAndANewPassword()
        {
            string user = Unique("edit");
            // The balance is seeded at 5, so the saved 12.5 shows that the form value replaces the
            // balance rather than adding to it.
            int id = AddMemberRow(user, 5);
            var b = Admin();
            b.Get(Dir + "MemberEdit.aspx?id=" + id);
            // The edit page fills its inputs from the row, so the account appears as an input
            // value.
            Assert.Contains("value=\"" + user + "\"", b.Html);
            Click(b, "ImageButton1", "TrueName", "王五", "Mobile", "13700000000", "MyCount", "12.5", "Address", "新地址");
            Assert.Equal("images/success.gif,MemberList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = DBHelper.GetDataSet("select * from SSF_Member where Id = @i", new SqlParameter("@i", id)).Rows[0];
            Assert.Equal("王五", row["TrueName"]);
            Assert.Equal("13700000000", row["Mobile"]);
            Assert.Equal(12.5m, row["MyCount"]);
            Assert.Equal("新地址", row["Address"]);

            // The account box edited but not saved: the password still goes to the member shown.
            Click(b, "ImageButton3", "UserId", user + "改", "newpwd", "654321", "TextBox1", "654321");
            // The password form answers in its own hidden field, hs1, in the same icon-comma-page
            // format as hfMessage.
            Assert.Equal("images/success.gif,MemberList.aspx", Hidden(b.Html, "hs1"));
            // The row is read back by Id rather than by account. The check therefore holds
            // whatever the account box held. The expected string is the value the page stores for
            // the new password, which is sent twice: as newpwd and as its repeat, TextBox1.
            Assert.Equal("C33367701511B4F6020EC61DED352059",
                Scalar("select PassWord from SSF_Member where Id = @i", new SqlParameter("@i", id)));
        }

        [Fact]
        public void MemberListSearchesByAccountAndPagesThroughTheResults()
        {
            string prefix = Unique("pg");
            // Fifteen accounts share one prefix and are numbered 00 to 14. With the list showing
            // 14 rows a page, the search below yields two pages: 14 rows, then 1.
            for (int i = 0; i < 15; i++) AddMemberRow(prefix + "_" + i.ToString("00"), 0);
            var b = Admin();
            b.Get(Dir + "MemberList.aspx?pageIndex=1");
            // On the list, each member cell carries a title ending in 双击修改, and the account
            // follows right after it. The tests count rows by that pattern.
            Assert.Contains("双击修改\">", b.Html);

            // Searching by the bare prefix matches all fifteen accounts, so the account search
            // matches part of an account. member1 does not contain the prefix and drops out.
            b.PostBack("ImageButton1", "UserId", prefix);
            Assert.Equal(14, Regex.Matches(b.Html, "双击修改\">" + prefix).Count);
            Assert.DoesNotContain(">member1<", b.Html);
            // lblpc holds the page count: 15 rows at 14 a page rounds up to 2.
            Assert.Contains("<span id=\"lblpc\">2</span>", b.Html);

            // Posting back with __EVENTTARGET set to hln, and no button, fires the next-page link.
            // The search stays in force across the postback, so lblp reads 2 and only the 15 − 14
            // = 1 remaining row is shown.
            b.PostBack(null, "__EVENTTARGET", "hln");
            Assert.Equal(1, Regex.Matches(b.Html, "双击修改\">" + prefix).Count);
            Assert.Contains("<span id=\"lblp\">2</span>", b.Html);
        }

        [Fact]
        public void MemberShowDisplaysTheMemberAndItsLastLogin()
        {
            string user = Unique("show");
            // The balance of 7.25 has two decimals already, so the page shows it unchanged in
            // lblYE.
            int id = AddMemberRow(user, 7.25m);
            // The page shows the login before the latest one (the latest is the member's current visit).
            DBHelper.ExecuteCommand("insert into SSF_LoginLog (UserId, LoginTime, LiginIp, Type) values (@u, '2026-01-02 03:04:05', '10.1.2.3', 1)",
                new SqlParameter("@u", user));
            DBHelper.ExecuteCommand("insert into SSF_LoginLog (UserId, LoginTime, LiginIp, Type) values (@u, '2026-01-03 03:04:05', '10.9.9.9', 1)",
                new SqlParameter("@u", user));
            var b = Admin();
            b.Get(Dir + "MemberShow.aspx?id=" + id);
            Assert.Contains("<span id=\"UserId\">" + user + "</span>", b.Html);
            Assert.Contains("<span id=\"lblYE\">7.25</span>", b.Html);
            Assert.Contains("<span id=\"TrueName\">测试会员</span>", b.Html);
            Assert.Contains("<span id=\"lblIP\">10.1.2.3</span>", b.Html);
            // The page links onward with ReUserId set to this member's account.
            Assert.Contains("ReUserId=" + user, b.Html);

            // Button1 posts back, and the browser ends on the edit page for the same Id, which is
            // checked through the final Url.
            b.PostBack("Button1");
            Assert.Contains("MemberEdit.aspx?id=" + id, b.Url);
        }

        [Fact]
        public void AMemberPageOpenedWithoutAReferrerRedirectsWithoutShowingTheMember()
        {
            // Unlike the browser from Admin(), this one carries the Admin cookie but no Referer.
            // With the cookie present, the missing Referer is the only difference behind the
            // redirect to default.aspx.
            var b = new Browser().SetCookie("Admin", "AdminId=admin");
            b.Get(Dir + "MemberShow.aspx?id=1");
            Assert.DoesNotContain("id=\"lblYE\"", b.Html);
            Assert.EndsWith("/Admin/alvedor/default.aspx", b.Url, StringComparison.OrdinalIgnoreCase);
        }

        // ---- Member levels: add and edit; member areas ----

        [Fact]
        public void MemberLevelsAreAddedAndEdited()
        {
            string name = Unique("lv");
            var b = Admin();
            b.Get(Dir + "MemberDJAdd.aspx");
            // IsTS 0 makes an ordinary level, so its points, DJJF 800, are stored as sent.
            Click(b, "imgAdd", "DJName", name, "OrderId", "5", "IsTS", "0", "DJJF", "800", "Discount", "9.5");
            Assert.Equal("images/success.gif,MemberDj.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = DBHelper.GetDataSet("select * from SSF_MemberDJ where DJName = @n", new SqlParameter("@n", name)).Rows[0];
            // DJJF comes back as a long, Discount as a decimal and IsTS as an int. Assert.Equal
            // compares the boxed values by type too, so 800 without the L suffix would not be
            // equal.
            Assert.Equal(800L, row["DJJF"]);
            Assert.Equal(9.5m, row["Discount"]);
            Assert.Equal(0, row["IsTS"]);

            b.Get(Dir + "MemberDJEdit.aspx?id=" + row["Id"]);
            Assert.Contains("value=\"" + name + "\"", b.Html);
            // Only the name, points and discount are sent. Because the level stays ordinary, the
            // new points value of 900 is saved.
            Click(b, "imgUpdate", "DJName", name + "x", "DJJF", "900", "Discount", "8");
            Assert.Equal("images/success.gif,MemberDj.aspx", Hidden(b.Html, "hfMessage"));
            row = DBHelper.GetDataSet("select * from SSF_MemberDJ where Id = @i", new SqlParameter("@i", row["Id"])).Rows[0];
            Assert.Equal(name + "x", row["DJName"]);
            Assert.Equal(900L, row["DJJF"]);
            Assert.Equal(8m, row["Discount"]);
        }

        [Fact]
        public void ASpecialLevelNeedsNoPointsAndKeepsZeroPointsWhenEdited()
        {
            string name = Unique("ts");
            var b = Admin();
            b.Get(Dir + "MemberDJAdd.aspx");
            // IsTS 1 marks the special level, and DJJF is sent empty. The page accepts the empty
            // value and stores 0 points.
            Click(b, "imgAdd", "DJName", name, "OrderId", "6", "IsTS", "1", "DJJF", "", "Discount", "7");
            Assert.Equal("images/success.gif,MemberDj.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = DBHelper.GetDataSet("select * from SSF_MemberDJ where DJName = @n", new SqlParameter("@n", name)).Rows[0];
            Assert.Equal(1, row["IsTS"]);
            Assert.Equal(0L, row["DJJF"]);

            b.Get(Dir + "MemberDJEdit.aspx?id=" + row["Id"]);
            // Sending 500 points on the edit page of a special level still leaves DJJF at 0, so
            // the page does not save points while IsTS is 1.
            Click(b, "imgUpdate", "DJJF", "500");
            Assert.Equal(0L, Scalar("select DJJF from SSF_MemberDJ where Id = @i", new SqlParameter("@i", row["Id"])));
        }

        [Fact]
        public void MemberAreasCountMembersPerProvinceAndSortBothWays()
        {
            var b = Admin();
            b.Get(Dir + "MemberArea.aspx?pageIndex=1");
            // The expected count is read at run time, because every AddMemberRow in this class
            // adds a member to province 440000. The row for that province, shown by name, must
            // match the count.
            int members = Convert.ToInt32(Scalar("select count(*) from SSF_Member where Province = '440000'"));
            Assert.Matches("class=\"province\">广东省</td>\\s*<td class=\"count\">" + members + "</td>", b.Html);
            // LinkButton3 is the sort link offered in the page's first order.
            Assert.Contains("LinkButton3", b.Html);

            // After the sort postback, the Url carries px=0 and LinkButton4 replaces LinkButton3.
            // The two links take turns as the sort direction flips.
            b.PostBack(null, "__EVENTTARGET", "LinkButton3");
            Assert.Contains("px=0", b.Url);
            Assert.Matches("class=\"province\">广东省</td>", b.Html);
            Assert.Contains("id=\"LinkButton4\"", b.Html);
            Assert.DoesNotContain("id=\"LinkButton3\"", b.Html);
        }

        // ---- Prepayment balance: add and deduct; the member login log ----

        [Fact]
        public void BalanceIsAddedAndDeductedWithAFinancingRecordEach()
        {
            string user = Unique("bal");
            AddMemberRow(user, 10);
            var b = Admin();
            // The balance pages take the account, not the numeric Id, in their Id query. The
            // current balance of 10 is shown as 10.00.
            b.Get(Dir + "MemberCountAdd.aspx?Id=" + user);
            Assert.Contains("value=\"10.00\"", b.Html);
            // ljsc1 submits the amount ZJJE, so the balance becomes 10 + 25.5 = 35.5.
            Click(b, "ljsc1", "ZJJE", "25.5");
            Assert.Equal("images/success.gif,MemberYPay.aspx", Hidden(b.Html, "hfMessage"));
            Assert.Equal(35.5m, Scalar("select MyCount from SSF_Member where UserId = @u", new SqlParameter("@u", user)));

            b.Get(Dir + "MemberCountDel.aspx?Id=" + user);
            // The deduct page uses the same button and field, so the balance becomes 35.5 − 5.5 =
            // 30.
            Click(b, "ljsc1", "ZJJE", "5.5");
            Assert.Equal("images/success.gif,MemberYPay.aspx", Hidden(b.Html, "hfMessage"));
            Assert.Equal(30m, Scalar("select MyCount from SSF_Member where UserId = @u", new SqlParameter("@u", user)));

            // Rows are ordered by Id, so the addition comes first. An addition is booked as IsType
            // 2 and a deduction as IsType 1, and both store the amount as a positive number.
            DataTable log = DBHelper.GetDataSet("select Money, IsType from SSF_Financing where UserId = @u order by Id", new SqlParameter("@u", user));
            Assert.Equal(2, log.Rows.Count);
            Assert.Equal(25.5m, log.Rows[0]["Money"]);
            Assert.Equal(2, log.Rows[0]["IsType"]);
            Assert.Equal(5.5m, log.Rows[1]["Money"]);
            Assert.Equal(1, log.Rows[1]["IsType"]);
        }

        [Fact]
        public void DeductingMoreThanTheBalanceOrANegativeAmountIsRefused()
        {
            string user = Unique("ovr");
            AddMemberRow(user, 10);
            var b = Admin();
            // Two refused amounts are tried in turn: 10.01 is one cent over the balance of 10, and
            // -1 is negative. The page is loaded again before each try, so every attempt starts
            // from a fresh form.
            foreach (string amount in new[] { "10.01", "-1" })
            {
                b.Get(Dir + "MemberCountDel.aspx?Id=" + user);
                Click(b, "ljsc1", "ZJJE", amount);
                // A refusal reports fail.gif with nothing after the comma, so no next page is
                // named.
                Assert.Equal("images/fail.gif,", Hidden(b.Html, "hfMessage"));
            }
            // After both refusals, the balance is unchanged and no financing row exists for the
            // account.
            Assert.Equal(10m, Scalar("select MyCount from SSF_Member where UserId = @u", new SqlParameter("@u", user)));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_Financing where UserId = @u", new SqlParameter("@u", user))));
        }

        [Fact]
        public void LoginLogListsAMembersLoginsAndFiltersByTime()
        {
            string user = Unique("log");
            // Login rows are keyed only by account text, so no member row is needed for this test.
            DBHelper.ExecuteCommand("insert into SSF_LoginLog (UserId, LoginTime, LiginIp, Type) values (@u, '2025-03-01 10:00:00', '10.0.0.1', 1)", new SqlParameter("@u", user));
            DBHelper.ExecuteCommand("insert into SSF_LoginLog (UserId, LoginTime, LiginIp, Type) values (@u, '2025-06-01 10:00:00', '10.0.0.2', 1)", new SqlParameter("@u", user));
            var b = Admin();
            b.Get(Dir + "MemberLoginLog.aspx?pageIndex=1");
            Assert.Equal(200, b.Status);
            // Searching by account matches both logins, and each account cell is a div.
            b.PostBack("ImageButton1", "UserId", user);
            Assert.Equal(2, Regex.Matches(b.Html, ">" + user + "</div>").Count);
            Assert.Contains("10.0.0.1", b.Html);

            // SearchTimeP and SearchTimeN bound the login time. The range covers only the second
            // login, so only its row is left.
            b.PostBack("ImageButton1", "UserId", user, "SearchTimeP", "2025-05-01", "SearchTimeN", "2025-07-01");
            Assert.Equal(1, Regex.Matches(b.Html, ">" + user + "</div>").Count);
            Assert.Contains("10.0.0.2", b.Html);
            Assert.DoesNotContain("10.0.0.1", b.Html);
        }

        // ---- Member notices: add and edit ----

        [Fact]
        public void MemberNoticesAreAddedAndEdited()
        {
            string title = Unique("notice");
            var b = Admin();
            b.Get(Dir + "MemberNoticeAdd.aspx");
            // content1 carries the notice body as HTML, and it is stored unchanged in Cont.
            Click(b, "imgAdd", "txtTitle", title, "content1", "<p>正文</p>");
            Assert.Equal("images/success.gif,MemberNotice.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = DBHelper.GetDataSet("select * from SSF_Bulletin where Title = @t", new SqlParameter("@t", title)).Rows[0];
            // ManageId records the signed-in administrator's account. ShowXz is set to 1 by this
            // page without any form field.
            Assert.Equal("admin", row["ManageId"]);
            Assert.Equal("<p>正文</p>", row["Cont"]);
            Assert.Equal(1, row["ShowXz"]);

            b.Get(Dir + "MemberNoticeEdit.aspx?Id=" + row["Id"]);
            Assert.Contains("value=\"" + title + "\"", b.Html);
            // The title and body are both replaced on the row found by Id.
            Click(b, "imgUpdate", "txtTitle", title + " 2", "content1", "<p>新正文</p>");
            Assert.Equal("images/success.gif,MemberNotice.aspx", Hidden(b.Html, "hfMessage"));
            row = DBHelper.GetDataSet("select * from SSF_Bulletin where Id = @i", new SqlParameter("@i", row["Id"])).Rows[0];
            Assert.Equal(title + " 2", row["Title"]);
            Assert.Equal("<p>新正文</p>", row["Cont"]);
        }

        // ---- Prepayment list, online payment list and payment record ----

        [Fact]
        public void PrepaymentListShowsBalancesAndLinksToAddAndDeduct()
        {
            string user = Unique("yp");
            AddMemberRow(user, 42.5m);
            var b = Admin();
            b.Get(Dir + "MemberYPay.aspx?pageIndex=1");
            // Searching narrows the list to this member. The balance column shows 42.5 with two
            // decimals.
            b.PostBack("ImageButton1", "UserId", user);
            Assert.Matches("class=\"userid\">" + user + "</td>\\s*<td class=\"mycount\">42.50</td>", b.Html);
            // Each row links to the add and deduct pages by account, the same Id query the balance
            // test opens.
            Assert.Contains("MemberCountAdd.aspx?Id=" + user, b.Html);
            Assert.Contains("MemberCountDel.aspx?Id=" + user, b.Html);
        }

        [Fact]
        public void OnlinePaymentsAreListedByStateAndShownOneByOne()
        {
            string user = Unique("pay");
            // The two payments share one account: one is unpaid (PayOk 0) and one is paid. PayType
            // 1 is the type the show page names below.
            DBHelper.ExecuteCommand("insert into SSF_PayOnline (UserId, PayPrice, AddDate, PayOk, PayType, FormId) values (@u, 88.8, getdate(), 0, 1, '')", new SqlParameter("@u", user));
            DBHelper.ExecuteCommand("insert into SSF_PayOnline (UserId, PayPrice, AddDate, PayOk, PayType, FormId) values (@u, 11.1, getdate(), 1, 1, '')", new SqlParameter("@u", user));
            var b = Admin();
            b.Get(Dir + "PayOnlineList.aspx?pageIndex=1");
            b.PostBack("ImageButton1", "UserId", user);
            Assert.Equal(2, Regex.Matches(b.Html, ">" + user + "</div>").Count);

            // MemState 0 filters to unpaid payments, which leaves only the 88.8 row.
            b.PostBack("ImageButton1", "UserId", user, "MemState", "0");
            Assert.Equal(1, Regex.Matches(b.Html, ">" + user + "</div>").Count);
            Assert.Contains("88.8", b.Html);
            Assert.Contains(">未支付成功</div>", b.Html);   // the row's state, not the search box's option

            // The unpaid row's Id is read back to find its link in the list and to open its show
            // page.
            int id = Convert.ToInt32(Scalar("select Id from SSF_PayOnline where UserId = @u and PayOk = 0", new SqlParameter("@u", user)));
            Assert.Contains("PayEdit.aspx?id=" + id, b.Html);
            b.Get(Dir + "PayEdit.aspx?id=" + id);
            Assert.Contains("<span id=\"memberId\">" + user + "</span>", b.Html);
            Assert.Contains("<span id=\"paytype\">支付宝在线支付</span>", b.Html);
            Assert.Contains("<span id=\"sates\">未支付成功</span>", b.Html);
        }

        // ---- Popularize rules and records ----

        [Fact]
        public void PopularizeRulesAreSavedWithPointsSwitchedOnOrOff()
        {
            // Row 1 of SSF_SetPopularize holds site-wide settings. It is read first so that the
            // finally block can restore all four changed columns, even when an assertion fails.
            DataRow saved = DBHelper.GetDataSet("select * from SSF_SetPopularize where Id = 1").Rows[0];
            try
            {
                var b = Admin();
                b.Get(Dir + "Popularize.aspx");
                // rdoUnUses 0 is stored as the opposite value, IsJf 1. txtBi lands in TiCheng.
                Click(b, "ImageButton1", "rdoUnUses", "0", "Jf", "30", "txtBi", "5.5", "poContent", "推广说明");
                Assert.Equal("images/success.gif,Popularize.aspx", Hidden(b.Html, "hfMessage"));
                DataRow row = DBHelper.GetDataSet("select * from SSF_SetPopularize where Id = 1").Rows[0];
                Assert.Equal(1, row["IsJf"]);
                Assert.Equal(30, row["Jf"]);
                Assert.Equal(5.5m, row["TiCheng"]);
                Assert.Equal("推广说明", row["Content"]);

                b.Get(Dir + "Popularize.aspx");
                Assert.Contains("value=\"30\"", b.Html);
                // Switching points off while sending Jf 99 stores IsJf 0 and keeps Jf at 30. While
                // points are off, the page does not save the points value.
                Click(b, "ImageButton1", "rdoUnUses", "1", "Jf", "99");
                row = DBHelper.GetDataSet("select * from SSF_SetPopularize where Id = 1").Rows[0];
                Assert.Equal(0, row["IsJf"]);
                Assert.Equal(30, row["Jf"]);
            }
            finally
            {
                DBHelper.ExecuteCommand("update SSF_SetPopularize set IsJf = @a, Jf = @b, TiCheng = @c, Content = @d where Id = 1",
                    new SqlParameter("@a", saved["IsJf"]), new SqlParameter("@b", saved["Jf"]),
                    new SqlParameter("@c", saved["TiCheng"]), new SqlParameter("@d", saved["Content"]));
            }
        }

        [Fact]
        public void PopularizeRecordsAreSearchedByReferrerAndCleared()
        {
            string referrer = Unique("ref");
            // Both records share one referrer, one with an order and a commission and one without.
            // The recommended accounts differ by a suffix, so the next search can pick out one of
            // them.
            DBHelper.ExecuteCommand("insert into SSF_TCPopularize (Recommend, Recommended, OrderFrom, TcPrice, BuyDate, IsOrder) values (@r, @d, 'F001', 3.5, getdate(), 1)",
                new SqlParameter("@r", referrer), new SqlParameter("@d", referrer + "a"));
            DBHelper.ExecuteCommand("insert into SSF_TCPopularize (Recommend, Recommended, OrderFrom, TcPrice, BuyDate, IsOrder) values (@r, @d, '', 0, getdate(), 0)",
                new SqlParameter("@r", referrer), new SqlParameter("@d", referrer + "b"));
            var b = Admin();
            b.Get(Dir + "JuPopularize.aspx?pageIndex=1");
            b.PostBack("ImageButton1", "UserId", referrer);
            Assert.Equal(2, Regex.Matches(b.Html, "class=\"recommend\">" + referrer).Count);

            // ReuserId narrows the results by recommended account, leaving only the record with
            // order F001.
            b.PostBack("ImageButton1", "UserId", referrer, "ReuserId", referrer + "a");
            Assert.Equal(1, Regex.Matches(b.Html, "class=\"recommend\">" + referrer).Count);
            Assert.Contains("F001", b.Html);

            // ImageButton2 clears the search. The page comes back with the UserId box present but
            // no longer holding the referrer.
            Click(b, "ImageButton2");
            Assert.Contains("name=\"UserId\" id=\"UserId\"", b.Html);
            Assert.DoesNotContain("value=\"" + referrer + "\"", b.Html);
        }

        // ---- Register settings: what they set is what sign-up asks ----

        [Fact]
        public void RegisterSettingsDecideWhatSignUpAsks()
        {
            DataRow saved = DBHelper.GetDataSet("select * from SSF_RegSet where Id = 8").Rows[0];
            string rule = Unique("rule");
            try
            {
                var b = Admin();
                b.Get(Dir + "RegSet.aspx?pageIndex=1");
                // Before the edit, the list shows row 8 as not shown (否). The test relies on that
                // starting state.
                Assert.Matches("class=\"regname\">证件号码</td>\\s*<td class=\"isshow\">否</td>", b.Html);
                Assert.Contains("RegSetEdit.aspx?Id=8", b.Html);

                b.Get(Dir + "RegSetEdit.aspx?Id=8");
                // Checkboxes are ticked by sending on, and both are stored as 1. TextBox1 becomes
                // the row's Rules.
                Click(b, "imgAdd", "cboShow", "on", "cboBT", "on", "TextBox1", rule);
                Assert.Equal("images/success.gif,RegSet.aspx", Hidden(b.Html, "hfMessage"));
                DataRow row = DBHelper.GetDataSet("select * from SSF_RegSet where Id = 8").Rows[0];
                Assert.Equal(1, row["IsShow"]);
                Assert.Equal(1, row["IsBT"]);
                Assert.Equal(rule, row["Rules"]);

                b.Get(Dir + "RegSet.aspx?pageIndex=1");
                // After saving, the row reads 是 in both the shown and required columns.
                Assert.Matches("class=\"regname\">证件号码</td>\\s*<td class=\"isshow\">是</td>\\s*<td class=\"isbt\">是</td>", b.Html);

                // A browser with no cookies opens the storefront sign-up page and finds the rule
                // text just saved. This shows the setting reaches the sign-up form.
                var visitor = new Browser();
                visitor.Get("/Pattern_1/Member/Reg.aspx");
                Assert.Contains(rule, visitor.Html);
            }
            finally
            {
                DBHelper.ExecuteCommand("update SSF_RegSet set IsShow = @s, IsBT = @b, Rules = @r where Id = 8",
                    new SqlParameter("@s", saved["IsShow"]), new SqlParameter("@b", saved["IsBT"]), new SqlParameter("@r", saved["Rules"]));
            }
        }

        [Fact]
        public void TheRegistrationAgreementIsEditedThroughItsOwnRow()
        {
            // The agreement lives in row 1 of SSF_Set, not in SSF_RegSet. RegSetEdit with Id 16
            // edits it, showing a RegAgreement box in place of the TextBox1 rule box.
            string saved = (string)Scalar("select RegAgreement from SSF_Set where Id = 1");
            string text = "<p>" + Unique("agree") + "</p>";
            try
            {
                var b = Admin();
                b.Get(Dir + "RegSetEdit.aspx?Id=16");
                Assert.Contains("id=\"RegAgreement\"", b.Html);
                Assert.DoesNotContain("id=\"TextBox1\"", b.Html);
                Click(b, "imgAdd", "RegAgreement", text);
                Assert.Equal("images/success.gif,RegSet.aspx", Hidden(b.Html, "hfMessage"));
                Assert.Equal(text, Scalar("select RegAgreement from SSF_Set where Id = 1"));
            }
            finally
            {
                DBHelper.ExecuteCommand("update SSF_Set set RegAgreement = @a where Id = 1", new SqlParameter("@a", saved));
            }
        }

        // ---- Trust-logon settings ----

        [Fact]
        public void TrustLogonSettingsAreEditedAndSwitchedInTheList()
        {
            // Row 3 of SSF_TrustLogon is shared. Its IsUse, OnLineId and OnLineKey are saved so
            // the finally block can write them back.
            DataRow saved = DBHelper.GetDataSet("select * from SSF_TrustLogon where Id = 3").Rows[0];
            string key = Unique("key");
            try
            {
                var b = Admin();
                b.Get(Dir + "TrustLogonEdit.aspx?Id=3");
                Assert.Contains("<span id=\"PayTypeName\">腾讯QQ</span>", b.Html);
                // Row 3's form offers TextBox5 but not TextBox1, so the fields shown depend on the
                // row being edited.
                Assert.Contains("id=\"TextBox5\"", b.Html);
                Assert.DoesNotContain("id=\"TextBox1\"", b.Html);
                // DropDownList2 1 switches the row on, and TextBox5 and TextBox7 become OnLineId
                // and OnLineKey. The result comes back in the hidden field me2.
                Click(b, "ImageButton3", "DropDownList2", "1", "TextBox5", "chn" + key, "TextBox7", key);
                Assert.Equal("images/success.gif,TrustLogonSet.aspx", Hidden(b.Html, "me2"));
                DataRow row = DBHelper.GetDataSet("select * from SSF_TrustLogon where Id = 3").Rows[0];
                Assert.Equal(1, row["IsUse"]);
                Assert.Equal("chn" + key, row["OnLineId"]);
                Assert.Equal(key, row["OnLineKey"]);
                // The row's name is not in the form and stays as it was.
                Assert.Equal("腾讯QQ", row["TLName"]);

                b.Get(Dir + "TrustLogonSet.aspx?pageIndex=1");
                Assert.Contains("腾讯QQ", b.Html);
                // The list is a Repeater. The test finds the naming prefix of the item whose
                // hidden hfId is 3, so it does not depend on the row's position in the list.
                string row3 = Regex.Match(b.Html, "name=\"(Repeater1[^\"]*)\\$hfId\" value=\"3\"").Groups[1].Value;
                // While IsUse is 1, that item's switch button shows the right.gif image.
                Assert.Matches("name=\"" + Regex.Escape(row3) + "\\$lbIsUse\"[^>]*src=\"../Images/right.gif\"", b.Html);
                // Clicking the switch by its full name turns IsUse to 0 and leaves the key
                // untouched.
                Click(b, row3 + "$lbIsUse");
                Assert.Equal(0, Scalar("select IsUse from SSF_TrustLogon where Id = 3"));
                Assert.Equal(key, Scalar("select OnLineKey from SSF_TrustLogon where Id = 3"));
            }
            finally
            {
                DBHelper.ExecuteCommand("update SSF_TrustLogon set IsUse = @u, OnLineId = @i, OnLineKey = @k where Id = 3",
                    new SqlParameter("@u", saved["IsUse"]), new SqlParameter("@i", saved["OnLineId"]), new SqlParameter("@k", saved["OnLineKey"]));
            }
        }

        // ---- Withdrawals: list, show and approval ----

        static int AddWithdrawal(string user, decimal money, int payType)
        {
            // Writes an unhandled withdrawal request (IsVerify 0) with fixed account details and a
            // given pay type. It returns the account's highest Id, which the tests take to be the
            // row just inserted.
            DBHelper.ExecuteCommand(
                "insert into SSF_Wthdraw (UserId, Money, IsVerify, Requirement, Remark, PayType, AccountNum, Payee, BankName, AddDate) " +
                "values (@u, @m, 0, N'请尽快处理', '', @p, '6222000011112222', N'测试会员', N'测试银行', getdate())",
                new SqlParameter("@u", user), new SqlParameter("@m", money), new SqlParameter("@p", payType));
            return Convert.ToInt32(Scalar("select max(Id) from SSF_Wthdraw where UserId = @u", new SqlParameter("@u", user)));
        }

        [Fact]
        public void AWithdrawalIsListedShownAndApproved()
        {
            string user = Unique("wd");
            AddMemberRow(user, 100);
            int id = AddWithdrawal(user, 40, 1);
            var b = Admin();
            // The list takes its account filter from pageCondition in the query string.
            b.Get(Dir + "WthdrawList.aspx?pageIndex=1&pageCondition=" + user);
            Assert.Equal(1, Regex.Matches(b.Html, ">" + user + "</div>").Count);
            Assert.Contains("WthdrawShow.aspx?id=" + id, b.Html);

            b.Get(Dir + "WthdrawShow.aspx?Id=" + id);
            // The balance shown is the member's 100 from SSF_Member, not the requested 40. PayType
            // 1 reads as 银行收款.
            Assert.Contains("<span id=\"Balance\">100.00</span>", b.Html);
            Assert.Contains("<span id=\"PayType\">银行收款</span>", b.Html);
            Assert.Contains("<span id=\"BankName\">测试银行</span>", b.Html);
            Assert.Contains("<span id=\"Verify\">未处理</span>", b.Html);
            // Setting verify to RadioButton1 approves the request. The message's next page is the
            // list filtered by this UserId.
            Click(b, "ImageButton3", "verify", "RadioButton1", "Remark", "已打款");
            Assert.Equal("images/success.gif,WthdrawList.aspx?UserId=" + user, Hidden(b.Html, "hfMessage"));
            DataRow row = DBHelper.GetDataSet("select * from SSF_Wthdraw where Id = @i", new SqlParameter("@i", id)).Rows[0];
            Assert.Equal(1, row["IsVerify"]);
            Assert.Equal("已打款", row["Remark"]);
            // Approval books one financing row for the 40 withdrawn, with IsType 1 (the same type
            // a deduction uses) and a fixed remark.
            DataTable log = DBHelper.GetDataSet("select Money, IsType, Remark from SSF_Financing where UserId = @u", new SqlParameter("@u", user));
            Assert.Equal(1, log.Rows.Count);
            Assert.Equal(40m, log.Rows[0]["Money"]);
            Assert.Equal(1, log.Rows[0]["IsType"]);
            Assert.Equal("客户提现", log.Rows[0]["Remark"]);

            // Approving it again books nothing more.
            b.Get(Dir + "WthdrawShow.aspx?Id=" + id);
            Click(b, "ImageButton3", "verify", "RadioButton1", "Remark", "已打款");
            // Approving the same request a second time still leaves exactly one financing row.
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from SSF_Financing where UserId = @u", new SqlParameter("@u", user))));
        }

        [Fact]
        public void ARefusedWithdrawalLeavesNoFinancingRecord()
        {
            string user = Unique("wr");
            AddMemberRow(user, 100);
            int id = AddWithdrawal(user, 40, 2);
            var b = Admin();
            b.Get(Dir + "WthdrawShow.aspx?Id=" + id);
            Assert.Contains("<span id=\"PayType\">支付宝收款</span>", b.Html);
            // With PayType 2, the show page leaves out the BankName span.
            Assert.DoesNotContain("id=\"BankName\"", b.Html);
            Click(b, "ImageButton3", "verify", "RadioButton2", "Remark", "账号有误");
            // Refusal through RadioButton2 stores IsVerify 2 and books nothing.
            Assert.Equal(2, Scalar("select IsVerify from SSF_Wthdraw where Id = @i", new SqlParameter("@i", id)));
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_Financing where UserId = @u", new SqlParameter("@u", user))));
        }

        [Fact]
        public void WithdrawalListPagesByTheWithdrawalsOfTheMember()
        {
            string user = Unique("wp");
            // Fifteen requests for one account, with amounts 1 to 15.
            for (int i = 0; i < 15; i++) AddWithdrawal(user, 1 + i, 2);
            var b = Admin();
            b.Get(Dir + "WthdrawList.aspx?pageIndex=1&pageCondition=" + user);
            // The page size is counted from page 1 rather than assumed. It must be between 1 and
            // 14 so that there is more than one page.
            int perPage = Regex.Matches(b.Html, ">" + user + "</div>").Count;
            Assert.True(perPage > 0 && perPage < 15);
            // This is ceiling division. At 10 rows a page, (15 + 9) / 10 = 2 pages; at 14 a page,
            // (15 + 13) / 14 = 2.
            int pages = (15 + perPage - 1) / perPage;
            Assert.Contains("<span id=\"lblpc\">" + pages + "</span>", b.Html);
            b.Get(Dir + "WthdrawList.aspx?pageIndex=" + pages + "&pageCondition=" + user);
            // The last page holds the remainder: at 10 rows a page, 15 − 10 × 1 = 5 rows.
            Assert.Equal(15 - perPage * (pages - 1), Regex.Matches(b.Html, ">" + user + "</div>").Count);
        }
    }
}
