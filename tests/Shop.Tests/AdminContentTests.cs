/*
 * Tests of the back office's content and system pages that drive each page as the administrator
 * and then check both the returned HTML and the database rows the page wrote. Every test seeds its
 * own rows with Unique text through the insert helpers below, which read the new Id back by that
 * text, so rows from other tests or earlier runs do not get in the way. Tests that change shared
 * settings (the review settings, the Id 1 site config row, the Default template's ad file) take a
 * copy first and write it back in a finally block, even when an assertion fails. The class sits in
 * the "stack" collection, so xUnit does not run it in parallel with other classes of that
 * collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// News, help, notices, messages, reviews, consultations, search keys and
    /// site information in the back office (/Admin/alvedor/Content/ and /Admin/alvedor/System/), used as the
    /// seeded administrator behind the licence check (the Admin cookie as the login sets it, a Referer).
    /// </summary>
    [Collection("stack")]
    public class AdminContentTests
    {
        /// <summary>
        /// Prefix of the news, help, notice, message, review and consultation pages.
        /// </summary>
        const string Content = "/Admin/alvedor/Content/";
        /// <summary>
        /// Prefix of the template ad, search key and site information pages.
        /// </summary>
        const string Sys = "/Admin/alvedor/System/";

        /// <summary>
        /// Returns the text of a span with the given id. The capture is [^&lt;]*, so a span holding
        /// nested markup does not match. When there is no match, Groups[1].Value is "", so a
        /// missing span fails the assertion that compares it instead of throwing.
        /// </summary>
        static string Span(string html, string id)
        {
            return Regex.Match(html, "<span id=\"" + id + "\">([^<]*)</span>").Groups[1].Value;
        }

        /// <summary>
        /// Converts the first column of the row returned by Row to int. Callers look rows up by a
        /// Unique text, so the query finds the row they just inserted.
        /// </summary>
        static int Id(string sql, params SqlParameter[] values)
        {
            return Convert.ToInt32(Row(sql, values)[0]);
        }

        /// <summary>
        /// Seeds an unanswered, unapproved message (Pass 0, empty Replay). AddDate and ReplayDate
        /// both take the given date, which is what the time=1 list filter test varies.
        /// </summary>
        static int AddMessage(string subject, DateTime added)
        {
            DBHelper.ExecuteCommand(
                "insert into SSF_Message (UserName, Subject, Content, Email, Phone, AddDate, Pass, Replay, ReplayDate) " +
                "values (N'访客', @s, N'什么时候发货？', 'guest@example.test', '13800000000', @d, 0, '', @d)",
                new SqlParameter("@s", subject), new SqlParameter("@d", added));
            return Id("select Id from SSF_Message where Subject = @s", new SqlParameter("@s", subject));
        }

        /// <summary>
        /// Seeds a review of the given product with the given Verify state: 0 shows as 未处理 and 1 as
        /// 通过审核. Mark is seeded as 2, so the edit that later stores 0 is a visible change.
        /// </summary>
        static int AddReview(string subject, string proNumber, int verify)
        {
            DBHelper.ExecuteCommand(
                "insert into LANNETRA_ProReview (ProNumber, UserId, Subject, ReviewContent, Verify, ReviewDate, ReplayCount, RecommendCount, Mark, ReviewIp) " +
                "values (@p, 'member1', @s, N'质量不错', @v, getdate(), 1, 0, 2, '127.0.0.1')",
                new SqlParameter("@p", proNumber), new SqlParameter("@s", subject), new SqlParameter("@v", verify));
            return Id("select Id from LANNETRA_ProReview where Subject = @s", new SqlParameter("@s", subject));
        }

        /// <summary>
        /// Seeds a consultation on product P0001. With Verify 1 the show page reads 已审核 and allows
        /// a reply; with Verify 2 it reads 未审核 and refuses one.
        /// </summary>
        static int AddConsultation(string content, int verify)
        {
            DBHelper.ExecuteCommand(
                "insert into SSF_Consultation (UserId, ProNumber, Verify, Content, ConsultationIp, ConsultationDate) " +
                "values ('member1', 'P0001', @v, @c, '127.0.0.1', getdate())",
                new SqlParameter("@v", verify), new SqlParameter("@c", content));
            // The content itself is the like pattern, so it acts as an equality match as long as
            // the text holds no like wildcards such as % or _.
            return Id("select Id from SSF_Consultation where Content like @c", new SqlParameter("@c", content));
        }

        // ---- News: add, edit, news types ----

        [Fact]
        public void NewsIsAddedAndEditedAndItsTypesListed()
        {
            string title = Unique("新闻");
            var b = Admin();
            b.Get(Content + "NewsAdd.aspx");
            Assert.Equal(200, b.Status);
            // Adds a news item. "on" ticks the ToTop box, and "ys" carries the title colour that
            // is stored in Color.
            Click(b, "imgAdd", "txtTitle", title, "NewsType", "1", "ys", "#ff0000", "ToTop", "on", "content1", "<p>开业酬宾</p>");
            // hfMessage carries the success image and the page to go to next, separated by a
            // comma.
            Assert.Equal("images/success.gif,NewsList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_News where Title = @t", new SqlParameter("@t", title));
            Assert.Equal("<p>开业酬宾</p>", row["Content"]);
            Assert.Equal(1, row["TypeId"]);
            Assert.Equal(1, row["ToTop"]);
            Assert.Equal("#ff0000", row["Color"]);
            // ManagerId is not a form field; it comes from the Admin cookie of the session.
            Assert.Equal("admin", row["ManagerId"]);

            int id = (int)row["Id"];
            b.Get(Content + "NewsEdit.aspx?Id=" + id);
            Assert.Contains("value=\"" + title + "\"", b.Html);
            // A null value leaves ToTop unticked, which stores 0. content1 is not given, so the
            // content the edit page loaded is saved back unchanged, as the next asserts check.
            Click(b, "imgAdd", "txtTitle", title + "改", "ToTop", null);
            Assert.Equal("images/success.gif,NewsList.aspx", Hidden(b.Html, "hfMessage"));
            row = Row("select * from SSF_News where Id = @id", new SqlParameter("@id", id));
            Assert.Equal(title + "改", row["Title"]);
            Assert.Equal(0, row["ToTop"]);
            Assert.Equal("<p>开业酬宾</p>", row["Content"]);

            string type = Unique("分类");
            // The type is inserted straight into the table so the list can be checked for it next
            // to the seeded 商城新闻 type.
            DBHelper.ExecuteCommand("insert into SSF_NewsType (TypeName, OrderId) values (@n, 9)", new SqlParameter("@n", type));
            b.Get(Content + "NewsType.aspx?pageIndex=1");
            // Cells in this list end with &nbsp;, so the match includes it.
            Assert.Contains(">" + type + "&nbsp;</div>", b.Html);
            Assert.Contains(">商城新闻&nbsp;</div>", b.Html);
        }

        // ---- Help: add, edit, list, help types ----

        [Fact]
        public void HelpIsAddedEditedAndListedWithItsType()
        {
            string title = Unique("帮助");
            // HelpAdd offers max(OrderId)+1 as the next order. If SSF_Help were empty, max would
            // be DBNull and Convert.ToInt32 would throw, so this test needs at least one seeded
            // help row.
            int next = Convert.ToInt32(Row("select max(OrderId) from SSF_Help")[0]) + 1;
            var b = Admin();
            b.Get(Content + "HelpAdd.aspx");
            Assert.Contains("value=\"" + next + "\" name=\"OrderId\"", b.Html);
            // The content is sent with spaces around it; the assert after the next line expects
            // them trimmed away.
            Click(b, "ljsc1", "txtTitle", title, "HelpType", "1", "content1", " <p>如何付款</p> ");
            Assert.Equal("images/success.gif,HelpList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_Help where Title = @t", new SqlParameter("@t", title));
            Assert.Equal("<p>如何付款</p>", row["HelpContent"]);
            Assert.Equal(1, row["TypeId"]);
            Assert.Equal(next, row["OrderId"]);

            int id = (int)row["Id"];
            b.Get(Content + "HelpEdit.aspx?Id=" + id);
            Assert.Contains("value=\"" + title + "\"", b.Html);
            // Only the title and OrderId change. TypeId must stay 1 even though HelpType is not
            // sent again.
            Click(b, "ljsc1", "txtTitle", title + "改", "OrderId", "77");
            Assert.Equal("images/success.gif,HelpList.aspx", Hidden(b.Html, "hfMessage"));
            row = Row("select * from SSF_Help where Id = @id", new SqlParameter("@id", id));
            Assert.Equal(title + "改", row["Title"]);
            Assert.Equal(77, row["OrderId"]);
            Assert.Equal(1, row["TypeId"]);

            b.Get(Content + "HelpList.aspx?pageIndex=1");
            // A list row in order: id, OrderId 77, the name of type 1 (新手上路), and the edited
            // title.
            Assert.Matches(">" + id + "</div><div[^>]*>77</div><div[^>]*>新手上路</div><div[^>]*>" + title + "改</div>", b.Html);
            b.Get(Content + "HelpType.aspx?pageIndex=1");
            Assert.Contains(">新手上路</div>", b.Html);
        }

        [Fact]
        public void HelpSavedWithThePlaceholderCategoryListsAsUnchosen()
        {
            string title = Unique("帮助");
            // Seeded with TypeId 1 so that choosing the placeholder entry "0" is a visible change
            // to 0.
            DBHelper.ExecuteCommand("insert into SSF_Help (Title, HelpContent, OrderId, TypeId) values (@t, N'内容', 5, 1)", new SqlParameter("@t", title));
            int id = Id("select Id from SSF_Help where Title = @t", new SqlParameter("@t", title));
            var b = Admin();
            b.Get(Content + "HelpEdit.aspx?Id=" + id);
            Click(b, "ljsc1", "HelpType", "0");
            Assert.Equal(0, Row("select TypeId from SSF_Help where Id = @id", new SqlParameter("@id", id))[0]);
            b.Get(Content + "HelpList.aspx?pageIndex=1");
            // A help row whose TypeId is 0 lists its type as 未选择.
            Assert.Matches(">" + id + "</div><div[^>]*>\\d+</div><div[^>]*>未选择</div>", b.Html);
        }

        // ---- Notices: add, edit (site notices and the template's ads), ads list ----

        [Fact]
        public void NoticeIsAddedAndEditedAndTheTemplateAdsAreListedAndEdited()
        {
            string title = Unique("公告");
            var b = Admin();
            b.Get(Content + "GgAdd.aspx");
            // Adds a notice. "ys" is given the colour name red here rather than a hex value.
            Click(b, "imgAdd", "txtTitle", title, "ys", "red", "ToTop", "on", "content1", "<p>五一放假</p>");
            Assert.Equal("images/success.gif,GgList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_Bulletin where Title = @t", new SqlParameter("@t", title));
            Assert.Equal("<p>五一放假</p>", row["Cont"]);
            Assert.Equal(1, row["ToTop"]);
            // ShowXz is not sent by this form, so the page stores 0.
            Assert.Equal(0, row["ShowXz"]);
            Assert.Equal("admin", row["ManageId"]);

            int id = (int)row["Id"];
            b.Get(Content + "GgEdit.aspx?Id=" + id);
            Assert.Contains("value=\"" + title + "\"", b.Html);
            // The notice edit page saves with imgUpdate, not imgAdd. An unticked ToTop and new
            // content are both stored.
            Click(b, "imgUpdate", "txtTitle", title + "改", "ToTop", null, "content1", "<p>五一不放假</p>");
            Assert.Equal("images/success.gif,GgList.aspx", Hidden(b.Html, "hfMessage"));
            row = Row("select * from SSF_Bulletin where Id = @id", new SqlParameter("@id", id));
            Assert.Equal(title + "改", row["Title"]);
            Assert.Equal(0, row["ToTop"]);
            Assert.Equal("<p>五一不放假</p>", row["Cont"]);

            // The template's ads (HTMLModel/Default/GgPic/gg.xml): listed, then one edited; the file is put back afterwards.
            string file = Path.Combine(Stack.Root, "Web", "HTMLModel", "Default", "GgPic", "gg.xml");
            // The ad page writes into this XML file, so its bytes are kept and written back in the
            // finally block, even if an assertion fails.
            byte[] original = File.ReadAllBytes(file);
            try
            {
                // pageCondition picks the template whose ads are listed; here it is Default.
                b.Get(Sys + "GgList.aspx?pageIndex=1&pageCondition=Default");
                Assert.Contains("<td>首页横幅</td>", b.Html);
                Assert.Contains("GgEdit.aspx?Id=1", b.Html);
                string explain = Unique("说明");
                b.Get(Sys + "GgEdit.aspx?Id=1");
                Assert.Contains("value=\"首页横幅\"", b.Html);
                // Only the explanation field shuoming is changed. The success message sends the
                // user back to the list with gg=Default.
                Click(b, "imgUpdate", "shuoming", explain);
                Assert.Equal("images/success.gif,GgList.aspx?gg=Default", Hidden(b.Html, "hfMessage"));
                b.Get(Sys + "GgList.aspx?pageIndex=1&pageCondition=Default");
                Assert.Contains("<td>" + explain + "</td>", b.Html);
                // The name 首页横幅 must still be listed after the edit, next to the new explanation.
                Assert.Contains("<td>首页横幅</td>", b.Html);
            }
            finally
            {
                File.WriteAllBytes(file, original);
            }
        }

        // ---- Messages left by visitors: list, show with a reply ----

        [Fact]
        public void MessageIsListedAndShownAndAnswered()
        {
            string subject = Unique("留言");
            int id = AddMessage(subject, DateTime.Now);
            var b = Admin();
            b.Get(Content + "MessageList.aspx?pageIndex=1");
            // Each row starts with a checkbox whose value is the message Id, followed by the
            // subject cell.
            Assert.Matches("value=\"" + id + "\" /></div><div[^>]*>" + subject + "</div>", b.Html);
            // The link uses id= while the test opens Id=. ASP.NET query string keys are
            // case-insensitive, so both reach the same message.
            Assert.Contains("MessageShow.aspx?id=" + id, b.Html);

            b.Get(Content + "MessageShow.aspx?Id=" + id);
            Assert.Equal(subject, Span(b.Html, "Subject"));
            Assert.Equal("未处理", Span(b.Html, "Pass"));
            // Saving the reply reports success in hd1, not hfMessage. Pass stays at 未处理 until the
            // lbYes link is posted.
            Click(b, "ImageButton2", "Replay", "明天发货");
            Assert.Equal("images/success.gif,MessageList.aspx", Hidden(b.Html, "hd1"));
            Link(b, "lbYes");
            Assert.Equal("通过审核", Span(b.Html, "Pass"));
            DataRow row = Row("select * from SSF_Message where Id = @id", new SqlParameter("@id", id));
            Assert.Equal("明天发货", row["Replay"]);
            Assert.Equal(1, row["Pass"]);
            // Replying and approving change Replay and Pass but leave the visitor's content as
            // seeded.
            Assert.Equal("什么时候发货？", row["Content"]);
        }

        [Fact]
        public void MessageListWithTimeShowsOnlyTodaysMessages()
        {
            string today = Unique("今日"), old = Unique("旧");
            AddMessage(today, DateTime.Now);
            // A message three days old falls outside the time=1 filter but is still in the full
            // list.
            AddMessage(old, DateTime.Now.AddDays(-3));
            var b = Admin();
            // With time=1 the list shows only today's messages; without it, both messages appear.
            b.Get(Content + "MessageList.aspx?pageIndex=1&time=1");
            Assert.Contains(today, b.Html);
            Assert.DoesNotContain(old, b.Html);
            b.Get(Content + "MessageList.aspx?pageIndex=1");
            Assert.Contains(old, b.Html);
        }

        // ---- Reviews: list, show with a reply; review settings ----

        [Fact]
        public void ReviewIsListedShownPassedAndItsReplyEdited()
        {
            string subject = Unique("评论");
            int id = AddReview(subject, "P0001", 0);
            // A waiting reply by another member gives PlShow one row in its reply repeater.
            DBHelper.ExecuteCommand("insert into SSF_ProReviewReplay (UserId, ReviewId, Content, ReplayDate, Verify, ReplayIp) values ('member2', @r, N'同意', getdate(), 0, '127.0.0.1')",
                new SqlParameter("@r", id));
            var b = Admin();
            b.Get(Content + "PlList.aspx?pageIndex=1");
            // In .NET regex, . does not match a newline without Singleline, so the product cell
            // and the subject cell must sit on one line of the HTML.
            Assert.Matches("value=\"" + id + "\" /></div><div[^>]*>P0001</div>.*>" + subject + "&nbsp;</div>", b.Html);

            b.Get(Content + "PlShow.aspx?Id=" + id);
            // P0001 is the seeded product named 纯棉T恤.
            Assert.Equal("纯棉T恤", Span(b.Html, "ProName"));
            Assert.Equal("未处理", Span(b.Html, "Verify"));
            // ctl00 names the first and only repeater row. The reply text is posted along with its
            // link.
            Link(b, "Repeater1$ctl00$lbReplayUp", "Repeater1$ctl00$ReplayContent", "谢谢评论");
            Assert.Equal("谢谢评论", Row("select Content from SSF_ProReviewReplay where ReviewId = @r", new SqlParameter("@r", id))[0]);
            Link(b, "Repeater1$ctl00$lbReplayYes");
            // The reply's approve link sets its Verify to 1 without touching the review itself.
            Assert.Equal(1, Row("select Verify from SSF_ProReviewReplay where ReviewId = @r", new SqlParameter("@r", id))[0]);
            Link(b, "lbYes");
            Assert.Equal("通过审核", Span(b.Html, "Verify"));
            // RadioButton3 stores Mark 0 over the seeded 2, and the new text replaces
            // ReviewContent.
            Click(b, "ImageButton3", "ReviewContent", "质量很好", "Mark", "RadioButton3");
            Assert.Equal("images/success.gif,PlList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from LANNETRA_ProReview where Id = @id", new SqlParameter("@id", id));
            Assert.Equal(1, row["Verify"]);
            Assert.Equal("质量很好", row["ReviewContent"]);
            Assert.Equal(0, row["Mark"]);
        }

        [Fact]
        public void ReviewListFiltersByStateAndShowWarnsOfAProductThatIsGone()
        {
            string passed = Unique("已审"), waiting = Unique("待审"), orphan = Unique("无商品");
            AddReview(passed, "P0001", 1);
            AddReview(waiting, "P0001", 0);
            // A Unique product number matches no product, so this review has no product.
            int orphanId = AddReview(orphan, Unique("NOPE"), 0);
            var b = Admin();
            // state=1 lists only passed reviews, so the waiting one must be absent.
            b.Get(Content + "PlList.aspx?pageIndex=1&state=1");
            Assert.Contains(passed, b.Html);
            Assert.DoesNotContain(waiting, b.Html);
            b.Get(Content + "PlShow.aspx?Id=" + orphanId);
            Assert.Contains("商品已不存在，请删除此评论!", b.Html);
        }

        [Fact]
        public void ReviewSettingsAreSaved()
        {
            // Type 1 holds the review settings and Type 2 the consultation settings. Both rows are
            // copied so the finally block can put them back.
            DataRow before = Row("select * from SSF_SetUpPlZx where Type = 1");
            DataRow before2 = Row("select * from SSF_SetUpPlZx where Type = 2");
            string text = Unique("提示");
            try
            {
                var b = Admin();
                b.Get(Content + "SetUpPl.aspx");
                Assert.Contains("value=\"" + before["TShow"] + "\"", b.Html);
                // pltypes and txtShow1 go to Type 1, and zxtype and txtShow2 go to Type 2.
                Click(b, "ljsc1", "pltypes", "0", "txtShow1", text, "zxtype", "1", "txtShow2", text + "2");
                Assert.Equal("images/success.gif,SetUpPl.aspx", Hidden(b.Html, "hfMessage"));
                DataRow row = Row("select * from SSF_SetUpPlZx where Type = 1");
                Assert.Equal(0, row["Show"]);
                Assert.Equal(text, row["TShow"]);
                row = Row("select * from SSF_SetUpPlZx where Type = 2");
                Assert.Equal(1, row["Show"]);
                Assert.Equal(text + "2", row["TShow"]);
            }
            finally
            {
                // Show and TShow are restored by Id, from the copies taken before the page saved.
                foreach (DataRow r in new[] { before, before2 })
                    DBHelper.ExecuteCommand("update SSF_SetUpPlZx set Show = @s, TShow = @t where Id = @id",
                        new SqlParameter("@s", r["Show"]), new SqlParameter("@t", r["TShow"]), new SqlParameter("@id", r["Id"]));
            }
        }

        // ---- Consultations: show with a reply ----

        [Fact]
        public void ConsultationIsShownAndAnswered()
        {
            string content = Unique("有货吗");
            int id = AddConsultation(content, 1);
            var b = Admin();
            b.Get(Content + "ZxShow.aspx?Id=" + id);
            Assert.Equal("纯棉T恤", Span(b.Html, "ProName"));
            Assert.Equal("已审核", Span(b.Html, "Verify"));
            // Before any reply, the span reads 无回复.
            Assert.Equal("无回复", Span(b.Html, "ReplayConTent"));
            Click(b, "imgReplay", "Replay", "有货，当天发");
            // The reply reports success in hd1, and the same page then shows the reply text.
            Assert.Equal("images/success.gif,ZxList.aspx", Hidden(b.Html, "hd1"));
            Assert.Equal("有货，当天发", Span(b.Html, "ReplayConTent"));
            DataRow row = Row("select * from SSF_Consultation where Id = @id", new SqlParameter("@id", id));
            Assert.Equal(1, row["Replay"]);
            Assert.Equal("有货，当天发", row["ReplayConTent"]);
            // ReplayDate is checked against the test machine's clock with ten minutes of leeway.
            Assert.True((DateTime)row["ReplayDate"] > DateTime.Now.AddMinutes(-10));
        }

        [Fact]
        public void ConsultationThatFailedReviewCannotBeAnswered()
        {
            string content = Unique("能便宜吗");
            // Verify 2 is the state that shows as 未审核 and blocks replies.
            int id = AddConsultation(content, 2);
            var b = Admin();
            b.Get(Content + "ZxShow.aspx?Id=" + id);
            Assert.Equal("未审核", Span(b.Html, "Verify"));
            Click(b, "imgReplay", "Replay", "可以");
            // The refusal is shown on the page, hd1 stays empty, and neither Replay nor
            // ReplayConTent is written.
            Assert.Contains("没有通过审核 不能回复", b.Html);
            Assert.Equal("", Hidden(b.Html, "hd1"));
            DataRow row = Row("select * from SSF_Consultation where Id = @id", new SqlParameter("@id", id));
            Assert.Equal(0, row["Replay"]);
            Assert.Equal(DBNull.Value, row["ReplayConTent"]);
        }

        // ---- Search keys and site information ----

        [Fact]
        public void SearchKeysAreListedWithTheirCount()
        {
            string key = Unique("关键字");
            // OrderId 3 and SearchCount 12 are the values the list is expected to show for this
            // key.
            DBHelper.ExecuteCommand("insert into SSF_SearchKey (SearchKey, OrderId, SearchCount) values (@k, 3, 12)", new SqlParameter("@k", key));
            // The count is read after the insert, so it includes the new key.
            int count = Convert.ToInt32(Row("select count(*) from SSF_SearchKey")[0]);
            var b = Admin();
            b.Get(Sys + "SearchKey.aspx?pageIndex=1");
            // The key, its order (in an info attribute) and its count must appear on one line of
            // the HTML, because . does not match a newline.
            Assert.Matches(key + "&nbsp;</div>.*info=\"3\".*>12&nbsp;</div>", b.Html);
            Assert.Equal(count.ToString(), Span(b.Html, "Count"));
        }

        [Fact]
        public void SiteInformationIsSaved()
        {
            // Copies the fields the page can change, so the test can check the untouched ones and
            // put the changed ones back.
            DataRow before = Row("select AllTitle, Keyword, Describe, Flowmeter, BqBa from SSF_Config where Id = 1");
            string keyword = Unique("关键词");
            try
            {
                var b = Admin();
                b.Get(Sys + "SysMessage.aspx");
                Assert.Contains("value=\"" + before["AllTitle"] + "\"", b.Html);
                // Describe is sent back with its old value. Flowmeter is sent with spaces around
                // it, which the assert below expects trimmed.
                Click(b, "imgAdd", "Keyword", keyword, "Describe", Convert.ToString(before["Describe"]), "Flowmeter", "  <script src=\"/count.js\"></script>  ");
                // This page's success message names no page to go to next, so nothing follows the
                // comma.
                Assert.Equal("images/success.gif,", Hidden(b.Html, "hfMessage"));
                DataRow row = Row("select * from SSF_Config where Id = 1");
                Assert.Equal(keyword, row["Keyword"]);
                Assert.Equal("<script src=\"/count.js\"></script>", row["Flowmeter"]);
                Assert.Equal(before["AllTitle"], row["AllTitle"]);
                // The title and BqBa were not posted and must keep their old values.
                Assert.Equal(before["BqBa"], row["BqBa"]);
            }
            finally
            {
                // Only Keyword and Flowmeter are restored; Describe was posted back unchanged.
                DBHelper.ExecuteCommand("update SSF_Config set Keyword = @k, Flowmeter = @f where Id = 1",
                    new SqlParameter("@k", before["Keyword"]), new SqlParameter("@f", before["Flowmeter"]));
            }
        }

        // ---- the pages send a request with no referring page away ----

        [Theory]
        [InlineData("Content/NewsAdd.aspx")]
        [InlineData("Content/HelpList.aspx?pageIndex=1")]
        [InlineData("Content/MessageShow.aspx?Id=1")]
        [InlineData("System/SysMessage.aspx")]
        public void PageOpenedWithNoReferrerIsSentAway(string page)
        {
            // The Admin cookie is set but no Referer is sent, so each page must send the request
            // to the back office's default page.
            var b = new Browser().SetCookie("Admin", "AdminId=admin");
            b.Get("/Admin/alvedor/" + page);
            Assert.EndsWith("/Admin/alvedor/default.aspx", b.Url);
            // No __VIEWSTATE in the final HTML shows that the requested page's form was not
            // served.
            Assert.DoesNotContain("__VIEWSTATE", b.Html);
        }
    }
}
