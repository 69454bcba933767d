using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DALTELIX.DAL;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>The site settings' static pages: switched on, the generators' pages are written under the site; switched off, they are deleted.</summary>
    [Collection("stack")]
    public class StaticPagesTests
    {
        [Fact]
        public void StaticPagesAreWrittenWhenSwitchedOnAndDeletedWhenSwitchedOff()
        {
            DataRow config = Row("select * from SSF_Config where Id = 1");
            DataRow set = Row("select * from SSF_Set where Id = 1");
            var b = Admin();
            var shopper = new Browser();
            try
            {
                b.Get("/Admin/alvedor/System/ManageSet.aspx");
                Link(b, "guan1");
                Click(b, "imgAdd");
                Assert.Equal(1, Row("select IsHtml from SSF_Config where Id = 1")["IsHtml"]);

                string home = shopper.Get("/Default.html");
                Assert.Equal(200, shopper.Status);
                foreach (DataRow p in DBHelper.GetDataSet("select ProName from SSF_Product where Id <= 6").Rows)
                    Assert.Contains((string)p["ProName"], home);
                // Every link of the home page (categories, products, news, help) opens a page.
                string[] links = Regex.Matches(home, "href=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                foreach (string link in links)
                {
                    shopper.Get(link);
                    Assert.True(shopper.Status == 200, link);
                }
                string product = links.First(l => l.StartsWith("/Pattern_1/Product/Product_"));
                string name = (string)Row("select ProName from SSF_Product where Id = " + Regex.Match(product, @"\d+").Value)["ProName"];
                Assert.Contains("<h1>" + name + "</h1>", shopper.Get(product));

                // A product taken off sale loses its page at the next save.
                Execute("update SSF_Product set OnRack = 0 where Id = 6");
                b.Get("/Admin/alvedor/System/ManageSet.aspx");
                Click(b, "imgAdd");
                shopper.Get("/Pattern_1/Product/Product_6.html");
                Assert.Equal(404, shopper.Status);
                shopper.Get("/Default.html");
                Assert.Equal(200, shopper.Status);

                b.Get("/Admin/alvedor/System/ManageSet.aspx");
                Link(b, "kai1");
                Click(b, "imgAdd");
                Assert.Equal(0, Row("select IsHtml from SSF_Config where Id = 1")["IsHtml"]);
                shopper.Get("/Default.html");
                Assert.Equal(404, shopper.Status);
                shopper.Get(product);
                Assert.Equal(404, shopper.Status);
            }
            finally
            {
                Execute("update SSF_Product set OnRack = 1 where Id = 6");
                AdminSystemTests.RestoreRow("SSF_Config", config);
                AdminSystemTests.RestoreRow("SSF_Set", set);
            }
        }
    }
}
