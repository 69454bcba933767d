/*
 * Drives the back-office catalogue pages as the administrator and checks each result in two
 * places. The first is the page HTML, mostly the hfMessage hidden field holding a status image and
 * the list page to return to. The second is the database rows, read back with SQL through DBHelper
 * and Row. The private helpers create pictures, categories, brands and products through the same
 * forms the tests exercise, and find the new rows again by the Unique names given to them. All
 * tests share one database in the xUnit collection "stack", so they do not run in parallel with
 * each other. The one test that changes every price restores the old prices afterwards.
 */
using System;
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
    /// The back-office pages under /Admin/alvedor/Product/ and /Admin/alvedor/LogicFiles/
    /// for products, categories, product kinds and brands, used as the seeded administrator behind the licence check
    /// (the Admin cookie as the login sets it, a Referer). The lists load their rows with pageIndex, as the frame's
    /// script asks for them; the hidden fields the form's script fills are posted as it fills them.
    /// </summary>
    [Collection("stack")]
    public class AdminCatalogueTests
    {
        /// <summary>
        /// The product, category, brand and kind pages all live under this path; the upload and
        /// fragment pages live under /Admin/alvedor/LogicFiles/.
        /// </summary>
        const string Dir = "/Admin/alvedor/Product/";

        /// <summary>Uploads a picture through the file upload page as the product form's frame does; gives the paths it hands back.</summary>
        static string[] UploadPicture(string type)
        {
            var b = Admin();
            // The query names the product form's hidden fields hidImages and hidMainImages, which
            // the upload page is told to fill.
            b.Get("/Admin/alvedor/LogicFiles/MyFileUpload.aspx?type=" + type + "&frmObj=hidImages&ardObj=hidImages&BighidId=hidMainImages&wt=0&ht=0");
            Upload(b, "fileUp", "p.gif", Gif, "btnOK", "上传");
            // The reply calls CheckUF with two quoted arguments, and the regex captures both of
            // them. Callers use the first as the stored path, and a failed match prints the page
            // HTML in the assertion.
            Match m = Regex.Match(b.Html, "CheckUF\\('([^']*)','([^']*)'");
            Assert.True(m.Success, b.Html);
            return new[] { m.Groups[1].Value, m.Groups[2].Value };
        }

        static int AddCategory(string name, int parent = 0)
        {
            var b = Admin();
            b.Get(Dir + "ClassAdd.aspx");
            // ddlClass carries the parent, and 0 leaves Begl at 0, which the category edit test
            // relies on.
            Click(b, "ImageButton1", "ClassName", name, "ddlClass", parent.ToString());
            // The new Id is read back from SSF_ProClass by the category's name.
            return (int)Row("select Id from SSF_ProClass where ClassName=@n", new SqlParameter("@n", name))["Id"];
        }

        static int AddBrand(string name)
        {
            var b = Admin();
            b.Get(Dir + "BrandAdd.aspx");
            Click(b, "imgAdd", "txtTitle", name);
            return (int)Row("select Id from SSF_Brand where BrandName=@n", new SqlParameter("@n", name))["Id"];
        }

        /// <summary>Adds a product through the product form with the given fields; gives its row.</summary>
        static DataRow AddProduct(string name, int classId, params string[] nameValues)
        {
            var b = Admin();
            b.Get(Dir + "ProAdd.aspx");
            // The base fields come first and nameValues after, so callers can post MainPrice or
            // MartPrice again. The product test posts 99.5 after the base 10 and expects 99.5 to
            // be saved.
            b.PostBack("btnList", new[] { "ddlClass", classId.ToString(), "ProName", name, "MainPrice", "10", "MartPrice", "12" }.Concat(nameValues).ToArray());
            Assert.StartsWith("images/success.gif,ProList.aspx", Hidden(b.Html, "hfMessage"));
            return Row("select * from SSF_Product where ProName=@n", new SqlParameter("@n", name));
        }

        // ---------------------------------------------------------------- brands

        [Fact]
        public void BrandAddShowsInTheListAndForTheStorefront()
        {
            string name = Unique("Brand");
            var b = Admin();
            b.Get(Dir + "BrandAdd.aspx");
            // The uploaded path is posted as hidBGPic and is expected back in the brand's Logo
            // column.
            string logo = UploadPicture("LogoPic")[0];
            Click(b, "imgAdd", "txtTitle", name, "OutLink", "About it", "hidBGPic", logo);
            Assert.Equal("images/success.gif,BrandList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_Brand where BrandName=@n", new SqlParameter("@n", name));
            Assert.Equal("About it", row["Introduction"]);
            Assert.Equal(logo, row["Logo"]);
            Assert.Contains(name, b.Get(Dir + "BrandList.aspx?pageIndex=1"));
        }

        [Fact]
        public void BrandEditSavesTheFormAndKeepsTheLogoWhenNoneIsUploaded()
        {
            int id = AddBrand(Unique("Brand"));
            // The Logo is set straight in the database so the edit has a logo to keep, since no
            // hidBGPic is posted.
            DBHelper.ExecuteCommand("update SSF_Brand set Logo='/Files/Logo/old.gif' where Id=" + id);
            string name = Unique("Renamed");
            var b = Admin();
            b.Get(Dir + "BrandEdit.aspx?Id=" + id);
            Click(b, "imgAdd", "txtTitle", name, "OrderId", "77");
            Assert.Equal("images/success.gif,BrandList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_Brand where Id=" + id);
            Assert.Equal(name, row["BrandName"]);
            Assert.Equal(77, row["OrderId"]);
            Assert.Equal("/Files/Logo/old.gif", row["Logo"]);
        }

        [Fact]
        public void BrandAddWithAnEmptyOrderIsRefused()
        {
            string name = Unique("Brand");
            var b = Admin();
            b.Get(Dir + "BrandAdd.aspx");
            Click(b, "imgAdd", "txtTitle", name, "OrderId", "");
            // An empty OrderId makes the page answer 500, and no brand row is written.
            Assert.Equal(500, b.Status);
            Assert.Null(Row("select * from SSF_Brand where BrandName=@n", new SqlParameter("@n", name)));
        }

        // ---------------------------------------------------------------- categories

        [Fact]
        public void CategoryAddUnderAParentShowsInTheList()
        {
            int parent = AddCategory(Unique("Parent"));
            string name = Unique("Child");
            var b = Admin();
            b.Get(Dir + "ClassAdd.aspx?id=" + parent);
            // The id in the query preselects the parent in ddlClass, so the click posts it without
            // naming ddlClass; Begl then holds the parent's Id.
            Assert.Matches("<option selected=\"selected\" value=\"" + parent + "\">", b.Html);
            Click(b, "ImageButton1", "ClassName", name, "Keyword", "kw");
            Assert.Equal("images/success.gif,ClassList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_ProClass where ClassName=@n", new SqlParameter("@n", name));
            Assert.Equal(parent, row["Begl"]);
            Assert.Equal("kw", row["Keyword"]);
            // The list links each category to its edit page, with i=2 and its id, followed by its
            // name.
            Assert.Contains("ClassEdit.aspx?i=2&id=" + row["Id"] + "'>" + name, b.Get(Dir + "ClassList.aspx?pageIndex=1"));
        }

        [Fact]
        public void CategoryAddShowsTheValidatorOfAnEmptyPictureSize()
        {
            var b = Admin();
            b.Get(Dir + "ClassAdd.aspx");
            Click(b, "ImageButton1", "ClassName", Unique("Class"), "SWidth", "");
            // Only the width validator's message appears, and RequiredFieldValidator3 is not
            // rendered at all.
            Assert.Contains("id=\"RequiredFieldValidator2\" style=\"color:Red;\">请填写宽度", b.Html);
            Assert.DoesNotContain("id=\"RequiredFieldValidator3\"", b.Html);
        }

        [Fact]
        public void CategoryEditSavesAndRefusesItselfAsParent()
        {
            int id = AddCategory(Unique("Class"));
            string name = Unique("Edited");
            var b = Admin();
            b.Get(Dir + "ClassEdit.aspx?id=" + id);
            Click(b, "ImageButton1", "ClassName", name, "OrderId", "9");
            Assert.Equal("images/success.gif,ClassList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_ProClass where Id=" + id);
            Assert.Equal(name, row["ClassName"]);
            Assert.Equal(9, row["OrderId"]);

            b.Get(Dir + "ClassEdit.aspx?id=" + id);
            // This second post picks the category as its own parent. The page refuses it with a
            // message, and Begl stays 0 as AddCategory left it.
            Click(b, "ImageButton1", "ddlClass", id.ToString());
            Assert.Contains("所属父级分类选择错误", b.Html);
            Assert.Equal(0, Row("select Begl from SSF_ProClass where Id=" + id)["Begl"]);
        }

        [Fact]
        public void CategoryListDeletesTheCategoryItIsAskedFor()
        {
            int id = AddCategory(Unique("Doomed"));
            // A pageCondition carrying a category id deletes that category on a plain GET, and the
            // returned list no longer links to it.
            string html = Admin().Get(Dir + "ClassList.aspx?pageIndex=1&pageCondition=" + id);
            Assert.Contains("删除成功", html);
            Assert.Null(Row("select * from SSF_ProClass where Id=" + id));
            Assert.DoesNotContain("id=" + id + "'", html);
        }

        // ---------------------------------------------------------------- product kinds

        [Fact]
        public void KindAddSavesBrandsAttributesAndStandardsAndShowsInTheList()
        {
            string name = Unique("Kind");
            var b = Admin();
            b.Get(Dir + "ProKindAdd.aspx");
            // Each hid_Propertys entry is "id?name:second field:values;", and each value is
            // "id?text,". Ids are left empty for new rows, so this post creates one attribute 颜色
            // with the two values 红 and 蓝; hid_Specifications follows the same form.
            b.PostBack("btn_Ok_AboutSpecificationsValues", "txtTypeName", name, "txtTypeNameContent", "info",
                "rptBrand$ctl00$cbobrandName", "on",
                "hid_Propertys", "?颜色:../images/baz.gif:?红,?蓝,;",
                "hid_Specifications", "?尺码:文字:?S,?M,;");
            Assert.Equal("images/success.gif,ProKindList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow kind = Row("select * from SSF_ProKind where KindName=@n", new SqlParameter("@n", name));
            // Ticking the first row of the brand repeater stores BrandId as "1,": the brand's id
            // followed by a comma.
            Assert.Equal("1,", kind["BrandId"]);
            DataRow att = Row("select * from SSF_Attribute where TypeId=" + kind["Id"]);
            Assert.Equal("颜色", att["AttributeName"]);
            // IsMoreChios 1 and DisPlayMethod 1 are the saved values for this attribute and this
            // standard.
            Assert.Equal(1, att["IsMoreChios"]);
            Assert.Equal(2, DBHelper.GetScalar("select count(*) from SSF_AttributeValue where AttributeId=" + att["Id"]));
            DataRow std = Row("select * from SSF_Standard where TypeId=" + kind["Id"]);
            Assert.Equal(1, std["DisPlayMethod"]);
            Assert.Equal(2, DBHelper.GetScalar("select count(*) from SSF_StandardValue where StandardId=" + std["Id"]));
            Assert.Contains(name, b.Get(Dir + "ProKindList.aspx?pageIndex=1"));
        }

        [Fact]
        public void KindEditKeepsTheValuesItIsGivenAndDropsTheRest()
        {
            string name = Unique("Kind");
            var b = Admin();
            b.Get(Dir + "ProKindAdd.aspx");
            b.PostBack("btn_Ok_AboutSpecificationsValues", "txtTypeName", name, "hid_Propertys", "?材质:x:?棉,?麻,;",
                "hid_Specifications", "?颜色:文字:?红色,?绿色,;");
            int kind = (int)Row("select Id from SSF_ProKind where KindName=@n", new SqlParameter("@n", name))["Id"];
            int att = (int)Row("select Id from SSF_Attribute where TypeId=" + kind)["Id"];
            int cotton = (int)Row("select Id from SSF_AttributeValue where AttributeId=" + att + " and AttributeValue='棉'")["Id"];
            int std = (int)Row("select Id from SSF_Standard where TypeId=" + kind)["Id"];
            int red = (int)Row("select Id from SSF_StandardValue where StandardId=" + std + " and StandardValue='红色'")["Id"];

            string renamed = Unique("Kind");
            b.Get(Dir + "ProKindEdit.aspx?id=" + kind);
            Assert.Contains("材质", b.Html);
            // An id before "?" keeps that row. The attribute is renamed 材料 and the cotton value is
            // renamed 纯棉, 丝 is added without an id, and 麻 is left out. The standard keeps only
            // red, so 绿色 is left out too.
            b.PostBack("btn_Ok_AboutSpecificationsValues", "txtTypeName", renamed,
                "hid_Propertys", att + "?材料:x:" + cotton + "?纯棉,?丝,;", "hid_Specifications", std + "?颜色:文字:" + red + "?红色,;");
            Assert.Equal("images/success.gif,ProKindList.aspx", Hidden(b.Html, "hfMessage"));
            // Of the standard's two values, only 红色 remains after the edit.
            Assert.Equal(new object[] { "红色" }, DBHelper.GetDataSet("select StandardValue from SSF_StandardValue where StandardId=" + std).Rows.Cast<DataRow>().Select(r => r[0]));
            Assert.Equal(renamed, Row("select KindName from SSF_ProKind where Id=" + kind)["KindName"]);
            Assert.Equal("材料", Row("select AttributeName from SSF_Attribute where Id=" + att)["AttributeName"]);
            var values = DBHelper.GetDataSet("select AttributeValue from SSF_AttributeValue where AttributeId=" + att + " order by AttributeValue")
                .Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
            // The values are sorted again in C#, so the comparison holds whatever order the
            // database collation gives.
            Assert.Equal(new[] { "丝", "纯棉" }, values.OrderBy(v => v).ToArray());
        }

        // ---------------------------------------------------------------- products

        [Fact]
        public void ProductAddSavesCategoryBrandPricesAttributesStandardsAndPictures()
        {
            int classId = AddCategory(Unique("Class"));
            int brandId = AddBrand(Unique("Brand"));
            string[] main = UploadPicture("OtherPic");
            string[] other = UploadPicture("OtherPic");
            string name = Unique("Product");
            // Two standard rows are posted, and their last fields, 7 and 8, add up to the Stocks
            // of 15 asserted below. hidMoreProperty leads to the AttributeValueId "1" checked
            // later.
            DataRow p = AddProduct(name, classId, "Brand", brandId.ToString(), "MainPrice", "99.5", "MartPrice", "120",
                "ddlProKind", "1", "hidMoreProperty", "13:1;",
                "hidStandar", "S01:1:99.5:120:0.5:7;S02:2:99.5:120:0.5:8;", "hidStandarPrice", ",",
                "hidMainImages", main[0], "hidImages", other[0] + ",");
            Assert.Equal(classId, p["ClassId"]);
            Assert.Equal(brandId, p["BrandId"]);
            Assert.Equal(99.5m, p["MainPrice"]);
            Assert.Equal(120m, p["MartPrice"]);
            Assert.Equal(15L, Convert.ToInt64(p["Stocks"]));
            Assert.Equal(1, p["OnRack"]);
            Assert.Equal(main[0], p["BigPic"]);
            // A small picture is made under /Files/SmallPic/ with the smp prefix, and the file
            // must exist under the Web folder of the stack root.
            Assert.StartsWith("/Files/SmallPic/smp", (string)p["SmallPic"]);
            Assert.True(File.Exists(Path.Combine(Stack.Root, "Web", ((string)p["SmallPic"]).TrimStart('/'))));
            int id = (int)p["Id"];
            Assert.Equal("1", Row("select AttributeValueId from SSF_ProAttributeValue where ProId=" + id)["AttributeValueId"]);
            Assert.Equal(2, DBHelper.GetScalar("select count(*) from SSF_ProStandardValue where ProId=" + id));
            // Other pictures are keyed by the product's Number, not by its Id.
            Assert.Equal(other[0], Row("select Pic from SSF_OtherPic where ProNumber=@n", new SqlParameter("@n", p["Number"]))["Pic"]);
            // The storefront lists the products of ProductView that are on the rack.
            Assert.Equal(1, DBHelper.GetScalar("select count(*) from ProductView where Id=" + id + " and OnRack=1"));
            // Two forms opened within one second offer two different numbers.
            string first, second;
            DateTime opened;
            // The loop repeats until both forms are fetched within the same clock second,
            // comparing yyyyMMddHHmmss stamps taken before and after. NotEqual therefore compares
            // numbers that were issued within one second.
            do
            {
                opened = DateTime.Now;
                first = Browser.FormFields(Admin().Get(Dir + "ProAdd.aspx"))["Number"];
                second = Browser.FormFields(Admin().Get(Dir + "ProAdd.aspx"))["Number"];
            } while (DateTime.Now.ToString("yyyyMMddHHmmss") != opened.ToString("yyyyMMddHHmmss"));
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void ProductEditSavesTheFormAndItsStandards()
        {
            int classId = AddCategory(Unique("Class"));
            // The product starts with one standard row. The edit posts two rows, and the count of
            // 2 shows they replace the old row rather than adding to it.
            DataRow p = AddProduct(Unique("Product"), classId, "hidStandar", "S01:1:10:12:0.5:7;", "hidStandarPrice", "");
            int id = (int)p["Id"];
            string name = Unique("Edited");
            var b = Admin();
            b.Get(Dir + "ProEdit.aspx?id=" + id);
            Assert.Contains("value=\"" + p["ProName"] + "\"", b.Html);
            b.PostBack("btnList", "ProName", name, "MainPrice", "88", "hidMoreProperty", "13:1;",
                "hidStandar", "S01:1:88:12:0.5:3;S02:2:88:12:0.5:4;", "hidStandarPrice", ",");
            Assert.StartsWith("images/success.gif,ProList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_Product where Id=" + id);
            Assert.Equal(name, row["ProName"]);
            Assert.Equal(88m, row["MainPrice"]);
            Assert.Equal(2, DBHelper.GetScalar("select count(*) from SSF_ProStandardValue where ProId=" + id));
            Assert.Equal(1, DBHelper.GetScalar("select count(*) from SSF_ProAttributeValue where ProId=" + id));
        }

        [Fact]
        public void BulkEditReplacesNamesAndRaisesPricesInTheChosenCategory()
        {
            int classId = AddCategory(Unique("Class"));
            string tag = Unique("Old");
            int id = (int)AddProduct(tag + "Coat", classId)["Id"];
            int other = (int)AddProduct(tag + "Hat", AddCategory(Unique("Class")))["Id"];
            string fresh = Unique("New");
            var b = Admin();
            b.Get(Dir + "ProAllEdit.aspx");
            // Button1 replaces the tag with fresh only in names within the category chosen in
            // DropDownList1, so the Hat in another category keeps its name.
            b.PostBack("Button1", "DropDownList1", classId.ToString(), "titile", tag, "titile1", fresh);
            Assert.Equal(fresh + "Coat", Row("select ProName from SSF_Product where Id=" + id)["ProName"]);
            Assert.Equal(tag + "Hat", Row("select ProName from SSF_Product where Id=" + other)["ProName"]);

            b.Get(Dir + "ProAllEdit.aspx");
            // With RadioButtonList2 set to "0", Button5 raises prices by the given percent: 10 ×
            // (1 + 12.5/100) = 11.25. The product in the other category stays at 10.
            b.PostBack("Button5", "DropDownList1", classId.ToString(), "RadioButtonList2", "0", "mainprice", "12.5");
            Assert.Equal(11.25m, Row("select MainPrice from SSF_Product where Id=" + id)["MainPrice"]);
            Assert.Equal(10m, Row("select MainPrice from SSF_Product where Id=" + other)["MainPrice"]);
        }

        [Fact]
        public void BulkEditWithNoCategoryOrBrandChosenChangesEachProductOnce()
        {
            int classId = AddCategory(Unique("Class"));
            string tag = Unique("Cut");
            int branded = (int)AddProduct(tag, classId, "Brand", AddBrand(Unique("Brand")).ToString(), "MainPrice", "100")["Id"];
            int plain = (int)AddProduct(Unique("Cut"), classId, "MainPrice", "100")["Id"];
            // Every product's price is saved first, because with no category or brand chosen the
            // change covers the whole catalogue.
            DataTable prices = DBHelper.GetDataSet("select Id, MainPrice from SSF_Product");
            try
            {
                var b = Admin();
                b.Get(Dir + "ProAllEdit.aspx");
                b.PostBack("Button1", "titile", tag, "titile1", "New" + tag);
                Assert.Equal("New" + tag, Row("select ProName from SSF_Product where Id=" + branded)["ProName"]);
                b.Get(Dir + "ProAllEdit.aspx");
                // With RadioButtonList2 set to "1", prices are lowered: 100 × (1 − 10/100) = 90.
                // If the branded product were cut a second time it would drop to 81, so a result
                // of 90 shows each product is changed once.
                b.PostBack("Button5", "RadioButtonList2", "1", "mainprice", "10");
                Assert.Equal(90m, Row("select MainPrice from SSF_Product where Id=" + branded)["MainPrice"]);
                Assert.Equal(90m, Row("select MainPrice from SSF_Product where Id=" + plain)["MainPrice"]);
            }
            finally
            {
                // The cut is over the whole catalogue: the other tests get their prices back.
                foreach (DataRow r in prices.Rows) Execute("update SSF_Product set MainPrice=@p where Id=@i", "@p", r["MainPrice"], "@i", r["Id"]);
            }
        }

        [Fact]
        public void ProductListFiltersByNameAndCategoryAndPages()
        {
            int classId = AddCategory(Unique("Class"));
            string tag = Unique("Listed");
            // There are 31 products, and a page shows 30 of them (30 rows on page 1, 1 on page 2),
            // so lblpc shows 2 pages.
            for (int i = 0; i < 31; i++) AddProduct(tag + i.ToString("00"), classId);
            var b = Admin();
            // pageCondition is a comma list that starts with "pageIndex". Across these requests,
            // the seventh field filters by name and the eleventh by category, and a "0" in the
            // second field makes the same name filter return no product.
            string html = b.Get(Dir + "ProList.aspx?pageIndex=1&pageCondition=" + Uri.EscapeDataString("pageIndex,,,,,," + tag + ",,,,0"));
            Assert.Contains("id=\"ProAllNum\">31<", html);
            Assert.Contains("id=\"lblpc\">2<", html);
            Assert.Equal(30, Regex.Matches(html, "双击修改\">" + Regex.Escape(tag)).Count);
            html = b.Get(Dir + "ProList.aspx?pageIndex=2&pageCondition=" + Uri.EscapeDataString("pageIndex,,,,,,,,,," + classId));
            Assert.Contains("id=\"lblp\">2<", html);
            Assert.Equal(1, Regex.Matches(html, "双击修改\">" + Regex.Escape(tag)).Count);
            html = b.Get(Dir + "ProList.aspx?pageIndex=1&pageCondition=" + Uri.EscapeDataString("pageIndex,0,,,,," + tag + ",,,,0"));
            Assert.Contains("id=\"ProAllNum\">0<", html);
        }

        [Fact]
        public void ProductListShowsAProductOnSeckill()
        {
            // The seeded 轻便运动鞋 has a seckill (SSF_TimeToBuy) row, which ProductView gives as CxPrice and CxBegDate.
            var b = Admin();
            string html = b.Get(Dir + "ProList.aspx?pageIndex=1&pageCondition=" + Uri.EscapeDataString("pageIndex,,,,,,轻便运动鞋,,,,0"));
            // The 200 status matters here: the list has to render a product that carries seckill
            // data without failing.
            Assert.Equal(200, b.Status);
            Assert.Contains("双击修改\">轻便运动鞋</div>", html);
        }

        [Fact]
        public void RecycleBinRestoresAndDeletesTheTickedProducts()
        {
            int classId = AddCategory(Unique("Class"));
            int back = (int)AddProduct(Unique("Binned"), classId)["Id"];
            int gone = (int)AddProduct(Unique("Binned"), classId)["Id"];
            // Setting OnRack to -1 places both products in the recycle bin list.
            DBHelper.ExecuteCommand("update SSF_Product set OnRack=-1, OrderId=100000 where Id in (" + back + "," + gone + ")");
            var b = Admin();
            b.Get(Dir + "ProRetrieve.aspx?pageIndex=1");
            // Box finds the checkbox whose row shows the given id in its id cell, and returns ""
            // when there is no such row.
            string Box(int id) => Regex.Match(b.Html, "name=\"(rptProList\\$ctl\\d+\\$CheckOne)\"[^<]*</td>\\s*<td><span id=\"[^\"]*\">" + id + "<").Groups[1].Value;
            string restore = Box(back);
            Assert.NotEqual("", restore);
            b.PostBack("Button1", restore, "on");
            Assert.Contains("商品已还原", b.Html);
            Assert.Equal(1, Row("select OnRack from SSF_Product where Id=" + back)["OnRack"]);

            b.Get(Dir + "ProRetrieve.aspx?pageIndex=1");
            b.PostBack("Button2", Box(gone), "on");
            Assert.Contains("删除成功", b.Html);
            Assert.Null(Row("select * from SSF_Product where Id=" + gone));

            b.Get(Dir + "ProRetrieve.aspx?pageIndex=1");
            // Pressing Button2 with no box ticked gives the prompt to choose an item.
            b.PostBack("Button2");
            Assert.Contains("请选择一项进行删除", b.Html);
        }

        [Fact]
        public void MoveTakesTheProductsOfOneCategoryToAnother()
        {
            int parent = AddCategory(Unique("Parent"));
            AddCategory(Unique("Child"), parent);
            int from = AddCategory(Unique("From"));
            int to = AddCategory(Unique("To"));
            int id = (int)AddProduct(Unique("Moved"), from)["Id"];
            var b = Admin();
            b.Get(Dir + "ProClassProMove.aspx?pageIndex=1");
            // Choosing a category lists its children; choosing another drops them.
            Link(b, "1", "1", parent.ToString(), "101", to.ToString());
            // The child select named "2" appears only while the parent category is chosen in
            // select 1.
            Assert.Contains("<select name=\"2\"", b.Html);
            Link(b, "1", "1", from.ToString());
            Assert.DoesNotContain("<select name=\"2\"", b.Html);
            Click(b, "ImageButton1");
            Assert.Equal("images/success.gif,", Hidden(b.Html, "hfMessage"));
            // After ImageButton1, the product's ClassId is the target category.
            Assert.Equal(to, Row("select ClassId from SSF_Product where Id=" + id)["ClassId"]);
        }

        [Fact]
        public void DefaultAttributesAndTagsAreListed()
        {
            string html = Admin().Get(Dir + "ProDefaultAttriute.aspx");
            Assert.Contains("商城价", html);
            Assert.Contains("浏览量", html);
            Assert.DoesNotContain("材质", html);

            string tag = Unique("Tag");
            // A tag inserted with an empty ProId is one of the tester's own, so the list offers a
            // delete link for it.
            DBHelper.ExecuteCommand("insert into SSF_ProTag (TName, ProId) values (@n, '')", new SqlParameter("@n", tag));
            int id = (int)Row("select Id from SSF_ProTag where TName=@n", new SqlParameter("@n", tag))["Id"];
            html = Admin().Get(Dir + "ProTag.aspx?pageIndex=1");
            Assert.Contains(tag, html);
            // Built-in tags 1 to 4 can't be deleted; a tag of one's own can.
            Assert.Contains("del='" + id + "'", html);
            Assert.DoesNotContain("del='1'", html);
        }

        [Fact]
        public void BatchUploadOfAPaiPaiSheetAddsItsProducts()
        {
            string name = Unique("Batch");
            var b = Admin();
            b.Get(Dir + "BatchUpload.aspx");
            // The CSV has a header row, one product row and a row with an empty name and code. The
            // page counts 2 rows, of which 1 succeeds and 1 fails.
            byte[] csv = Encoding.UTF8.GetBytes("商品名称,商家编码,商品价格,商品数量,是否上架,商品描述,商品图片\n" + name + "," + name + ",12.5,3,1,desc,\n,,1,1,1,,\n");
            // imbSure.x and imbSure.y are the click coordinates an image button posts, and ASP.NET
            // treats their presence as a click on imbSure.
            Upload(b, "FileUpload", "pp.csv", csv, "ddlUpload", "3", "imbSure.x", "3", "imbSure.y", "4");
            Assert.Contains("本次共批量上传2个商品，上传成功1个，上传失败1个", b.Html);
            DataRow row = Row("select * from SSF_Product where ProName=@n", new SqlParameter("@n", name));
            Assert.Equal(12.5m, row["MainPrice"]);
            Assert.Equal(1, row["OnRack"]);
        }

        [Fact]
        public void BatchUploadRefusesAFileThatIsNotCsv()
        {
            var b = Admin();
            b.Get(Dir + "BatchUpload.aspx");
            // The .xls name with arbitrary bytes is refused with the format message.
            Upload(b, "FileUpload", "pp.xls", new byte[] { 1, 2, 3 }, "ddlUpload", "3", "imbSure.x", "3", "imbSure.y", "4");
            Assert.Contains("上传文件格式错误", b.Html);
        }

        [Fact]
        public void FragmentGivesTheAttributeChoicesOfAKind()
        {
            string html = Admin().Get("/Admin/alvedor/LogicFiles/Part.aspx?BaseCondition=AddPageBasekg&rptype=ddlProTypeR&id=1");
            Assert.Contains("材质:", html);
            Assert.Contains(">纯棉</option>", html);
            // For kind 0 the fragment page returns an empty body, while kind 1 lists its attribute
            // values as options.
            Assert.Equal("", Admin().Get("/Admin/alvedor/LogicFiles/Part.aspx?BaseCondition=AddPageBasekg&rptype=ddlProTypeR&id=0").Trim());
        }
    }
}
