using System.Data.SqlClient;
using System.Text.RegularExpressions;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The back-office list pages that the edit pages' save messages name. Opened from the frame, a list
    /// hands reSizeThisDiv its menu's rights; asked for page 1 (as list.js asks), it shows a row just added with the
    /// link to its edit page.
    /// </summary>
    [Collection("stack")]
    public class AdminListPagesTests
    {
        const string Dir = "/Admin/alvedor/";

        /// <summary>Saves the add page's form and answers the list its save message sends to.</summary>
        static string Add(string page, params string[] fields)
        {
            var b = Admin();
            b.Get(Dir + page);
            Click(b, "imgAdd", fields);
            return Hidden(b.Html, "hfMessage").Split(',')[1];
        }

        /// <summary>Asserts the list shows the row with the text and, in it, the link to the edit page of the row the query finds.</summary>
        static void Listed(string list, string text, string edit, string idQuery)
        {
            var b = Admin();
            b.Get(Dir + list);
            Assert.Matches("reSizeThisDiv\\('[^']+','" + Regex.Match(list, "\\w+(?=\\.aspx)").Value + "'\\)", b.Html);
            b.Get(Dir + list + "?pageIndex=1");
            edit += Scalar(idQuery, new SqlParameter("@t", text));
            Assert.Equal(edit, Regex.Match(b.Html, Regex.Escape(text) + ".*?[\"'](" + Regex.Escape(edit) + ")[\"']", RegexOptions.Singleline).Groups[1].Value);
        }

        [Fact]
        public void AdministratorAndCurrencyAreListed()
        {
            string boss = Unique("boss"), money = Unique("币");
            Assert.Equal("AdminList.aspx", Add("System/AdminAdd.aspx", "AdminId", boss, "Password", "pw", "TrueName", "经理", "JiBie", "1"));
            Listed("System/AdminList.aspx", boss, "AdminEdit.aspx?Id=", "select Id from SSF_Admin where AdminId = @t");
            var visitor = new Browser { Referer = Admin().Referer };   // without the Admin cookie: the sign-in page
            visitor.Get(Dir + "System/AdminList.aspx");
            Assert.EndsWith("/Admin/Login.aspx", visitor.Url);
            Assert.Equal("CrrcyManage.aspx", Add("System/CrrcyManageAdd.aspx", "ddlCrrcy", "2", "CrrcyName", money, "CrrcySign", "$", "txtHL", "6.5"));
            Listed("System/CrrcyManage.aspx", money, "CrrcyManageEdit.aspx?id=", "select Id from SSF_CrrcyManage where CrrcyName = @t");
        }

        [Fact]
        public void MemberLevelAndNoticeAreListed()
        {
            string level = Unique("等级"), notice = Unique("会员公告");
            Assert.Equal("MemberDj.aspx", Add("Member/MemberDJAdd.aspx", "DJName", level, "OrderId", "5", "IsTS", "0", "DJJF", "800", "Discount", "9.5"));
            Listed("Member/MemberDj.aspx", level, "MemberDJEdit.aspx?id=", "select Id from SSF_MemberDJ where DJName = @t");
            string plain = Unique("等级");   // a level without discount
            Execute("insert into SSF_MemberDJ (DJName, DJPic, DJOrderId, DJJF, Discount, IsTS) values (@n, '', 6, 900, 0, 0)", "@n", plain);
            Assert.Contains("<td>" + plain + "</td><td>900</td><td>不打折</td>", Admin().Get(Dir + "Member/MemberDj.aspx?pageIndex=1"));
            Assert.Equal("MemberNotice.aspx", Add("Member/MemberNoticeAdd.aspx", "txtTitle", notice, "content1", "<p>正文</p>"));
            Listed("Member/MemberNotice.aspx", notice, "MemberNoticeEdit.aspx?Id=", "select Id from SSF_Bulletin where Title = @t");
        }

        [Fact]
        public void NewsBulletinAndConsultationAreListed()
        {
            string news = Unique("新闻"), bulletin = Unique("公告"), product = Unique("P");
            Assert.Equal("NewsList.aspx", Add("Content/NewsAdd.aspx", "txtTitle", news, "NewsType", "1", "ys", "", "content1", "<p>正文</p>"));
            Listed("Content/NewsList.aspx", news, "NewsEdit.aspx?id=", "select Id from SSF_News where Title = @t");
            Assert.Equal("GgList.aspx", Add("Content/GgAdd.aspx", "txtTitle", bulletin, "ys", "", "content1", "<p>正文</p>"));
            Listed("Content/GgList.aspx", bulletin, "GgEdit.aspx?id=", "select Id from SSF_Bulletin where Title = @t");
            // A member asks about a product in the storefront; the back office has no add page for consultations.
            Execute("insert into SSF_Consultation (UserId, ProNumber, Verify, Content, ConsultationIp, ConsultationDate) values ('member1', @p, 0, N'有货吗', '127.0.0.1', getdate())", "@p", product);
            Listed("Content/ZxList.aspx", product, "ZxShow.aspx?id=", "select Id from SSF_Consultation where ProNumber = @t");
        }

        [Fact]
        public void GiftActivityAndPayTypeAreListed()
        {
            string gift = Unique("礼品"), activity = Unique("活动");
            Assert.Equal("GiftList.aspx", Add("Promotion/GiftAdd.aspx", "GiftName", gift, "NeedJf", "200", "MartPrice", "35", "Stocks", "10", "ChangeNum", "1",
                "SearchTimeP", "2026-12-01", "SearchTimeN", "2027-06-30", "Synopsis", "一把伞"));
            Listed("Promotion/GiftList.aspx", gift, "GiftEdit.aspx?id=", "select Id from SSF_Gift where GiftName = @t");
            // Activities have no add page: ActivityEdit changes the ones there are.
            Execute("insert into SSF_Activity (ActivityRule, ActivityName, Issue, BegDate, EndDate, ActivityDes, AppointMoney, Condition, AddDate) " +
                "values (5, @n, 0, '2026-12-01', '2027-01-31', N'说明', 100, '', getdate())", "@n", activity);
            Listed("Promotion/CxActivity.aspx", activity, "ActivityEdit.aspx?id=", "select Id from SSF_Activity where ActivityName = @t");
            Listed("Order/PayList.aspx", "货到付款", "PayEdit.aspx?Id=", "select Id from SSF_PayType where PayTypeName = @t");
        }
    }
}
