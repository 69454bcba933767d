/*
 * Checks back-office forms that rely on client script by posting the hidden fields that script
 * would build. The values come from the edit page and from Part.aspx lookups. One test checks that
 * a save leaves hfMessage for the shared form.js. One rebuilds a product's attribute and standard
 * fields from its edit page and checks they survive a save. One checks the province, city and area
 * lookups, and that a member keeps them on edit.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// Back-office forms whose script fills what their code reads. The tests post the fields as
    /// the page's script builds them from what the page and Part.aspx serve.
    /// </summary>
    [Collection("stack")]
    public class AdminFormsTests
    {
        /// <summary>
        /// Part.aspx lookups append their query after this prefix; BaseCondition names the lookup.
        /// </summary>
        const string Part = "/Admin/alvedor/LogicFiles/Part.aspx?";

        [Fact]
        public void AFormsAnswerIsLeftForTheSharedFormScript()
        {
            var b = Admin();
            b.Get("/Admin/alvedor/Product/BrandAdd.aspx");
            Click(b, "imgAdd", "txtTitle", Unique("Brand"));
            Assert.Equal("images/success.gif,BrandList.aspx", Hidden(b.Html, "hfMessage"));
            Assert.Contains("<script type=\"text/javascript\" src=\"/Admin/js/form.js\"></script>", b.Html);
            // The shared script must itself refer to hfMessage, tying the page's answer to it.
            Assert.Contains("\"hfMessage\"", Admin().Get("/Admin/js/form.js"));
        }

        [Fact]
        public void AProductSavedFromItsEditPageKeepsItsAttributesAndStandards()
        {
            string name = Unique("Product");
            var b = Admin();
            b.Get("/Admin/alvedor/Product/ProAdd.aspx");
            // hidMoreProperty 13:1; chooses attribute value 1. Each hidStandar entry is
            // colon-separated, number first, then value id, and stock last (S01 stock 7, S02 stock
            // 8). hidStandarPrice gives each standard's extra prices, comma-separated per
            // standard: 2:9; for S01, nothing for S02.
            b.PostBack("btnList", "ddlClass", "1", "ProName", name, "MainPrice", "10", "MartPrice", "12", "ddlProKind", "1",
                "hidMoreProperty", "13:1;", "hidStandar", "S01:1:10:12:0.5:7;S02:2:10:12:0.5:8;", "hidStandarPrice", "2:9;,");
            int id = (int)Row("select Id from SSF_Product where ProName=@n", new SqlParameter("@n", name))["Id"];

            // The script chooses the product's values (hidMoreProperty) in the kind's lists and reads the standards table.
            b.Get("/Admin/alvedor/Product/ProEdit.aspx?id=" + id);
            // A leading semicolon lets each option id be looked for as ;id; so that, for example,
            // 1 is not found inside 13 or 21.
            string chosen = ";" + Hidden(b.Html, "hidMoreProperty");
            // Reads the option values of the product kind's lists from Part.aspx and keeps those
            // the product has chosen, each posted as 0:id;.
            string more = string.Concat(Regex.Matches(Admin().Get(Part + "BaseCondition=AddPageBasekg&rptype=ddlProTypeR&id=1"), "<option value=\"(\\d+)\"")
                .Cast<Match>().Where(m => chosen.Contains(";" + m.Groups[1].Value + ";")).Select(m => "0:" + m.Groups[1].Value + ";"));
            // The standards table sits HTML-encoded in a hidden field; each row starts with a
            // gg_res_div cell holding inputs.
            var rows = Regex.Matches(HttpUtility.HtmlDecode(Hidden(b.Html, "hidStandarValueList_Table")), "<tr><td class=\"gg_res_div\"><input.*?</tr>")
                .Cast<Match>().Select(r => r.Value).ToList();
            string standar = string.Concat(rows.Select(r =>
            {
                var v = Regex.Matches(r, " value=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                // Rebuilds the six-field entry from a row's input values: the first, the row's
                // valueId, the second, third, fifth and sixth input, colon-joined with a closing
                // semicolon.
                return string.Join(":", v[0], Regex.Match(r, "valueId=\"(\\d+)\"").Groups[1].Value, v[1], v[2], v[4], v[5]) + ";";
            }));
            // Each row's extra prices come from its thisBaseMessage attribute, joined with commas
            // in row order.
            string prices = string.Join(",", rows.Select(r => Regex.Match(r, "thisBaseMessage=([^ ]*)").Groups[1].Value));
            b.PostBack("btnList", "hidMoreProperty", more, "hidStandar", standar, "hidStandarPrice", prices);

            Assert.StartsWith("images/success.gif,ProList.aspx", Hidden(b.Html, "hfMessage"));
            Assert.Equal("1", Row("select AttributeValueId from SSF_ProAttributeValue where ProId=" + id)["AttributeValueId"]);
            var kept = DALTELIX.DAL.DBHelper.GetDataSet("select SNember, StandardValueId, Stock, MPList from SSF_ProStandardValue where ProId=" + id + " order by SNember")
                .Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
            // Ordered by number: S01 keeps value 1, stock 7 and prices 2;9, and S02 keeps value 2,
            // stock 8 and no prices.
            Assert.Equal(new[] { "S01|1|7|2;9", "S02|2|8|" }, kept);
        }

        [Fact]
        public void AMembersCityAndAreaAreChosenFromItsProvinceAndKeptOnEdit()
        {
            // The lists the script fills: the cities of the chosen province, the areas of the chosen city.
            Assert.Contains("<option value=\"440300\">深圳市</option>", Admin().Get(Part + "BaseCondition=PCA&RTVU=Name,Code&type=PS&Tid=440000"));
            // Tid is the parent code: type PS gives a province's cities, CY a city's areas.
            Assert.Contains("<option value=\"440305\">南山区</option>", Admin().Get(Part + "BaseCondition=PCA&RTVU=Name,Code&type=CY&Tid=440300"));
            string user = Unique("area");
            var b = Admin();
            b.Get("/Admin/alvedor/Member/MemberAdd.aspx");
            Click(b, "ImageButton1", "UserId", user, "Email", user + "@example.test", "Province", "440000", "City", "440300", "Area", "440305");
            object id = Row("select Id from SSF_Member where UserId=@u", new SqlParameter("@u", user))["Id"];

            b.Get("/Admin/alvedor/Member/MemberEdit.aspx?id=" + id);
            // Saved without changes, so the three codes must stay as added.
            Click(b, "ImageButton1");
            Assert.Equal("images/success.gif,MemberList.aspx", Hidden(b.Html, "hfMessage"));
            Assert.Equal(new object[] { "440000", "440300", "440305" }, Row("select Province, City, Area from SSF_Member where Id=" + id).ItemArray);
        }
    }
}
