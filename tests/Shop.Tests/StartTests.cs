/*
 * Runs the shop and checks the closed-shop redirect, the refused back-office login, the
 * back-office frame and its menu, the main page's count of today's sign-ups and the top user bar.
 * Each test drives the site through Browser and reads or changes the database directly through
 * DBHelper. Every class in the "stack" collection shares one running site and database, so rows a
 * test adds get unique names and SSF_Config is put back in a finally block. The back-office pages
 * are reached by setting an Admin cookie directly, because the login form itself is refused.
 */
using System;
using System.Data.SqlClient;
using DALTELIX.DAL;
using Xunit;

namespace Shop.Tests
{
    /// <summary>
    /// The closed shop, the back-office login behind the licence check, the back-office
    /// frame and its menu, and the top user bar.
    /// </summary>
    [Collection("stack")]
    public class StartTests
    {
        /// <summary>
        /// Cookie text in the form name=value, for the seeded super administrator.
        /// </summary>
        const string SeededAdmin = "Admin=AdminId=admin";

        /// <summary>
        /// Builds a browser that carries one cookie and a back-office Referer; Main.aspx sends
        /// requests without a Referer to /default.aspx, as the last part of
        /// MainPageCountsTodayAndNeedsAReferer shows.
        /// </summary>
        static Browser Admin(string cookie)
        {
            var b = new Browser { Referer = Browser.Site + "/Admin/Login.aspx" };
            // Splits at the first '=' only, so "Admin=AdminId=admin" gives the name "Admin" and
            // the value "AdminId=admin".
            int eq = cookie.IndexOf('=');
            return b.SetCookie(cookie.Substring(0, eq), cookie.Substring(eq + 1));
        }

        [Fact]
        public void ClosedShopSendsVisitorsToTheClosedPageUntilReopened()
        {
            // Keeps the current text so the finally block can put it back for the other tests.
            string saved = (string)DBHelper.GetDataSet("select CloseContent from SSF_Config where Id = 1").Rows[0][0];
            // A unique notice, so the equality checks below can only pass on this test's text.
            string notice = "Closed for stocktaking " + Guid.NewGuid().ToString("N");
            DBHelper.ExecuteCommand("update SSF_Config set IsClose = 1, CloseContent = @c where Id = 1", new SqlParameter("@c", notice));
            try
            {
                var b = new Browser();
                b.Get("/Close.aspx");
                // Close.aspx writes the notice and nothing else.
                Assert.Equal(notice, b.Html);

                // Each of these pages, the user bar and cart counter included, must end up on the
                // closed page.
                foreach (var page in new[] { "/", "/Pattern_1/Member/TopUser.aspx", "/Pattern_1/Public/TopUser.aspx", "/Pattern_1/Member/SC.aspx" })
                {
                    b.Get(page);
                    Assert.EndsWith("/Close.aspx", b.Url);
                    Assert.Equal(notice, b.Html);
                }

                // Reopening goes straight to the database, and the next request must already pass
                // through without the site being restarted.
                DBHelper.ExecuteCommand("update SSF_Config set IsClose = 0 where Id = 1");
                b.Get("/Pattern_1/Member/TopUser.aspx");
                Assert.EndsWith("/Pattern_1/Member/TopUser.aspx", b.Url);
                // The user bar is served as a script that calls document.write.
                Assert.StartsWith("document.write(", b.Html);
            }
            finally
            {
                // Runs even when an assertion fails, so the shared site is never left closed for
                // other tests.
                DBHelper.ExecuteCommand("update SSF_Config set IsClose = 0, CloseContent = @c where Id = 1", new SqlParameter("@c", saved));
            }
        }

        [Fact]
        public void BackOfficeLoginIsRefusedByTheLicenceCheck()
        {
            var b = new Browser();
            b.Get("/Admin/Login.aspx");
            // The login page shows the licence refusal instead of a form.
            Assert.Contains("您所使用的域名未得到官方认证", b.Html);
            // No login button is rendered.
            Assert.DoesNotContain("btnLogin", b.Html);

            // A posted login with the right name, password and code is refused the same way: no Admin cookie.
            // The picture's cookie holds the signature of its code, which only the site can make: the test finds the code by it.
            b.Get("/Admin/Code.aspx");
            // The CheckCode cookie set by Code.aspx carries the signed form of the picture's code.
            string signed = b.Cookies.GetCookies(new Uri(Browser.Site + "/Admin/"))["CheckCode"].Value;
            // Tries all 10000 four-digit codes, zero-padded (42 becomes "0042"), and keeps the one
            // whose signature equals the cookie; Single throws when there is no match or more than
            // one.
            string code = System.Linq.Enumerable.Single(System.Linq.Enumerable.Range(0, 10000), i => DALTELIX.WEB.CookieSign.Sign(i.ToString("0000")) == signed).ToString("0000");
            b.Post("/Admin/Login.aspx", "AdminId=admin&Password=admin888&Code=" + code + "&btnLogin=x");
            Assert.Contains("您所使用的域名未得到官方认证", b.Html);
            // A refused login must not leave an Admin cookie on the back-office path.
            Assert.Null(b.Cookies.GetCookies(new Uri(Browser.Site + "/Admin/"))["Admin"]);
        }

