/*
 * Follows links on the storefront pages to member jobs and checks the price-display and share
 * settings, the search page's sort buttons, the QQ sign-in and a sign-up through a referral link.
 * Each test acts through Browser and the static helpers of Pages, reads or changes rows directly,
 * and checks the outcome in the database or the served HTML. Settings rows changed for a test are
 * read first with Row and restored in a finally block, because all classes in the "stack"
 * collection share one site and database. Products and members each test needs come from the
 * AddProduct and AddMember helpers of other test classes, under unique names.
 */
using System;
using System.Data;
using System.Net;
using System.Text.RegularExpressions;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The storefront's links to the member jobs, the price-display and share settings on the
    /// templates, the search page's sort buttons, the QQ sign-in and a sign-up through a referral link.
    /// </summary>
    [Collection("stack")]
    public class StorefrontLinksTests
    {
        /// <summary>
        /// Folder of the member pages, joined to page names in the tests below.
        /// </summary>
        const string Dir = "/Pattern_1/Member/";

        /// <summary>The address of the page's link with the given text.</summary>
        static string Href(string html, string text)
        {
            // Takes the href of the first link whose text equals the given text exactly, with any
            // attributes around it; from <a class="x" href="a.aspx?x=1&amp;y=2">加入收藏</a> it
            // captures a.aspx?x=1&amp;y=2. The attribute must be double-quoted.
            string href = Regex.Match(html, "<a [^>]*href=\"([^\"]*)\"[^>]*>" + Regex.Escape(text) + "</a>").Groups[1].Value;
            // A failed match gives an empty group, which fails here with a clear message.
            Assert.NotEqual("", href);
            // Decoding turns &amp; back into &, so the address can be requested as it stands.
            return WebUtility.HtmlDecode(href);
        }

        static int Count(string sql, string userId)
        {
            return Convert.ToInt32(Scalar(sql, new System.Data.SqlClient.SqlParameter("@u", userId)));
        }

        // ---- The links to favourites, group buys and the points-for-coupon exchange ----

        [Fact]
        public void TheProductPageLeadsToFavouritesAndTheirListBackToTheProduct()
        {
            // A fresh member, so favourites from other tests cannot make the link or the list
            // differ.
            var b = Member(MembersTests.AddMember());
            b.Get("/Pattern_1/Product/Product.aspx?proId=5");
            b.Get(Href(b.Html, "加入收藏"));
            // The favourites link of product 5 adds it under the number P0005.
            Assert.EndsWith("Collect.aspx?Number=P0005", b.Url);
            // The favourites list links back to the product by its name.
            b.Get(Href(b.Html, "蓝牙耳机"));
            Assert.Contains("<h3>蓝牙耳机</h3>", b.Html);
        }

        [Fact]
        public void TheGroupBuyPageLeadsToJoiningIt()
        {
            string userId = MembersTests.AddMember();
            var b = Member(userId);
            b.Get("/Pattern_1/Class/ProGroupBuy.aspx");
            b.Get(Href(b.Html, "参加团购"));
            Assert.Contains("直筒牛仔裤", b.Html);
            // Following the link records exactly one group-buy membership of product 2 for this
            // member.
            Assert.Equal(1, Count("select count(*) from SSF_GroupMember where MemId = @u and ProId = 2", userId));
        }

        [Fact]
        public void TheCouponListLeadsToExchangingPointsForACoupon()
        {
            string userId = MembersTests.AddMember(0, 100);
            // An exchange rule of 30 points for coupon 1, removed in the finally block.
            Execute("insert into SSF_JFConpon (CouponId, Jf, BegDate, EndDate) values (1, 30, '2020-01-01', '2099-01-01')");
            try
            {
                var b = Member(userId);
                b.Get("/Pattern_1/Class/IntegralToCoupon.aspx");
                Assert.Contains("所需积分：30", b.Html);
                // Finds the exchange link that follows the coupon's name and decodes it before
                // following it.
                b.Get(WebUtility.HtmlDecode(Regex.Match(b.Html, "满50减10元优惠券</b>[^<]*<a href=\"([^\"]*)\">兑换</a>").Groups[1].Value));
                // A successful exchange lands on the member's coupon list.
                Assert.EndsWith(Dir + "MyCoupon.aspx", b.Url);
                Assert.Contains("满50减10元优惠券", b.Html);
                // One points change of type 1 is recorded for the member.
                Assert.Equal(1, Count("select count(*) from SSF_MemberChange where MemberId = @u and ChangeType = 1", userId));
            }
            finally
            {
                Execute("delete from SSF_JFConpon where CouponId = 1 and Jf = 30");
                // Execute takes its parameters as name, value pairs after the SQL.
                Execute("delete from SSF_MemberChange where MemberId = @u", "@u", userId);
            }
        }

        // ---- Price display and share buttons ----

        [Fact]
        public void HiddenPricesAndTheShareButtonsReachTheStorefront()
        {
            // The whole row is kept so the two flags can be restored afterwards.
            DataRow prices = Row("select * from SSF_ShowPriceType where Id = 1");
            Execute("update SSF_ShowPriceType set IsShowMarketPriceOfList = 0, IsShowMarketPriceOfDetail = 0 where Id = 1");
            Execute("update SSF_Config set JiaThis = N'<script src=\"/share.js\"></script>' where Id = 1");
            try
            {
                var b = new Browser();
                // a visitor sees the shop price in the main price box, the market price only in its hidden box
                int id = StorefrontTests.AddProduct(Unique("价"), 3, 1, 149.00m, DateTime.Now);
                // The market price is set apart from the shop price, so the two boxes can be told
                // apart.
                Execute("update SSF_Product set MartPrice = 199 where Id = " + id);
                b.Get("/Pattern_1/Product/Product.aspx?proId=" + id);
                // With the detail flag off, the market price is still written, inside a span with
                // display:none, while the shop price stays visible.
                Assert.Contains("<p><span style=\"\">商城价：<span class=\"price\">￥149.00</span></span><span style=\"display:none;\">　市场价：<del>￥199.00</del></span></p>", b.Html);
                // The share markup from JiaThis is copied into the product page as it stands.
                Assert.Contains("<script src=\"/share.js\"></script>", b.Html);
                b.Get("/Pattern_1/Class/Class.aspx?ClassId=3");
                Assert.Contains("<span class=\"price\">￥", b.Html);
                // With the list flag off, the class list shows no struck-through market price at
                // all.
                Assert.DoesNotContain("<del>", b.Html);
            }
            finally
            {
                Execute("update SSF_ShowPriceType set IsShowMarketPriceOfList = @l, IsShowMarketPriceOfDetail = @d where Id = 1",
                        "@l", prices["IsShowMarketPriceOfList"], "@d", prices["IsShowMarketPriceOfDetail"]);
                Execute("update SSF_Config set JiaThis = N'' where Id = 1");
            }
        }

        // ---- Search: the sort buttons sort as they say ----

        [Fact]
        public void SearchSortsByTheButtonsLabels()
        {
            // Both names share the unique key, so the search finds just these two products.
            string key = Unique("sort"), dearNew = key + "新贵", cheapOld = key + "旧廉";
            // The dearer product has the later date and the cheaper one the earlier date, so price
            // order and date order disagree and each button gives a different order.
            StorefrontTests.AddProduct(dearNew, 2, 2, 30m, new DateTime(2026, 2, 1));
            StorefrontTests.AddProduct(cheapOld, 2, 2, 10m, new DateTime(2026, 1, 1));
            var b = new Browser();
            // Each row holds a button's alt text, the name expected first and the name expected
            // second: price lists 30 before 10, listing time lists the earlier date first.
            foreach (var sort in new[] { new[] { "价格", dearNew, cheapOld }, new[] { "上架时间", cheapOld, dearNew } })
            {
                // The search page is loaded again on each pass, so each click posts back from a
                // fresh page.
                b.Get("/HTMLModel/White/Aspx/Search.aspx?search=" + Uri.EscapeDataString(key));
                // Picks the ImageButton whose alt text is the button's label and clicks it by its
                // name.
                Click(b, Regex.Match(b.Html, "name=\"(ImageButton\\d)\"[^>]*alt=\"" + sort[0] + "\"").Groups[1].Value);
                // The label is the failure message, so a wrong order names the button that caused
                // it.
                Assert.True(b.Html.IndexOf(sort[1], StringComparison.Ordinal) < b.Html.IndexOf(sort[2], StringComparison.Ordinal), sort[0]);
            }
        }

        // ---- QQ sign-in: through the shared Tenpay sign-in to its refusal ----

        [Fact]
        public void QQSignInGoesThroughTheSharedSignInToItsRefusal()
        {
            var b = new Browser();
            b.Get("/TrustLogon/QQ/Default.aspx");
            // The hidden field holds the shop's domain, which the page's script uses to build the
            // next address.
            string domain = Hidden(b.Html, "HiddenField1");
            Assert.Contains("location.href = \"http://\" + document.getElementById(\"HiddenField1\").value + \"/TrustLogon/TenpayLib/Default.aspx\";", b.Html);
            b.Get("/TrustLogon/TenpayLib/Default.aspx");   // on the shop's domain, as the script goes
            string answer = Href(b.Html, "共享登陆");
            Assert.Equal("http://www." + domain + "/TrustLogon/TenpayLib/return_url.aspx", answer);
            // Only the path and query are kept, so the request goes to the site under test and not
            // to that domain.
            b.Get(new Uri(answer).PathAndQuery);
            // A return with no valid signature is refused with the signature-failure message.
            Assert.Contains("认证签名失败", b.Html);
            // A refused sign-in sets no Login cookie.
            Assert.Null(b.Cookies.GetCookies(new Uri(Browser.Site))["Login"]);
        }

        // ---- A sign-up through a referral link: the record, the points and the commission ----

        [Fact]
        public void ASignUpThroughAReferralLinkIsRecordedAndItsOrdersEarnTheCommission()
        {
            DataRow saved = Row("select * from SSF_SetPopularize where Id = 1");
            // Referral points on, 25 points per referral and a commission setting of 10; the
            // checks below expect 25 points and a tenth of the order price.
            Execute("update SSF_SetPopularize set IsJf = 1, Jf = 25, TiCheng = 10 where Id = 1");
            try
            {
                string referrer = MembersTests.AddMember(), friend = Unique("r");
                var b = new Browser();
                // Visiting with ReUserId makes the sign-up page fill in the referrer, as the next
                // check shows.
                b.Get("/Default.aspx?ReUserId=" + referrer);
                b.Get(Dir + "Reg.aspx");
                Assert.Contains("value=\"" + referrer + "\"", b.Html);
                // The code cookie is signed for 2468 with the site's own signing, so the code
                // typed below matches.
                b.SetCookie("CheckCode", DALTELIX.WEB.CookieSign.Sign("2468"));
                // Click takes the button name and then field name, value pairs.
                Click(b, "ImageButton1", "AuthCode", "2468", "UserId", friend, "PassWord", "abc123", "PwdTwo", "abc123", "Email", friend + "@localhost");
                Assert.EndsWith(Dir + "UserCenter.aspx", b.Url);
                // The referrer's JF goes from 0 to the 25 points set above.
                Assert.Equal(25, Count("select JF from SSF_Member where UserId = @u", referrer));

                // The new member orders at once; PlaceOrder returns the order's id.
                string formId = ShopTests.PlaceOrder(b, friend, "1");
                var r = Member(referrer);
                r.Get(Dir + "MyJFJL.aspx");
                Assert.Contains(friend, r.Html);
                Assert.Contains("<td>25</td>", r.Html);
                r.Get(Dir + "MyTCZQ.aspx");
                Assert.Contains(formId, r.Html);
                decimal price = Convert.ToDecimal(Row("select Price from SSF_OrderForm where FormId = @f", new System.Data.SqlClient.SqlParameter("@f", formId))["Price"]);
                // The commission is a tenth of the order price with two decimals: for 159.00 it
                // shows ￥15.90.
                Assert.Contains("￥" + (price / 10).ToString("0.00"), r.Html);
            }
            finally
            {
                // Restores the three settings for the other tests, even after a failure.
                Execute("update SSF_SetPopularize set IsJf = @a, Jf = @b, TiCheng = @c where Id = 1", "@a", saved["IsJf"], "@b", saved["Jf"], "@c", saved["TiCheng"]);
            }
        }
    }
}
