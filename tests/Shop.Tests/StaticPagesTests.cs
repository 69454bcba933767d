using System.Data;
using System.IO;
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

        /// <summary>
        /// With static pages on, the addresses the .aspx pages and the site map name that no generator writes (the position
        /// bars' home and category, Class.aspx's pager, Search's category list, help, news, ...) answer with the pages they stand for.
        /// </summary>
        [Fact]
        public void AddressesNamedWithStaticPagesOnAnswerWithThePagesTheyStandFor()
        {
            DataRow config = Row("select * from SSF_Config where Id = 1");
            DataRow set = Row("select * from SSF_Set where Id = 1");
            object pCount = Scalar("select PCount from SSF_ProClass where Id = 1");
            string siteMap = Path.Combine(Stack.Root, "Web", "SiteMap.xml");
            var b = Admin();
            var shopper = new Browser();
            try
            {
                Execute("update SSF_ProClass set PCount = 2 where Id = 1");
                b.Get("/Admin/alvedor/System/ManageSet.aspx");
                Link(b, "guan1");
                Click(b, "imgAdd");

                // Product.aspx's position bar: the home page and the category 服装
                string bar = shopper.Get("/Pattern_1/Product/Product.aspx?proId=2");
                Assert.Contains("href='/Default.htm'", bar);
                Assert.Equal(shopper.Get("/Default.aspx"), shopper.Get("/Default.htm"));
                Assert.Contains("<h3>服装</h3>", shopper.Get(Regex.Match(bar, "href='(/Pattern_1/Class/1/[^']+)'").Groups[1].Value));
                // Class.aspx's pager, price high to low, two a page: the second page holds the cheapest product alone
                string next = Regex.Match(shopper.Get("/Pattern_1/Class/Class.aspx?ClassId=1&desc=2"), "href=\"([^\"]+\\.html)\" >下一页").Groups[1].Value;
                string page = shopper.Get(next);
                Assert.Contains("纯棉T恤", page);
                Assert.DoesNotContain("轻便运动鞋", page);
                // Search.aspx's category list (.Html)
                string search = shopper.Get("/HTMLModel/White/Aspx/Search.aspx?search=T");
                Assert.Contains("<h3>服装</h3>", shopper.Get(Regex.Match(search, "href=\"([^\"]+\\.Html)\">服装<").Groups[1].Value));
                // The site map's addresses: every one answers, help and news with their article (a product's is its generated
                // page, there while the product is on sale)
                b.Get("/Admin/alvedor/System/SiteMap.aspx");
                b.PostBack("btnclear");
                string[] locs = Regex.Matches(File.ReadAllText(siteMap), "<loc>" + Regex.Escape((string)config["Domain"]) + "([^<]+)</loc>")
                    .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                foreach (string loc in locs.Where(l => !l.Contains("/Product_")))
                {
                    shopper.Get(loc);
                    Assert.True(shopper.Status == 200, loc);
                }
                Assert.Contains("购物流程", shopper.Get(locs.First(l => l.Contains("/Help_"))));
                Assert.Contains("商城开业", shopper.Get(locs.First(l => l.Contains("/News_"))));
                // a recommended page's address is its first page, which lists the seeded new products
                Assert.Contains("/Pattern_1/Product/Product.aspx?proId=", shopper.Get(locs.First(l => l.Contains("/ProRecommend_"))));
            }
            finally
            {
                File.Delete(siteMap);
                b.Get("/Admin/alvedor/System/ManageSet.aspx");
                Link(b, "kai1");
                Click(b, "imgAdd");
                Execute("update SSF_ProClass set PCount = @p where Id = 1", "@p", pCount);
                AdminSystemTests.RestoreRow("SSF_Config", config);
                AdminSystemTests.RestoreRow("SSF_Set", set);
            }
        }
    }
}