        [Fact]
        public void AdminFrameShowsTheMenuForTheCookieAndSendsOthersToLogin()
        {
            // The seeded administrator's cookie alone opens the frame, with no login.
            var b = Admin(SeededAdmin);
            b.Get("/Admin/Default.aspx");
            Assert.EndsWith("/Admin/Default.aspx", b.Url);
            Assert.Contains("管理员【超级管理员】", b.Html);
            // The frame loads Main.aspx into the iframe named "main".
            Assert.Contains("<iframe name=\"main\" src=\"Main.aspx\"", b.Html);
            Assert.Contains(">系统管理</a></li>", b.Html);
            Assert.Contains("<dt>分类品牌</dt>", b.Html);
            Assert.Contains("href='alvedor_Product/../alvedor/Product/ProList.aspx' target=\"main\">商品列表</a>", b.Html);
            Assert.DoesNotContain(">修改商品</a>", b.Html);   // Show = 0

            // Has a Referer but no Admin cookie.
            var visitor = new Browser { Referer = Browser.Site + "/" };
            visitor.Get("/Admin/Default.aspx");
            // A request without the cookie is sent to the login page, which shows the same
            // refusal.
            Assert.EndsWith("/Admin/Login.aspx", visitor.Url);
            Assert.Contains("您所使用的域名未得到官方认证", visitor.Html);
        }

        [Fact]
        public void DepartmentAdminSeesOnlyTheMenuEntriesInItsLimits()
        {
            // Eight hex characters from a new GUID keep the id unique across runs against the same
            // database.
            string id = "dept" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A level-1 administrator with Limits "1,2"; the checks below expect the
            // department-administrator label and only the two product entries.
            DBHelper.ExecuteCommand("insert into SSF_Admin (AdminId, Password, TrueName, JiBie, Limits, AddDate) values (@a, @p, @t, 1, @l, @d)",
                new SqlParameter("@a", id), new SqlParameter("@p", "x"), new SqlParameter("@t", "部门甲"),
                new SqlParameter("@l", "1,2"), new SqlParameter("@d", DateTime.Now));

            var b = Admin("Admin=AdminId=" + id);
            b.Get("/Admin/Default.aspx");
            Assert.Contains("部门甲【部门管理员】", b.Html);
            Assert.Contains(">商品列表</a>", b.Html);
            Assert.Contains(">添加商品</a>", b.Html);
            Assert.DoesNotContain(">订单管理</a>", b.Html);
            Assert.DoesNotContain(">商品分类</a>", b.Html);
        }

        [Fact]
        public void MainPageCountsTodayAndNeedsAReferer()
        {
            string user = "today" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var b = Admin(SeededAdmin);
            b.Get("/Admin/Main.aspx");
            // Counts before the insert, so sign-ups made earlier on the same day by other tests do
            // not matter.
            int before = TodayRegistered(b.Html);
            DBHelper.ExecuteCommand("insert into SSF_Member (UserId, PassWord, Email, RegDate, Pass) values (@u, @p, @e, @d, 1)",
                new SqlParameter("@u", user), new SqlParameter("@p", "x"), new SqlParameter("@e", user + "@localhost"), new SqlParameter("@d", DateTime.Now));
            b.Get("/Admin/Main.aspx");
            // One row with today's RegDate raises the count by exactly one.
            Assert.Equal(before + 1, TodayRegistered(b.Html));

            // The right cookie but no Referer.
            var direct = new Browser().SetCookie("Admin", "AdminId=admin");
            direct.Get("/Admin/Main.aspx");
            // Without a Referer the site redirects to /default.aspx instead of showing the page.
            Assert.EndsWith("/default.aspx", direct.Url);
        }

        static int TodayRegistered(string html)
        {
            // Captures the digits inside the red span after the sign-up label.
            var m = System.Text.RegularExpressions.Regex.Match(html, "今日注册会员\\(<span class=\"red\">(\\d+)</span>\\)");
            // The page is passed as the failure message, so a layout change shows what was served.
            Assert.True(m.Success, html);
            return int.Parse(m.Groups[1].Value);
        }

        [Fact]
        public void TopUserBarGreetsTheMemberAndOffersSignInToVisitors()
        {
            var visitor = new Browser();
            visitor.Get("/Pattern_1/Member/TopUser.aspx");
            // A visitor gets the sign-in link and the password-recovery link.
            Assert.Contains("<a href=/Pattern_1/Member/Login.aspx>用户登录</a>", visitor.Html);
            Assert.Contains("<a href=/Pattern_1/Help/FinePSW.aspx>找回密码</a>", visitor.Html);
            Assert.DoesNotContain("LoginOut.aspx", visitor.Html);

            // member1 is the seeded member; Pages.Member returns a browser that carries that
            // member's Login cookie.
            var member = Pages.Member("member1");
            member.Get("/Pattern_1/Member/TopUser.aspx");
            Assert.Contains("欢迎您<a href=/Pattern_1/Member/UserCenter.aspx>member1</a>", member.Html);
            Assert.Contains("<a href=/Pattern_1/Member/LoginOut.aspx>", member.Html);
            // A signed-in member gets no sign-in link.
            Assert.DoesNotContain("Login.aspx>用户登录", member.Html);

            var unsigned = new Browser().SetCookie("Login", "UserId=member1");   // a Login cookie that the site did not sign
            unsigned.Get("/Pattern_1/Member/TopUser.aspx");
            Assert.Contains("用户登录", unsigned.Html);
        }

        [Fact]
        public void TopUserBarTreatsEmptyAndNoLoginCookiesAsVisitorsAndEncodesTheName()
        {
            // An empty name and a name beginning with NoLogin are both treated as no member.
            foreach (var value in new[] { "", "NoLogin8f3a" })
            {
                var b = Pages.Member(value);
                b.Get("/Pattern_1/Member/TopUser.aspx");
                Assert.Contains("用户登录", b.Html);
                Assert.DoesNotContain("LoginOut.aspx", b.Html);
            }

            var odd = Pages.Member("<b>x");
            odd.Get("/Pattern_1/Member/TopUser.aspx");
            // The name is HTML-encoded, so "<b>x" appears as &lt;b&gt;x inside the link.
            Assert.Contains("UserCenter.aspx>&lt;b&gt;x</a>", odd.Html);
        }
    }
}
