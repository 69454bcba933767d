/*
 * Each test seeds the rows it needs with SQL through Execute or AddMember, gives them names from
 * Unique, drives one back-office page through a Browser from Admin() by loading it and posting its
 * form (Click, Link, PostBack, Upload), and then reads the outcome back from the database with
 * Scalar or Row, or from the returned HTML. The order tests use AdminOrdersTests' helpers to place
 * an order and press its list buttons, so they depend on what that class seeds. Membership of the
 * "stack" collection makes xUnit run these tests one at a time with the other classes that share
 * the same site and database.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// Back-office jobs that gave a wrong result, each run from its page as the seeded
    /// administrator behind the licence check (the Admin cookie, a Referer). Orders are placed as AdminOrdersTests
    /// places them.
    /// </summary>
    [Collection("stack")]
    public class AdminSlipsTests
    {
        /// <summary>
        /// Writes an activated member (Pass 1) with the given points and an empty password straight
        /// into SSF_Member, then finds its Id by UserId, so the user name passed in has to be one
        /// no other row has.
        /// </summary>
        static int AddMember(string user, long jf)
        {
            // Province 440000 puts every member made here into the count that
            // MemberAreaGivesSharesToTwoDecimals recomputes.
            Execute("insert into SSF_Member (UserId, PassWord, Email, Province, City, Area, IsActivation, JF, Pass, RegDate) " +
                "values (@u, '', @e, '440000', '0', '0', '1', @j, 1, getdate())", "@u", user, "@e", user + "@example.test", "@j", jf);
            return Convert.ToInt32(Scalar("select Id from SSF_Member where UserId = @u", new SqlParameter("@u", user)));
        }

        [Fact]
        public void MemberEditClosesAMember()
        {
            // AddMember stores Pass as 1, so a 0 read back afterwards can only come from the
            // page's save.
            int id = AddMember(Unique("close"), 0);
            var b = Admin();
            b.Get("/Admin/alvedor/Member/MemberEdit.aspx?id=" + id);
            // LinkButton2 is pressed before ImageButton1 saves, and the result is read from
            // SSF_Member rather than trusted from the page.
            Link(b, "LinkButton2");
            Click(b, "ImageButton1");
            Assert.Equal(0, Scalar("select Pass from SSF_Member where Id = @i", new SqlParameter("@i", id)));
        }

        [Fact]
        public void MemberShowGivesTheLevelThePointsReach()
        {
            string level = Unique("lv");
            // A threshold over a billion lies far above the levels the other tests add (800, 900),
            // and the random part makes a level with the same threshold from an earlier run
            // unlikely; the member then gets exactly these points, so points equal to the
            // threshold must count as reaching it.
            long jf = 1000000000L + new Random().Next(1000000);
            Execute("insert into SSF_MemberDJ (DJName, DJPic, DJOrderId, DJJF, Discount, IsTS) values (@n, '', 9, @j, 10, 0)", "@n", level, "@j", jf);
            int id = AddMember(Unique("show"), jf);
            string html = Admin().Get("/Admin/alvedor/Member/MemberShow.aspx?id=" + id);
            Assert.Contains("<span id=\"lblDJ\">" + level + "</span>", html);
        }

        [Fact]
        public void MemberAreaGivesSharesToTwoDecimals()
        {
            // Both counts are read just before the page is asked, so the expected share matches
            // the members the page sees.
            int all = Convert.ToInt32(Scalar("select count(*) from SSF_Member")), inProvince = Convert.ToInt32(Scalar("select count(*) from SSF_Member where Province = '440000'"));
            // AwayFromZero turns a share of 2.345 into 2.35 where the default even rounding gives
            // 2.34; for 3 of 8 members the share is 37.5, printed below as 37.50%.
            decimal share = Math.Round(inProvince * 100m / all, 2, MidpointRounding.AwayFromZero);
            string html = Admin().Get("/Admin/alvedor/Member/MemberArea.aspx?pageIndex=1");
            // The leading "</div>" ties the percentage to the start of its cell, so a number that
            // merely ends the same way does not match.
            Assert.Contains("</div>" + share.ToString("0.00") + "%", html);
        }

        [Fact]
        public void BulkEditWithACategoryAndABrandChangesOnlyTheProductsOfBoth()
        {
            string tag = Unique("Bulk");
            // Three products share the tag: one in category 1 and brand 1, one only in category 1,
            // one only in brand 1; Number is given the name too.
            foreach (var p in new[] { new[] { "Both", "1", "1" }, new[] { "Class", "1", "2" }, new[] { "Brand", "2", "1" } })
                Execute("insert into SSF_Product (ProName, Number, ClassId, BrandId) values (@n, @n, @c, @b)", "@n", tag + p[0], "@c", p[1], "@b", p[2]);
            var b = Admin();
            b.Get("/Admin/alvedor/Product/ProAllEdit.aspx");
            // The filter is category 1 and brand 1, and the name text tag is replaced by tag +
            // "x"; only the Both product meets both conditions.
            b.PostBack("Button1", "DropDownList1", "1", "DropDownList2", "1", "titile", tag, "titile1", tag + "x");
            // Exactly one name may start with tag + "x"; a filter that used just one of the two
            // lists would rename two products.
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from SSF_Product where ProName like @t", new SqlParameter("@t", tag + "x%"))));
            Assert.NotNull(Row("select * from SSF_Product where ProName = @n", new SqlParameter("@n", tag + "xBoth")));
        }

        [Fact]
        public void BatchUploadOfATaobaoSheetPutsItsProductsInTheChosenCategory()
        {
            string name = Unique("Taobao");
            var b = Admin();
            b.Get("/Admin/alvedor/Product/BatchUpload.aspx");
            // The sheet is tab separated despite the .csv name: a header row and one product with
            // category 0, price 12.5, quantity 3 and the name as its code.
            byte[] csv = Encoding.UTF8.GetBytes("宝贝名称\t宝贝类目\t宝贝价格\t宝贝数量\t商家编码\n" + name + "\t0\t12.5\t3\t" + name);
            // ddlUpload 2 picks this sheet format (1 is the own-products format used below),
            // DropDownList1 2 the target category; imbSure.x and imbSure.y are the click
            // coordinates a browser posts for an image button.
            Upload(b, "FileUpload", "tb.csv", csv, "ddlUpload", "2", "DropDownList1", "2", "imbSure.x", "3", "imbSure.y", "4");
            Assert.Contains("上传成功1个", b.Html);
            // ClassId 2 shows the chosen category replaced the sheet's 0.
            Assert.Equal(2, Row("select ClassId from SSF_Product where ProName = @n", new SqlParameter("@n", name))["ClassId"]);
        }

        [Fact]
        public void OrderEditSavedUnchangedKeepsThePriceAfterPromotionAndCoupon()
        {
            string formId = AdminOrdersTests.Order(Unique("u"));
            // 198.00 goods - 5.00 promotion - 2.00 coupon + 10.00 postage.
            Execute("update SSF_OrderForm set YHMoney = 5, JMoney = 2, Price = 201 where FormId = @f", "@f", formId);
            var b = Admin();
            b.Get("/Admin/alvedor/Order/OrderEdit.aspx?Id=" + formId);
            // The form is saved untouched; a total that dropped the promotion, the coupon or both
            // would come back as 203.00, 206.00 or 208.00 instead of 201.00.
            Click(b, "ibupdate");
            Assert.Equal(201.00m, Row("select Price from SSF_OrderForm where FormId = @f", new SqlParameter("@f", formId))["Price"]);
        }

        [Fact]
        public void ShippingAnOrderKeepsTheProductsStandards()
        {
            string user = Unique("u");
            string formId = AdminOrdersTests.Order(user, zf: 1);
            var b = Admin();
            // The list is narrowed to this user's orders so the new order's row is on page 1,
            // where Control can find its lbOp button.
            b.Get("/Admin/alvedor/Order/OrderList.aspx?pageIndex=1&pageCondition=" + AdminOrdersTests.Condition(user));
            AdminOrdersTests.Press(b, AdminOrdersTests.Control(b.Html, formId, "lbOp"));
            Assert.Equal(1, Row("select FHState from SSF_OrderForm where FormId = @f", new SqlParameter("@f", formId))["FHState"]);
            Assert.Equal("1", Scalar("select StandardValueId from SSF_ProStandardValue where Id = 1"));
        }

        [Fact]
        public void ACourierSlipWithoutABackgroundPrints()
        {
            string formId = AdminOrdersTests.Order(Unique("u"));
            string template = Unique("slip");
            var b = Admin();
            b.Get("/Admin/alvedor/Order/OrderComTempleteAdd.aspx");
            // HiddenField3 is left empty, so the template has no background; HiddenField2 holds
            // the layout with one field placeholder.
            b.PostBack("btnSaveThisPage", "TextBox1", template, "HiddenField2", "<div>收货人-姓名</div>", "HiddenField3", "");
            object hid = Row("select Id from SSF_OrderComTemplete where CompernyName = @n", new SqlParameter("@n", template))["Id"];
            object fid = Row("select Id from SSF_OrderForm where FormId = @f", new SqlParameter("@f", formId))["Id"];
            // print.aspx takes the order's row Id (Fid), its FormId (HFid) and the template's Id
            // (Hid).
            b.Get("/Admin/alvedor/Order/print.aspx?Fid=" + fid + "&FTid=1&Hid=" + hid + "&HFid=" + formId);
            Assert.Equal(200, b.Status);
            // The placeholder becomes an option whose text is the consignee name
            // AdminOrdersTests.Order stores.
            Assert.Contains("<option value=\"收货人-姓名\">张三</option>", b.Html);
        }

        [Fact]
        public void TheSiteKeepsServingAfterAnUploadOfOwnProducts()
        {
            // Type 1 reads the sheet through OLE DB, which Mono lacks: the page reports a failure, and the
            // connection's finalizer throws once the server collects it, which a large post next makes it do.
            var b = Admin();
            b.Get("/Admin/alvedor/Product/BatchUpload.aspx");
            Upload(b, "FileUpload", "own.csv", Encoding.UTF8.GetBytes("ProName,Number\nx,y\n"), "ddlUpload", "1", "imbSure.x", "3", "imbSure.y", "4");
            Assert.Contains("上传失败", b.Html);
            // 8 << 20 is 8,388,608 zero bytes, posted with no other fields.
            Upload(b, "FileUpload", "big.xls", new byte[8 << 20]);
            // A fresh request answering 200 shows the server process is still up after the
            // collection.
            b.Get("/Admin/alvedor/Product/BatchUpload.aspx");
            Assert.Equal(200, b.Status);
        }
    }
}
