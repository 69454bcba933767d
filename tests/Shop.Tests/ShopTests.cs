/*
 * Drives the shop's cart, checkout and payment pages over HTTP and checks both the rendered pages
 * and the rows they leave in the SSF_ tables. Each test builds its data with the insert helpers
 * (AddLevel, AddMember, AddProduct, AddAddress), then walks a Browser through the pages, posting
 * WebForms postbacks by naming __EVENTTARGET and the field values, and reads the results back
 * through Row and Rows. PlaceOrder bundles the address, cart and checkout steps the payment tests
 * share, and it needs the browser signed in as the userId it is given, since the saved address
 * belongs to that user. Gateway answers are built as sorted name-value maps and signed with Md5
 * and the key read from SSF_PayType, the way each return page accepts them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The cart, the checkout and online payment, used as a visitor (the NoLogin cookie the cart
    /// pages set) and as a member (the Login cookie the sign-in page sets). Each test makes its own product (at a
    /// price under the seeded promotions' 100 yuan), member, member level and saved address in 广东省深圳市南山区,
    /// whose express fee is 8.00 for the first kg (EMS 20.00). The payment gateways are stand-ins: they answer
    /// unpaid, and a test that signs a paid answer with the key the shop's pay settings hold sees the order paid.
    /// </summary>
    [Collection("stack")]
    public class ShopTests
    {
        /// <summary>
        /// Turns name, value pairs into SqlParameters through Parameters, so queries read like
        /// Execute calls. An odd-length list fails in Parameters on the missing value.
        /// </summary>
        static DataTable Rows(string sql, params object[] nameValues)
        {
            return DBHelper.GetDataSet(sql, Parameters(nameValues));
        }

        /// <summary>
        /// Takes the same pair-style arguments as Rows and gives the first row, or null when
        /// nothing matches, so callers that index the result straight away throw on a missing row.
        /// Inside this class it is found ahead of the SqlParameter-taking Row that the static
        /// import brings in.
        /// </summary>
        static DataRow Row(string sql, params object[] nameValues)
        {
            DataTable t = Rows(sql, nameValues);
            return t.Rows.Count == 0 ? null : t.Rows[0];
        }

        /// <summary>A product on the shelf (0.30 kg); memberPrice sets the price the given level pays for it.</summary>
        static string AddProduct(decimal price, int stock, int level = 0, decimal memberPrice = 0)
        {
            // The unique number serves as name, number and search key, so later lookups such as
            // ProductId find exactly this row.
            string number = Unique("S");
            Execute("insert into SSF_Product (ProName, Number, OrderId, MainPrice, MartPrice, ProContent, ProSContent, ProKg, ProDW, Stocks, MinStocks, OnRack, SellNum, SeeNum, SellNumF, SeeNumF, AddDate, ClassId, ClassKeyword, OtherClassId, SmallPic, BigPic, BrandId, BrandKeyword, ToHotX, ToGood, ToNew, ToHotP, JFOK, JFNum, Keyword, Description, Trait, FY_Big, FY_Small, HT_Long, TagId, QC, ZT, ProStandardValue, DPNumber, DPPrice, Oc, Ocl, MutualityPro, MemberPriceOrDiscount, IsSetStocks, SearchKey) " +
                    "values (@n, @n, 100, @p, @p, N'', N'', 0.30, N'件', @s, 0, 1, 0, 0, 0, 0, getdate(), 1, N'', N'', N'', N'', 1, N'', 0, 0, 0, 0, 1, 2, N'', N'', N'', N'0', N'0', N'1', N'', N'', N'', N'', N'', N'', N'', N'', N'', @m, 0, @n)",
                    "@n", number, "@p", price, "@s", stock, "@m", level == 0 ? 0 : 2);
            // MemberPriceOrDiscount is written as 2 for a level product and 0 otherwise. With 2,
            // the cart charges the per-level MemberPrice inserted here, which is how the first
            // test sees 36 for a 45 product.
            if (level != 0)
            {
                Execute("insert into SSF_ProPriceForMemberLevel (ProId, MemberLevelId, Discount, MemberPrice) values (@id, @l, 10, @mp)",
                        "@id", ProductId(number), "@l", level, "@mp", memberPrice);
            }
            return number;
        }

        /// <summary>
        /// Throws when no product has that number, because Row then gives null.
        /// </summary>
        static int ProductId(string number)
        {
            return Convert.ToInt32(Row("select Id from SSF_Product where Number = @n", "@n", number)["Id"]);
        }

        /// <summary>A member level no points reach by themselves, at full price.</summary>
        static int AddLevel()
        {
            string name = Unique("L");
            Execute("insert into SSF_MemberDJ (DJName, DJPic, DJOrderId, DJJF, Discount, IsTS, IsShowLogin) values (@n, N'', 99, 99999999, 10, 0, 0)", "@n", name);
            // Level names are unique per call, so the select by DJName returns this level's Id.
            return Convert.ToInt32(Row("select Id from SSF_MemberDJ where DJName = @n", "@n", name)["Id"]);
        }

        static string AddMember(int level)
        {
            // The user id is unique, and the e-mail is built from it. The balance (MyCount) and
            // points (JF) start at 0, and the balance-payment test raises MyCount by hand.
            string userId = Unique("b");
            Execute("insert into SSF_Member (UserId, PassWord, Email, TrueName, Phone, Mobile, Province, City, Area, Code, Address, IDCard, IsActivation, MyCount, JF, DJ, RegDate, RegIp, QQFigureUrl) " +
                    "values (@u, N'', @e, N'王五', N'', N'13900000000', N'0', N'0', N'0', N'518000', N'', N'', N'1', 0, 0, @l, getdate(), N'127.0.0.1', N'')",
                    "@u", userId, "@e", userId + "@localhost", "@l", level);
            return userId;
        }

        static int AddAddress(string userId)
        {
            // The province, city and area codes drive the fee lookup at checkout. An order of a
            // 40.00 product to this address costs 40.00 + 8.00 express = 48.00 in the order tests.
            Execute("insert into SSF_ReceiveAddress (UserId, ReceiveName, Address, Phone, ZipCode, Email, ReDate, ProvinceCode, CityCode, AreaCode) " +
                    "values (@u, N'王五', N'深圳市南山区海岸路8号', N'13900000000', N'518000', N'', getdate(), N'440000', N'440300', N'440305')", "@u", userId);
            // max(Id) picks the address just inserted, because each test's member is new and adds
            // its addresses one at a time.
            return Convert.ToInt32(Row("select max(Id) as Id from SSF_ReceiveAddress where UserId = @u", "@u", userId)["Id"]);
        }

        /// <summary>The visitor id the cart pages keep in the NoLogin cookie.</summary>
        static string VisitorId(Browser b)
        {
            // The cookie holds NoLoginId=<id>, and the prefix is stripped to get the id stored as
            // UserId on cart lines and orders. A browser that has not yet opened a cart page has
            // no such cookie, so this throws.
            return b.Cookies.GetCookies(new Uri(Browser.Site))["NoLogin"].Value.Replace("NoLoginId=", "");
        }

        static DataTable OpenLines(string userId)
        {
            // Open lines are those not yet tied to an order: State 0 and OderFormId '0'.
            // Confirming an order sets State 1 and the form id, so those lines drop out of this
            // query.
            return Rows("select * from SSF_ShopCart where UserId = @u and State = 0 and OderFormId = '0' order by Id", "@u", userId);
        }

        static string Span(string html, string id)
        {
            // Takes the inner text of the first span with that id, matching non-greedily up to its
            // closing tag, and HTML-decodes it. A missing span gives an empty string.
            return HttpUtility.HtmlDecode(Regex.Match(html, "<span id=\"" + id + "\"[^>]*>(.*?)</span>", RegexOptions.Singleline).Groups[1].Value);
        }

        static string Md5(string text)
        {
            // BitConverter gives upper-case hex pairs joined by dashes, so the digest comes back
            // as 32 upper-case hex characters. The Alipay signing lowers it, while the Tenpay and
            // ChinaBank checks use it as is.
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        static string PayKey(int payType)
        {
            // Return pages check signatures against the key in the shop's own pay settings, so the
            // tests read that key here rather than writing it into the code.
            return Convert.ToString(Row("select OnLineKey from SSF_PayType where Id = @i", "@i", payType)["OnLineKey"]);
        }

        static string Query(IDictionary<string, string> values)
        {
            // Only the values are URL-encoded; keys go in as they stand. The pairs follow the
            // dictionary's order, which for the SortedDictionary answers is ordinal key order.
            return string.Join("&", values.Select(v => v.Key + "=" + HttpUtility.UrlEncode(v.Value)));
        }

        /// <summary>A member with one line of a 40.00 product in the cart and a saved address, at the checkout
        /// with that address chosen; gives the order number once the order is confirmed in the given payment.</summary>
        internal static string PlaceOrder(Browser b, string userId, string payType)
        {
            // The address is saved before the checkout loads, so it appears among
            // RadioButtonList1's choices.
            int address = AddAddress(userId);
            // A fresh 40.00 product with stock 10 and no standard, so the total is 40.00 + 8.00 =
            // 48.00, which the payment tests expect.
            b.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + AddProduct(40, 10) + "&Standard=");
            b.Get("/Pattern_1/Shop/MakeSure.aspx");
            // Choosing the saved address is a postback of its own, with RadioButtonList1 as the
            // event target. Button2 is pressed only after the page has taken the address.
            b.PostBack(null, "__EVENTTARGET", "RadioButtonList1", "RadioButtonList1", address.ToString(), "RadioButton1", "");
            b.PostBack("Button2", "rblPayType", payType);
            // A confirmed order redirects to OrderOk.aspx with OrderId in the query, and the
            // number is cut from that URL. If the pattern is absent, an empty string comes back.
            Assert.Contains("/Pattern_1/Shop/OrderOk.aspx", b.Url);
            return Regex.Match(b.Url, "OrderId=(\\d+)").Groups[1].Value;
        }

        static DataRow Order(string formId)
        {
            return Row("select * from SSF_OrderForm where FormId = @f", "@f", formId);
        }

        /// <summary>
        /// Reads ZFState: 0 after placing and 1 once paid. Throws when no order has that FormId.
        /// </summary>
        static int Paid(string formId)
        {
            return Convert.ToInt32(Order(formId)["ZFState"]);
        }

        // ---- Adding to the cart ----

        [Fact]
        public void AProductWithItsStandardGoesIntoTheCartOfAVisitorAndOfAMemberAtTheLevelPrice()
        {
            string number = AddProduct(40, 10);
            // Standard 1 is priced at 38, which overrides the product's 40 in the cart.
            Execute("insert into SSF_ProStandardValue (ProId, StandardValueId, Stock, SNember, BPrice, SPrice, OWeight, MPList) values (@p, N'1', 5, N'', 38, 38, 0.30, N'')",
                    "@p", ProductId(number));
            var visitor = new Browser();
            // Standard is passed with a trailing comma, as '1,', and is stored on the line as '1'.
            visitor.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + number + "&Standard=1,");
            Assert.Contains("商品已成功加入购物车", visitor.Html);
            DataTable lines = OpenLines(VisitorId(visitor));
            Assert.Single(lines.Rows);
            Assert.Equal(number, lines.Rows[0]["ProNumber"]);
            Assert.Equal("1", lines.Rows[0]["ProStandardValue"]);
            Assert.Equal(38m, lines.Rows[0]["UnitPrice"]);
            // ShopCount answers with a script that writes the count. For the member below it
            // writes 2 for one line of quantity 2, so it counts pieces, not lines.
            Assert.Equal("document.write('1');", visitor.Get("/Pattern_1/Shop/ShopCount.aspx"));

            int level = AddLevel();
            string userId = AddMember(level);
            // A 45.00 product with a 36.00 price for this level.
            string memberProduct = AddProduct(45, 10, level, 36);
            var member = Member(userId);
            member.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + memberProduct + "&Standard=");
            // Adding the same product twice raises the quantity of one line rather than making a
            // second line: 2 × 36 = 72.
            member.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + memberProduct + "&Standard=");
            Assert.Contains("购物车共2件商品", member.Html);
            lines = OpenLines(userId);
            Assert.Single(lines.Rows);
            Assert.Equal(2, lines.Rows[0]["ProCount"]);
            Assert.Equal(36m, lines.Rows[0]["UnitPrice"]);
            Assert.Equal(72m, lines.Rows[0]["TotalPrice"]);
            Assert.Equal("document.write('2');", member.Get("/Pattern_1/Shop/ShopCount.aspx"));
        }

        [Fact]
        public void AMemberAtALevelWithoutADiscountPaysTheListPrice()
        {
            string name = Unique("L");
            // Unlike AddLevel, this level has Discount 0. The line still costs the list price of
            // 40.00, so a zero discount does not zero the price.
            Execute("insert into SSF_MemberDJ (DJName, DJPic, DJOrderId, DJJF, Discount, IsTS, IsShowLogin) values (@n, N'', 99, 99999999, 0, 0, 0)", "@n", name);
            string userId = AddMember(Convert.ToInt32(Row("select Id from SSF_MemberDJ where DJName = @n", "@n", name)["Id"]));
            Member(userId).Get("/HTMLModel/cred/addshopcart.aspx?Number=" + AddProduct(40, 10) + "&Standard=");
            DataTable lines = OpenLines(userId);
            Assert.Single(lines.Rows);
            Assert.Equal(40m, lines.Rows[0]["UnitPrice"]);
        }

        [Fact]
        public void AProductOrAStandardOutOfStockIsNotAdded()
        {
            var b = new Browser();
            // Stock 0 on the product itself is refused.
            b.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + AddProduct(40, 0) + "&Standard=");
            Assert.Contains("该商品库存不足", b.Html);
            string number = AddProduct(40, 10);
            // Here the product has stock but standard 2 has none, and it is refused as well. The
            // same browser keeps the same visitor, who ends with no open lines.
            Execute("insert into SSF_ProStandardValue (ProId, StandardValueId, Stock, SNember, BPrice, SPrice, OWeight, MPList) values (@p, N'2', 0, N'', 40, 40, 0.30, N'')",
                    "@p", ProductId(number));
            b.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + number + "&Standard=2,");
            Assert.Contains("该商品库存不足", b.Html);
            Assert.Equal(0, OpenLines(VisitorId(b)).Rows.Count);
        }

        [Fact]
        public void AComboGoesIntoTheCartAtItsOwnPrice()
        {
            string main = AddProduct(40, 10), other = AddProduct(30, 10);
            // The combo partner and a price of 25 are stored on the main product's row.
            Execute("update SSF_Product set DPNumber = @o, DPPrice = N'25' where Number = @n", "@o", other, "@n", main);
            var b = new Browser();
            // Number is empty and DPNumber lists both products. The line gets 65, which is the
            // main product's 40.00 plus the stored 25, not the 20 passed in the query.
            b.Get("/HTMLModel/cred/addshopcart.aspx?Number=&Standard=&DPNumber=" + main + "," + other + "&DPPrice=20");
            DataTable lines = OpenLines(VisitorId(b));
            Assert.Single(lines.Rows);
            Assert.Equal(main + "," + other, lines.Rows[0]["ProNumber"]);
            Assert.Equal(65m, lines.Rows[0]["UnitPrice"]);
        }

        // ---- The cart ----

        [Fact]
        public void TheCartChangesQuantitiesWithinTheStockRemovesALineAndSaysWhenItIsEmpty()
        {
            int level = AddLevel();
            string userId = AddMember(level);
            var b = Member(userId);
            // Opening the cart page with Number adds the product, with stock 3 at the level price
            // of 36.00.
            b.Get("/Pattern_1/Shop/ShopCart.aspx?Number=" + AddProduct(45, 3, level, 36) + "&Standard=");
            Assert.Equal("36.00", Span(b.Html, "ProPrice"));

            // ctl00 is the first repeater row. btnUp adds one: 2 × 36 = 72.00.
            b.PostBack(null, "__EVENTTARGET", "Repeater1$ctl00$btnUp");
            Assert.Equal("72.00", Span(b.Html, "ProPrice"));
            Assert.Equal(2, OpenLines(userId).Rows[0]["ProCount"]);

            // Asking for 4 against a stock of 3 is refused and the quantity stays at 2. Asking for
            // 3 is then accepted: 3 × 36 = 108.00.
            b.PostBack(null, "__EVENTTARGET", "Repeater1$ctl00$btnUpdate", "Repeater1$ctl00$TextBox1", "4");
            Assert.Contains("该商品库存不足", b.Html);
            Assert.Equal(2, OpenLines(userId).Rows[0]["ProCount"]);

            b.PostBack(null, "__EVENTTARGET", "Repeater1$ctl00$btnUpdate", "Repeater1$ctl00$TextBox1", "3");
            Assert.Equal("108.00", Span(b.Html, "ProPrice"));
            Assert.Equal(108m, OpenLines(userId).Rows[0]["TotalPrice"]);

            // Deleting the only line empties the cart, and the page shows its empty message.
            b.PostBack(null, "__EVENTTARGET", "Repeater1$ctl00$btnDel");
            Assert.Equal(0, OpenLines(userId).Rows.Count);
            Assert.Contains("您的购物车中还没有商品", b.Html);
        }

        // ---- Confirming the order ----

        [Fact]
        public void AnOrderToASavedAddressIsWrittenWithItsLinesAndShown()
        {
            int level = AddLevel();
            string userId = AddMember(level);
            var b = Member(userId);
            int address = AddAddress(userId);
            string number = AddProduct(40, 10);
            b.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + number + "&Standard=");
            b.Get("/Pattern_1/Shop/MakeSure.aspx");
            Assert.Contains("深圳市南山区海岸路8号", b.Html);
            b.PostBack(null, "__EVENTTARGET", "RadioButtonList1", "RadioButtonList1", address.ToString(), "RadioButton1", "");
            // Goods of 40.00 plus 8.00 express for the chosen address give 48.00.
            Assert.Equal("48.00", Span(b.Html, "lblPayment"));
            // Pay type 4 is the cash-on-delivery choice that the confirmation and order pages then
            // show. Introduction carries the buyer's note to the order row.
            b.PostBack("Button2", "rblPayType", "4", "Introduction", "请下午送货");

            string formId = Regex.Match(b.Url, "OrderOk.aspx\\?.*OrderId=(\\d+)").Groups[1].Value;
            Assert.NotEqual("", formId);
            Assert.Equal(formId, Span(b.Html, "OrderId"));
            Assert.Equal("48.00", Span(b.Html, "TotalPrice"));
            Assert.Contains("货到付款", b.Html);
            // The test posts neither PostType nor ReTime, so the values 1 and 3 checked below come
            // from the form's defaults.
            DataRow order = Order(formId);
            Assert.Equal(userId, order["UserId"]);
            Assert.Equal(4, order["PayType"]);
            Assert.Equal(1, order["PostType"]);
            Assert.Equal(40m, order["ProPrice"]);
            Assert.Equal(8m, order["PostPrice"]);
            Assert.Equal(48m, order["Price"]);
            Assert.Equal("王五", order["GatherName"]);
            Assert.Equal("深圳市南山区海岸路8号", order["Address"]);
            Assert.Equal("440305", order["AreaId"]);
            Assert.Equal(3, order["ReTime"]);
            Assert.Equal("请下午送货", order["Introduction"]);
            Assert.Equal(0, order["ZFState"]);
            // The cart line moves to the order, now carrying the form id and State 1, and no open
            // lines are left. A purchase record and an operator log row are written as well.
            DataTable lines = Rows("select * from SSF_ShopCart where OderFormId = @f", "@f", formId);
            Assert.Single(lines.Rows);
            Assert.Equal(number, lines.Rows[0]["ProNumber"]);
            Assert.Equal(1, lines.Rows[0]["State"]);
            Assert.Equal(0, OpenLines(userId).Rows.Count);
            Assert.NotNull(Row("select * from SSF_BuyRecord where UserId = @u and ProId = @p", "@u", userId, "@p", ProductId(number)));
            Assert.NotNull(Row("select * from SSF_OrderOperator where OrderId = @f and OperatorCount = N'买家下单成功'", "@f", formId));

            // The order page shows the unpaid status, total, pay type and address in numbered
            // labels, and links each product back to its page by id.
            b.Get("/Pattern_1/Shop/OrderFormShow.aspx?FormId=" + formId);
            Assert.Equal("未处理", Span(b.Html, "Label2"));
            Assert.Equal("48.00", Span(b.Html, "Label3"));
            Assert.Equal("货到付款", Span(b.Html, "Label4"));
            Assert.Equal("深圳市南山区海岸路8号", Span(b.Html, "Label14"));
            Assert.Contains("/Pattern_1/Product/Product.aspx?proId=" + ProductId(number), b.Html);
        }

        [Fact]
        public void AVisitorOrdersToATypedAddressWithTheFeeOfTheChosenPostType()
        {
            var b = new Browser();
            b.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + AddProduct(40, 10) + "&Standard=");
            b.Get("/Pattern_1/Shop/MakeSure.aspx");
            // Province, City and Area are chained lists. Each choice is its own postback, so the
            // next list is filled before it is posted.
            b.PostBack(null, "__EVENTTARGET", "Province", "Province", "440000");
            b.PostBack(null, "__EVENTTARGET", "City", "City", "440300");
            b.PostBack(null, "__EVENTTARGET", "Area", "Area", "440305");
            // Post type 2 costs 20.00, so 40.00 + 20.00 = 60.00.
            b.PostBack(null, "__EVENTTARGET", "PostType", "PostType", "2");
            Assert.Equal("60.00", Span(b.Html, "lblPayment"));
            // A visitor has no saved address, so the receiver's name, phone, zip and street are
            // typed into the form, along with delivery time 1 and pay type 1.
            b.PostBack("Button2", "AddressTxt", "南山大道100号", "TrueName", "赵六", "Phone", "13700000000", "Yb", "518001",
                       "rblReTime", "1", "rblPayType", "1");

            string formId = Regex.Match(b.Url, "OrderId=(\\d+)").Groups[1].Value;
            DataRow order = Order(formId);
            // The visitor's order is stored under the NoLogin id.
            Assert.Equal(VisitorId(b), order["UserId"]);
            Assert.Equal(2, order["PostType"]);
            Assert.Equal(20m, order["PostPrice"]);
            Assert.Equal(60m, order["Price"]);
            Assert.Equal("赵六", order["GatherName"]);
            Assert.Equal("13700000000", order["Mobile"]);
            Assert.Equal("440000", order["ProvinsId"]);
            Assert.Equal(1, order["ReTime"]);
            Assert.Equal(1, order["PayType"]);
            // Pay type 1 puts a link to the Alipay request page on the confirmation page, carrying
            // the total and the form id. The & separator appears HTML-encoded in the markup.
            Assert.Contains("/PayOnline/Alipay/Gateway/alipayto.aspx?Price=60.00&amp;out_trade_no=" + formId, b.Html);
        }

        [Fact]
        public void TheCheckoutRefusesAnEmptyCartAndAnIncompleteAddress()
        {
            var b = new Browser();
            // A fresh visitor with an empty cart gets the checkout's refusal message.
            b.Get("/Pattern_1/Shop/MakeSure.aspx");
            Assert.Contains("您的购物车内没有商品！不能下订单！", b.Html);

            string userId = AddMember(AddLevel());
            b = Member(userId);
            b.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + AddProduct(40, 10) + "&Standard=");
            b.Get("/Pattern_1/Shop/MakeSure.aspx");
            b.PostBack(null, "__EVENTTARGET", "Province", "Province", "440000");
            // Only the province is chosen and the street is empty. Confirming is refused, no order
            // row is written, and the cart line stays open.
            b.PostBack("Button2", "AddressTxt", "", "rblPayType", "4");
            Assert.Contains("您的订单地址电话等没填写完整", b.Html);
            Assert.Null(Row("select * from SSF_OrderForm where UserId = @u", "@u", userId));
            Assert.Equal(1, OpenLines(userId).Rows.Count);
        }

        [Fact]
        public void ACouponTakesItsMoneyOffTheOrderOnceOnly()
        {
            string name = Unique("C"), account = Unique("A");
            // The coupon is valid from yesterday for 30 days, applies to orders of at least 30.00
            // (LowestMoney), takes 10.00 off (ReplaceMoney), and is not reusable (IsRepeatUse 0).
            Execute("insert into SSF_Coupon (CouponName, CouPic, CouMode, CouType, BegDate, EndDate, IsRepeatUse, CouponCount, LowestMoney, ReplaceMoney, AddDate) " +
                    "values (@n, N'', 1, 1, dateadd(day, -1, getdate()), dateadd(day, 30, getdate()), 0, 1, 30, 10, getdate())", "@n", name);
            // A single card of that coupon, issued (IsOut 1) and unused, opened by its account and
            // password.
            Execute("insert into SSF_CouponList (CouponId, Account, Password, IsUse, IsOut, OutMode, OutDJ) values (@c, @a, N'123', 0, 1, 1, N'')",
                    "@c", Row("select Id from SSF_Coupon where CouponName = @n", "@n", name)["Id"], "@a", account);
            string userId = AddMember(AddLevel());
            var b = Member(userId);
            int address = AddAddress(userId);
            // Two orders use the same card. The first takes the discount; the second stops right
            // after trying the card again, before confirming.
            for (int order = 0; order < 2; order++)
            {
                b.Get("/HTMLModel/cred/addshopcart.aspx?Number=" + AddProduct(40, 10) + "&Standard=");
                b.Get("/Pattern_1/Shop/MakeSure.aspx");
                b.PostBack(null, "__EVENTTARGET", "RadioButtonList1", "RadioButtonList1", address.ToString(), "RadioButton1", "");
                // CheckBox1 turns the discount choices on, RadioButton3 picks the coupon among
                // them, and UserCoupon applies the card. Each is a separate postback, in this
                // order.
                b.PostBack(null, "__EVENTTARGET", "CheckBox1", "CheckBox1", "on");
                b.PostBack(null, "__EVENTTARGET", "RadioButton3", "coupon", "RadioButton3");
                b.PostBack("UserCoupon", "TextBox1", account, "TextBox2", "123");
                if (order == 1) break;
                Assert.Contains("优惠券使用成功", b.Html);
                // 48.00 less 10.00 is 38.00. The order then stores 10 as JMoney and '2' as YHType,
                // and the card is marked used.
                Assert.Equal("38.00", Span(b.Html, "lblPayment"));
                b.PostBack("Button2", "rblPayType", "4");
                DataRow placed = Order(Regex.Match(b.Url, "OrderId=(\\d+)").Groups[1].Value);
                Assert.Equal(38m, placed["Price"]);
                Assert.Equal(10m, placed["JMoney"]);
                Assert.Equal("2", placed["YHType"]);
                Assert.Equal(1, Row("select IsUse from SSF_CouponList where Account = @a", "@a", account)["IsUse"]);
            }
            // The second try is refused as a repeat, and the payment stays at the full 48.00.
            Assert.Contains("您的优惠劵不能重复使用", b.Html);
            Assert.Equal("48.00", Span(b.Html, "lblPayment"));
        }

        [Fact]
        public void PayingFromTheBalanceRecordsThePaymentOnceAndAnOnlineOrderSpendsNothing()
        {
            string userId = AddMember(AddLevel());
            Execute("update SSF_Member set MyCount = 500 where UserId = @u", "@u", userId);
            // With a balance of 500 covering 48.00, pay type 7 pays at once when the order is
            // placed. This leaves one payment record and one finance entry.
            string formId = PlaceOrder(Member(userId), userId, "7");
            Assert.Equal(1, Paid(formId));
            Assert.Equal(1, Convert.ToInt32(Row("select count(*) as n from SSF_PayOnline where FormId = @f", "@f", formId)["n"]));
            Assert.Equal(1, Convert.ToInt32(Row("select count(*) as n from SSF_Financing where UserId = @u", "@u", userId)["n"]));

            string other = AddMember(AddLevel());
            // An order paid online with type 1 leaves no finance entry for its member.
            PlaceOrder(Member(other), other, "1");
            Assert.Equal(0, Convert.ToInt32(Row("select count(*) as n from SSF_Financing where UserId = @u", "@u", other)["n"]));
        }

        // ---- Paying online ----

        [Fact]
        public void AlipayGetsTheOrderAndOnlyASignedPaidAnswerMarksItPaid()
        {
            string userId = AddMember(AddLevel());
            var b = Member(userId);
            string formId = PlaceOrder(b, userId, "1");
            // The pay link is read from the confirmation page and HTML-decoded, so it can be
            // requested as is.
            string link = HttpUtility.HtmlDecode(Regex.Match(b.Html, "id=\"HyperLink1\" href=\"([^\"]*)\"").Groups[1].Value);
            Assert.Equal("/PayOnline/Alipay/Gateway/alipayto.aspx?Price=48.00&out_trade_no=" + formId, link);
            b.Get(link);
            // The Alipay page answers with a form whose action is the gateway and whose fields
            // carry the order number and total.
            b.PostBack("BtnAlipay");
            var gateway = Browser.FormFields(b.Html);
            Assert.Contains("action=\"https://mapi.alipay.com/gateway.do\"", b.Html);
            Assert.Equal(formId, gateway["out_trade_no"]);
            Assert.Equal("48.00", gateway["total_fee"]);

            string returnPage = "/PayOnline/Alipay/Dualfun/return_url.aspx?";
            // Ordinal ordering keeps the keys sorted the same way in both the query and the signed
            // string.
            var answer = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "notify_id", "n" + formId }, { "out_trade_no", formId }, { "total_fee", "48.00" }, { "trade_no", "T" + formId }, { "trade_status", "TRADE_FINISHED" }
            };
            // An invented sign is rejected, and the order stays unpaid.
            b.Get(returnPage + Query(answer) + "&sign=0123&sign_type=MD5");
            Assert.Equal("验证失败", Span(b.Html, "lbVerify"));
            Assert.Equal(0, Paid(formId));

            // The sign is the MD5 of key=value pairs with raw values, joined by & in sorted key
            // order, followed directly by the pay key, in lower-case hex. It is a lambda, so it is
            // recomputed after each change to the answer.
            Func<string> sign = () => Md5(string.Join("&", answer.Select(v => v.Key + "=" + v.Value)) + PayKey(1)).ToLowerInvariant();
            // A correctly signed answer whose status is not finished leaves the order unpaid.
            answer["trade_status"] = "WAIT_BUYER_PAY";
            b.Get(returnPage + Query(answer) + "&sign=" + sign() + "&sign_type=MD5");
            Assert.Contains("trade_status=WAIT_BUYER_PAY", b.Html);
            Assert.Equal(0, Paid(formId));

            answer["trade_status"] = "TRADE_FINISHED";
            // A signed finished answer marks the order paid, sets its State to 1, and sets PayOk
            // on its payment record.
            b.Get(returnPage + Query(answer) + "&sign=" + sign() + "&sign_type=MD5");
            Assert.Contains("支付成功! 订单号：" + formId, b.Html);
            Assert.Equal(1, Paid(formId));
            Assert.Equal(1, Order(formId)["State"]);
            Assert.Equal(1, Row("select PayOk from SSF_PayOnline where FormId = @f", "@f", formId)["PayOk"]);
        }

        [Fact]
        public void ThePayPagesAskForTheOrdersTotalWhenItChangedAfterTheLinkWasMade()
        {
            string userId = AddMember(AddLevel());
            var b = Member(userId);
            string formId = PlaceOrder(b, userId, "1");
            string link = HttpUtility.HtmlDecode(Regex.Match(b.Html, "id=\"HyperLink1\" href=\"([^\"]*)\"").Groups[1].Value);
            // The total is lowered from 48.00 to 40.00 after the link was made. The Alipay page,
            // its gateway form, and the ChinaBank send page given 48.00 all use the 40.00 the
            // order now holds.
            Execute("update SSF_OrderForm set Price = 40.00 where FormId = @f", "@f", formId);
            b.Get(link);
            Assert.Equal("40.00", Span(b.Html, "TxtTotal_fee"));
            b.PostBack("BtnAlipay");
            Assert.Equal("40.00", Browser.FormFields(b.Html)["total_fee"]);
            b.Get("/PayOnline/ChinaBank/Send.aspx?v_amount=48.00&v_oid=" + formId);
            Assert.Equal("40.00", Browser.FormFields(b.Html)["v_amount"]);
        }

        [Fact]
        public void TenpayGetsTheOrderAndOnlyASignedPaidAnswerMarksItPaid()
        {
            string userId = AddMember(AddLevel());
            var b = Member(userId);
            string formId = PlaceOrder(b, userId, "2");
            string link = HttpUtility.HtmlDecode(Regex.Match(b.Html, "id=\"HyperLink1\" href=\"([^\"]*)\"").Groups[1].Value);
            Assert.Equal("/PayOnline/tenpayApp/Default.aspx?orderAmount=48.00&orderForm=" + formId, link);
            // The Tenpay page answers with a redirect. Auto-redirect is turned off so the Location
            // header can be read instead of followed.
            var request = (HttpWebRequest)WebRequest.Create(Browser.Site + link);
            request.AllowAutoRedirect = false;
            string location;
            using (var response = (HttpWebResponse)request.GetResponse()) location = response.Headers["Location"];
            Assert.StartsWith("https://www.tenpay.com/cgi-bin/v1.0/pay_gate.cgi?", location);
            Assert.Contains("sp_billno=" + formId + "&", location);
            // The total goes over as 4800, which is 48.00 × 100.
            Assert.Contains("total_fee=4800&", location);

            string returnPage = "/PayOnline/tenpayApp/return_url.aspx?";
            var answer = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "cmdno", "1" }, { "pay_result", "1" }, { "sp_billno", formId }, { "total_fee", "4800" }, { "transaction_id", "T" + formId }
            };
            // Each sorted key=value pair is followed by &, then key= and the pay key are appended.
            // The MD5 stays upper-case.
            Func<string> sign = () => Md5(string.Concat(answer.Select(v => v.Key + "=" + v.Value + "&")) + "key=" + PayKey(2));
            // A correctly signed answer with pay_result 1 is reported as failed and leaves the
            // order unpaid. pay_result 0 is the value this page treats as paid.
            b.Get(returnPage + Query(answer) + "&sign=" + sign());
            Assert.Contains("支付失败", b.Html);
            Assert.Equal(0, Paid(formId));

            answer["pay_result"] = "0";
            // With pay_result 0 but a bad sign, the page reports a signature failure.
            b.Get(returnPage + Query(answer) + "&sign=0123");
            Assert.Contains("认证签名失败", b.Html);
            Assert.Equal(0, Paid(formId));

            b.Get(returnPage + Query(answer) + "&sign=" + sign());
            Assert.Contains("支付成功!订单号：" + formId, b.Html);
            Assert.Equal(1, Paid(formId));
            Assert.Equal(1, Row("select PayOk from SSF_PayOnline where FormId = @f", "@f", formId)["PayOk"]);
        }

        [Fact]
        public void TheChinaBankAnswerMarksAnOrderPaidOnlyWhenItsDigestMatches()
        {
            string userId = AddMember(AddLevel());
            var b = Member(userId);
            string formId = PlaceOrder(b, userId, "4");
            // The status is 20, the amount 48.00 and the currency CNY. Only the digest at the end
            // changes between the two requests.
            string page = "/PayOnline/ChinaBank/Recelive.aspx?v_oid=" + formId + "&v_pstatus=20&v_amount=48.00&v_moneytype=CNY&v_md5str=";
            b.Get(page + "0123");
            Assert.Contains("校验失败，数据可疑", b.Html);
            Assert.Equal(0, Paid(formId));

            // The digest is the upper-case MD5 of the order id, status, amount and currency
            // concatenated, with the key of pay type 6 appended.
            b.Get(page + Md5(formId + "20" + "48.00" + "CNY" + PayKey(6)));
            Assert.Contains("支付成功!订单号：" + formId, b.Html);
            Assert.Equal(1, Paid(formId));
        }
    }
}
