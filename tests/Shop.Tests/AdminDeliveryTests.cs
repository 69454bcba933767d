/*
 * Drives the order back-office pages in a browser session as the administrator and checks both the
 * HTML they serve and the rows they write. Each test starts from a name made by Unique. It opens
 * an add or edit page with Get and posts the form through Click or PostBack. It reads the outcome
 * from the hfMessage hidden field or a success text, then queries the tables with Row, Scalar or
 * DBHelper to confirm what was stored. List pages are searched by that name to find the row's edit
 * link or one of its repeater controls, so each test adds first, then lists, then edits. The last
 * three tests check the referrer redirect, the menu-only reply of lists opened without a page
 * index, and the show switches.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The back-office pages under /Admin/alvedor/Order/ for logistics companies,
    /// post types, post templates, the return address, order comment templates, source messages and banks,
    /// used as the seeded administrator behind the licence check (the Admin cookie as the login sets it, a Referer).
    /// </summary>
    [Collection("stack")]
    public class AdminDeliveryTests
    {
        /// <summary>
        /// Every page address below is relative to this folder. The edit links read back from list
        /// pages are relative too, so they are appended to it.
        /// </summary>
        const string Dir = "/Admin/alvedor/Order/";

        /// <summary>The name of a control in the repeater row that shows the given text.</summary>
        static string ControlInRow(string html, string text, string id)
        {
            // Finds the first occurrence of the text, then lazily and across lines (Singleline)
            // the nearest following repeater control name, such as Repeater1$ctl03$lbIsUse. The
            // row's own control is found only because it comes after the text inside that row. A
            // failed match yields an empty string, since Groups[1].Value of a failed match is
            // empty.
            return Regex.Match(html, Regex.Escape(text) + ".*?(Repeater1\\$ctl\\d+\\$" + id + ")", RegexOptions.Singleline).Groups[1].Value;
        }

        // ---- Logistics companies: list, add, edit ----

        [Fact]
        public void LogisticsCompanyIsAddedListedAndEdited()
        {
            // This name is the key for every lookup below: in the list page and in the
            // SSF_LogisticsCompany queries.
            string name = Unique("物流");
            var b = Admin();
            b.Get(Dir + "LogisticsCompanyAdd.aspx");
            Assert.Equal(200, b.Status);
            // The company name is posted padded with spaces, yet the row is later found by the
            // bare name, so this step also shows that the page trims it before storing.
            Click(b, "imgAdd", "CompanyName", " " + name + " ", "URL", "http://wl.example.test", "Phone", "400-000",
                "Email", "wl@example.test", "LinkMan", "赵六", "State", "1", "Deciption", "说明");
            // hfMessage carries an image and the page to go to next, separated by a comma. The
            // success image with the list page means the save went through.
            Assert.Equal("images/success.gif,LogisticsCompany.aspx", Hidden(b.Html, "hfMessage"));

            b.Get(Dir + "LogisticsCompany.aspx?pageIndex=1");
            // The expected link is built from the stored Id, so the list check below proves the
            // list links this row to its own record.
            string edit = "LogisticsCompanyEdit.aspx?id=" + Scalar("select Id from SSF_LogisticsCompany where Name = @n", new SqlParameter("@n", name));
            // Needs the name's cell, closing a div, to be followed later in the HTML by the edit
            // link in an Ahref attribute.
            Assert.Matches(">" + name + "</div>.*?Ahref=\"" + Regex.Escape(edit) + "\"", b.Html);

            b.Get(Dir + edit);
            Assert.Contains("value=\"" + name + "\"", b.Html);
            // Only the name and State are given here. The checks that follow still expect the URL
            // and contact person to keep the values they were added with.
            Click(b, "imgAdd", "CompanyName", name + "改", "State", "0");
            Assert.Equal("images/success.gif,LogisticsCompany.aspx", Hidden(b.Html, "hfMessage"));

            DataRow row = Row("select * from SSF_LogisticsCompany where Name = @n", new SqlParameter("@n", name + "改"));
            Assert.Equal("http://wl.example.test", row["URL"]);
            Assert.Equal("赵六", row["LinkMan"]);
            // The stored State is compared with the int 0, so the boxed column value must be an
            // int.
            Assert.Equal(0, row["State"]);
            b.Get(Dir + "LogisticsCompany.aspx?pageIndex=1");
            // With State 0 the list shows 悬挂 after the renamed row. Newlines are replaced because
            // the pattern's dot does not cross them without Singleline.
            Assert.Matches(Regex.Escape(name + "改") + ".*?悬挂", b.Html.Replace("\n", " "));
        }

        // ---- Post types with their templates and companies: add, edit, list ----

        [Fact]
        public void PostTypeIsAddedWithTemplateAndCompanyListedAndEdited()
        {
            string name = Unique("配送");
            var b = Admin();
            b.Get(Dir + "PostTypeAdd.aspx");
            Assert.Equal(200, b.Status);
            // Takes the name of the first company checkbox (cboLogic$N) whose value is 1, so the
            // post ticks that company. The stored default list below names it as 顺丰速运.
            string company = Regex.Match(b.Html, "name=\"(cboLogic\\$\\d+)\" value=\"1\"").Groups[1].Value;
            // drpyf 2 is stored as IsUnify 2 and shown back on the edit page as the selected EMS
            // fee option. IsUse 1 is stored as Show 1.
            Click(b, "ibAdd", "PostName", name, "OrderId", "7", "Scope", "江浙沪", "IsUse", "1", "drpyf", "2", company, "1");
            Assert.Equal("images/success.gif,PostList.aspx", Hidden(b.Html, "hfMessage"));

            DataRow row = Row("select * from SSF_PostType where TypeName = @n", new SqlParameter("@n", name));
            Assert.Equal(2, row["IsUnify"]);
            // IsDefault holds the ticked companies' names, each followed by a comma; here there is
            // just one.
            Assert.Equal("顺丰速运,", row["IsDefault"]);
            Assert.Equal(1, row["Show"]);

            b.Get(Dir + "PostList.aspx?pageIndex=1");
            // The link is taken from the row that shows the new name, and must carry this record's
            // Id.
            string edit = LinkInRow(b.Html, name, "PostTypeEdit.aspx");
            Assert.Equal("PostTypeEdit.aspx?Id=" + row["Id"], edit);

            b.Get(Dir + edit);
            Assert.Matches("<option selected=\"selected\" value=\"2\">EMS运费", b.Html);
            // The checked attribute may come before or after the name attribute, so both orders
            // are accepted.
            Assert.Matches("name=\"" + Regex.Escape(company) + "\"[^>]*checked=\"checked\"|checked=\"checked\"[^>]*name=\"" + Regex.Escape(company) + "\"", b.Html);
            // The company checkbox is not sent again, yet IsDefault is expected unchanged
            // afterwards, while IsUse 0 and drpyf 1 change Show and IsUnify.
            Click(b, "imgAdd", "PostName", name + "改", "IsUse", "0", "drpyf", "1");
            Assert.Equal("images/success.gif,PostList.aspx", Hidden(b.Html, "hfMessage"));

            row = Row("select * from SSF_PostType where Id = @i", new SqlParameter("@i", row["Id"]));
            Assert.Equal(name + "改", row["TypeName"]);
            Assert.Equal(0, row["Show"]);
            Assert.Equal(1, row["IsUnify"]);
            Assert.Equal("顺丰速运,", row["IsDefault"]);
            b.Get(Dir + "PostList.aspx?pageIndex=1");
            // With Show 0 the list draws wrong.gif after the renamed row.
            Assert.Matches(Regex.Escape(name + "改") + ".*?wrong.gif", b.Html.Replace("\n", " "));
        }

        // ---- Post templates with area fees: list, add, edit ----

        [Fact]
        public void PostTemplateIsAddedWithAnAreaFeeListedAndEdited()
        {
            string name = Unique("运费");
            var b = Admin();
            b.Get(Dir + "PostTemplateAdd.aspx");
            // The province list must be served, since hidValues refers to regions by code such as
            // 440000.
            Assert.Contains("<option value=\"440000\">广东省</option>", b.Html);
            // Each hidValues rule ends with a semicolon and holds colon-separated fields. The
            // checks below show that 440000,:1,:12:6:1:2 becomes an SSF_PostArea row (Area 440000,
            // TypeId 1) and an SSF_PostAreaMoney row (STMoney 12, GreaterMoney 6, GreaterThan 2).
            // defaultqibu 8 becomes the template's own STMoney.
            Click(b, "imgAdd", "PostName", name, "qibuzhongliang", "1", "defaultqibu", "8", "jiajiazhongliang", "1", "dafaultjia", "4",
                "hidValues", "440000,:1,:12:6:1:2;");
            Assert.Equal("images/success.gif,PostTemplate.aspx", Hidden(b.Html, "hfMessage"));

            DataRow template = Row("select * from SSF_PostTemplate where Name = @n", new SqlParameter("@n", name));
            // Money columns come back as decimal, so the expected values are decimal literals.
            Assert.Equal(8m, template["STMoney"]);
            DataRow money = Row("select * from SSF_PostAreaMoney where PostTempId = @t", new SqlParameter("@t", template["Id"]));
            Assert.Equal(12m, money["STMoney"]);
            Assert.Equal(6m, money["GreaterMoney"]);
            Assert.Equal(2m, money["GreaterThan"]);
            DataRow area = Row("select * from SSF_PostArea where AreaMoneyId = @m", new SqlParameter("@m", money["Id"]));
            Assert.Equal("440000", area["Area"]);
            Assert.Equal(1, area["TypeId"]);

            b.Get(Dir + "PostTemplate.aspx?pageIndex=1");
            string edit = LinkInRow(b.Html, name, "PostTemplateEdit.aspx");
            Assert.Equal("PostTemplateEdit.aspx?id=" + template["Id"], edit);

            b.Get(Dir + edit);
            Assert.Contains("<td>广东省,</td>", b.Html);
            // The edit page writes each stored rule into a data-value attribute: the money row's
            // Id, a question mark, then the rule with its amounts at two decimals.
            string rule = Regex.Match(b.Html, "data-value='([^']*)'").Groups[1].Value;
            // The posted 12, 6, 1 and 2 come back as 12.00, 6.00, 1.00 and 2.00, prefixed by the
            // money row's Id.
            Assert.Equal(money["Id"] + "?440000,:1,:12.00:6.00:1.00:2.00", rule);
            // The rule is posted back with its Id prefix and the start fee changed from 12.00 to
            // 15. The next checks prove by count, Id and amount that the same money row was
            // updated and no new one added.
            Click(b, "imgAdd", "PostName", name + "改", "defaultqibu", "9", "hidValues", rule.Replace(":12.00:", ":15:") + ";");
            Assert.Equal("images/success.gif,PostTemplate.aspx", Hidden(b.Html, "hfMessage"));

            Assert.Equal(9m, Row("select STMoney from SSF_PostTemplate where Id = @i", new SqlParameter("@i", template["Id"]))[0]);
            DataTable monies = DBHelper.GetDataSet("select * from SSF_PostAreaMoney where PostTempId = @t", new SqlParameter("@t", template["Id"]));
            Assert.Single(monies.Rows);
            Assert.Equal(money["Id"], monies.Rows[0]["Id"]);
            Assert.Equal(15m, monies.Rows[0]["STMoney"]);
            // Still exactly one region row for that money row, so saving did not duplicate it.
            Assert.Single(DBHelper.GetDataSet("select * from SSF_PostArea where AreaMoneyId = @m", new SqlParameter("@m", money["Id"])).Rows);
        }

        [Fact]
        public void SavingATemplateKeepsOnlyTheAreaFeesPosted()
        {
            string name = Unique("运费");
            var b = Admin();
            b.Get(Dir + "PostTemplateAdd.aspx");
            Click(b, "imgAdd", "PostName", name, "qibuzhongliang", "1", "defaultqibu", "8", "jiajiazhongliang", "1", "dafaultjia", "4",
                "hidValues", "440000,:1,:12:6:1:2;440300,:2,:11:5:1:1;");
            int id = Convert.ToInt32(Row("select Id from SSF_PostTemplate where Name = @n", new SqlParameter("@n", name))[0]);
            var t = new SqlParameter("@t", id);
            Assert.Equal(2, DBHelper.GetDataSet("select * from SSF_PostAreaMoney where PostTempId = @t", t).Rows.Count);

            // The edit page shows both rules; posting one back drops the other with its region.
            b.Get(Dir + "PostTemplateEdit.aspx?id=" + id);
            // Collects every data-value on the edit page; there must be one per stored rule.
            var rules = Regex.Matches(b.Html, "data-value='([^']*)'").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(2, rules.Count);
            // The rule for 440300 keeps its Id prefix, so posting it alone marks it as an existing
            // rule to keep.
            string kept = rules.Single(r => r.Contains("?440300,"));
            Click(b, "imgAdd", "hidValues", kept + ";");
            Assert.Equal("images/success.gif,PostTemplate.aspx", Hidden(b.Html, "hfMessage"));
            DataTable monies = DBHelper.GetDataSet("select * from SSF_PostAreaMoney where PostTempId = @t", new SqlParameter("@t", id));
            Assert.Single(monies.Rows);
            // The remaining money row is the one whose Id came before the question mark in the
            // kept rule.
            Assert.Equal(kept.Split('?')[0], monies.Rows[0]["Id"].ToString());
            Assert.Equal("440300", Row("select Area from SSF_PostArea where AreaMoneyId = @m", new SqlParameter("@m", monies.Rows[0]["Id"]))[0]);

            // Posting no rules removes the template's area fees and their regions.
            b.Get(Dir + "PostTemplateEdit.aspx?id=" + id);
            // An empty hidValues is the no-rules case.
            Click(b, "imgAdd", "hidValues", "");
            Assert.Equal("images/success.gif,PostTemplate.aspx", Hidden(b.Html, "hfMessage"));
            Assert.Empty(DBHelper.GetDataSet("select * from SSF_PostAreaMoney where PostTempId = @t", new SqlParameter("@t", id)).Rows);
            // monies still holds the earlier query's single row, so this checks that the region of
            // the previously kept rule is gone as well.
            Assert.Empty(DBHelper.GetDataSet("select * from SSF_PostArea where AreaMoneyId = @m", new SqlParameter("@m", monies.Rows[0]["Id"])).Rows);
        }

        // ---- Return address: list and edit ----

        [Fact]
        public void ReturnAddressItemIsListedAndEdited()
        {
            string name = Unique("退货");
            // The return-address item is inserted directly with IsShow 0, so the ticked checkbox
            // posted on edit shows up as a change to 1.
            DBHelper.ExecuteCommand("insert into SSF_ReAddressSet (RAName, IsShow, Hints) values (@n, 0, N'')", new SqlParameter("@n", name));
            int id = Convert.ToInt32(Row("select Id from SSF_ReAddressSet where RAName = @n", new SqlParameter("@n", name))[0]);
            var b = Admin();
            b.Get(Dir + "ReAddressSet.aspx?pageIndex=1");
            Assert.Equal("ReASetEdit.aspx?Id=" + id, LinkInRow(b.Html, name, "ReASetEdit.aspx"));

            b.Get(Dir + "ReASetEdit.aspx?Id=" + id);
            Assert.Contains("value=\"" + name + "\"", b.Html);
            // A ticked checkbox posts on; Hints is padded with spaces and expected back trimmed.
            Click(b, "imgUpdate", "txtTitle", name + "改", "Hints", " 请填写 ", "cboShow", "on");
            Assert.Equal("images/success.gif,ReAddressSet.aspx", Hidden(b.Html, "hfMessage"));

            DataRow row = Row("select * from SSF_ReAddressSet where Id = @i", new SqlParameter("@i", id));
            Assert.Equal(name + "改", row["RAName"]);
            Assert.Equal("请填写", row["Hints"]);
            Assert.Equal(1, row["IsShow"]);
        }

        // ---- Order comment templates: list, add, edit ----

        [Fact]
        public void OrderCommentTemplateIsAddedListedAndEdited()
        {
            string name = Unique("备注");
            var b = Admin();
            b.Get(Dir + "OrderComTempleteAdd.aspx");
            Assert.Equal(200, b.Status);
            // The template's design HTML and its background, as a CSS url(...), go in HiddenField2
            // and HiddenField3. This page answers with the 保存成功 text rather than hfMessage.
            b.PostBack("btnSaveThisPage", "TextBox1", name, "HiddenField2", "<div>收货人</div>", "HiddenField3", "url(\"../OdMessage/bg.gif\")");
            Assert.Contains("保存成功", b.Html);
            DataRow row = Row("select * from SSF_OrderComTemplete where CompernyName = @n", new SqlParameter("@n", name));
            Assert.Equal(1, row["IsUse"]);
            // KFile is stored as a path under ../OdMessage/.
            Assert.StartsWith("../OdMessage/", (string)row["KFile"]);

            b.Get(Dir + "OrderComTemplete.aspx?pageIndex=1");
            // The edit control is a link button, so the test posts its control name as
            // __EVENTTARGET, the way a postback script does. The reply opens the edit page through
            // window.open.
            b.PostBack(null, "__EVENTTARGET", ControlInRow(b.Html, name, "lbtnEdit"), "__EVENTARGUMENT", "");
            string edit = Regex.Match(b.Html, "window.open\\('([^']*)'").Groups[1].Value;
            // The opened address carries i=1 and the template's Id.
            Assert.Equal("OrderComTempleteEdit.aspx?i=1&id=" + row["Id"], edit);

            b.Get(Dir + edit);
            Assert.Contains("value=\"" + name + "\"", b.Html);
            Assert.Equal("<div>收货人</div>", HttpUtility.HtmlDecode(Hidden(b.Html, "HiddenField2")));
            // The background comes back in HiddenField1 as the bare path, without the url("...")
            // wrapper.
            Assert.Equal("../OdMessage/bg.gif", Hidden(b.Html, "HiddenField1"));
            // No background is posted this time; the checks after the reload expect the old one
            // kept next to the new design.
            b.PostBack("btnSaveThisPage", "TextBox1", name + "改", "HiddenField2", "<p>发货人</p>");
            Assert.Contains("保存成功", b.Html);
            Assert.Equal(name + "改", Row("select CompernyName from SSF_OrderComTemplete where Id = @i", new SqlParameter("@i", row["Id"]))[0]);

            // The template file holds the new design and the same background: the edit page reads them back.
            b.Get(Dir + edit);
            Assert.Equal("<p>发货人</p>", HttpUtility.HtmlDecode(Hidden(b.Html, "HiddenField2")));
            Assert.Equal("../OdMessage/bg.gif", Hidden(b.Html, "HiddenField1"));
        }

        [Fact]
        public void OrderCommentTemplateWithoutABackgroundCanBeEdited()
        {
            string name = Unique("备注");
            var b = Admin();
            b.Get(Dir + "OrderComTempleteAdd.aspx");
            // Only the name is posted, so this template has no background.
            b.PostBack("btnSaveThisPage", "TextBox1", name);
            Assert.Contains("保存成功", b.Html);
            object id = Row("select Id from SSF_OrderComTemplete where CompernyName = @n", new SqlParameter("@n", name))[0];

            b.Get(Dir + "OrderComTempleteEdit.aspx?i=1&id=" + id);
            // HiddenField3 is empty for such a template. The save below must still answer 200 and
            // report success.
            Assert.Equal("", Hidden(b.Html, "HiddenField3"));
            b.PostBack("btnSaveThisPage", "TextBox1", name + "改");
            Assert.Equal(200, b.Status);
            Assert.Contains("保存成功", b.Html);
            Assert.Equal(name + "改", Row("select CompernyName from SSF_OrderComTemplete where Id = @i", new SqlParameter("@i", id))[0]);
        }

        // ---- Source messages: list, add, edit ----

        [Fact]
        public void SourceMessageIsAddedListedAndEdited()
        {
            string shop = Unique("货源");
            var b = Admin();
            b.Get(Dir + "SourceMessageSetAdd.aspx");
            Assert.Contains("<option value=\"440000\">广东省</option>", b.Html);
            // City and district come from the page's script in a browser; they are posted as it would.
            Click(b, "imgAdd", "txtShopName", shop, "txtSName", "李四", "Province", "440000", "City", "440300", "Area", "440305",
                "txtAddress", "科技园1号", "txtMo", "13800000000", "TextBox4", "0755-1", "txtCodeNum", "518000", "txtCO", "备注");
            Assert.Equal("images/success.gif,SourceMessageSet.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_SourceMessage where ShopName = @n", new SqlParameter("@n", shop));
            // The address is stored as the province, city and district codes and the street,
            // joined by colons.
            Assert.Equal("440000:440300:440305:科技园1号", row["Address"]);
            // Convert.ToInt64 lets the comparison hold whatever integer type the column returns.
            Assert.Equal(13800000000L, Convert.ToInt64(row["Mobile"]));

            b.Get(Dir + "SourceMessageSet.aspx?pageIndex=1");
            string edit = LinkInRow(b.Html, shop, "SourceMessageSetEdit.aspx");
            Assert.Equal("SourceMessageSetEdit.aspx?id=" + row["Id"], edit);

            b.Get(Dir + edit);
            // The edit page refills the city and district lists from the stored codes and marks
            // them selected.
            Assert.Contains("<option selected=\"selected\" value=\"440300\">深圳市</option>", b.Html);
            Assert.Contains("<option selected=\"selected\" value=\"440305\">南山区</option>", b.Html);
            // Only the shop name and street are changed. The three codes and the phone must stay
            // as added.
            Click(b, "imgAdd", "txtShopName", shop + "改", "txtAddress", "科技园2号");
            Assert.Equal("images/success.gif,SourceMessageSet.aspx", Hidden(b.Html, "hfMessage"));
            row = Row("select * from SSF_SourceMessage where Id = @i", new SqlParameter("@i", row["Id"]));
            Assert.Equal(shop + "改", row["ShopName"]);
            Assert.Equal("440000:440300:440305:科技园2号", row["Address"]);
            Assert.Equal("0755-1", row["Phone"]);
        }

        // ---- Banks: list, add, edit ----

        [Fact]
        public void BankIsAddedAtTheEndListedAndEdited()
        {
            string bank = Unique("银行");
            // Bank count before the add. The new bank's OrderId is expected to be this count plus
            // one; for example, with 5 banks it is 6, putting it last.
            int count = DBHelper.GetDataSet("select Id from SSF_Bank").Rows.Count;
            var b = Admin();
            b.Get(Dir + "BankAdd.aspx");
            Assert.Equal(200, b.Status);
            // The URL field carries the card number here. It is posted padded with spaces and
            // stored trimmed as BankCardId.
            Click(b, "imgAdd", "CompanyName", bank, "URL", " 6222000011112222 ", "Payee", "王五", "State", "1");
            Assert.Equal("images/success.gif,BankList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_Bank where BankName = @n", new SqlParameter("@n", bank));
            Assert.Equal("6222000011112222", row["BankCardId"]);
            Assert.Equal(count + 1, row["OrderId"]);

            b.Get(Dir + "BankList.aspx?pageIndex=1");
            string edit = LinkInRow(b.Html, bank, "BanKEdit.aspx");
            Assert.Equal("BanKEdit.aspx?Id=" + row["Id"], edit);

            b.Get(Dir + edit);
            Assert.Contains("value=\"" + bank + "\"", b.Html);
            Click(b, "imgAdd", "Payee", "王五改", "State", "0");
            Assert.Equal("images/success.gif,BankList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow edited = Row("select * from SSF_Bank where Id = @i", new SqlParameter("@i", row["Id"]));
            Assert.Equal("王五改", edited["Payee"]);
            // State 0 posted from the edit page is stored in the IsOn column.
            Assert.Equal(0, edited["IsOn"]);
            // Editing keeps the bank's OrderId and its name.
            Assert.Equal(row["OrderId"], edited["OrderId"]);
            Assert.Equal(bank, edited["BankName"]);
        }

        // ---- Rules the pages rest on ----

        [Fact]
        public void PagesOpenedWithoutAReferrerAreSentToTheStartPage()
        {
            // A list, an add page, an edit page and a list without a page index, all from this
            // folder.
            foreach (string page in new[] { "LogisticsCompany.aspx?pageIndex=1", "LogisticsCompanyAdd.aspx", "PostTypeEdit.aspx?Id=1", "BankList.aspx" })
            {
                var b = Admin();
                // Removes the Referer the Admin session sends, so each page is opened as if typed
                // in.
                b.Referer = null;
                b.Get(Dir + page);
                // b.Url is the address reached after redirects; it is lower-cased so the path's
                // letter case does not matter.
                Assert.Contains("/admin/alvedor/default.aspx", b.Url.ToLowerInvariant());
            }
        }

        [Fact]
        public void ListsWithoutAPageIndexOnlyHandTheFrameTheMenusOfTheirArea()
        {
            var b = Admin();
            b.Get(Dir + "LogisticsCompany.aspx");
            Assert.Contains("reSizeThisDiv('", b.Html);
            // Without pageIndex, the list answers a reSizeThisDiv call carrying its area's menu
            // titles and its own page name, and no rows: the seeded company name must be absent.
            Assert.Matches("reSizeThisDiv\\('[^']*物流公司,添加物流公司[^']*','LogisticsCompany'\\)", b.Html);
            Assert.DoesNotContain("顺丰速运", b.Html);

            b.Get(Dir + "ReAddressSet.aspx");
            Assert.Matches("reSizeThisDiv\\('[^']*退货地址设置[^']*','ReAddressSet'\\)", b.Html);
            Assert.DoesNotContain("收货人姓名", b.Html);
        }

        [Fact]
        public void ShowSwitchesFlipTheStoredFlag()
        {
            string name = Unique("开关");
            // Both rows are created with the flag in its starting state (IsShow 0, IsUse 1), so
            // each first click flips it visibly.
            DBHelper.ExecuteCommand("insert into SSF_ReAddressSet (RAName, IsShow, Hints) values (@n, 0, N'')", new SqlParameter("@n", name));
            DBHelper.ExecuteCommand("insert into SSF_OrderComTemplete (CompernyName, IsUse, KFile, CreateDate) values (@n, 1, N'', getdate())",
                new SqlParameter("@n", name));
            var b = Admin();

            b.Get(Dir + "ReAddressSet.aspx?pageIndex=1");
            // Posts the row's lbIsUse link button. The reply is the list page again, so the next
            // lookup finds the control in the fresh HTML.
            Click(b, ControlInRow(b.Html, name, "lbIsUse"));
            Assert.Equal(1, Row("select IsShow from SSF_ReAddressSet where RAName = @n", new SqlParameter("@n", name))[0]);
            Click(b, ControlInRow(b.Html, name, "lbIsUse"));
            Assert.Equal(0, Row("select IsShow from SSF_ReAddressSet where RAName = @n", new SqlParameter("@n", name))[0]);

            b.Get(Dir + "OrderComTemplete.aspx?pageIndex=1");
            Click(b, ControlInRow(b.Html, name, "lbIsUse"));
            Assert.Equal(0, Row("select IsUse from SSF_OrderComTemplete where CompernyName = @n", new SqlParameter("@n", name))[0]);
            // Once switched off, the row shows wrong.gif.
            Assert.Matches(Regex.Escape(name) + ".*?wrong.gif", b.Html.Replace("\n", " "));
            Click(b, ControlInRow(b.Html, name, "lbIsUse"));
            Assert.Equal(1, Row("select IsUse from SSF_OrderComTemplete where CompernyName = @n", new SqlParameter("@n", name))[0]);
        }
    }
}
