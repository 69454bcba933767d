/*
 * Runs the back-office system pages end to end: each test loads a page through a Browser from
 * Admin(), posts its form with Click, Link or PostBack, reads the save result from the hfMessage
 * hidden field (an image path, a comma, then the page to go to, or nothing) and checks the rows in
 * the database or the files on disk. Tests that change the shared settings rows with Id 1 take a
 * copy first and put it back in a finally block, through RestoreRow or a targeted update, so later
 * tests in the "stack" collection still see the seeded settings. Department tests turn menu Ids
 * into form fields with RightBox, create a department and an administrator in it, and then sign in
 * as that administrator through Admin(clerk) to see which pages refuse.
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
    /// Administrators, departments and their rights, site settings, templates,
    /// navigation and friend links, currencies and other shop settings, mailbox, short messages and the
    /// site map, in the back office (/Admin/alvedor/System/), used behind the licence check (the Admin
    /// cookie as the login sets it, a Referer as the frame sends it).
    /// </summary>
    [Collection("stack")]
    public class AdminSystemTests
    {
        /// <summary>
        /// Base path of every page tested here; the Referer and Admin cookie come from Admin().
        /// </summary>
        const string Sys = "/Admin/alvedor/System/";
        /// <summary>
        /// The text a page shows instead of its form when the signed-in administrator lacks the
        /// right; tests look for this text, because the refusal does not come as a redirect.
        /// </summary>
        const string Refused = "你没有权限管理此项";

        /// <summary>
        /// Shorthand that keeps the many parameterised queries on one line.
        /// </summary>
        static SqlParameter P(string name, object value)
        {
            return new SqlParameter(name, value);
        }

        /// <summary>The field name of the right (menu row) with this Id on the department form.</summary>
        static string RightBox(string html, int menuId)
        {
            // Each right row has a box named with CheckBox2 whose label is the menu Id; the regex
            // takes that box's container prefix, so a box named Rights$ctl03$CheckBox2 labelled
            // 130 gives Rights$ctl03$CheckBox1, the field returned below.
            var m = Regex.Match(html, "name=\"([^\"]+)\\$CheckBox2\"[^>]*/><label[^>]*>" + menuId + "</label>");
            // Fails naming the menu Id, so a right missing from the seeded menus shows up at once
            // instead of as a later wrong Limits value.
            Assert.True(m.Success, "no right " + menuId + " on the form");
            return m.Groups[1].Value + "$CheckBox1";
        }

        /// <summary>Adds a department holding the given rights through the department form, returns its Id.</summary>
        static int AddDepartment(Browser b, string name, params int[] menuIds)
        {
            b.Get(Sys + "DepartmentManagementAdd.aspx");
            // The name and description come first, then for each right its box name paired with
            // "on", which is what a browser posts for a ticked box without a value.
            var fields = new[] { "DepartmentNameId", name, "Departmentdescription", "测试部门" }
                .Concat(menuIds.SelectMany(id => new[] { RightBox(b.Html, id), "on" })).ToArray();
            Click(b, "ImageButton1", fields);
            Assert.Equal("images/success.gif,DepartmentManagement.aspx", Hidden(b.Html, "hfMessage"));
            // The Id is found by name, which works because the page refuses duplicate department
            // names (see AdministratorAndDepartmentNamesMustBeNew).
            return (int)Row("select Id from SSF_DepartmentManagement where DepartmentName = @n", P("@n", name))["Id"];
        }

        /// <summary>Adds a department administrator through the administrator form.</summary>
        static void AddDepartmentAdmin(Browser b, string adminId, int department)
        {
            b.Get(Sys + "AdminAdd.aspx");
            // JiBie "0" picks a department administrator and DepartmentManagements chooses the
            // department; the saved record then holds the department's Id in JiBie and its rights
            // in Limits.
            Click(b, "imgAdd", "AdminId", adminId, "Password", "pw123", "TrueName", "部门员工", "JiBie", "0",
                "DepartmentManagements", department.ToString());
            Assert.Equal("images/success.gif,AdminList.aspx", Hidden(b.Html, "hfMessage"));
        }

        // ---- Administrators, departments and rights, login log ----

        [Fact]
        public void DepartmentAdministratorReachesOnlyTheDepartmentsPages()
        {
            var admin = Admin();
            string dept = Unique("部门");
            int deptId = AddDepartment(admin, dept, 130);   // 130: 添加管理员 (AdminAdd.aspx)
            // Limits keeps the ticked menu Ids joined by commas; one right gives just "130".
            Assert.Equal("130", Row("select Limits from SSF_DepartmentManagement where Id = @id", P("@id", deptId))["Limits"]);

            string clerk = Unique("clerk");
            AddDepartmentAdmin(admin, clerk, deptId);
            DataRow row = Row("select * from SSF_Admin where AdminId = @a", P("@a", clerk));
            Assert.Equal(deptId, row["JiBie"]);
            Assert.Equal("130", row["Limits"]);
            Assert.Equal("8F3EAFD881144A89B6B0F95ACB17E8B8", row["Password"]);   // MD5 of pw123

            // A second browser signed in as the clerk, so the administrator's browser keeps its
            // own cookie.
            var c = Admin(clerk);
            c.Get(Sys + "AdminAdd.aspx");
            // The form field is checked as well, because a page without the refusal text could
            // still fail to show the form.
            Assert.DoesNotContain(Refused, c.Html);
            Assert.Contains("name=\"AdminId\"", c.Html);
            c.Get(Sys + "DepartmentManagementAdd.aspx");
            Assert.Contains(Refused, c.Html);
            Assert.DoesNotContain("name=\"DepartmentNameId\"", c.Html);

            // Given the department-add right by editing the department, the clerk's edited record reaches it.
            admin.Get(Sys + "DepartmentManagementEdit.aspx?Id=" + deptId);
            Assert.Contains("value=\"" + dept + "\"", admin.Html);
            // Only the 134 box is posted as ticked; the clerk record is checked afterwards, not
            // the department row.
            Click(admin, "ImageButton1", RightBox(admin.Html, 134), "on");   // 134: 添加部门
            Assert.Equal("images/success.gif,DepartmentManagement.aspx", Hidden(admin.Html, "hfMessage"));
            // The clerk's Id is taken from the row read before any edit; the Id does not change
            // when the record is saved.
            int clerkId = (int)row["Id"];
            // Saving the clerk's edit page unchanged copies the department's current rights into
            // the clerk's Limits; without this step the clerk would keep only "130".
            admin.Get(Sys + "AdminEdit.aspx?Id=" + clerkId);
            Click(admin, "imgAdd");
            // The order of Ids in Limits is not fixed, so both sides are sorted: "134,130" becomes
            // ["130", "134"].
            Assert.Equal(new[] { "130", "134" }, ((string)Row("select Limits from SSF_Admin where Id = @id", P("@id", clerkId))["Limits"]).Split(',').OrderBy(x => x));
            // Same browser and cookie as before; only the stored rights changed, and the page now
            // lets the clerk in.
            c.Get(Sys + "DepartmentManagementAdd.aspx");
            Assert.DoesNotContain(Refused, c.Html);

            // The new department appears in the first page of the list with its edit link.
            admin.Get(Sys + "DepartmentManagement.aspx?pageIndex=1");
            Assert.Contains("DepartmentManagementEdit.aspx?Id=" + deptId, admin.Html);
        }

        [Fact]
        public void RefusedAdministratorsPostAddsNoDepartment()
        {
            var admin = Admin();
            int deptId = AddDepartment(admin, Unique("部门"), 130);
            string clerk = Unique("clerk");
            AddDepartmentAdmin(admin, clerk, deptId);

            // The form is loaded as the super administrator, so the post below carries a complete
            // form.
            admin.Get(Sys + "DepartmentManagementAdd.aspx");
            // Swapping the cookie after the load makes the post itself arrive as the clerk, whose
            // department lacks the department-add right; the cookie holds only AdminId=...
            admin.SetCookie("Admin", "AdminId=" + clerk);
            string name = Unique("越权");
            Click(admin, "ImageButton1", "DepartmentNameId", name);
            Assert.Contains(Refused, admin.Html);
            // Row returns null when the query finds nothing: the refusal stopped the insert, not
            // just the page.
            Assert.Null(Row("select Id from SSF_DepartmentManagement where DepartmentName = @n", P("@n", name)));
        }

        [Fact]
        public void AdministratorAndDepartmentNamesMustBeNew()
        {
            var b = Admin();
            b.Get(Sys + "AdminAdd.aspx");
            // "admin" is the seeded administrator, so this name is taken; a refused save gives
            // fail.gif and an empty target page.
            Click(b, "imgAdd", "AdminId", "admin", "Password", "x", "TrueName", "重名", "JiBie", "1");
            Assert.Equal("images/fail.gif,", Hidden(b.Html, "hfMessage"));
            // The count stays 1: the refused form wrote no second row.
            Assert.Equal(1, DBHelper.GetScalar("select count(*) from SSF_Admin where AdminId = 'admin'"));

            string dept = Unique("部门");
            AddDepartment(b, dept, 130);
            b.Get(Sys + "DepartmentManagementAdd.aspx");
            Click(b, "ImageButton1", "DepartmentNameId", dept);
            Assert.Equal("images/fail.gif,", Hidden(b.Html, "hfMessage"));
            // Same rule for departments: the second post with an existing name adds nothing.
            Assert.Equal(1, DBHelper.GetScalar("select count(*) from SSF_DepartmentManagement where DepartmentName = @n", P("@n", dept)));
        }

        [Fact]
        public void SuperAdministratorIsGivenEveryRight()
        {
            string boss = Unique("boss");
            var b = Admin();
            b.Get(Sys + "AdminAdd.aspx");
            Click(b, "imgAdd", "AdminId", boss, "Password", "pw", "TrueName", "经理", "JiBie", "1");
            Assert.Equal("images/success.gif,AdminList.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_Admin where AdminId = @a", P("@a", boss));
            // JiBie "1" on the form means a super administrator, stored as JiBie 0 with no
            // department.
            Assert.Equal(0, row["JiBie"]);
            int menus = DBHelper.GetScalar("select count(*) from SSF_Menu");
            // Limits lists one Id per row of SSF_Menu, so its comma-separated parts number the
            // same as the menu rows.
            Assert.Equal(menus, ((string)row["Limits"]).Split(',').Length);
            // The new administrator signs in and reaches a page no department right was ticked
            // for.
            var bossBrowser = Admin(boss);
            bossBrowser.Get(Sys + "DepartmentManagementAdd.aspx");
            Assert.DoesNotContain(Refused, bossBrowser.Html);
            Assert.Contains("name=\"DepartmentNameId\"", bossBrowser.Html);
        }

        [Fact]
        public void LoginLogListsAdministratorLogInsAndFindsOne()
        {
            string adminUser = Unique("a"), memberUser = Unique("m");
            // Type 0 marks an administrator log-in, Type 1 a member log-in; only the first kind
            // should be listed.
            DBHelper.ExecuteCommand("insert into SSF_LoginLog (UserId, LoginTime, LiginIp, Type) values (@u, getdate(), '10.1.2.3', 0)", P("@u", adminUser));
            DBHelper.ExecuteCommand("insert into SSF_LoginLog (UserId, LoginTime, LiginIp, Type) values (@u, getdate(), '10.1.2.4', 1)", P("@u", memberUser));
            var b = Admin();
            b.Get(Sys + "LoginLog.aspx?pageIndex=1");
            Assert.Contains(adminUser, b.Html);
            Assert.DoesNotContain(memberUser, b.Html);
            // The search posts the user name and reloads the list with only matching log-ins.
            b.PostBack("ImageButton1", "UserId", adminUser);
            Assert.Contains("10.1.2.3", b.Html);
            // Each listed log-in is one element of class lb_x, so one match means the search found
            // exactly this row.
            Assert.Equal(1, Regex.Matches(b.Html, "class=\"lb_x\"").Count);
        }

        [Fact]
        public void BackOfficePageAskedWithoutRefererSendsToTheStart()
        {
            // The Admin cookie alone, with no Referer; SetCookie returns the same browser, so the
            // call chains.
            var b = new Browser().SetCookie("Admin", "AdminId=admin");
            b.Get(Sys + "AdminAdd.aspx");
            // The page redirects, so the final URL is no longer the requested page.
            Assert.DoesNotContain("AdminAdd.aspx", b.Url);
        }

        // ---- Site settings ----

        [Fact]
        public void ClosingTheShopShowsTheNoticeOnTheStorefront()
        {
            // Both rows are copied, because the settings page's save writes fields of SSF_Set and
            // SSF_Config.
            string notice = Unique("暂停营业");
            DataRow before = Row("select * from SSF_Set where Id = 1");
            DataRow beforeConfig = Row("select * from SSF_Config where Id = 1");
            var b = Admin();
            try
            {
                b.Get(Sys + "ManageSet.aspx");
                // Choosing the close option first makes the save store IsClose 1 with the notice.
                Link(b, "close");
                // PStocks is posted too, proving the same save also reaches SSF_Set.
                Click(b, "imgAdd", "content1", notice, "PStocks", "55");
                Assert.Equal("images/success.gif,ManageSet.aspx", Hidden(b.Html, "hfMessage"));
                DataRow config = Row("select * from SSF_Config where Id = 1");
                Assert.Equal(1, config["IsClose"]);
                Assert.Equal(notice, config["CloseContent"]);
                Assert.Equal(55L, Convert.ToInt64(Row("select PStocks from SSF_Set where Id = 1")["PStocks"]));

                // A browser without the Admin cookie stands in as a storefront visitor.
                var shopper = new Browser();
                shopper.Get("/Default.aspx");
                Assert.EndsWith("/Close.aspx", shopper.Url);
                Assert.Contains(notice, shopper.Html);

                b.Get(Sys + "ManageSet.aspx");
                Assert.Contains(notice, b.Html);
                // The open option and a second save set IsClose back to 0, after which the
                // storefront serves its start page again.
                Link(b, "opena");
                Click(b, "imgAdd");
                Assert.Equal(0, Row("select IsClose from SSF_Config where Id = 1")["IsClose"]);
                shopper.Get("/Default.aspx");
                Assert.DoesNotContain("/Close.aspx", shopper.Url);
            }
            finally
            {
                // Restoring runs even when an assertion fails, so a closed shop cannot break the
                // storefront tests that follow.
                RestoreRow("SSF_Config", beforeConfig);
                RestoreRow("SSF_Set", before);
            }
        }

        [Fact]
        public void NonNumberStockSettingsFallBackToTheirDefaults()
        {
            DataRow before = Row("select * from SSF_Set where Id = 1");
            DataRow beforeConfig = Row("select * from SSF_Config where Id = 1");
            var b = Admin();
            try
            {
                b.Get(Sys + "ManageSet.aspx");
                // None of the three values is a number, and PMinStocks is empty.
                Click(b, "imgAdd", "PStocks", "abc", "PMinStocks", "", "SWidth", "12x");
                Assert.Equal("images/success.gif,ManageSet.aspx", Hidden(b.Html, "hfMessage"));
                DataRow set = Row("select * from SSF_Set where Id = 1");
                // PStocks falls back to -1 while PMinStocks and SWidth fall back to 0; the columns
                // are converted because their SQL types may differ from int.
                Assert.Equal(-1L, Convert.ToInt64(set["PStocks"]));
                Assert.Equal(0, Convert.ToInt32(set["PMinStocks"]));
                Assert.Equal(0, Convert.ToInt32(set["SWidth"]));
            }
            finally
            {
                RestoreRow("SSF_Config", beforeConfig);
                RestoreRow("SSF_Set", before);
            }
        }

        /// <summary>Puts settings row 1 of the table back as it was: the settings page's save writes most fields of SSF_Set and SSF_Config.</summary>
        internal static void RestoreRow(string table, DataRow before)
        {
            // Every column but Id is written back: for a snapshot with columns Id, PStocks and
            // SWidth the command is "update SSF_Set set [PStocks] = @PStocks, [SWidth] = @SWidth
            // where Id = 1".
            DataColumn[] columns = before.Table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "Id").ToArray();
            // The brackets keep column names that are SQL keywords valid; values go in as
            // parameters, each holding the snapshot's value for its column.
            DBHelper.ExecuteCommand("update " + table + " set " + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "] = @" + c.ColumnName)) + " where Id = 1",
                columns.Select(c => P("@" + c.ColumnName, before[c])).ToArray());
        }

        // ---- Templates ----

        [Fact]
        public void TemplateFileIsWrittenAndReadBack()
        {
            // A fresh file name in the Default template folder of the running site, removed in the
            // finally block.
            string name = Unique("t") + ".html";
            string file = Path.Combine(Stack.Root, "Web", "HTMLModel", "Default", name);
            var b = Admin();
            try
            {
                b.Get(Sys + "ModelList.aspx");
                // The Default template folder appears in the template list.
                Assert.Matches("id=\"lblModelName\">Default<", b.Html);

                // url names the folder and name the file; the file does not exist yet, and the
                // save creates it.
                b.Get(Sys + "ModelEdit.aspx?url=Default/&name=" + name);
                Assert.Contains("Default/" + name, b.Html);
                Click(b, "imgAdd", "txtHtml", "<p>模板内容</p>");
                Assert.Equal("images/success.gif,", Hidden(b.Html, "hfMessage"));
                // The saved text reaches the file on disk.
                Assert.Contains("<p>模板内容</p>", File.ReadAllText(file));

                b.Get(Sys + "ModelEdit.aspx?url=Default/&name=" + name);
                // Loaded again, the file's markup comes back HTML-encoded inside the edit box.
                Assert.Contains("&lt;p&gt;模板内容&lt;/p&gt;", b.Html);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // ---- Navigation bar and friend links ----

        [Fact]
        public void NavigationEntryIsAddedListedAndEdited()
        {
            string name = Unique("导航");
            var b = Admin();
            b.Get(Sys + "NavigateBarAdd.aspx");
            // TextBox2 is the address and orderId the sort position.
            Click(b, "imgUpdate", "txtTitle", name, "TextBox2", "/Pattern_1/Help/HelpList.aspx", "orderId", "30");
            Assert.Equal("images/success.gif,NavigateBar.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_NavigateBar where NavigateName = @n", P("@n", name));
            // Entries added through the page are shown and, unlike seeded fixed ones, have IsEdit
            // 1, so their address can be changed.
            Assert.Equal(1, row["IsShow"]);
            Assert.Equal(1, row["IsEdit"]);

            int id = (int)row["Id"];
            b.Get(Sys + "NavigateBar.aspx?pageIndex=1");
            Assert.Contains("NavigateBarEdit.aspx?id=" + id, b.Html);
            b.Get(Sys + "NavigateBarEdit.aspx?id=" + id);
            Assert.Contains("value=\"" + name + "\"", b.Html);
            // The null value for CheckBox1 posts it unticked, which the save stores as IsShow 0.
            Click(b, "imgupdate", "txtTitle", name + "改", "TextBox2", "/x.aspx", "orderId", "31", "CheckBox1", null);
            Assert.Equal("images/success.gif,NavigateBar.aspx", Hidden(b.Html, "hfMessage"));
            row = Row("select * from SSF_NavigateBar where Id = @id", P("@id", id));
            Assert.Equal(name + "改", row["NavigateName"]);
            Assert.Equal("/x.aspx", row["NavigateUrl"]);
            Assert.Equal(31, row["OrderId"]);
            Assert.Equal(0, row["IsShow"]);
        }

        [Fact]
        public void FixedNavigationEntryKeepsItsAddress()
        {
            var b = Admin();
            b.Get(Sys + "NavigateBarEdit.aspx?id=1");   // seeded, IsEdit 0: the address is fixed
            string name = (string)Row("select NavigateName from SSF_NavigateBar where Id = 1")["NavigateName"];
            // Only the address and order are posted; the fixed entry's address is kept and its
            // name is not posted at all.
            Click(b, "imgupdate", "TextBox2", "/elsewhere.aspx", "orderId", "1");
            Assert.Equal("images/success.gif,NavigateBar.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_NavigateBar where Id = 1");
            // The seeded address survives the save even though hfMessage reports success.
            Assert.Equal("/Pattern_1/Class/ProRecommend.aspx?To=4", row["NavigateUrl"]);
            Assert.Equal(name, row["NavigateName"]);
        }

        [Fact]
        public void FriendLinkIsAddedListedAndEdited()
        {
            string name = Unique("友链");
            var b = Admin();
            b.Get(Sys + "FriendLinkAdd.aspx");
            // New links start with IsDisplay 1.
            Click(b, "imgAdd", "txtFName", name, "txtNetAddress", "http://friend.example", "txtOrderId", "3");
            Assert.Equal("images/success.gif,FriendLink.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_FriendLink where FName = @n", P("@n", name));
            Assert.Equal(1, row["IsDisplay"]);

            int id = (int)row["Id"];
            b.Get(Sys + "FriendLink.aspx?pageIndex=1");
            Assert.Contains(name, b.Html);
            b.Get(Sys + "FriendLinkEdit.aspx?id=" + id);
            Assert.Contains("value=\"http://friend.example\"", b.Html);
            // ljsc1 is this page's save; rblDisplay 0 hides the link.
            Click(b, "ljsc1", "txtFName", name + "改", "rblDisplay", "0");
            Assert.Equal("images/success.gif,FriendLink.aspx", Hidden(b.Html, "hfMessage"));
            row = Row("select * from SSF_FriendLink where Id = @id", P("@id", id));
            Assert.Equal(name + "改", row["FName"]);
            Assert.Equal(0, row["IsDisplay"]);
        }

        // ---- Online service, price display, share buttons, currency, contact us, category types ----

        [Fact]
        public void CurrencyIsAddedAndEdited()
        {
            string name = Unique("币");
            var b = Admin();
            b.Get(Sys + "CrrcyManageAdd.aspx");
            // The currency drop-down is filled from the seeded currency list.
            Assert.Contains(">美元</option>", b.Html);
            // ddlCrrcy 2 is stored as CrrcyId and txtHL as the decimal ExchangeRate.
            Click(b, "imgAdd", "ddlCrrcy", "2", "CrrcyName", name, "CrrcySign", "$", "txtHL", "6.5");
            Assert.Equal("images/success.gif,CrrcyManage.aspx", Hidden(b.Html, "hfMessage"));
            DataRow row = Row("select * from SSF_CrrcyManage where CrrcyName = @n", P("@n", name));
            Assert.Equal(2, row["CrrcyId"]);
            Assert.Equal(6.5m, row["ExchangeRate"]);

            int id = (int)row["Id"];
            b.Get(Sys + "CrrcyManageEdit.aspx?id=" + id);
            // The edit page preselects the stored currency.
            Assert.Contains("selected=\"selected\" value=\"2\"", b.Html);
            // Only the rate is posted changed; the other fields keep the values the edit page
            // loaded.
            Click(b, "imgAdd", "txtHL", "7.25");
            Assert.Equal("images/success.gif,CrrcyManage.aspx", Hidden(b.Html, "hfMessage"));
            Assert.Equal(7.25m, Row("select ExchangeRate from SSF_CrrcyManage where Id = @id", P("@id", id))["ExchangeRate"]);
        }

        [Fact]
        public void PriceDisplayAndShareButtonsAreSaved()
        {
            DataRow before = Row("select * from SSF_ShowPriceType where Id = 1");
            DataRow beforeConfig = Row("select * from SSF_Config where Id = 1");
            var b = Admin();
            try
            {
                b.Get(Sys + "PriceShowType.aspx");
                // CheckBox1 ticked, CheckBox2 and CheckBox6 posted unticked, read back as 1, 0 and
                // 0.
                Click(b, "imgAdd", "CheckBox1", "on", "CheckBox2", null, "CheckBox6", null);
                Assert.Equal("images/success.gif,PriceShowType.aspx", Hidden(b.Html, "hfMessage"));
                DataRow row = Row("select * from SSF_ShowPriceType where Id = 1");
                Assert.Equal(1, row["IsShowMarketPriceOfList"]);
                Assert.Equal(0, row["IsShowMainPriceOfList"]);
                Assert.Equal(0, row["IsShowMembersPriceOfDetail"]);

                b.Get(Sys + "JiaThisControl.aspx");
                // modle picks rbModle3, which shows up in the stored script address as btn=r3.gif.
                Click(b, "ImageButton6", "status", "0", "styles", "0", "RadioButtonList1", "0", "weizhi", "1", "modle", "rbModle3");
                Assert.Equal("images/success.gif,JiaThisControl.aspx", Hidden(b.Html, "hfMessage"));
                Assert.Contains("code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r3.gif",
                    (string)Row("select JiaThis from SSF_Config where Id = 1")["JiaThis"]);
                b.Get(Sys + "JiaThisControl.aspx");
                // Reloading ticks the style that was saved.
                Assert.Matches("id=\"rbModle3\"[^>]*checked", b.Html);

                // status 1 turns the buttons off, and the stored script becomes an empty string.
                Click(b, "ImageButton6", "status", "1");
                Assert.Equal("", Row("select JiaThis from SSF_Config where Id = 1")["JiaThis"]);
            }
            finally
            {
                // Only the three columns this test changed are put back in SSF_ShowPriceType.
                DBHelper.ExecuteCommand("update SSF_ShowPriceType set IsShowMarketPriceOfList = @a, IsShowMainPriceOfList = @b, IsShowMembersPriceOfDetail = @c where Id = 1",
                    P("@a", before["IsShowMarketPriceOfList"]), P("@b", before["IsShowMainPriceOfList"]), P("@c", before["IsShowMembersPriceOfDetail"]));
                RestoreRow("SSF_Config", beforeConfig);   // the share buttons' save writes JiaThis and KdKey
            }
        }

        [Fact]
        public void ContactUsAndCategoryTypesAreListed()
        {
            string name = Unique("客服");
            // Inserted straight into SSF_ConUs; the test checks only that the list shows it.
            DBHelper.ExecuteCommand("insert into SSF_ConUs (PhoneNum, Name, OrderId, Type, IsUse, Modle) values ('10001', @n, 1, 1, 1, 1)", P("@n", name));
            var b = Admin();
            b.Get(Sys + "CToUs.aspx?pageIndex=1");
            // The type's label, the name and the number sit in consecutive cells, each ending in
            // &nbsp;.
            Assert.Matches("QQ&nbsp;</div><div[^>]*>" + name + "&nbsp;</div><div[^>]*>10001&nbsp;</div>", b.Html);

            b.Get(Sys + "ClassType.aspx?pageIndex=1");
            // The first category by Id must appear on the first page of the category types.
            string className = (string)Row("select top 1 ClassName from SSF_ProClass order by Id")["ClassName"];
            Assert.Contains(className, b.Html);
        }

        [Fact]
        public void OnlineServiceSwitchIsStored()
        {
            // Only the switch column is changed, so only it is kept and restored.
            object before = Row("select IsUseQQ from SSF_Set where Id = 1")["IsUseQQ"];
            var b = Admin();
            try
            {
                b.Get(Sys + "CToUs.aspx?pageIndex=1");
                // No button is named: the form posts back with rblState set to 1, and the stored
                // switch follows.
                b.PostBack(null, "rblState", "1");
                Assert.Equal(1, Row("select IsUseQQ from SSF_Set where Id = 1")["IsUseQQ"]);
            }
            finally
            {
                DBHelper.ExecuteCommand("update SSF_Set set IsUseQQ = @q where Id = 1", P("@q", before));
            }
        }

        // ---- Mailbox settings ----

        [Fact]
        public void MailboxSettingsAreSavedAndShown()
        {
            DataRow before = Row("select * from SSF_MailBox where Id = 1");
            string title = Unique("找回密码");
            var b = Admin();
            try
            {
                b.Get(Sys + "SetMailBox.aspx");
                // The page shows the stored mailbox address.
                Assert.Contains("value=\"" + before["Email"] + "\"", b.Html);
                // The $UserId$ and $PassWord$ placeholders are stored as typed.
                Click(b, "imgAdd", "PwdTitle", title, "PwdContent", "<p>$UserId$ 新密码 $PassWord$</p>");
                Assert.Equal("images/success.gif,SetMailBox.aspx", Hidden(b.Html, "hfMessage"));
                DataRow row = Row("select * from SSF_MailBox where Id = 1");
                Assert.Equal(title, row["PwdTitle"]);
                Assert.Equal("<p>$UserId$ 新密码 $PassWord$</p>", row["PwdContent"]);
                // Saving without posting a password leaves the stored one as it was.
                Assert.Equal(before["Password"], row["Password"]);
                b.Get(Sys + "SetMailBox.aspx");
                Assert.Contains("value=\"" + title + "\"", b.Html);
            }
            finally
            {
                // Only the two fields this test changed are put back.
                DBHelper.ExecuteCommand("update SSF_MailBox set PwdTitle = @t, PwdContent = @c where Id = 1",
                    P("@t", before["PwdTitle"]), P("@c", before["PwdContent"]));
            }
        }

        // ---- Short messages ----

        [Fact]
        public void ShortMessagesAreSwitchedSentToAllAndRecordedAsNotSent()
        {
            string before = (string)Row("select OrderDisuse from SSF_ShortMessage where Id = 1")["OrderDisuse"];
            var b = Admin();
            try
            {
                // The order-void message is edited through Id 11 in the address.
                b.Get(Sys + "ShortMessageEdit.aspx?Id=11");
                Assert.Contains("订单作废", b.Html);
                // The switch is stored in SSF_StarState row 11 and the text in SSF_ShortMessage
                // row 1: two tables keyed differently by one save.
                Click(b, "imgAdd", "cboMessageStar", "on", "UpdatePro", "订单$OrderId$作废了");
                Assert.Equal("images/success.gif,ShortMessage.aspx", Hidden(b.Html, "hfMessage"));
                Assert.Equal(1, Row("select StarOrder from SSF_StarState where Id = 11")["StarOrder"]);
                Assert.Equal("订单$OrderId$作废了", Row("select OrderDisuse from SSF_ShortMessage where Id = 1")["OrderDisuse"]);
                b.Get(Sys + "ShortMessage.aspx?pageIndex=1");
                Assert.Matches("ShortMessageEdit.aspx\\?Id=11", b.Html);

                b.Get(Sys + "OnLineFa.aspx");
                // Account and key are stored in IDCode and PenCode, which the finally block
                // clears.
                Click(b, "imgAdd", "txtCode", "acct", "txtKey", "secret");
                Assert.Equal("images/success.gif,OnLineFa.aspx", Hidden(b.Html, "hfMessage"));
                b.Get(Sys + "OnLineFa.aspx");
                // With the made-up account the page shows a count of 0.
                Assert.Contains("id=\"lblToolCount\">0条<", b.Html);

                // An 11-digit number starting with 139; the random part keeps runs from sharing
                // one.
                string number = "139" + new Random().Next(10000000, 99999999);
                string text = Unique("通知");
                b.Get(Sys + "ShortMessageALLOnLine.aspx");
                // Button2 adds the typed number to the custom list the page shows.
                b.PostBack("Button2", "txtAddNumber", number);
                Assert.Contains("自定号码:" + number, b.Html);
                b.PostBack("Button1");   // nothing selected but the number below
                // The box whose value is the number gives its name, for example cblSearchList$0,
                // so it can be posted as ticked.
                string box = Regex.Match(b.Html, "name=\"(cblSearchList\\$\\d+)\"[^>]*value=\"" + number + "\"").Groups[1].Value;
                b.PostBack("btnSend", box, number, "UpdatePro", text);
                Assert.Contains("发送完毕", b.Html);
                DataRow sent = Row("select * from SSF_ShortMessageThink where ShortContent = @t", P("@t", text));
                Assert.Equal(number, sent["MemberUid"]);
                // The send is recorded for the number but marked as not sent.
                Assert.Equal("未发送", sent["SetState"]);
                // One send makes exactly one record.
                Assert.Equal(1, DBHelper.GetScalar("select count(*) from SSF_ShortMessageThink where ShortContent = @t", P("@t", text)));

                b.Get(Sys + "ShortMessageRecord.aspx?pageIndex=1");
                Assert.Contains(text, b.Html);
            }
            finally
            {
                // Both changed settings are put back, and the account fields are cleared.
                DBHelper.ExecuteCommand("update SSF_StarState set StarOrder = 0 where Id = 11");
                DBHelper.ExecuteCommand("update SSF_ShortMessage set OrderDisuse = @o, IDCode = '', PenCode = '' where Id = 1", P("@o", before));
            }
        }

        // ---- Site map ----

        [Fact]
        public void SiteMapFileListsTheShopsPages()
        {
            // The site map file is written to the root of the running site; it is deleted in the
            // finally block.
            string file = Path.Combine(Stack.Root, "Web", "SiteMap.xml");
            var b = Admin();
            try
            {
                b.Get(Sys + "SiteMap.aspx");
                // btnclear builds the file anew.
                b.PostBack("btnclear");
                Assert.Equal("images/success.gif,SiteMap.aspx", Hidden(b.Html, "hfMessage"));
                string xml = File.ReadAllText(file);
                // Every address in the file starts with the configured Domain.
                string domain = (string)Row("select Domain from SSF_Config where Id = 1")["Domain"];
                Assert.Contains("<loc>" + domain + "/Default.aspx</loc>", xml);
                // The seeded product 1 is listed with its full address.
                Assert.Contains("<loc>" + domain + "/Pattern_1/Product/Product.aspx?ProId=1</loc>", xml);
                // Only the start of a category address is checked, because category Ids vary.
                Assert.Contains("<loc>" + domain + "/Pattern_1/Class/Class.aspx?ClassId=", xml);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
