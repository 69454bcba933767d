/*
 * Exercises the shop's public pages over HTTP. Each test seeds rows through DBHelper and Execute,
 * requests pages with a Browser or a signed-in Member, and checks the HTML, alert text, final URL
 * or database rows that result. The helpers copy seeded rows to make categories and products with
 * chosen names, prices, brands and dates, and read each new Id back by name. Listed turns a page
 * into the order its products appear in, Alert extracts an alert message, Ask posts a product
 * question with a signed captcha cookie, and Picture reads a JPEG's size. Tests that change shared
 * settings restore them in a finally block. Joining the "stack" collection keeps xUnit from
 * running these tests at the same time as the other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The catalogue pages, their templates and the storefront's small pages,
    /// used as a visitor does (the Login cookie of a member, the captcha cookie CheckCode).
    /// </summary>
    [Collection("stack")]
    public class StorefrontTests
    {
        /// <summary>
        /// Turns the name/value pairs into parameters with Parameters and returns the first column
        /// of the first row. It returns null when no row comes back, which
        /// MessageNeedsASignedInMemberAndTheRightCode relies on. A database NULL in that cell comes
        /// back as DBNull.Value, not null.
        /// </summary>
        static object Scalar(string sql, params object[] nameValues)
        {
            DataTable t = DBHelper.GetDataSet(sql, Parameters(nameValues));
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        /// <summary>A top-level category like the seeded 服装 (Id 1), showing pCount products a page.</summary>
        static int AddClass(string name, int pCount)
        {
            // Uses insert…select to copy every display setting from category 1, so that row must
            // exist. Only the name, Begl 0, OrderId 99, the keyword and description (both set to
            // the name) and PCount are replaced. For example, AddClass(cls, 2) gives a category
            // that lists two products per page.
            Execute("insert into SSF_ProClass (ClassName, Begl, KindId, OrderId, Keyword, Description, Trait, FY_Big, FY_Small, HT_Long, HT_Short, QC, ZT, SHT_LongType, SHT_LongId, SHT_LongLink, SHT_LongLinkPic, SHT_ShortType, SHT_ShortId, SHT_ShortLink, SHT_ShortLinkPic, SZTType, SZTId, SZTLink, SZTLinkPic, Show, OnelineNum, IsEnableOther, IsEnableBrand, IsEnablePriceBand, ShowType, SWidth, SHeight, BWidth, BHeight, PCount) " +
                    "select @n, 0, KindId, 99, @n, @n, Trait, FY_Big, FY_Small, HT_Long, HT_Short, QC, ZT, SHT_LongType, SHT_LongId, SHT_LongLink, SHT_LongLinkPic, SHT_ShortType, SHT_ShortId, SHT_ShortLink, SHT_ShortLinkPic, SZTType, SZTId, SZTLink, SZTLinkPic, Show, OnelineNum, IsEnableOther, IsEnableBrand, IsEnablePriceBand, ShowType, SWidth, SHeight, BWidth, BHeight, @c from SSF_ProClass where Id = 1",
                    "@n", name, "@c", pCount);
            // The Id is found by ClassName, so the name must not already belong to another
            // category; otherwise the first row found is returned.
            return Convert.ToInt32(Scalar("select Id from SSF_ProClass where ClassName = @n", "@n", name));
        }

        /// <summary>A product on the rack like the seeded 蓝牙耳机 (Id 5, no standards), in the given category and brand.</summary>
        internal static int AddProduct(string name, int classId, int brandId, decimal price, DateTime added)
        {
            // Copies seeded product 5 and replaces its name, Number, both prices, date, category
            // and brand. It puts the product on the rack and zeroes its sales and view counters
            // and its recommendation flags. It empties the standards and DP fields and sets
            // MemberPriceOrDiscount to 0, so the price shown is the one given. The name doubles as
            // keyword, description, short content and SearchKey.
            Execute("insert into SSF_Product (ProName, Number, OrderId, MainPrice, MartPrice, ProContent, ProSContent, ProKg, ProDW, Stocks, MinStocks, OnRack, SellNum, SeeNum, SellNumF, SeeNumF, AddDate, ClassId, ClassKeyword, OtherClassId, SmallPic, BigPic, BrandId, BrandKeyword, ToHotX, ToGood, ToNew, ToHotP, JFOK, JFNum, Keyword, Description, Trait, FY_Big, FY_Small, HT_Long, TagId, QC, ZT, ProStandardValue, DPNumber, DPPrice, Oc, Ocl, MutualityPro, MemberPriceOrDiscount, IsSetStocks, SearchKey) " +
                    "select @n, @no, OrderId, @p, @p, ProContent, @n, ProKg, ProDW, Stocks, MinStocks, 1, 0, 0, 0, 0, @d, @c, ClassKeyword, OtherClassId, SmallPic, BigPic, @b, BrandKeyword, 0, 0, 0, 0, JFOK, JFNum, @n, @n, Trait, FY_Big, FY_Small, HT_Long, TagId, QC, ZT, '', '', '', Oc, Ocl, MutualityPro, 0, IsSetStocks, @n from SSF_Product where Id = 5",
                    "@n", name, "@no", Unique("T"), "@p", price, "@d", added, "@c", classId, "@b", brandId);
            // As with AddClass, the new row is found again by its name, so each caller passes a
            // name of its own.
            return Convert.ToInt32(Scalar("select Id from SSF_Product where ProName = @n", "@n", name));
        }

        /// <summary>The product names of a list page, in the order shown.</summary>
        static List<string> Listed(string html, params string[] names)
        {
            // Keeps only the names found anywhere in the page and sorts them by their first
            // ordinal position. Absent names drop out, so comparing with an expected array checks
            // both which names appear and their order. For example, a page showing dear, then
            // middle, and not cheap gives [dear, middle].
            return names.Where(html.Contains).OrderBy(n => html.IndexOf(n, StringComparison.Ordinal)).ToList();
        }

        /// <summary>The page's alert() message, or "" when it has none.</summary>
        static string Alert(string html)
        {
            // Takes the text between the first "alert('" and the next quote. With no match,
            // Groups[1].Value is "". A message that itself contains an apostrophe would be cut off
            // at that point.
            return Regex.Match(html, "alert\\('([^']*)'\\)").Groups[1].Value;
        }

        // ---- A category: its products, paging, brand, price band and sort filters; all categories ----

        [Fact]
        public void CategoryPageFiltersSortsAndPagesItsProducts()
        {
            // One category that shows two products per page, holding products priced 10, 20 and
            // 30. Their brands are 1, 2 and 1, and they were added on successive days.
            string cls = Unique("类");
            int classId = AddClass(cls, 2);
            string cheap = Unique("便宜"), middle = Unique("中档"), dear = Unique("高档");
            AddProduct(cheap, classId, 1, 10m, new DateTime(2026, 1, 1));
            AddProduct(middle, classId, 2, 20m, new DateTime(2026, 1, 2));
            AddProduct(dear, classId, 1, 30m, new DateTime(2026, 1, 3));
            var b = new Browser();

            // Sorted by price from high to low, the first page (pageIndex 0) holds the 30 and the
            // 20.
            b.Get("/Pattern_1/Class/Class.aspx?ClassId=" + classId + "&desc=2");   // price, high to low; two a page
            Assert.Contains("<h3>" + cls + "</h3>", b.Html);
            Assert.Equal(new[] { dear, middle }, Listed(b.Html, cheap, middle, dear));
            // pageIndex counts from zero, so 1 is the second page, and it holds only the remaining
            // product priced 10.
            b.Get("/Pattern_1/Class/Class.aspx?ClassId=" + classId + "&desc=2&pageIndex=1");
            Assert.Equal(new[] { cheap }, Listed(b.Html, cheap, middle, dear));

            // Filtering by brand 2 leaves only the middle product, the one product of that brand.
            b.Get("/Pattern_1/Class/Class.aspx?ClassId=" + classId + "&brandId=2");
            Assert.Equal(new[] { middle }, Listed(b.Html, cheap, middle, dear));
            // Only the price 20 lies inside the band 15-25; 10 and 30 fall outside it.
            b.Get("/Pattern_1/Class/Class.aspx?ClassId=" + classId + "&priceBand=15-25");
            Assert.Equal(new[] { middle }, Listed(b.Html, cheap, middle, dear));
            b.Get("/Pattern_1/Class/Class.aspx?ClassId=" + classId + "&desc=3");   // price, low to high
            Assert.Equal(new[] { cheap, middle }, Listed(b.Html, cheap, middle, dear));
            Assert.Contains("desc=3&classId=" + classId + "&pageIndex=1", b.Html);   // the pager keeps the sort

            // The all-categories page must link the new category by its Id with its name as the
            // link text.
            b.Get("/Pattern_1/Class/AllClass.aspx");
            Assert.Contains("Class.aspx?ClassId=" + classId + "\">" + cls + "</a>", b.Html);
        }

        [Fact]
        public void CategoryPagesAskedSideBySideEachPageTheirOwnProducts()
        {
            // Both categories show one product per page. "two" gets two products, so it needs a
            // second page, while "one" gets a single product and does not.
            int two = AddClass(Unique("类"), 1), one = AddClass(Unique("类"), 1);
            AddProduct(Unique("甲"), two, 1, 10m, DateTime.Now);
            AddProduct(Unique("乙"), two, 1, 10m, DateTime.Now);
            AddProduct(Unique("丙"), one, 1, 10m, DateTime.Now);
            // Only the category of two products, one a page, has a second page, whatever the requests beside it list.
            int wrong = Enumerable.Range(0, 200).AsParallel().WithDegreeOfParallelism(8)
                .Count(i => new Browser().Get("/Pattern_1/Class/Class.aspx?ClassId=" + (i % 2 == 0 ? two : one)).Contains("pageIndex=1&") != (i % 2 == 0));
            // 200 requests, up to eight at a time, alternate between the two categories. Even i
            // asks for "two", whose page must carry a "pageIndex=1&" pager link; odd i asks for
            // "one", whose page must not. Any paging state leaking between concurrent requests
            // shows up as a nonzero count.
            Assert.Equal(0, wrong);
        }

        [Fact]
        public void UnknownCategoryIsRefused()
        {
            var b = new Browser();
            // No category has this Id, so the page answers with an alert instead of a list.
            b.Get("/Pattern_1/Class/Class.aspx?ClassId=987654");
            Assert.Equal("分类参数不合法或该分类已被删除！请重新选择分类", Alert(b.Html));
        }

        // ---- Brands ----

        [Fact]
        public void BrandPageShowsItsProductsAndTheBrandListLinksIt()
        {
            string brand = Unique("牌");
            // A brand is inserted directly and its Id is read back by its name.
            Execute("insert into SSF_Brand (BrandName, OrderId, Introduction, Logo, Keyword, Description, AreaId, KindId, SelfDefKind, Trait, FY_Big) values (@n, 9, N'品牌介绍', '', @n, @n, 0, 0, 0, '', '')", "@n", brand);
            int brandId = Convert.ToInt32(Scalar("select Id from SSF_Brand where BrandName = @n", "@n", brand));
            string older = Unique("旧"), newer = Unique("新");
            // The two products sit in different categories (2 and 3), so the brand page must
            // gather products across categories.
            AddProduct(older, 2, brandId, 10m, new DateTime(2026, 1, 1));
            AddProduct(newer, 3, brandId, 20m, new DateTime(2026, 1, 2));
            var b = new Browser();
            b.Get("/Pattern_1/Class/ProBrand.aspx?brandId=" + brandId);
            Assert.Contains("<h3>" + brand + "</h3>", b.Html);
            // The seeded 蓝牙耳机 is listed only so that its appearance would break the equality; the
            // expected array leaves it out.
            Assert.Equal(new[] { newer, older }, Listed(b.Html, older, newer, "蓝牙耳机"));   // its products of every category, newest first

            b.Get("/Pattern_1/Public/BrandList.aspx");
            Assert.Contains("<a href=\"/Pattern_1/Class/ProBrand.aspx?brandId=" + brandId + "\">", b.Html);
        }

        // ---- Recommended and sorted lists ----

        [Fact]
        public void RecommendedListShowsTheFlaggedProductsInTheChosenOrder()
        {
            // The expected order is every on-rack product flagged ToHotX, sorted by MainPrice
            // ascending to match desc=3. Unflagged products go into "other", so any of them
            // showing up makes Listed's result differ.
            var hot = DBHelper.GetDataSet("select ProName from SSF_Product where ToHotX = 1 and OnRack = 1 order by MainPrice").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
            var other = DBHelper.GetDataSet("select ProName from SSF_Product where ToHotX = 0").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
            // Without seeded hot sellers the comparison below would pass on two empty arrays.
            Assert.NotEmpty(hot);
            var b = new Browser();
            b.Get("/Pattern_1/Class/ProRecommend.aspx?To=2&desc=3");   // hot sellers, price low to high
            // The page heading is the name of navigation bar entry 4, read from the database
            // rather than written into the test.
            Assert.Contains((string)Scalar("select NavigateName from SSF_NavigateBar where Id = 4"), b.Html);
            Assert.Equal(hot, Listed(b.Html, hot.Concat(other).ToArray()));
        }

        // ---- Promotions ----

        [Theory]
        [InlineData("/Pattern_1/Class/CxActivity.aspx", "满100元减5元")]
        [InlineData("/Pattern_1/Class/SecKill.aspx", "轻便运动鞋限时秒杀")]
        [InlineData("/Pattern_1/Class/ProGroupBuy.aspx", "直筒牛仔裤团购")]
        [InlineData("/Pattern_1/Class/ProCollocation.aspx", "搭配：\n<a href=\"/Pattern_1/Product/Product.aspx?proId=4\">不锈钢保温杯</a>")]
        [InlineData("/Pattern_1/Class/IntegralToGift.aspx", "精美水杯")]
        [InlineData("/Pattern_1/Class/IntegralToCoupon.aspx", "满50减10元优惠券")]
        public void PromotionPageShowsTheSeededOffer(string page, string offer)
        {
            // Each promotion page must answer 200 and contain its seeded offer.
            var b = new Browser();
            b.Get(page);
            Assert.Equal(200, b.Status);
            // Carriage returns are removed so the collocation offer, written with a bare "\n",
            // matches whatever line endings the page uses.
            Assert.Contains(offer, b.Html.Replace("\r", ""));
        }

        // ---- A product's page, compare, the picture view, a gift ----

        [Fact]
        public void ProductPageShowsAttributesStandardsMemberPriceAndReviews()
        {
            string priced = Unique("会员价");
            int pricedId = AddProduct(priced, 2, 2, 60m, DateTime.Now);
            // Setting MemberPriceOrDiscount to 2 makes the product use the per-level rows of
            // SSF_ProPriceForMemberLevel.
            Execute("update SSF_Product set MemberPriceOrDiscount = 2 where Id = @i", "@i", pricedId);   // a price per member level
            // Level 1 gets the fixed member price 42.50.
            Execute("insert into SSF_ProPriceForMemberLevel (ProId, MemberLevelId, Discount, MemberPrice) values (@i, 1, 9, 42.50)", "@i", pricedId);
            var b = new Browser();
            b.Get("/Pattern_1/Product/Product.aspx?proId=" + pricedId);
            Assert.Contains("<h3>" + priced + "</h3>", b.Html);
            // An anonymous visitor must not see the level price.
            Assert.DoesNotContain("￥42.50", b.Html);
            var m = Member("member1");   // member1 is of level 1 (普通会员)
            m.Get("/Pattern_1/Product/Product.aspx?proId=" + pricedId);
            Assert.Contains("普通会员：<span class=\"price\">￥42.50</span>", m.Html);

            // Product 1 is the seeded shirt with attributes and a colour standard.
            b.Get("/Pattern_1/Product/Product.aspx?proId=1");
            Assert.Contains("材质：纯棉", b.Html);
            Assert.Contains("颜色：", b.Html);

            // Reviews are keyed by the product's Number, not its Id, so the Number is read back
            // first.
            string name = Unique("评");
            int id = AddProduct(name, 1, 1, 50m, DateTime.Now);
            string number = (string)Scalar("select Number from SSF_Product where Id = @i", "@i", id);
            // The first review is verified (Verify 1); the second, unverified one must not be
            // counted.
            Execute("insert into LANNETRA_ProReview (ProNumber, UserId, Subject, ReviewContent, Verify, ReviewDate, ReplayCount, RecommendCount, Mark, ReviewIp) values (@n, 'member1', N'好', N'很好', 1, getdate(), 0, 0, 2, '127.0.0.1')", "@n", number);
            Execute("insert into LANNETRA_ProReview (ProNumber, UserId, Subject, ReviewContent, Verify, ReviewDate, ReplayCount, RecommendCount, Mark, ReviewIp) values (@n, 'member1', N'待审', N'待审', 0, getdate(), 0, 0, 2, '127.0.0.1')", "@n", number);
            b.Get("/Pattern_1/Product/Product.aspx?proId=" + id);
            Assert.Contains("评论：1</p>", b.Html);   // only the verified review counts
        }

        [Fact]
        public void ProductPageShowsTheLevelPriceToAMemberWhoseLevelTheStandardsDoNotList()
        {
            // Product 1's standards get member prices for level 2 only; member1 is of level 1 (普通会员, discount 10).
            try
            {
                // The change applies to a seeded product shared with other tests, so the finally
                // block clears MPList again even when an assertion fails.
                Execute("update SSF_ProStandardValue set MPList = '80;2' where ProId = 1");
                var m = Member("member1");
                m.Get("/Pattern_1/Product/Product.aspx?proId=1");
                // The price shown for level 1 does not come from the MPList entry.
                Assert.Contains("普通会员：<span class=\"price\">￥99.00</span>", m.Html);
            }
            finally
            {
                Execute("update SSF_ProStandardValue set MPList = '' where ProId = 1");
            }
        }

        [Fact]
        public void ProductsAreComparedAndPicturesAndGiftsShown()
        {
            var b = new Browser();
            // A second product is passed as "1proId", and the table lists the products in that
            // order.
            b.Get("/Pattern_1/Product/Compare.aspx?proId=1&1proId=4");
            Assert.Contains("<th>商品</th><td><a href=\"/Pattern_1/Product/Product.aspx?proId=1\">纯棉T恤</a></td><td><a href=\"/Pattern_1/Product/Product.aspx?proId=4\">不锈钢保温杯</a></td>", b.Html);
            b.Get("/Pattern_1/Product/Compare.aspx");   // no product chosen: an empty table
            Assert.Contains("<tr><th>商品</th></tr>", b.Html);
            // One unknown Id is enough for the whole comparison to be refused with an alert.
            b.Get("/Pattern_1/Product/Compare.aspx?proId=1&1proId=987654");
            Assert.Equal("商品参数不正确，或商品已被删除", Alert(b.Html));

            b.Get("/Pattern_1/Product/ViewPic.aspx?ProId=1");   // the main picture and the other pictures
            // The main picture comes first and is marked selected; the other pictures follow as
            // smallpic entries.
            Assert.Contains("<bigpic selected='selected'>/UploadFile/pro1_big.jpg</bigpic><smallpic>/UploadFile/pro1_2.jpg</smallpic>", b.Html);

            // Gift 1 is the seeded 精美水杯, shown in the GiftName span.
            b.Get("/Pattern_1/Product/Gift.aspx?Id=1");
            Assert.Contains("<span id=\"GiftName\">精美水杯</span>", b.Html);
        }

        // ---- Recently viewed products ----

        [Fact]
        public void ViewedProductsAreRememberedUntilCleared()
        {
            var b = new Browser();
            // The first request, with ProNumber P0005, records product 5 as viewed for this
            // Browser; the second request, without it, returns the list of viewed products.
            b.Get("/Pattern_1/Product/ProView.aspx?ProNumber=P0005");   // the script the product page includes
            b.Get("/Pattern_1/Product/ProView.aspx");
            Assert.Contains("title=蓝牙耳机>蓝牙耳机</a>", b.Html);

            // The clear page is requested with the product page as its Referer, as when its link
            // is followed from there.
            b.Referer = Browser.Site + "/Pattern_1/Product/Product.aspx?proId=5";
            b.Get("/Pattern_1/Product/ClearSeeHistory.aspx");
            Assert.Equal("清空观看纪录成功!", Alert(b.Html));
            // After clearing, the list must no longer name the product.
            b.Get("/Pattern_1/Product/ProView.aspx");
            Assert.DoesNotContain("蓝牙耳机", b.Html);
        }

        // ---- Ask a question about a product ----

        static Browser Ask(string question, string code)
        {
            // The form is loaded first so the postback can carry that page's form state.
            var b = new Browser();
            b.Get("/Pattern_1/Product/fbzx.aspx?proId=5");
            // The captcha cookie holds "1357" signed with CookieSign, so a Code of "1357" passes
            // and any other code fails.
            b.SetCookie("CheckCode", DALTELIX.WEB.CookieSign.Sign("1357"));
            // The post is sent as the link button LinkButton1 through __EVENTTARGET instead of a
            // named submit button. zxcon carries the question text.
            b.PostBack(null, "__EVENTTARGET", "LinkButton1", "zxcon", question, "Code", code);
            return b;
        }

        [Fact]
        public void QuestionIsStoredAndShownOnceVerified()
        {
            string question = Unique("能用多久");
            // A visitor who is not signed in asks, so the row is stored under 匿名用户.
            var b = Ask(question, "1357");
            Assert.Equal("咨询成功，请等待管理员回复！", Alert(b.Html));
            Assert.Equal("匿名用户", Scalar("select UserId from SSF_Consultation where Content like @q", "@q", question));
            // New questions start unverified (Verify 0), so the product page leaves them out.
            Assert.Equal(0, Scalar("select Verify from SSF_Consultation where Content like @q", "@q", question));
            b.Get("/Pattern_1/Product/fbzx.aspx?proId=5");
            Assert.DoesNotContain(question, b.Html);

            // Only after Verify is set to 1 and a reply is stored does the page show both the
            // question and the reply.
            Execute("update SSF_Consultation set Verify = 1, ReplayConTent = N'可用三年' where Content like @q", "@q", question);
            b.Get("/Pattern_1/Product/fbzx.aspx?proId=5");
            Assert.Contains("咨询内容：" + question, b.Html);
            Assert.Contains("回复：可用三年", b.Html);
        }

        [Theory]
        [InlineData("", "1357", "咨询内容不能为空！")]
        [InlineData("q", "2468", "验证码错误！")]
        public void QuestionWithoutTextOrWithAWrongCodeIsRefused(string text, string code, string message)
        {
            // The empty case stays empty; any other text is passed through Unique.
            string question = text == "" ? "" : Unique(text);
            long before = Convert.ToInt64(Scalar("select count(*) from SSF_Consultation"));
            var b = Ask(question, code);
            Assert.Equal(message, Alert(b.Html));
            // Equal row counts before and after show that the refused question stored nothing.
            Assert.Equal(before, Convert.ToInt64(Scalar("select count(*) from SSF_Consultation")));
        }

        // ---- Search; sale records ----

        [Fact]
        public void SearchFindsProductsByKeywordAndListsTheCategories()
        {
            string key = Unique("搜");
            // The product name contains the keyword, so the search must match on part of the name.
            string name = key + "水壶";
            int id = AddProduct(name, 2, 2, 45m, DateTime.Now);
            // The keyword is listed in SSF_SearchKey with a count of 0, so the search can be seen
            // to count it.
            Execute("insert into SSF_SearchKey (SearchKey, OrderId, SearchCount) values (@k, 1, 0)", "@k", key);
            var b = new Browser();
            // The keyword is escaped because it is not ASCII.
            b.Get("/HTMLModel/White/Aspx/Search.aspx?search=" + Uri.EscapeDataString(key));
            Assert.Contains("href=\"/Pattern_1/Product/Product.aspx?proId=" + id + "\">" + name + "</a>", b.Html);
            // The seeded 蓝牙耳机 does not contain the keyword, so it must not be among the results.
            Assert.DoesNotContain("蓝牙耳机", b.Html);
            Assert.Contains("href=\"/Pattern_1/Class/Class.aspx?ClassId=2\">家居</a>", b.Html);   // the categories to search in
            Assert.Contains("href=\"/Pattern_1/Class/Class.aspx?ClassId=4\">上衣</a>", b.Html);
            // One search raises the listed keyword's count from 0 to 1.
            Assert.Equal(1, Scalar("select SearchCount from SSF_SearchKey where SearchKey = @k", "@k", key));   // a listed keyword is counted

            // A term that no product name contains gets the "nothing found" text.
            b.Get("/HTMLModel/White/Aspx/Search.aspx?search=" + Unique("无"));
            Assert.Contains("抱歉，没有搜到您要找的产品！", b.Html);
        }

        [Fact]
        public void SaleRecordsListWhoBoughtTheProduct()
        {
            string buyer = Unique("b");
            // A purchase of product 5: three items at 149.
            Execute("insert into SSF_BuyRecord (UserId, ProId, ProPrice, BuyCount, AddDate) values (@u, 5, 149, 3, getdate())", "@u", buyer);
            var b = new Browser();
            b.Get("/HTMLModel/Fresh/SellRecord.aspx?Id=5");
            // The row shows the buyer, the product name, the price to two decimals and the count.
            Assert.Contains("<tr><td>" + buyer + "</td><td>蓝牙耳机</td><td>￥149.00</td><td>3</td>", b.Html);
            // The record belongs to product 5 only, so product 4's page leaves the buyer out.
            b.Get("/HTMLModel/Fresh/SellRecord.aspx?Id=4");
            Assert.DoesNotContain(buyer, b.Html);
        }

        // ---- News, help, notices, friend links ----

        [Fact]
        public void NewsIsListedAndShown()
        {
            string title = Unique("新闻");
            // A news item of type 1 whose body is stored HTML.
            Execute("insert into SSF_News (ManagerId, Title, TypeId, Content, ToTop, AddDate, Color) values ('admin', @t, 1, N'<p>新闻正文</p>', 0, getdate(), '')", "@t", title);
            int id = Convert.ToInt32(Scalar("select Id from SSF_News where Title = @t", "@t", title));
            var b = new Browser();
            b.Get("/Pattern_1/News/NewsList.aspx?newsTypeId=1");
            Assert.Contains("<a href=\"/Pattern_1/News/News.aspx?Id=" + id + "\">" + title + "</a>", b.Html);
            b.Get("/Pattern_1/News/News.aspx?Id=" + id);
            Assert.Contains("<h3>" + title + "</h3>", b.Html);
            // The body is written out as HTML, not escaped.
            Assert.Contains("<p>新闻正文</p>", b.Html);
            Assert.Contains(">商城新闻</a>", b.Html);   // its type in the path
        }

        [Theory]
        [InlineData("987654", "你要查找的新闻不存在或已删除!")]
        [InlineData("x1", "分类参数不合法或该分类已被删除！请重新选择分类")]
        public void MissingOrMalformedNewsIsRefused(string id, string message)
        {
            var b = new Browser();
            // A numeric Id without a row gets the "news not found" alert; the non-numeric "x1"
            // gets the category message instead.
            b.Get("/Pattern_1/News/News.aspx?Id=" + id);
            Assert.Equal(message, Alert(b.Html));
        }

        [Fact]
        public void HelpIsListedInItsTypeAndShown()
        {
            string title = Unique("帮助");
            // A help entry of type 1, whose heading is 新手上路.
            Execute("insert into SSF_Help (Title, HelpContent, OrderId, TypeId) values (@t, N'<p>帮助正文</p>', 9, 1)", "@t", title);
            int id = Convert.ToInt32(Scalar("select Id from SSF_Help where Title = @t", "@t", title));
            var b = new Browser();
            b.Get("/Pattern_1/Help/HelpList.aspx");
            Assert.Contains("<h4>新手上路</h4>", b.Html);
            Assert.Contains("<a href=\"/Pattern_1/Help/Help.aspx?helpId=" + id + "\">" + title + "</a>", b.Html);
            b.Get("/Pattern_1/Help/Help.aspx?helpId=" + id);
            Assert.Contains("<h3>" + title + "</h3>", b.Html);
            Assert.Contains("<p>帮助正文</p>", b.Html);
            Assert.Contains("<dt>新手上路</dt>", b.Html);   // the help menu beside it
            // FinePSW.aspx is requested only because it contains the help menu, whose links use
            // single-quoted hrefs.
            b.Get("/Pattern_1/Help/FinePSW.aspx");   // a page with the help menu control (MenuControl/HelpMenu.ascx)
            Assert.Contains("新手上路</span></dt>", b.Html);
            Assert.Contains("<a href='/Pattern_1/Help/Help.aspx?helpId=" + id + "'>" + title + "</a>", b.Html);
        }

        [Fact]
        public void NoticesAndFriendLinksAreShown()
        {
            string title = Unique("公告");
            // ToTop 1 marks the notice as pinned, which the detail page shows as 【置顶公告】.
            Execute("insert into SSF_Bulletin (ManageId, Title, Cont, ToTop, AddDate, ShowXz, ToHeader, ToIndex, ToUserCenter, UserDjList, Color) values ('admin', @t, N'<p>公告正文</p>', 1, getdate(), 0, 0, 0, 0, '', '')", "@t", title);
            int id = Convert.ToInt32(Scalar("select Id from SSF_Bulletin where Title = @t", "@t", title));
            var b = new Browser();
            b.Get("/Pattern_1/Public/CommGGList.aspx");
            Assert.Contains("<a href=\"/Pattern_1/Public/CommGG.aspx?Id=" + id + "\">" + title + "</a>", b.Html);
            b.Get("/Pattern_1/Public/CommGG.aspx?Id=" + id);
            Assert.Contains("<span id=\"Label3\">【置顶公告】</span><span id=\"Label1\">" + title + "</span>", b.Html);
            Assert.Contains("<p>公告正文</p>", b.Html);

            string shown = Unique("友链"), hidden = Unique("友链");
            // The link with IsDisplay 1 must be shown; the one with IsDisplay 0 must not.
            Execute("insert into SSF_FriendLink (FName, NetAddress, Icon, OrderId, IsDisplay) values (@n, 'http://localhost/a', '', 1, 1)", "@n", shown);
            Execute("insert into SSF_FriendLink (FName, NetAddress, Icon, OrderId, IsDisplay) values (@n, 'http://localhost/b', '', 1, 0)", "@n", hidden);
            b.Get("/Pattern_1/Public/FriendLink.aspx");
            Assert.Contains(shown, b.Html);
            Assert.DoesNotContain(hidden, b.Html);
        }

        [Fact]
        public void UnknownNoticeSendsToTheSignIn()
        {
            var b = new Browser();
            b.Get("/Pattern_1/Public/CommGG.aspx?Id=987654");
            // An unknown notice Id ends at the sign-in page, read from the URL the Browser ends
            // on.
            Assert.EndsWith("/Pattern_1/Member/Login.aspx", b.Url);
        }

        // ---- Leave a message; the online service panel ----

        [Fact]
        public void MemberLeavesAMessageShownWithItsReplyOncePassed()
        {
            string subject = Unique("留言");
            var b = Member("member1");
            b.Get("/Pattern_1/Help/liveMessage.aspx");
            // The form is filled in with the signed-in member's name.
            Assert.Contains("value=\"member1\"", b.Html);
            // The code sent in TextBox4 must match the signed value in the CheckCode cookie.
            b.SetCookie("CheckCode", DALTELIX.WEB.CookieSign.Sign("1357"));
            b.PostBack("btnSubmit", "TextBox1", subject, "TextBox3", "什么时候发货？", "Email", "m@localhost", "Phone", "123", "TextBox4", "1357");
            Assert.Equal("留言成功，请等待管理员回复！", Alert(b.Html));
            // The message is stored under the member's name, found by its subject.
            Assert.Equal("member1", Scalar("select UserName from SSF_Message where Subject = @s", "@s", subject));
            b.Get("/Pattern_1/Help/liveMessage.aspx");
            // New messages are hidden until Pass is set.
            Assert.DoesNotContain(subject, b.Html);

            // Passing the message with a reply makes both appear on the page.
            Execute("update SSF_Message set Pass = 1, Replay = N'今天发货' where Subject = @s", "@s", subject);
            b.Get("/Pattern_1/Help/liveMessage.aspx");
            Assert.Contains(subject, b.Html);
            Assert.Contains("<dd>今天发货</dd>", b.Html);
        }

        [Fact]
        public void MessageNeedsASignedInMemberAndTheRightCode()
        {
            var b = new Browser();
            b.Get("/Pattern_1/Help/liveMessage.aspx");
            // Without a sign-in, the message page ends at the sign-in page.
            Assert.EndsWith("/Pattern_1/Member/Login.aspx", b.Url);

            string subject = Unique("留言");
            b = Member("member1");
            b.Get("/Pattern_1/Help/liveMessage.aspx");
            b.SetCookie("CheckCode", DALTELIX.WEB.CookieSign.Sign("1357"));
            b.PostBack("btnSubmit", "TextBox1", subject, "TextBox3", "内容", "TextBox4", "2468");
            Assert.Equal("验证码错误！", Alert(b.Html));
            // The wrong code must leave no row, so Scalar returns null.
            Assert.Null(Scalar("select Id from SSF_Message where Subject = @s", "@s", subject));
        }

        [Fact]
        public void OnlineServicePanelListsTheContactsWhileSwitchedOn()
        {
            var b = new Browser();
            b.Get("/OnLineQQ/modleOne.aspx");
            // With IsUseQQ on, the response is a script that writes the panel with document.write.
            Assert.StartsWith("document.write('<div id=divMenu>", b.Html);
            Assert.Contains("target=_blank>在线客服</a>", b.Html);
            // Switching the panel off changes the shared SSF_Set row 1, so the finally block
            // switches it back on even if the assertion fails.
            Execute("update SSF_Set set IsUseQQ = 0 where Id = 1");
            try
            {
                b.Get("/OnLineQQ/modleOne.aspx");
                Assert.DoesNotContain("document.write", b.Html);
            }
            finally { Execute("update SSF_Set set IsUseQQ = 1 where Id = 1"); }
        }

        // ---- Parcel tracking ----

        [Fact]
        public void ParcelIsTrackedByCompanyAndNumber()
        {
            var b = new Browser();
            b.Get("/kuaidi100.aspx?com=shunfeng&nu=SF1000000002");
            // For a known number and company, status is "1" and state is "3".
            Assert.Contains("\"status\": \"1\"", b.Html);
            Assert.Contains("\"state\": \"3\"", b.Html);
            // The entry 已收取快件 must come before 已签收 in the text.
            Assert.True(b.Html.IndexOf("已收取快件", StringComparison.Ordinal) < b.Html.IndexOf("已签收", StringComparison.Ordinal));   // oldest first

            // The same number under another company gives status "0" and an empty data array.
            b.Get("/kuaidi100.aspx?com=yuantong&nu=SF1000000002");   // the number under another company
            Assert.Contains("\"status\": \"0\"", b.Html);
            Assert.Contains("\"data\": []", b.Html);
            // Another number of the same company gives state "0" and its own route through 广州转运中心.
            b.Get("/kuaidi100.aspx?com=shunfeng&nu=SF1000000001");   // a third lookup still gets through
            Assert.Contains("\"state\": \"0\"", b.Html);
            Assert.Contains("广州转运中心", b.Html);
        }

        // ---- The picture maker ----

        /// <summary>The picture the page sends, as its JPEG width and height.</summary>
        static int[] Picture(string query)
        {
            // The picture is fetched with a plain WebClient, outside any Browser.
            byte[] jpeg;
            using (var client = new WebClient()) jpeg = client.DownloadData(Browser.Site + "/Public/MakePic.aspx?" + query);
            // Checks that the data starts with the JPEG start-of-image marker, FF D8.
            Assert.True(jpeg.Length > 4 && jpeg[0] == 0xFF && jpeg[1] == 0xD8);
            // Walks the JPEG segments. At offset i, byte i+1 is the marker type and bytes i+2..i+3
            // hold a big-endian length that includes those two bytes, so the next marker is at
            // i+2+length. For example, a segment of length 16 at i=2 moves i to 20. The bound i+8
            // keeps every read below inside the array.
            for (int i = 2; i + 8 < jpeg.Length; i += 2 + (jpeg[i + 2] << 8 | jpeg[i + 3]))
                if (jpeg[i + 1] == 0xC0 || jpeg[i + 1] == 0xC2)   // start of frame: height, then width
                    return new[] { jpeg[i + 7] << 8 | jpeg[i + 8], jpeg[i + 5] << 8 | jpeg[i + 6] };
            // Reached when no start-of-frame segment was found before the end of the data.
            throw new InvalidOperationException("no JPEG frame");
        }

        [Fact]
        public void PictureIsMadeAtTheAskedSizeOrTheDefaultOne()
        {
            // An explicit Width and Height give a 60×80 picture, returned as width then height.
            Assert.Equal(new[] { 60, 80 }, Picture("ImagePath=/HTMLModel/Default/Images/nopic.jpg&Width=60&Height=80"));
            // Without Width and Height the page uses its default size of 120×150.
            Assert.Equal(new[] { 120, 150 }, Picture("ImagePath=/HTMLModel/Default/Images/nopic.jpg"));
            Assert.Equal(new[] { 50, 50 }, Picture("ImagePath=/no/such/picture.jpg&Width=50&Height=50"));   // the template set's nopic.jpg
        }
    }
}
