/*
 * Acts out storefront, member-centre and payment jobs as a visitor or member does, and checks the
 * database rows and HTML that result. Members are inserted directly with only the columns these
 * pages read, then used through a Member browser; back-office steps go through an Admin browser.
 * The ChinaBank test rebuilds the MD5 signatures the same way the send page and the return page
 * are expected to, using the key stored in SSF_PayType. Rows that would show up for other tests,
 * such as sales, are deleted in finally blocks.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// Jobs of the storefront, the member centre and payment that gave wrong results, done as
    /// a visitor or a member does (the seeded group buy of P0002 at 8/10, the express fee of 8.00 in 广东省).
    /// </summary>
    [Collection("stack")]
    public class StorefrontSlipsTests
    {
        /// <summary>
        /// Inserts a member under a unique id, with empty text in the other columns these pages
        /// read and the given points.
        /// </summary>
        static string AddMember(long jf = 0)
        {
            string userId = Unique("s");
            Execute("insert into SSF_Member (UserId, TrueName, Mobile, Code, JF) values (@u, N'', '', '', @j)", "@u", userId, "@j", jf);
            return userId;
        }

        /// <summary>
        /// MD5 hex of the text, as FormsAuthentication gives it, used to build the signatures the
        /// gateway pages must match.
        /// </summary>
        static string Md5(string text)
        {
            return FormsAuthentication.HashPasswordForStoringInConfigFile(text, "md5");
        }

        [Fact]
        public void AJoinedGroupBuyGoesIntoTheCartAtItsPrice()
        {
            string userId = AddMember();
            var b = Member(userId);
            b.Get("/Pattern_1/Member/MyGroupPro.aspx?proid=2");
            // The group-buy page's cart link is single-quoted and HTML-encoded; decoding it gives
            // the address to request.
            b.Get(HttpUtility.HtmlDecode(Regex.Match(b.Html, "href='(/Pattern_1/Shop/ShopCart.aspx\\?IsTG[^']*)'").Groups[1].Value));
            // The joined group buy of P0002 is charged at 8/10: 159.2 is 8/10 of 199.
            Assert.Equal(159.2m, Scalar("select UnitPrice from SSF_ShopCart where UserId = @u", new SqlParameter("@u", userId)));
            // Another product's group buy gives no discount, from either page that adds to the cart.
            b.Get("/HTMLModel/cred/addshopcart.aspx?IsTG=1&tsid=2&Number=P0001&Standard=");
            b.Get("/Pattern_1/Shop/ShopCart.aspx?IsTG=1&tsid=2&Number=P0005&Standard=");
            // The cart rows other than P0002 must add up to the two products' full prices.
            Assert.Equal(248m, Scalar("select sum(UnitPrice) from SSF_ShopCart where UserId = @u and ProNumber <> 'P0002'", new SqlParameter("@u", userId)));
        }

        [Fact]
        public void PointsAreTakenOnlyForACouponExchanged()
        {
            string userId = AddMember(100), name = Unique("c");
            // One coupon, CouponCount 1, with a single account inserted below, so only one
            // exchange can succeed.
            Execute("insert into SSF_Coupon (CouponName, CouPic, CouMode, CouType, BegDate, EndDate, IsRepeatUse, CouponCount, LowestMoney, ReplaceMoney, AddDate) " +
                    "values (@n, N'', 1, 1, dateadd(day, -1, getdate()), dateadd(day, 30, getdate()), 0, 1, 30, 10, getdate())", "@n", name);
            object coupon = Scalar("select Id from SSF_Coupon where CouponName = @n", new SqlParameter("@n", name));
            Execute("insert into SSF_CouponList (CouponId, Account, Password, IsUse, IsOut, OutMode, OutDJ) values (@c, @a, N'1', 0, 0, 0, N'')", "@c", coupon, "@a", Unique("A"));
            // The exchange rule charges 30 points for this coupon.
            Execute("insert into SSF_JFConpon (CouponId, Jf, BegDate, EndDate) values (@c, 30, dateadd(day, -1, getdate()), dateadd(day, 30, getdate()))", "@c", coupon);
            var b = Member(userId);
            b.Get("/Pattern_1/Member/MyCoupon.aspx?Id=" + coupon);
            Assert.Contains(name, b.Html);
            // The second exchange must be refused because the only account has been given out.
            b.Get("/Pattern_1/Member/MyCoupon.aspx?Id=" + coupon);
            Assert.Contains("对不起！该优惠券数量已经兑换完毕！", b.Html);
            // Only the successful exchange may be charged, so the used points add up to 30 and not
            // 60.
            Assert.Equal(30L, Convert.ToInt64(Scalar("select sum(UseJf) from SSF_MemUseJf where UserId = @u", new SqlParameter("@u", userId))));
        }

        [Fact]
        public void AMemberNoticeReachesTheMembers()
        {
            string title = Unique("n");
            var admin = Admin();
            admin.Get("/Admin/alvedor/Member/MemberNoticeAdd.aspx");
            // Posts the notice form through its add button with a unique title.
            Click(admin, "imgAdd", "txtTitle", title, "content1", "内容");
            var b = Member("member1");
            // The seeded member sees the notice on the notice page.
            b.Get("/Pattern_1/Member/Gg.aspx");
            Assert.Contains(title, b.Html);
        }

        [Fact]
        public void ATimeLimitedSaleShowsWhileItRuns()
        {
            string running = Unique("t"), ended = Unique("t");
            // Both sales have the same cycle settings and differ only in their start, shifted by
            // @d days from now.
            const string sale = "insert into SSF_TimeToBuy (ProId, BuyTitle, BegDate, Cycle, CycleType, IsRepeat, Price, MaxCount, State, AddDate) values (6, @t, dateadd(day, @d, getdate()), 3, 1, 0, 99, 100, 1, getdate())";
            Execute(sale, "@t", running, "@d", -1);
            Execute(sale, "@t", ended, "@d", -10);
            try
            {
                // Get returns the page's HTML.
                string html = new Browser().Get("/Pattern_1/Class/SecKill.aspx");
                Assert.Contains(running, html);
                // The sale started ten days back must no longer be listed.
                Assert.DoesNotContain(ended, html);
            }
            finally
            {
                // Deletes both sales, so other tests see only their own.
                Execute("delete from SSF_TimeToBuy where BuyTitle in (@r, @e)", "@r", running, "@e", ended);
            }
        }

        [Fact]
        public void TheDeliveryChoicesShowTheFeesOfTheChosenAddress()
        {
            string userId = AddMember();
            // The member's only delivery address, in province 440000.
            Execute("insert into SSF_ReceiveAddress (UserId, ReceiveName, Address, Phone, ZipCode, Email, ReDate, ProvinceCode, CityCode, AreaCode) " +
                    "values (@u, N'王五', N'海岸路8号', N'13900000000', N'518000', N'', getdate(), N'440000', N'440300', N'440305')", "@u", userId);
            var b = Member(userId);
            b.Get("/HTMLModel/cred/addshopcart.aspx?Number=P0001&Standard=");
            b.Get("/Pattern_1/Shop/MakeSure.aspx");
            // Picks that address as a postback from the radio list, with its id as the value.
            b.PostBack(null, "__EVENTTARGET", "RadioButtonList1", "RadioButtonList1", Convert.ToString(Scalar("select Id from SSF_ReceiveAddress where UserId = @u", new SqlParameter("@u", userId))));
            // Express is offered with a fee of 8.00 for this address.
            Assert.Contains("快递<span class=font_2>(邮费8.00元)</span>", b.Html);
            // The total is recalculated on the postback to 107.00, including the fee.
            Assert.Contains("<span id=\"lblPayment\">107.00</span>", b.Html);
        }

        [Fact]
        public void TheCartCounterLeadsToTheCart()
        {
            var b = new Browser();
            b.Get("/Pattern_1/Member/SC.aspx");
            // Follows the first unquoted href on the counter.
            b.Get(Regex.Match(b.Html, "href=(\\S+)").Groups[1].Value);
            // The link must lead to a page that answers 200, not to an error.
            Assert.Equal(200, b.Status);
            Assert.EndsWith("/Pattern_1/Shop/ShopCart.aspx", b.Url);
        }

        [Fact]
        public void AChinaBankTopUpIsSentToTheGatewayAndItsSignedAnswerPaysIt()
        {
            string userId = AddMember(), formId = Unique("P");
            // An unpaid top-up of 66 for this member, which the payment list offers.
            Execute("insert into SSF_PayOnline (UserId, PayPrice, AddDate, PayOk, PayType, FormId) values (@u, 66, getdate(), 0, 2, @f)", "@u", userId, "@f", formId);
            var b = Member(userId);
            b.Get("/Pattern_1/Member/PayList.aspx");
            // Follows the decoded ChinaBank send link from the payment list.
            b.Get(HttpUtility.HtmlDecode(Regex.Match(b.Html, "href=\"(/PayOnline/ChinaBank/Send.aspx[^\"]*)\"").Groups[1].Value));
            Assert.Contains("action=\"https://pay3.chinabank.com.cn/PayGate\"", b.Html);
            var sent = Browser.FormFields(b.Html);
            string key = Convert.ToString(Scalar("select OnLineKey from SSF_PayType where Id = 6"));
            Assert.Equal(formId, sent["v_oid"]);
            // The send signature covers amount, currency, order id, merchant id, return address
            // and key, in that order.
            Assert.Equal(Md5(sent["v_amount"] + "CNY" + formId + sent["v_mid"] + sent["v_url"] + key), sent["v_md5info"]);

            // Status 20, with the amount and currency echoed from the sent form.
            string answer = "?v_oid=" + formId + "&v_pstatus=20&v_amount=" + sent["v_amount"] + "&v_moneytype=" + sent["v_moneytype"];
            // The return is requested at the path of v_url on the site under test, with the
            // signature over order id, status, amount, currency and key.
            b.Get(new Uri(sent["v_url"]).AbsolutePath + answer + "&v_md5str=" + Md5(formId + "20" + sent["v_amount"] + sent["v_moneytype"] + key));
            Assert.Equal(1, Convert.ToInt32(Scalar("select PayOk from SSF_PayOnline where FormId = @f", new SqlParameter("@f", formId))));
            // The paid top-up moves from PayOk 0 to 1 and credits its 66 to the member.
            Assert.Equal(66m, Scalar("select MyCount from SSF_Member where UserId = @u", new SqlParameter("@u", userId)));

            // An answer that comes without the member's cookie credits the top-up's owner.
            string second = Unique("P");
            Execute("insert into SSF_PayOnline (UserId, PayPrice, AddDate, PayOk, PayType, FormId) values (@u, 34, getdate(), 0, 2, @f)", "@u", userId, "@f", second);
            // A fresh browser has no member cookie; the second top-up of 34 must still be credited
            // to its owner.
            new Browser().Get(new Uri(sent["v_url"]).AbsolutePath + "?v_oid=" + second + "&v_pstatus=20&v_amount=34&v_moneytype=CNY&v_md5str=" + Md5(second + "20" + "34" + "CNY" + key));
            // The balance is 66 + 34 = 100.
            Assert.Equal(100m, Scalar("select MyCount from SSF_Member where UserId = @u", new SqlParameter("@u", userId)));
        }

        [Fact]
        public void ANewVisitorsFirstAddIsCounted()
        {
            var b = new Browser();
            b.Get("/HTMLModel/cred/addshopcart.aspx?Number=P0001&Standard=");
            // A visitor with no earlier cart gets a count of 1 after the first add.
            Assert.Contains("购物车共1件商品", b.Html);
        }
    }
}
