/*
 * Drives the promotion back-office pages over HTTP as a logged-in administrator and checks each
 * save against the database rows it writes. Rows that no page here creates, such as a coupon kind
 * or an off-shelf product, are inserted straight through DBHelper with Insert, which returns the
 * new identity. Each test loads a page with Get and changes form fields through Send, Click or
 * Choose, which repost the page's current form as a browser would. It then reads the outcome from
 * the hfMessage hidden field, from list text flattened by Text, or from the rows themselves. Every
 * postback starts from the Html of the previous response, so calls on one Browser must follow the
 * page flow in order.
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
    /// The back-office pages under /Admin/alvedor/Promotion/ for activities, buy records,
    /// time-limited sales, coupons, collocations, gifts, group buys, points coupons and reviews, used as the seeded
    /// administrator behind the licence check (the Admin cookie as the login sets it, a Referer from the frame).
    /// </summary>
    [Collection("stack")]
    public class AdminPromotionsTests
    {
        /// <summary>
        /// Each page path in the tests is appended to this folder. Send instead resolves a form's
        /// action against the current URL, so relative actions still land here.
        /// </summary>
        const string Dir = "/Admin/alvedor/Promotion/";

        /// <summary>
        /// Posts the page's form back as a browser does, with the given fields changed; a null value leaves the
        /// field out (an unticked box).
        /// </summary>
        static string Send(Browser b, params string[] nameValues)
        {
            // Starts from every field the current page renders, so view state and untouched inputs
            // are posted back unchanged.
            var fields = Browser.FormFields(b.Html);
            // Reads the arguments as name, value pairs; an odd count makes nameValues[i + 1] run
            // past the end and throw. A later pair overwrites an earlier one with the same name,
            // which lets callers of Choose override its defaults.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                // A null value removes the field entirely, as an unticked box or radio is not
                // posted at all. An empty string instead posts the name with no value.
                if (nameValues[i + 1] == null) fields.Remove(nameValues[i]);
                else fields[nameValues[i]] = nameValues[i + 1];
            }
            // Encodes each name and value separately so Chinese text, dollar signs in repeater
            // control names and ampersands survive as form-urlencoded pairs.
            string body = string.Join("&", fields.Select(f => System.Web.HttpUtility.UrlEncode(f.Key) + "=" + System.Web.HttpUtility.UrlEncode(f.Value)));
            // Takes the first form's action attribute, HTML-decoded because a rendered attribute
            // escapes a query ampersand as &amp;. With no form the match is empty, and the
            // relative URI then resolves to the current page.
            string action = System.Web.HttpUtility.HtmlDecode(Regex.Match(b.Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            // Resolving against b.Url turns a relative action such as CouponEdit.aspx?Id=5 into a
            // full path; only the path and query are handed to Post.
            return b.Post(new Uri(new Uri(b.Url), action).PathAndQuery, body);
        }

        /// <summary>Posts the form back through an image button (a browser sends its click point).</summary>
        static string Click(Browser b, string imageButton, params string[] nameValues)
        {
            // WebForms recognises an image button click by the posted name.x and name.y pair, and
            // the coordinates themselves are arbitrary. They are appended after the caller's
            // pairs, so a caller cannot override them.
            return Send(b, nameValues.Concat(new[] { imageButton + ".x", "3", imageButton + ".y", "4" }).ToArray());
        }

        /// <summary>Posts the form back as an AutoPostBack list does when its choice changes.</summary>
        static string Choose(Browser b, string list, string value, params string[] nameValues)
        {
            // Naming the list in __EVENTTARGET makes the server raise its selection-changed
            // handler, and the list's own field carries the new value. The caller's pairs come
            // after these and can override either.
            return Send(b, new[] { "__EVENTTARGET", list, list, value }.Concat(nameValues).ToArray());
        }

        /// <summary>
        /// Returns the value the current page would post for name, or null when it would post no
        /// such field.
        /// </summary>
        static string Field(Browser b, string name)
        {
            string value;
            return Browser.FormFields(b.Html).TryGetValue(name, out value) ? value : null;
        }

        static string Text(string html)
        {
            // Drops script blocks first so their code does not leak into the text, then turns each
            // tag into a space and collapses whitespace runs. For example,
            // <td>P0004</td><td>50</td> reads as ' P0004 50 ', so assertions can match a row's
            // cells as space-separated words.
            return Regex.Replace(Regex.Replace(Regex.Replace(html, "<script.*?</script>", "", RegexOptions.Singleline), "<[^>]*>", " "), "\\s+", " ");
        }

        static int Insert(string sql, params SqlParameter[] values)
        {
            // Appending SELECT @@IDENTITY makes the single scalar DBHelper returns the identity
            // the insert generated, which the tests use as the row's Id.
            return DBHelper.GetScalar(sql + " ; SELECT @@IDENTITY", values);
        }

        /// <summary>A coupon kind of its own (there is no page that adds one), with no codes yet.</summary>
        static int NewCoupon(string name)
        {
            // CouponCount 0 with no SSF_CouponList rows means the first save on the edit page
            // generates every code asked for.
            return Insert("INSERT SSF_Coupon (CouponName, CouPic, CouMode, CouType, BegDate, EndDate, IsRepeatUse, CouponCount, LowestMoney, ReplaceMoney, AddDate) " +
                "VALUES (@n, '', 1, 2, '2026-01-01', '2030-12-31', 0, 0, 0, 0, @d)", new SqlParameter("@n", name), new SqlParameter("@d", DateTime.Now));
        }

        /// <summary>A product of its own, off the shelves, so that what a test sets on it touches no other page.</summary>
        static int NewProduct(string number, decimal price)
        {
            // OnRack 0 keeps the product off the shelves. ProName and Number both receive the same
            // text, which is why the collocation list shows it twice.
            return Insert("INSERT SSF_Product (ProName, Number, MainPrice, ClassId, SmallPic, OnRack, AddDate) VALUES (@n, @n, @p, 3, '/UploadFile/pro9.jpg', 0, '2026-01-01')",
                new SqlParameter("@n", number), new SqlParameter("@p", price));
        }

        // ---- Activities ----

        [Fact]
        public void ActivityIsEditedToGiveACoupon()
        {
            string name = Unique("活动"), coupon = Unique("券");
            int couponId = NewCoupon(coupon);
            // Seeds rule 3 with Condition '5', which the edit page must show as radio rbM with 5
            // in Money. Across these two tests the rules map as rbGC 1, rbZK 2, rbM 3 and rbE 5.
            int id = Insert("INSERT SSF_Activity (ActivityRule, ActivityName, Issue, BegDate, EndDate, ActivityDes, AppointMoney, Condition, AddDate) " +
                "VALUES (3, @n, 0, '2026-12-01', '2027-01-31', N'说明', 100, '5', '2026-12-01')", new SqlParameter("@n", name));
            var b = Admin();
            b.Get(Dir + "ActivityEdit.aspx?id=" + id);
            Assert.Equal(200, b.Status);
            Assert.Equal(name, Field(b, "txtName"));
            Assert.Equal("rbM", Field(b, "rule"));
            Assert.Equal("5", Field(b, "Money"));

            // Setting ddlGC to 1 posts back and fills the gift list with coupon kinds, so the
            // coupon inserted above must appear as an option before GiftName can pick it.
            Choose(b, "ddlGC", "1");
            Assert.Contains("<option value=\"" + couponId + "\">" + coupon + "</option>", b.Html);
            // Switching to rbGC stores rule 1 with the chosen coupon's id in Condition, alongside
            // the new name, Issue and AppointMoney.
            Click(b, "imgUpdate", "txtName", name + "改", "Issue", "1", "AppointMoney", "200", "rule", "rbGC", "GiftName", couponId.ToString());
            // hfMessage holds the result picture and the page to go to next, separated by a comma;
            // on success it points back to the activity list.
            Assert.Equal("images/success.gif,CxActivity.aspx", Hidden(b.Html, "hfMessage"));

            DataRow row = Row("select * from SSF_Activity where Id = @i", new SqlParameter("@i", id));
            Assert.Equal(name + "改", row["ActivityName"]);
            Assert.Equal(1, row["ActivityRule"]);
            Assert.Equal(couponId.ToString(), row["Condition"]);
            Assert.Equal(1, row["Issue"]);
            Assert.Equal(200m, row["AppointMoney"]);

            // Reloading proves the codes round-trip: rule 1 brings back radio rbGC, ddlGC at 1 and
            // the coupon id in GiftName.
            b.Get(Dir + "ActivityEdit.aspx?id=" + id);
            Assert.Equal("rbGC", Field(b, "rule"));
            Assert.Equal("1", Field(b, "ddlGC"));
            Assert.Equal(couponId.ToString(), Field(b, "GiftName"));
        }

        [Fact]
        public void ActivityRewardsAreStoredAsTheirRuleCodes()
        {
            // Seeded with Issue 1 and an empty description, so only the rule changes between the
            // two saves.
            int id = Insert("INSERT SSF_Activity (ActivityRule, ActivityName, Issue, BegDate, EndDate, ActivityDes, AppointMoney, Condition, AddDate) " +
                "VALUES (3, @n, 1, '2026-12-01', '2027-01-31', N'', 100, '5', '2026-12-01')", new SqlParameter("@n", Unique("活动")));
            var b = Admin();
            b.Get(Dir + "ActivityEdit.aspx?id=" + id);
            // rbZK with ZheKou 9 is stored as rule 2, with the discount text '9' in Condition.
            Click(b, "imgUpdate", "rule", "rbZK", "ZheKou", "9");
            DataRow row = Row("select * from SSF_Activity where Id = @i", new SqlParameter("@i", id));
            Assert.Equal(2, row["ActivityRule"]);
            Assert.Equal("9", row["Condition"]);

            b.Get(Dir + "ActivityEdit.aspx?id=" + id);
            Assert.Equal("rbZK", Field(b, "rule"));
            // rbE has no value field of its own, so Condition is written as an empty string
            // instead of keeping the earlier '9'.
            Click(b, "imgUpdate", "rule", "rbE");
            row = Row("select * from SSF_Activity where Id = @i", new SqlParameter("@i", id));
            Assert.Equal(5, row["ActivityRule"]);
            Assert.Equal("", row["Condition"]);
        }

        // ---- Buy records ----

        [Fact]
        public void BuyRecordsAreAddedWithinTheDatesAndListed()
        {
            // A day of its own far ahead, so the records are told apart and come first in the list (newest first).
            DateTime from = new DateTime(2031, 1, 1).AddDays(new Random().Next(0, 3000)), to = from.AddDays(1);
            var b = Admin();
            b.Get(Dir + "BuyRecordAdd.aspx");
            Assert.Equal(200, b.Status);
            // Choosing product 4 posts back and fills ProPrice with its price, 59.00, which the
            // submit below overrides.
            Choose(b, "ddlProList", "4");
            Assert.Equal("59.00", Field(b, "ProPrice"));
            // BuyNumber 3 asks for three records at once, each with the given count and price and
            // dated inside the SearchTimeP to SearchTimeE window.
            Click(b, "imbSubmit", "ProPrice", "55.5", "BuyCount", "2", "SearchTimeP", from.ToString("yyyy-MM-dd HH:mm:ss"),
                "SearchTimeE", to.ToString("yyyy-MM-dd HH:mm:ss"), "BuyNumber", "3");
            Assert.Equal("images/success.gif,BuyRecordList.aspx", Hidden(b.Html, "hfMessage"));

            // Counts only rows in this test's own day, so records left by other tests do not
            // disturb the expected three.
            DataTable rows = DBHelper.GetDataSet("select * from SSF_BuyRecord where AddDate >= @f and AddDate < @t",
                new SqlParameter("@f", from), new SqlParameter("@t", to));
            Assert.Equal(3, rows.Rows.Count);
            foreach (DataRow row in rows.Rows)
            {
                Assert.Equal(4, row["ProId"]);
                Assert.Equal(2, row["BuyCount"]);
                Assert.Equal(55.5m, row["ProPrice"]);
                // Buyer names are generated as eight characters drawn from the digits 1 to 9 and
                // ASCII letters.
                Assert.Matches("^[1-9a-zA-Z]{8}$", (string)row["UserId"]);
            }

            // The list is newest first, so these far-ahead rows sit on page 1. Each shows its
            // buyer, count 2 and the price to two decimals, 55.50.
            b.Get(Dir + "BuyRecordList.aspx?pageIndex=1");
            foreach (DataRow row in rows.Rows)
                Assert.Matches(Regex.Escape((string)row["UserId"]) + " 2 55.50 ", Text(b.Html));
            // The product column shows product 4's name.
            Assert.Contains("不锈钢保温杯", b.Html);
        }

        [Fact]
        public void BuyRecordsWithAnUnreadableDateAreRefusedAndNoneAdded()
        {
            // The whole table is counted before the post, so any row added by the refused submit
            // would show up as a difference.
            int before = DBHelper.GetScalar("select count(*) from SSF_BuyRecord");
            var b = Admin();
            b.Get(Dir + "BuyRecordAdd.aspx");
            // SearchTimeP holds text that is not a date, so the page answers with the fail picture
            // and an empty next page.
            Click(b, "imbSubmit", "ddlProList", "4", "ProPrice", "10", "BuyCount", "1", "SearchTimeP", "昨天",
                "SearchTimeE", "2031-01-01 00:00:00", "BuyNumber", "2");
            Assert.Equal("images/fail.gif,", Hidden(b.Html, "hfMessage"));
            Assert.Equal(before, DBHelper.GetScalar("select count(*) from SSF_BuyRecord"));

            // An empty count is refused the same way.
            b.Get(Dir + "BuyRecordAdd.aspx");
            Click(b, "imbSubmit", "ddlProList", "4", "ProPrice", "10", "BuyCount", "", "SearchTimeP", "2031-01-01 00:00:00",
                "SearchTimeE", "2031-01-02 00:00:00", "BuyNumber", "2");
            // The refusal comes back in a normal 200 page, not as an error response.
            Assert.Equal(200, b.Status);
            Assert.Equal("images/fail.gif,", Hidden(b.Html, "hfMessage"));
            Assert.Equal(before, DBHelper.GetScalar("select count(*) from SSF_BuyRecord"));
        }

        // ---- Time-limited sales ----

        [Fact]
        public void TimeLimitedSaleIsAddedListedAndEdited()
        {
            string title = Unique("秒杀");
            var b = Admin();
            b.Get(Dir + "CXDateAdd.aspx");
            Assert.Equal(200, b.Status);
            // Radio a picks the cycle unit, and rbHour stores CycleType 2. Radio b picks repeat,
            // and rbYes stores IsRepeat 1. Ticked NoMState and State store Target '1' and State 1.
            Click(b, "imgAdd", "ddlProList", "4", "BuyTitle", title, "SearchTimeP", "2026-12-10 08:00:00", "Cycle", "2", "a", "rbHour",
                "b", "rbYes", "CxPrice", "39.5", "NoMState", "on", "BuyCount", "1", "MaxCount", "5", "State", "on", "tbxDescribe", "限时");
            Assert.Equal("images/success.gif,CxDate.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_TimeToBuy where BuyTitle = @t", new SqlParameter("@t", title));
            Assert.Equal(4, row["ProId"]);
            Assert.Equal(2, row["CycleType"]);
            Assert.Equal(1, row["IsRepeat"]);
            Assert.Equal(39.5m, row["Price"]);
            Assert.Equal("1", row["Target"]);
            Assert.Equal(1, row["State"]);

            b.Get(Dir + "CXDate.aspx?pageIndex=1");
            // Each list row renders the checkbox value, product name, start in month/day/year
            // form, price to two decimals, cycle with its unit and the repeat flag, in that order.
            // Anchoring on the id ties the match to this row.
            Assert.Matches("value=\"" + row["Id"] + "\" /></div><div[^>]*>不锈钢保温杯</div><div[^>]*>12/10/2026 08:00:00</div><div[^>]*>39.50</div><div[^>]*>2小时</div><div[^>]*>是</div>", b.Html);
            string edit = "CXDateEdit.aspx?id=" + row["Id"];
            // The list renders its edit links under the attribute text Ahref, which is what the
            // assertion matches.
            Assert.Contains("Ahref=\"" + edit + "\"", b.Html);

            b.Get(Dir + edit);
            Assert.Equal(title, Field(b, "BuyTitle"));
            Assert.Equal("rbHour", Field(b, "a"));
            Assert.Equal("rbYes", Field(b, "b"));
            Assert.Equal("4", Field(b, "ddlProList"));
            // rbDay and rbNo set CycleType 1 and IsRepeat 0. Passing null for NoMState and State
            // leaves both boxes unticked, which must reset Target to '0' and State to 0.
            Click(b, "imgUpdate", "BuyTitle", title + "改", "a", "rbDay", "b", "rbNo", "CxPrice", "35", "NoMState", null, "State", null);
            Assert.Equal("images/success.gif,CxDate.aspx", Hidden(b.Html, "hfMessage"));

            row = Row("select * from SSF_TimeToBuy where Id = @i", new SqlParameter("@i", row["Id"]));
            Assert.Equal(title + "改", row["BuyTitle"]);
            Assert.Equal(1, row["CycleType"]);
            Assert.Equal(0, row["IsRepeat"]);
            Assert.Equal(35m, row["Price"]);
            Assert.Equal("0", row["Target"]);
            Assert.Equal(0, row["State"]);
            b.Get(Dir + "CXDate.aspx?pageIndex=1");
            // The start cell is matched loosely here. The cycle now reads 2 with the day unit, and
            // the repeat flag reads as no.
            Assert.Matches("value=\"" + row["Id"] + "\" /></div><div[^>]*>不锈钢保温杯</div><div[^>]*>[^<]+</div><div[^>]*>35.00</div><div[^>]*>2天</div><div[^>]*>否</div>", b.Html);
        }

        // ---- Coupons ----

        [Fact]
        public void CouponBatchIsCreatedListedEditedAndACodeUsedAtCheckout()
        {
            string name = Unique("券");
            int id = NewCoupon(name);
            var b = Admin();
            b.Get(Dir + "CouponList.aspx?pageIndex=1");
            // The coupon's name must sit in the cell right after the checkbox carrying its id.
            Assert.Contains("value=\"" + id + "\" /></div><div class=\"down2\" style=\" width:25%\">" + name + "</div>", b.Html);
            string edit = "CouponEdit.aspx?id=" + id;
            Assert.Contains("Ahref=\"" + edit + "\"", b.Html);

            b.Get(Dir + edit);
            Assert.Equal(name, Field(b, "CouponName"));
            // mode rbtnM stores CouMode 1 with the deduction in ReplaceMoney. type rbtnN with
            // IsOut 2 generates CouponCount codes, each written with OutMode 2.
            Click(b, "imgUpdate", "CouponName", name + "改", "LowestMoney", "100", "mode", "rbtnM", "ReplaceMoney", "20",
                "CouponCount", "3", "type", "rbtnN", "IsOut", "2", "SearchTimeP", "2026-01-01 00:00:00", "SearchTimeN", "2030-12-31 00:00:00");
            Assert.Equal("images/success.gif,CouponList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow coupon = Row("select * from SSF_Coupon where Id = @i", new SqlParameter("@i", id));
            Assert.Equal(name + "改", coupon["CouponName"]);
            Assert.Equal(1, coupon["CouMode"]);
            Assert.Equal(20m, coupon["ReplaceMoney"]);
            Assert.Equal(100m, coupon["LowestMoney"]);
            Assert.Equal(3, coupon["CouponCount"]);
            // Ordered by Id so the codes are read in the order they were generated.
            DataTable codes = DBHelper.GetDataSet("select * from SSF_CouponList where CouponId = @i order by Id", new SqlParameter("@i", id));
            Assert.Equal(3, codes.Rows.Count);
            foreach (DataRow code in codes.Rows)
            {
                // Every generated code gets a non-empty password and starts unused.
                Assert.NotEqual("", code["Password"]);
                Assert.Equal(0, code["IsUse"]);
                Assert.Equal(2, code["OutMode"]);
            }

            // The batch: the list's "manage" link leads to the codes of this coupon.
            b.Get(Dir + "CouponList.aspx?pageIndex=1");
            string manage = "CreateCoupon.aspx?pageIndex=1&pageCondition=" + id;
            // The link's ampersand is rendered as &amp; in HTML, so the expected href is encoded
            // before matching.
            Assert.Contains("Ahref=\"" + System.Web.HttpUtility.HtmlEncode(manage) + "\"", b.Html);
            b.Get(Dir + manage);
            Assert.Equal(200, b.Status);
            string account = (string)codes.Rows[0]["Account"];
            foreach (DataRow code in codes.Rows)
                Assert.Matches(Regex.Escape(name + "改") + " " + code["Account"] + " " + code["Password"] + " 否 是 线下使用", Text(b.Html));

            // The checkout marks the code it takes as used (makesure's order button: IsUse 0 -> 1, by account).
            DBHelper.ExecuteCommand("update SSF_CouponList set IsUse = 1 where Account = @a and IsUse = 0", new SqlParameter("@a", account));
            b.Get(Dir + manage);
            // After the update, that account's first flag reads as used; \S+ skips over its
            // password.
            Assert.Matches(Regex.Escape(account) + " \\S+ 是 是 线下使用", Text(b.Html));
            // Three codes minus the one marked used leaves two unused.
            Assert.Equal(2, DBHelper.GetScalar("select count(*) from SSF_CouponList where CouponId = " + id + " and IsUse = 0"));

            // Once codes exist the way they are given out is fixed.
            b.Get(Dir + edit);
            // IsOut is rendered disabled with 2 still checked, so the give-out mode can no longer
            // be switched on this page.
            Assert.Matches("<input[^>]*name=\"IsOut\"[^>]*disabled=\"disabled\"[^>]*value=\"2\"[^>]*checked", b.Html);

            // Saved again with the same count, the coupon keeps its three codes; a higher count adds only the missing ones.
            Click(b, "imgUpdate");
            Assert.Equal(3, DBHelper.GetScalar("select count(*) from SSF_CouponList where CouponId = " + id));
            b.Get(Dir + edit);
            // Raising the count from three to five must generate exactly two new codes.
            Click(b, "imgUpdate", "CouponCount", "5");
            Assert.Equal(5, DBHelper.GetScalar("select count(*) from SSF_CouponList where CouponId = " + id));
        }

        [Fact]
        public void CouponBatchDownloadsAsASpreadsheetOfItsCodes()
        {
            string name = Unique("券");
            int id = NewCoupon(name);
            var b = Admin();
            // The edit page is reached with the key Id here and with id in the test above; both
            // load the coupon.
            b.Get(Dir + "CouponEdit.aspx?Id=" + id);
            Click(b, "imgUpdate", "CouponCount", "2", "type", "rbtnN", "IsOut", "2");
            DataTable codes = DBHelper.GetDataSet("select * from SSF_CouponList where CouponId = @i", new SqlParameter("@i", id));
            Assert.Equal(2, codes.Rows.Count);

            b.Get(Dir + "CouponList.aspx?pageIndex=1");
            // The lazy .*? with Singleline stops at the first LinkButton postback after this
            // coupon's name, which is this row's download link. The target is quoted with the
            // HTML-encoded apostrophe &#39;.
            string button = Regex.Match(b.Html, Regex.Escape(name) + ".*?__doPostBack\\(&#39;(rptCouponList\\$ctl\\d+\\$lb)&#39;", RegexOptions.Singleline).Groups[1].Value;
            Assert.NotEqual("", button);
            // A postback carrying only __EVENTTARGET raises that link's click on the server.
            Send(b, "__EVENTTARGET", button);
            Assert.Contains(">优惠券号</td><td>优惠券密码</td>", b.Html);
            foreach (DataRow code in codes.Rows)
                Assert.Contains("<td>" + code["Account"] + "</td><td>" + code["Password"] + "</td>", b.Html);
            // The response carries no view state, so it is the spreadsheet body itself and not the
            // list page rendered again.
            Assert.DoesNotContain("__VIEWSTATE", b.Html);
        }

        [Fact]
        public void CouponsGivenToNamedMembersGoOneToEachAndAnUnknownNameGivesNone()
        {
            int id = NewCoupon(Unique("券"));
            var b = Admin();
            b.Get(Dir + "CouponEdit.aspx?Id=" + id);
            // rbtnY with IsOut 4 gives codes to the listed members instead of generating
            // CouponCount codes. The second name is random, so no member has it, and with an
            // unknown name in the list not even member1 receives a code, though the page still
            // reports success.
            Click(b, "imgUpdate", "CouponCount", "9", "type", "rbtnY", "IsOut", "4", "tbxMemList", "member1,nobody" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Assert.Equal("images/success.gif,CouponList.aspx", Hidden(b.Html, "hfMessage"));
            Assert.Equal(0, DBHelper.GetScalar("select count(*) from SSF_CouponList where CouponId = " + id));

            b.Get(Dir + "CouponEdit.aspx?Id=" + id);
            Click(b, "imgUpdate", "CouponCount", "9", "type", "rbtnY", "IsOut", "4", "tbxMemList", "member1");
            // With only member1 listed, exactly one code is written despite CouponCount 9.
            DataRow code = Row("select * from SSF_CouponList where CouponId = @i", new SqlParameter("@i", id));
            Assert.Equal(1, DBHelper.GetScalar("select count(*) from SSF_CouponList where CouponId = " + id));
            // The code is addressed to member1 in OutDJ, with OutMode 4 and no password.
            Assert.Equal("member1", code["OutDJ"]);
            Assert.Equal(4, code["OutMode"]);
            // The password column may be NULL or empty; either is accepted as no password.
            Assert.True(code["Password"] is DBNull || (string)code["Password"] == "");
            // The hand-out is also logged as a member change of type 4, whose ChangeId is the
            // code's Id.
            DataRow given = Row("select * from SSF_MemberChange where ChangeId = @c and ChangeType = 4", new SqlParameter("@c", code["Id"]));
            Assert.Equal("member1", given["MemberId"]);

            // Saved again, the member gets the new code.
            b.Get(Dir + "CouponEdit.aspx?Id=" + id);
            Click(b, "imgUpdate", "CouponCount", "9", "type", "rbtnY", "IsOut", "4", "tbxMemList", "member1");
            // Ordered by Id, the second row is the code just given out.
            DataTable codes = DBHelper.GetDataSet("select * from SSF_CouponList where CouponId = @i order by Id", new SqlParameter("@i", id));
            Assert.Equal(2, codes.Rows.Count);
            Assert.Equal("member1", codes.Rows[1]["OutDJ"]);
            Assert.NotNull(Row("select * from SSF_MemberChange where ChangeId = @c and ChangeType = 4", new SqlParameter("@c", codes.Rows[1]["Id"])));
        }

        // ---- Collocations ----

        [Fact]
        public void CollocationIsEditedAndListed()
        {
            string number = Unique("DP");
            int id = NewProduct(number, 88);
            var b = Admin();
            b.Get(Dir + "DPSellProEdit.aspx?Id=" + id);
            Assert.Equal(200, b.Status);
            // The edited product's own price, 88, is shown to two decimals.
            Assert.Contains("88.00", b.Html);
            // Choosing a product number fills txtPrice with its price, 59.00 for P0004. The add
            // button then stores whatever price is typed over it.
            Choose(b, "ddlProList", "P0004");
            Assert.Equal("59.00", Field(b, "txtPrice"));
            // Button1 is posted by name with its caption as the value, as a browser posts a submit
            // button, rather than with click coordinates.
            Send(b, "Button1", "添加", "txtPrice", "50");
            Choose(b, "ddlProList", "P0005");
            Send(b, "Button1", "添加", "txtPrice", "120.5");
            // Chosen products accumulate across postbacks in the order added, each with its price
            // as typed and a remove link.
            Assert.Matches("P0004 50 删除 P0005 120.5 删除", Text(b.Html));
            Click(b, "imgUpdate");
            Assert.Equal("images/success.gif,DPSellPro.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_Product where Id = @i", new SqlParameter("@i", id));
            // Numbers and prices are saved as two parallel comma-separated lists in the same
            // order. Each price keeps the text as entered, so 120.5 is not padded to 120.50.
            Assert.Equal("P0004,P0005", row["DPNumber"]);
            Assert.Equal("50,120.5", row["DPPrice"]);

            b.Get(Dir + "DPSellPro.aspx?pageIndex=1");
            // Both ProName and Number hold the test's number, followed by the two lists and the
            // edit link text.
            Assert.Contains(number + " " + number + " P0004,P0005 50,120.5 编辑", Text(b.Html));
            string edit = "DPSellProEdit.aspx?Id=" + id;
            Assert.Contains("Ahref=\"" + edit + "\"", b.Html);

            b.Get(Dir + edit);
            // The remove image button in P0004's row renders as a __doPostBack link, so it is
            // found by its repeater control name and sent as an event target.
            string remove = Regex.Match(b.Html, "P0004.*?__doPostBack\\(&#39;(rptProList\\$ctl\\d+\\$imgPic)&#39;", RegexOptions.Singleline).Groups[1].Value;
            // This only drops P0004 from the pending list; nothing is written until imgUpdate is
            // clicked.
            Send(b, "__EVENTTARGET", remove);
            Click(b, "imgUpdate");
            row = Row("select * from SSF_Product where Id = @i", new SqlParameter("@i", id));
            Assert.Equal("P0005", row["DPNumber"]);
            Assert.Equal("120.5", row["DPPrice"]);
        }

        [Fact]
        public void CollocationRefusesABadPriceAndSavingWithNoneChosen()
        {
            int id = NewProduct(Unique("DP"), 10);
            var b = Admin();
            b.Get(Dir + "DPSellProEdit.aspx?Id=" + id);
            Choose(b, "ddlProList", "P0004");
            // A price that does not parse as a number raises an alert, and the product is not
            // added.
            Send(b, "Button1", "添加", "txtPrice", "五十");
            Assert.Contains("alert('商品价格输入错误!')", b.Html);
            Assert.DoesNotContain("P0004 五十", Text(b.Html));

            // Saving with no collocation chosen is refused by alert. No result picture is shown,
            // and DPNumber stays empty.
            Click(b, "imgUpdate");
            Assert.Contains("alert('未选择搭配商品!')", b.Html);
            Assert.Equal("", Hidden(b.Html, "hfMessage"));
            Assert.Equal("", Row("select DPNumber from SSF_Product where Id = @i", new SqlParameter("@i", id))["DPNumber"]);
        }

        // ---- Gifts ----

        [Fact]
        public void GiftIsAddedAndEdited()
        {
            string name = Unique("礼品");
            var b = Admin();
            b.Get(Dir + "GiftAdd.aspx");
            Assert.Equal(200, b.Status);
            // Member-level check boxes are repeater items with generated names, so the one wanted
            // is found by the 普通会员 label rendered right after it.
            string level = Regex.Match(b.Html, "name=\"(Repeater1\\$ctl\\d+\\$MemDj)\"[^>]*>\\s*<label[^>]*>普通会员</label>").Groups[1].Value;
            Assert.NotEqual("", level);
            // Ticking only that level stores MemDj '1', and EndDate is taken from SearchTimeN.
            Click(b, "imgAdd", "GiftName", name, "NeedJf", "200", "MartPrice", "35", "Stocks", "10", "ChangeNum", "1",
                "SearchTimeP", "2026-12-01", "SearchTimeN", "2027-06-30", "Synopsis", "一把伞", level, "on");
            Assert.Equal("images/success.gif,GiftList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_Gift where GiftName = @n", new SqlParameter("@n", name));
            Assert.Equal(200, row["NeedJf"]);
            Assert.Equal(35m, row["MartPrice"]);
            Assert.Equal(10, row["Stocks"]);
            Assert.Equal("1", row["MemDj"]);
            Assert.Equal(new DateTime(2027, 6, 30), row["EndDate"]);

            b.Get(Dir + "GiftEdit.aspx?id=" + row["Id"]);
            Assert.Equal(name, Field(b, "GiftName"));
            Assert.Equal("on", Field(b, level));
            Assert.Equal("一把伞", Field(b, "Synopsis"));
            // Null unticks the level box, which stores MemDj '0'. NeedJf is reposted as loaded and
            // stays 200.
            Click(b, "imgUpdate", "GiftName", name + "改", "Stocks", "8", level, null);
            Assert.Equal("images/success.gif,GiftList.aspx", Hidden(b.Html, "hfMessage"));
            row = Row("select * from SSF_Gift where Id = @i", new SqlParameter("@i", row["Id"]));
            Assert.Equal(name + "改", row["GiftName"]);
            Assert.Equal(8, row["Stocks"]);
            Assert.Equal(200, row["NeedJf"]);
            Assert.Equal("0", row["MemDj"]);
        }

        // ---- Group buys ----

        [Fact]
        public void GroupBuyIsAddedListedAndEdited()
        {
            string title = Unique("团购");
            var b = Admin();
            b.Get(Dir + "GroupBuyAdd.aspx");
            Assert.Equal(200, b.Status);
            // Radio a is not sent, so the form's default rbDay applies. Cycle 3 in days gives
            // CycleType 1 and an EndDate three days after SearchTimeP.
            Click(b, "imgAdd", "ddlProList", "5", "GBTitle", title, "SearchTimeP", "2026-12-20 10:00:00", "Cycle", "3", "Discount", "7.5",
                "State", "on", "BuyCount", "2", "MaxCount", "50", "tbxDescription", "耳机");
            Assert.Equal("images/success.gif,GroupBuy.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_GroupBuy where GBTitle = @t", new SqlParameter("@t", title));
            Assert.Equal(5, row["ProId"]);
            Assert.Equal(1, row["CycleType"]);
            Assert.Equal(new DateTime(2026, 12, 23, 10, 0, 0), row["EndDate"]);
            Assert.Equal(7.5m, row["Discount"]);
            Assert.Equal(1, row["State"]);

            b.Get(Dir + "GroupBuy.aspx?pageIndex=1");
            // The row shows product 5's name, the start, the cycle with its day unit, and no for
            // repeat.
            Assert.Matches("value=\"" + row["Id"] + "\" /></div><div[^>]*>蓝牙耳机</div><div[^>]*>12/20/2026 10:00:00</div><div[^>]*>3天</div><div[^>]*>否</div>", b.Html);
            string edit = "GroupBuyEdit.aspx?id=" + row["Id"];
            Assert.Contains("Ahref=\"" + edit + "\"", b.Html);

            b.Get(Dir + edit);
            Assert.Equal(title, Field(b, "GBTitle"));
            Assert.Equal("rbDay", Field(b, "a"));
            Assert.Equal("rbNo", Field(b, "b"));
            // rbHour with Cycle 12 gives CycleType 2 and an EndDate twelve hours after the
            // unchanged start. rbYes and a ticked NoMState set IsRepeat and IsMemBuy to 1.
            Click(b, "imgUpdate", "GBTitle", title + "改", "a", "rbHour", "Cycle", "12", "b", "rbYes", "NoMState", "on");
            Assert.Equal("images/success.gif,GroupBuy.aspx", Hidden(b.Html, "hfMessage"));
            row = Row("select * from SSF_GroupBuy where Id = @i", new SqlParameter("@i", row["Id"]));
            Assert.Equal(title + "改", row["GBTitle"]);
            Assert.Equal(2, row["CycleType"]);
            Assert.Equal(1, row["IsRepeat"]);
            Assert.Equal(1, row["IsMemBuy"]);
            Assert.Equal(new DateTime(2026, 12, 20, 22, 0, 0), row["EndDate"]);

            b.Get(Dir + edit);
            Assert.Equal("rbHour", Field(b, "a"));
            Assert.Equal("rbYes", Field(b, "b"));

            // What the back office sets is what the storefront's group buy page offers.
            var shopper = new Browser();
            // A new Browser without the admin login loads the storefront page, which must list the
            // edited title.
            shopper.Get("/Pattern_1/Class/ProGroupBuy.aspx");
            Assert.Contains(title + "改", shopper.Html);
        }

        // ---- Points coupons ----

        [Fact]
        public void PointsCouponIsAddedListedAndEdited()
        {
            string coupon = Unique("券");
            int couponId = NewCoupon(coupon);
            var b = Admin();
            b.Get(Dir + "JFCouponAdd.aspx");
            // The add page's coupon list must include the coupon kind inserted above.
            Assert.Contains("<option value=\"" + couponId + "\">" + coupon + "</option>", b.Html);
            Click(b, "imgAdd", "ddlCoupon", couponId.ToString(), "Jf", "300", "SearchTimeP", "2026-12-01 00:00:00", "SearchTimeN", "2027-01-01 00:00:00");
            Assert.Equal("images/success.gif,JFCoupon.aspx", Hidden(b.Html, "hfMessage"));
            // The row is found by CouponId, since the insert went through the page and the test
            // holds no id for it.
            DataRow row = Row("select * from SSF_JFConpon where CouponId = @c", new SqlParameter("@c", couponId));
            Assert.Equal(300, row["Jf"]);

            b.Get(Dir + "JFCoupon.aspx?pageIndex=1");
            // The list row shows the coupon name, the points and both dates with times in
            // month/day/year form, followed by the edit link text.
            Assert.Contains(coupon + " 300 12/01/2026 00:00:00 01/01/2027 00:00:00 编辑", Text(b.Html));
            string edit = LinkInRow(b.Html, coupon, "JFCouponEdit.aspx");
            // The link taken from the coupon's row must point at exactly the row just added.
            Assert.Equal("JFCouponEdit.aspx?id=" + row["Id"], edit);

            b.Get(Dir + edit);
            Assert.Equal(couponId.ToString(), Field(b, "ddlCoupon"));
            Assert.Equal("300", Field(b, "Jf"));
            // Only the points and the end date change; every other field is reposted as loaded.
            Click(b, "imgUpdate", "Jf", "250", "SearchTimeN", "2027-02-01 00:00:00");
            Assert.Equal("images/success.gif,JFCoupon.aspx", Hidden(b.Html, "hfMessage"));
            row = Row("select * from SSF_JFConpon where Id = @i", new SqlParameter("@i", row["Id"]));
            Assert.Equal(250, row["Jf"]);
            Assert.Equal(new DateTime(2027, 2, 1), row["EndDate"]);
        }

        // ---- Reviews ----

        [Fact]
        public void ReviewIsAddedForAMemberWhoBoughtTheProduct()
        {
            string buyer = Unique("b");
            // Seeds a purchase of product 3 by a new buyer, so that buyer appears in the member
            // list for that product.
            DBHelper.ExecuteCommand("INSERT SSF_BuyRecord (UserId, ProId, BuyCount, ProPrice, AddDate) VALUES (@u, 3, 1, 299, '2026-12-02 10:00:00')",
                new SqlParameter("@u", buyer));
            var b = Admin();
            b.Get(Dir + "PlAdd.aspx");
            Assert.Equal(200, b.Status);
            // Choosing the product posts back and fills ddlMemberList with the members who bought
            // it.
            Choose(b, "ddlProList", "3");
            Assert.Contains("<option value=\"" + buyer + "\">" + buyer + "</option>", b.Html);
            // Choosing the buyer fills BuyDate from the seeded record's AddDate, shown in
            // month/day/year form.
            Choose(b, "ddlMemberList", buyer);
            Assert.Equal("12/02/2026 10:00:00", Field(b, "BuyDate"));
            string content = Unique("很好穿");
            // mark middle is stored as Mark 1. The review is saved already verified, with the
            // posted IP and review date.
            Click(b, "imbSubmit", "ReviewContent", content, "mark", "middle", "MemberIp", "10.0.0.9", "ReviewDate", "2026-12-05 09:00:00");
            Assert.Equal("images/success.gif,plList.aspx", Hidden(b.Html, "hfMessage"));

            DataRow row = Row("select * from SSF_ProReview where ReviewContent = @c", new SqlParameter("@c", content));
            // The product is stored by its number, P0003 for product 3.
            Assert.Equal("P0003", row["ProNumber"]);
            Assert.Equal(buyer, row["UserId"]);
            Assert.Equal(1, row["Mark"]);
            Assert.Equal(1, row["Verify"]);
            Assert.Equal("10.0.0.9", row["ReviewIp"]);
            Assert.Equal(new DateTime(2026, 12, 5, 9, 0, 0), row["ReviewDate"]);
        }

        [Fact]
        public void ReviewOffersOnlyMembersWhoBoughtTheProduct()
        {
            string number = Unique("PL");
            int id = NewProduct(number, 20);
            var b = Admin();
            b.Get(Dir + "PlAdd.aspx");
            Choose(b, "ddlProList", id.ToString());
            // With no buyers, the list holds a single placeholder option with value 0, so no
            // member can be picked.
            Assert.Matches("<select name=\"ddlMemberList\"[^>]*>\\s*<option[^>]*value=\"0\">--此商品无会员购买--</option>\\s*</select>", b.Html);
        }

        // ---- The frame ----

        [Fact]
        public void PagesOpenedWithoutAReferrerAreSentToTheStartPage()
        {
            // Each page gets a fresh admin browser with only its Referer cleared and the Admin
            // cookie kept, so the redirect is tied to the missing Referer.
            foreach (string page in new[] { "ActivityEdit.aspx?id=1", "BuyRecordAdd.aspx", "CXDateAdd.aspx", "CouponEdit.aspx?Id=1", "GiftAdd.aspx",
                "GroupBuyAdd.aspx", "JFCouponAdd.aspx", "PlAdd.aspx", "DPSellProEdit.aspx?Id=1" })
            {
                var b = Admin();
                b.Referer = null;
                b.Get(Dir + page);
                // The address is lowered first, so the check does not depend on how the start
                // page's path is cased.
                Assert.Contains("/admin/alvedor/default.aspx", b.Url.ToLowerInvariant());
            }
        }
    }
}
