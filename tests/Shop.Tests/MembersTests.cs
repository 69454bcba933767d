/*
 * Drives the member pages of the running shop through Browser, as a visitor's browser would, and
 * checks both the HTML returned and the rows left in the database. The helpers at the top set up
 * state. AddMember inserts a member who is ready to sign in. Register, SignIn and FindPassword
 * first plant a signed CheckCode cookie that matches the code they type, then post their forms.
 * MailsTo reads the mail sink's log to recover what the site sent. Tests that change shared
 * settings or shared rows, such as IsUseEmail, a points coupon or a bulletin, put them back in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// Sign-up, sign-in, the lost password and the member centre under /Pattern_1/Member/,
    /// used as a member does (the Login cookie the sign-in page sets, the captcha cookie CheckCode).
    /// </summary>
    [Collection("stack")]
    public class MembersTests
    {
        /// <summary>
        /// Tests find out where a redirect landed by checking that Browser.Url ends with Dir plus
        /// the page name.
        /// </summary>
        const string Dir = "/Pattern_1/Member/";
        /// <summary>
        /// The stored PassWord value AddMember writes; tests compare against it to prove that a
        /// refused request left a password as it was.
        /// </summary>
        const string Md5Of123456 = "E10ADC3949BA59ABBE56E057F20F883E";
        /// <summary>
        /// Full path of smtp.log, fixed once per test instance and read again by every MailsTo
        /// call.
        /// </summary>
        readonly string mailLog;

        public MembersTests(Stack stack)
        {
            // The mail sink that run.sh starts writes every mail into smtp.log in the stack's data folder.
            mailLog = Path.Combine(Environment.GetEnvironmentVariable("SHOP_RUNNING") != null ? Path.Combine(Stack.Root, "data") : stack.Data, "smtp.log");
        }

        /// <summary>A member with the password 123456, approved and activated.</summary>
        internal static string AddMember(decimal myCount = 0, long jf = 0)
        {
            // The e-mail address derives from this id, so MailsTo can pick out this member's mails
            // by their To header.
            string userId = Unique("m");
            // IsActivation is written as '1' so SignIn does not hit the not-activated message;
            // myCount and jf land in MyCount and JF, which the member-centre test reads back as
            // the balance and the points.
            Execute("insert into SSF_Member (UserId, PassWord, Email, TrueName, Phone, Mobile, Province, City, Area, Code, Address, IDCard, IsActivation, MyCount, JF, RegDate, RegIp, QQFigureUrl) " +
                    "values (@u, @p, @e, N'测试会员', '', '', '0', '0', '0', '', N'测试路1号', '', '1', @m, @j, getdate(), '127.0.0.1', '')",
                    "@u", userId, "@p", Md5Of123456, "@e", userId + "@localhost", "@m", myCount, "@j", jf);
            return userId;
        }

        /// <summary>The postback of a LinkButton in a repeater row (its __doPostBack target).</summary>
        static string ClickLink(Browser b, string idEnd)
        {
            // The page HTML-encodes the quotes around the target as &#39;, and [^&]* stops the
            // match from spanning two calls; the first match, meaning the first row whose control
            // id ends in idEnd, is the one clicked.
            var target = Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]*" + Regex.Escape(idEnd) + ")&#39;").Groups[1].Value;
            // An unmatched group gives an empty string, so this check turns a missing link into a
            // clear failure instead of an empty postback.
            Assert.NotEqual("", target);
            return b.PostBack(null, "__EVENTTARGET", target);
        }

        /// <summary>
        /// Sets SSF_Set.IsUseEmail for row 1 and returns the old value, so the caller can put it
        /// back in a finally block.
        /// </summary>
        static object UseEmail(int value)
        {
            object old = Scalar("select IsUseEmail from SSF_Set where Id = 1");
            Execute("update SSF_Set set IsUseEmail = @v where Id = 1", "@v", value);
            return old;
        }

        /// <summary>The bodies of the mails the sink logged for an address, oldest first.</summary>
        List<string> MailsTo(string address)
        {
            var mails = new List<string>();
            string log;
            // FileShare.ReadWrite lets the file open while the sink still holds it for writing.
            using (var s = new FileStream(mailLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var r = new StreamReader(s)) log = r.ReadToEnd();
            // Singleline lets .*? run across line breaks, so each match is one whole logged
            // message, and the matches come in log order.
            foreach (Match m in Regex.Matches(log, "---------- MESSAGE FOLLOWS ----------(.*?)------------ END MESSAGE ------------", RegexOptions.Singleline))
            {
                // The sink logs each line of a message wrapped as b'...'; this strips the wrapper,
                // and Multiline makes ^ and $ match at each line.
                var lines = Regex.Matches(m.Groups[1].Value, "^b'(.*)'$", RegexOptions.Multiline).Cast<Match>().Select(l => l.Groups[1].Value).ToList();
                // Only an exact To: header line for the address counts, so mail to a longer
                // address that merely contains it is skipped.
                if (!lines.Contains("To: " + address)) continue;
                // The body is whatever follows the first empty line after the headers, joined with
                // no separator so base64 lines form one string; with no empty line, IndexOf gives
                // -1 and every line is kept.
                string body = string.Join("", lines.Skip(lines.IndexOf("") + 1));
                // Base64 bodies are decoded as UTF-8, so tests can search them for the Chinese
                // text and the links.
                mails.Add(lines.Contains("Content-Transfer-Encoding: base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(body)) : body);
            }
            return mails;
        }

        /// <summary>Opens the registration page and posts it with the given fields (the captcha typed as its cookie says).</summary>
        static Browser Register(params string[] nameValues)
        {
            var b = new Browser();
            b.Get(Dir + "Reg.aspx");
            // The captcha check compares the typed AuthCode with this cookie, so the cookie value
            // must be signed the way the site signs it.
            b.SetCookie("CheckCode", DALTELIX.WEB.CookieSign.Sign("2468"));
            // nameValues come after the default AuthCode; the wrong-code case below passes
            // AuthCode again and expects the code error.
            Click(b, "ImageButton1", new[] { "AuthCode", "2468" }.Concat(nameValues).ToArray());
            return b;
        }

        // ---- Register and activate ----

        [Fact]
        public void RegisteringCreatesTheMemberAndSignsItIn()
        {
            string userId = Unique("r");
            var b = Register("UserId", userId, "PassWord", "abc123", "PwdTwo", "abc123", "Email", userId + "@localhost", "TrueName", "新会员");

            // The registration post ends on the member centre, which shows that the new member was
            // signed in at once.
            Assert.EndsWith(Dir + "UserCenter.aspx", b.Url);
            Assert.Contains(userId, b.Html);
            DataTable t = DBHelper.GetDataSet("select PassWord, Email, TrueName, IsActivation, Pass from SSF_Member where UserId = @u", new SqlParameter("@u", userId));
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("E9127669AE41DA83E319FFEE3B3DE314", t.Rows[0]["PassWord"]);   // MD5 of abc123
            Assert.Equal(userId + "@localhost", t.Rows[0]["Email"]);
            Assert.Equal("新会员", t.Rows[0]["TrueName"]);
            // With IsUseEmail as seeded, a new member is stored as active straight away.
            Assert.Equal("1", t.Rows[0]["IsActivation"]);
        }

        [Fact]
        public void WithMailActivationTheMailedLinkActivatesTheNewMember()
        {
            // Turning IsUseEmail on makes registration store the member inactive and send an
            // activation mail.
            object old = UseEmail(1);
            try
            {
                string userId = Unique("r");
                var b = Register("UserId", userId, "PassWord", "abc123", "PwdTwo", "abc123", "Email", userId + "@localhost");
                Assert.Contains("注册成功！请查收邮件激活您的账号！", b.Html);
                Assert.Equal("0", Scalar("select IsActivation from SSF_Member where UserId = @u", new SqlParameter("@u", userId)));

                // Not yet active: the sign-in page says so.
                var login = SignIn(userId, "abc123");
                Assert.Contains("您的账号尚未激活", login.Html);

                // Single also asserts that exactly one mail went to this new address.
                var mail = MailsTo(userId + "@localhost").Single();
                string link = Regex.Match(mail, "href=\"([^\"]*activate.aspx\\?ActivationId=[^\"]*)\"").Groups[1].Value;
                Assert.NotEqual("", link);
                // A new Browser, with no cookies, follows the link, which shows that the link
                // alone activates the account; only the path and query are kept, so the request
                // goes to the test site whatever host the mail names.
                new Browser().Get(new Uri(link).PathAndQuery);
                Assert.Equal("1", Scalar("select IsActivation from SSF_Member where UserId = @u", new SqlParameter("@u", userId)));
                Assert.EndsWith(Dir + "UserCenter.aspx", SignIn(userId, "abc123").Url);
            }
            finally
            {
                // Runs even if an assertion above failed, so other tests see the setting as it
                // was.
                UseEmail(Convert.ToInt32(old));
            }
        }

        [Fact]
        public void RegistrationRefusesMissingFieldsADuplicateNameAWrongCodeAndUnequalPasswords()
        {
            string userId = Unique("r");
            var cases = new[]
            {
                new { Expect = "请输入用户名", Fields = new[] { "UserId", "", "PassWord", "abc123", "PwdTwo", "abc123", "Email", "a@localhost" } },
                new { Expect = "请输入电子邮箱", Fields = new[] { "UserId", userId, "PassWord", "abc123", "PwdTwo", "abc123", "Email", "" } },
                new { Expect = "两次输入的密码不一致", Fields = new[] { "UserId", userId, "PassWord", "abc123", "PwdTwo", "abc124", "Email", "a@localhost" } },
                new { Expect = "验证码错误", Fields = new[] { "UserId", userId, "PassWord", "abc123", "PwdTwo", "abc123", "Email", "a@localhost", "AuthCode", "1111" } },
                new { Expect = "该用户名已被注册", Fields = new[] { "UserId", "member1", "PassWord", "abc123", "PwdTwo", "abc123", "Email", "a@localhost" } },
            };
            // Each case is posted from a new Browser, so no case depends on cookies or page state
            // left by another.
            foreach (var c in cases)
            {
                var b = Register(c.Fields);
                Assert.Contains("alert('" + c.Expect + "')", b.Html);
            }
            // None of the refused cases created the fresh userId.
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_Member where UserId = @u", new SqlParameter("@u", userId))));
            // The duplicate-name case did not overwrite the existing member1 row.
            Assert.Equal(Md5Of123456, Scalar("select PassWord from SSF_Member where UserId = 'member1'"));
        }

        // ---- Sign in and sign out ----

        static Browser SignIn(string userId, string password, string code = "1357", string codeCookie = null)
        {
            var b = new Browser();
            b.Get(Dir + "Login.aspx");
            b.SetCookie("CheckCode", codeCookie ?? DALTELIX.WEB.CookieSign.Sign("1357"));
            b.PostBack("Login", "UserId", userId, "PassWord", password, "Code", code);
            return b;
        }

        [Fact]
        public void SigningInOpensTheMemberCentreAndSigningOutEndsIt()
        {
            string userId = AddMember();
            var b = SignIn(userId, "123456");
            Assert.EndsWith(Dir + "UserCenter.aspx", b.Url);
            Assert.Contains("欢迎您，<span id=\"UserId\">" + userId + "</span>", b.Html);
            // Signing in writes one SSF_LoginLog row for the member.
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from SSF_LoginLog where UserId = @u", new SqlParameter("@u", userId))));

            b.Get(Dir + "LoginOut.aspx");
            // Signing out redirects to Login.aspx, and after that the member centre redirects
            // there too, because the sign-in has ended.
            Assert.EndsWith(Dir + "Login.aspx", b.Url);
            b.Get(Dir + "UserCenter.aspx");
            Assert.EndsWith(Dir + "Login.aspx", b.Url);
        }

        [Fact]
        public void SignInRefusesAWrongPasswordAWrongCodeAndADisabledMember()
        {
            string userId = AddMember();
            Assert.Contains("账号或密码错误！", SignIn(userId, "654321").Html);
            Assert.Contains("验证码错误！", SignIn(userId, "123456", "0000").Html);
            Assert.Contains("验证码错误！", SignIn(userId, "123456", "1357", "1357").Html);   // a code cookie the site did not sign
            // Pass = 0 disables the member while the password and code stay correct, so only that
            // check can refuse the sign-in.
            Execute("update SSF_Member set Pass = 0 where UserId = @u", "@u", userId);
            var b = SignIn(userId, "123456");
            Assert.Contains("您为通过审核或者已经账户已经被禁用", b.Html);
            // No Login cookie with a value was set, so the refused member is not signed in.
            Assert.DoesNotContain(b.Cookies.GetCookies(new Uri(Browser.Site)).Cast<System.Net.Cookie>(), c => c.Name == "Login" && c.Value != "");
        }

        // ---- Lost password ----

        static Browser FindPassword(string userId, string email)
        {
            var b = new Browser();
            b.Get("/Pattern_1/Help/FinePSW.aspx");
            // The same signed-cookie captcha as registration, with this page's own code.
            b.SetCookie("CheckCode", DALTELIX.WEB.CookieSign.Sign("8642"));
            b.PostBack("btmSubmit", "UserId", userId, "UserEmail", email, "Code", "8642");
            return b;
        }

        [Fact]
        public void ALostPasswordIsReplacedAndTheNewOneMailed()
        {
            string userId = AddMember();
            var b = FindPassword(userId, userId + "@localhost");
            Assert.Contains("随即密码已发送到您的注册邮箱，请注意查收！", b.Html);

            // The mailed password is taken as the six digits after the label; Single also requires
            // exactly one mail to this address.
            string password = Regex.Match(MailsTo(userId + "@localhost").Single(), "您的新密码是：(\\d{6})").Groups[1].Value;
            Assert.NotEqual("", password);
            Assert.EndsWith(Dir + "UserCenter.aspx", SignIn(userId, password).Url);
            // The old password stops working, so the stored one really was replaced.
            Assert.Contains("账号或密码错误！", SignIn(userId, "123456").Html);
        }

        [Fact]
        public void ALostPasswordIsRefusedForAnUnknownAccountOrAnotherEmail()
        {
            string userId = AddMember();
            // An unknown id and a known id with a wrong address both produce the same message.
            Assert.Contains("会员账号或Email错误!", FindPassword(Unique("x"), "nobody@localhost").Html);
            Assert.Contains("会员账号或Email错误!", FindPassword(userId, "other@localhost").Html);
            // The password and the mail log are unchanged after both refusals.
            Assert.Equal(Md5Of123456, Scalar("select PassWord from SSF_Member where UserId = @u", new SqlParameter("@u", userId)));
            Assert.Empty(MailsTo(userId + "@localhost"));
        }

        // ---- The member centre ----

        [Theory]
        [InlineData("UserCenter.aspx")]
        [InlineData("memberModify.aspx")]
        [InlineData("MyAddress.aspx")]
        [InlineData("MyCoupon.aspx")]
        [InlineData("MyGift.aspx")]
        [InlineData("MyGroupPro.aspx")]
        [InlineData("MyJFJL.aspx")]
        [InlineData("MyLevel.aspx")]
        [InlineData("MyMessage.aspx")]
        [InlineData("MyTCZQ.aspx")]
        [InlineData("MemPopularize.aspx")]
        [InlineData("MemWthdraw.aspx")]
        [InlineData("PayList.aspx")]
        [InlineData("FinancingList.aspx")]
        [InlineData("../Shop/DdL.aspx")]
        [InlineData("Collect.aspx")]
        public void AVisitorIsSentToTheSignInPage(string page)
        {
            // A new Browser carries no Login cookie, so every listed page must treat the request
            // as coming from a visitor.
            var b = new Browser();
            b.Get(Dir + page);
            Assert.EndsWith(Dir + "Login.aspx", b.Url);
        }

        [Theory]
        [InlineData("memberUpdPwd.aspx")]
        [InlineData("Gg.aspx")]
        public void AVisitorIsSentToTheSignInPageByTheLeftNavigation(string page)
        {
            var b = new Browser();
            b.Get(Dir + page);
            // These pages send no redirect; they answer with a script that alerts and moves the
            // parent window, so the test checks the HTML and not Url.
            Assert.Contains("alert('您尚未登陆或登陆超时！');window.parent.location='Login.aspx'", b.Html);
        }

        [Fact]
        public void TheMemberCentreShowsTheMembersOwnOrdersAndPoints()
        {
            // Balance 12.5 and 30 points; the page shows the balance with two decimals, as 12.50.
            string userId = AddMember(12.5m, 30), other = AddMember();
            string mine = Unique("F"), theirs = Unique("F");
            AddOrder(userId, mine, 0);
            AddOrder(other, theirs, 0);
            var b = SignIn(userId, "123456");
            Assert.Contains(mine, b.Html);
            // Another member's order never appears in this member's centre.
            Assert.DoesNotContain(theirs, b.Html);
            Assert.Contains("<span id=\"JF\">30</span>", b.Html);
            Assert.Contains("<span id=\"YE\">12.50</span>", b.Html);
        }

        static void AddOrder(string userId, string formId, int state)
        {
            // Orders get a fixed PayType, price and current date; only the owner, number and state
            // vary between calls.
            Execute("insert into SSF_OrderForm (FormId, State, UserId, PayType, Price, AddDate) values (@f, @s, @u, 1, 99, getdate())",
                    "@f", formId, "@s", state, "@u", userId);
        }

        [Fact]
        public void TheProfileIsSaved()
        {
            string userId = AddMember();
            var b = Member(userId);
            b.Get(Dir + "memberModify.aspx");
            Assert.Contains("value=\"测试路1号\"", b.Html);
            b.PostBack("btnSubmit", "TextBox1", "李四", "TextBox2", "13912345678", "TextBox4", "li@localhost", "TextBox6", "新路2号", "Sex", "2");
            Assert.Contains("修改资料成功！", b.Html);
            DataTable t = DBHelper.GetDataSet("select TrueName, Mobile, Email, Address, Sex from SSF_Member where UserId = @u", new SqlParameter("@u", userId));
            // ItemArray follows the select's column order; Sex comes back as the integer 2 after
            // posting "2".
            Assert.Equal(new object[] { "李四", "13912345678", "li@localhost", "新路2号", 2 }, t.Rows[0].ItemArray);
        }

        [Fact]
        public void ThePasswordIsChangedOnlyWithTheOldOne()
        {
            string userId = AddMember();
            var b = Member(userId);
            b.Get(Dir + "memberUpdPwd.aspx");
            // Keeps the form page, because after the failed postback b.Html holds the error
            // response.
            string form = b.Html;
            b.PostBack("btnSubmit", "oldPwd", "000000", "newpwd", "abc123", "newpwd2", "abc123");
            Assert.Contains("旧密码输入错误!", b.Html);
            Assert.Equal(Md5Of123456, Scalar("select PassWord from SSF_Member where UserId = @u", new SqlParameter("@u", userId)));

            // Putting the form back makes the next postback start from the original page.
            b.Html = form;
            b.PostBack("btnSubmit", "oldPwd", "123456", "newpwd", "abc123", "newpwd2", "abc123");
            Assert.Contains("修改成功!请重新登录", b.Html);
            Assert.EndsWith(Dir + "UserCenter.aspx", SignIn(userId, "abc123").Url);
        }

        [Fact]
        public void AnAddressIsAddedListedAndDeleted()
        {
            string userId = AddMember();
            var b = Member(userId);
            b.Get(Dir + "MyAddress.aspx");
            // Province and City each post back on their own, so the page can fill the next list
            // before the area is chosen.
            b.PostBack(null, "__EVENTTARGET", "Province", "Province", "440000");
            b.PostBack(null, "__EVENTTARGET", "City", "City", "440300");
            Click(b, "ImageButton1", "Area", "440305", "TextBox1", "王五", "TextBox2", "科技路8号", "TextBox3", "518000", "TextBox4", "13900000000");
            Assert.Contains("添加成功!", b.Html);
            // The stored Address is the chosen province, city and area names followed by the
            // street text.
            Assert.Equal("广东省深圳市南山区科技路8号", Scalar("select Address from SSF_ReceiveAddress where UserId = @u", new SqlParameter("@u", userId)));

            b.Get(Dir + "MyAddress.aspx");
            Assert.Contains("广东省深圳市南山区科技路8号", b.Html);
            // Clicks the delete link of the first address row, which is this member's only
            // address.
            ClickLink(b, "LinkButton1");
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_ReceiveAddress where UserId = @u", new SqlParameter("@u", userId))));
        }

        [Fact]
        public void TheMembersCouponsAreListedAndDeleted()
        {
            string userId = AddMember(), other = AddMember();
            // ChangeType 4 rows are coupon entries; the other member's row, ChangeId 2, must not
            // show on this member's page.
            Execute("insert into SSF_MemberChange (MemberId, ChangeId, ChangeType, ChangeDate) values (@u, 1, 4, getdate())", "@u", userId);
            Execute("insert into SSF_MemberChange (MemberId, ChangeId, ChangeType, ChangeDate) values (@u, 2, 4, getdate())", "@u", other);
            var b = Member(userId);
            b.Get(Dir + "MyCoupon.aspx");
            Assert.Contains("满50减10元优惠券", b.Html);
            Assert.Contains("优惠卡号:YHQ0001", b.Html);
            Assert.DoesNotContain("YHQ0002", b.Html);
            Assert.Contains("系统赠送", b.Html);

            ClickLink(b, "LinkButton1");
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_MemberChange where MemberId = @u", new SqlParameter("@u", userId))));
            // After the delete the list is empty and the page shows its no-records text.
            Assert.Contains("暂无记录", b.Html);
        }

        [Fact]
        public void ACouponIsNotExchangedWithTooFewPoints()
        {
            string userId = AddMember(0, 10);
            // A coupon exchange needing 50 points, against the member's 10.
            Execute("insert into SSF_JFConpon (CouponId, Jf, BegDate, EndDate) values (1, 50, '2020-01-01', '2099-01-01')");
            try
            {
                var b = Member(userId);
                b.Get(Dir + "MyCoupon.aspx?Id=1");
                Assert.Contains("您的积分不足，不能兑换!", b.Html);
                Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_MemberChange where MemberId = @u", new SqlParameter("@u", userId))));
            }
            finally
            {
                // Removes only the row added above, matched by both CouponId and Jf.
                Execute("delete from SSF_JFConpon where CouponId = 1 and Jf = 50");
            }
        }

        [Fact]
        public void TheMembersGiftsAreListed()
        {
            string userId = AddMember();
            // A ChangeType 0 row is listed on the gift page.
            Execute("insert into SSF_MemberChange (MemberId, ChangeId, ChangeType, ChangeDate) values (@u, 1, 0, getdate())", "@u", userId);
            var b = Member(userId);
            b.Get(Dir + "MyGift.aspx");
            Assert.Contains("精美水杯", b.Html);
            Assert.Contains("兑换时间", b.Html);
            Assert.DoesNotContain("暂无记录", b.Html);
        }

        [Fact]
        public void AGroupBuyIsJoinedOnceAndListed()
        {
            string userId = AddMember();
            var b = Member(userId);
            b.Get(Dir + "MyGroupPro.aspx?proid=2");
            Assert.Contains("直筒牛仔裤", b.Html);
            Assert.Contains("放入购物车", b.Html);
            // The second visit for the same product is refused, and only one SSF_GroupMember row
            // exists.
            b.Get(Dir + "MyGroupPro.aspx?proid=2");
            Assert.Contains("您已经添加该商品！", b.Html);
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from SSF_GroupMember where MemId = @u", new SqlParameter("@u", userId))));
        }

        [Fact]
        public void ThePromotionRecordAndCommissionsShowTheMembersRecommendations()
        {
            string userId = AddMember(), friend = Unique("f");
            // One promotion row worth 25 points and one commission row of 8.5 for the same friend;
            // the pages show them as 25 and ￥8.50.
            Execute("insert into SSF_Popularize (Recommend, Recommended, IsTime, IsMemDj, EndTime, MemDj, IsJf, Jf, ReType, ReDate) values (@u, @f, 0, 0, getdate(), 0, 1, 25, 0, getdate())", "@u", userId, "@f", friend);
            Execute("insert into SSF_TCPopularize (Recommend, Recommended, OrderFrom, TcPrice, BuyDate, IsOrder) values (@u, @f, 'TC0001', 8.5, getdate(), 1)", "@u", userId, "@f", friend);
            var b = Member(userId);
            b.Get(Dir + "MyJFJL.aspx");
            Assert.Contains(friend, b.Html);
            Assert.Contains("<td>25</td>", b.Html);
            b.Get(Dir + "MyTCZQ.aspx");
            Assert.Contains("TC0001", b.Html);
            Assert.Contains("￥8.50", b.Html);

            // A member who recommended no one sees neither the friend nor the rows, only the
            // empty-list message.
            var stranger = Member(AddMember());
            stranger.Get(Dir + "MyJFJL.aspx");
            Assert.DoesNotContain(friend, stranger.Html);
            Assert.Contains("您还没有推广会员", stranger.Html);
        }

        [Fact]
        public void TheLevelPageShowsTheMembersLevelAndTheLevels()
        {
            string userId = AddMember();
            var b = Member(userId);
            b.Get(Dir + "MyLevel.aspx");
            // A new member with 0 points shows the level name and 0 points.
            Assert.Contains("<span id=\"DJ\">普通会员</span>", b.Html);
            Assert.Contains("<span id=\"JF\">0</span>", b.Html);
        }

        [Fact]
        public void TheMembersMessagesAreListed()
        {
            string userId = AddMember(), subject = Unique("s");
            // Pass 1 with a reply, so the page shows both the subject and the reply text.
            Execute("insert into SSF_Message (UserName, Subject, Content, Email, Phone, AddDate, Pass, Replay, ReplayDate) values (@u, @s, N'何时发货', '', '', getdate(), 1, N'明天发货', getdate())", "@u", userId, "@s", subject);
            var b = Member(userId);
            b.Get(Dir + "MyMessage.aspx");
            Assert.Contains(subject, b.Html);
            Assert.Contains("明天发货", b.Html);
        }

        [Fact]
        public void ThePromotionLinkNamesTheMemberAndIsMailedToAFriend()
        {
            string userId = AddMember(), friend = Unique("f") + "@localhost";
            var b = Member(userId);
            b.Get(Dir + "MemPopularize.aspx");
            // The promotion link carries the member's id as ReUserId, and the mailed copy must
            // contain the same link.
            Assert.Contains("/Default.aspx?ReUserId=" + userId, b.Html);
            b.PostBack("btnSubmit", "femail", friend, "Subject", "来看看");
            Assert.Contains("邮件发送成功!", b.Html);
            Assert.Contains("/Default.aspx?ReUserId=" + userId, MailsTo(friend).Single());
        }

        [Fact]
        public void AWithdrawalIsRequestedUpToTheBalance()
        {
            string userId = AddMember(100);
            var b = Member(userId);
            b.Get(Dir + "MemWthdraw.aspx");
            Assert.Contains("<span id=\"MyCount\">100.00</span>", b.Html);
            // Choosing PayType posts back first, and the form is saved after that postback so the
            // second try starts with the type already chosen.
            b.PostBack(null, "__EVENTTARGET", "PayType", "PayType", "1");
            string form = b.Html;
            // 150 is more than the balance of 100, so the request is refused and no row is
            // written.
            Click(b, "ImageButton1", "PayPrice", "150", "AccountNum", "6222", "Payee", "张三", "BankName", "工商银行");
            Assert.Contains("提现金额必须小于等于余额！", b.Html);
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_Wthdraw where UserId = @u", new SqlParameter("@u", userId))));

            b.Html = form;
            Click(b, "ImageButton1", "PayPrice", "30", "AccountNum", "6222", "Payee", "张三", "BankName", "工商银行");
            Assert.Contains("提交成功！等待审核...", b.Html);
            DataTable t = DBHelper.GetDataSet("select Money, PayType, AccountNum, Payee, BankName, IsVerify from SSF_Wthdraw where UserId = @u", new SqlParameter("@u", userId));
            // 30 is within the balance; the row stores the amount, the chosen type and the account
            // fields, and IsVerify is 0, waiting for review.
            Assert.Equal(new object[] { 30m, 1, "6222", "张三", "工商银行", 0 }, t.Rows[0].ItemArray);
        }

        [Fact]
        public void PayRecordsShowTheMembersPaymentsWithAPayLinkWhileUnpaid()
        {
            string userId = AddMember(), formId = Unique("P");
            // PayOk 0 marks the payment unpaid, so the list shows a pay link carrying the amount
            // 66.
            Execute("insert into SSF_PayOnline (UserId, PayPrice, AddDate, PayOk, PayType, FormId) values (@u, 66, getdate(), 0, 2, @f)", "@u", userId, "@f", formId);
            var b = Member(userId);
            b.Get(Dir + "PayList.aspx");
            Assert.Contains(formId, b.Html);
            Assert.Contains("未支付成功", b.Html);
            Assert.Contains("/PayOnline/ChinaBank/Send.aspx?v_amount=66", b.Html);
        }

        [Fact]
        public void TheFinancingListShowsAndDeletesTheMembersRows()
        {
            string userId = AddMember(), remark = Unique("r");
            Execute("insert into SSF_Financing (UserId, Money, IsType, Remark, AddDate) values (@u, 20, 2, @r, getdate())", "@u", userId, "@r", remark);
            var b = Member(userId);
            b.Get(Dir + "FinancingList.aspx");
            Assert.Contains(remark, b.Html);
            // IsType 2 is shown with the add label.
            Assert.Contains("增加", b.Html);
            string other = AddMember();   // another member signed in on the same browser can't delete the row
            // Signs the same browser in as the other member by replacing Login and its signature
            // LoginSign.
            b.SetCookie("Login", "UserId=" + other).SetCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(other));
            ClickLink(b, "LinkButton1");
            // The other member's delete leaves the row in place.
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from SSF_Financing where UserId = @u", new SqlParameter("@u", userId))));
            // A new browser signed in as the owner can delete the row.
            b = Member(userId);
            b.Get(Dir + "FinancingList.aspx");
            ClickLink(b, "LinkButton1");
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_Financing where UserId = @u", new SqlParameter("@u", userId))));
        }

        [Fact]
        public void TheOrderListShowsTheMembersOrdersByState()
        {
            string userId = AddMember(), other = AddMember();
            string open = Unique("F"), handled = Unique("F"), theirs = Unique("F");
            AddOrder(userId, open, 0);
            AddOrder(userId, handled, 2);
            AddOrder(other, theirs, 2);
            var b = Member(userId);
            b.Get("/Pattern_1/Shop/DdL.aspx");
            Assert.Contains(open, b.Html);
            Assert.Contains(handled, b.Html);
            Assert.DoesNotContain(theirs, b.Html);
            // State=2 lists only orders in state 2, so the open order disappears.
            b.Get("/Pattern_1/Shop/DdL.aspx?State=2");
            Assert.Contains(handled, b.Html);
            Assert.DoesNotContain(open, b.Html);
            // the order number opens the order
            b.Get("/Pattern_1/Shop/" + Regex.Match(b.Html, "href=\"(OrderFormShow.aspx\\?FormId=" + handled + ")\"").Groups[1].Value);
            Assert.Contains("id=\"Label1\">" + handled + "<", b.Html);
        }

        [Fact]
        public void TwoMembersCanKeepTheSameFavourite()
        {
            string first = AddMember(), second = AddMember();
            // The first member saves product P0003 before the second member saves the same
            // product.
            Member(first).Get(Dir + "Collect.aspx?Number=P0003");
            var b = Member(second);
            b.Get(Dir + "Collect.aspx?Number=P0003");
            Assert.Contains("轻便运动鞋", b.Html);
            // Saving the same product again adds no second row for the second member.
            b.Get(Dir + "Collect.aspx?Number=P0003");
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from SSF_Collect where UserId = @u", new SqlParameter("@u", second))));

            ClickLink(b, "LinkButton1");
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from SSF_Collect where UserId = @u", new SqlParameter("@u", second))));
            // Deleting the second member's favourite leaves the first member's row for the same
            // product.
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from SSF_Collect where UserId = @u", new SqlParameter("@u", first))));
        }

        [Fact]
        public void NoticesForTheMembersLevelAreShown()
        {
            string userId = AddMember(), title = Unique("g");
            // ToUserCenter 1 and UserDjList '1' put the notice on the member centre for members of
            // that level.
            Execute("insert into SSF_Bulletin (ManageId, Title, Cont, ToTop, AddDate, ShowXz, ToHeader, ToIndex, ToUserCenter, UserDjList, Color) values ('admin', @t, N'内容', 1, getdate(), 1, 0, 0, 1, '1', '')", "@t", title);
            try
            {
                var b = Member(userId);
                b.Get(Dir + "Gg.aspx");
                Assert.Contains(title, b.Html);
            }
            finally
            {
                // Removes the added notice by its title even when the check fails.
                Execute("delete from SSF_Bulletin where Title = @t", "@t", title);
            }
        }
    }
}
