/*
 * Checks that NVelocityEncapsulation.writerThisPage turns a template and a VelocityContext into
 * the expected text, and that the running shop's home page shows the seeded categories, products
 * and notice. The home test also reads SSF_Config directly to show that a query-string Model
 * leaves the stored template set unchanged.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using NVelocity;
using Xunit;
using static Shop.Tests.Pages;

namespace Shop.Tests
{
    /// <summary>
    /// The storefront's template rendering (NVelocityEncapsulation over the NVelocity stand-in) and the home page.
    /// </summary>
    [Collection("stack")]
    public class HomeTests
    {
        [Fact]
        public void TemplateRendersEveryConstructThroughTheProjectsWrapper()
        {
            var context = new VelocityContext();
            context.Put("title", "Shop");
            context.Put("product", new SSF_Product { Id = 7, ProName = "Shirt", MainPrice = 99m });
            context.Put("list", new List<SSF_Product> { new SSF_Product { ProName = "A" }, new SSF_Product { ProName = "B" } });
            string html = NVelocityEncapsulation.writerThisPage(
                "$title|${title}s|$product.ProName|$product.ProName.Replace(\"irt\", $title)|$!missing|$missing|" +
                "#if($product.MainPrice > 100 && $product.Id == 7)big#elseif(!($product.Id != 7) || $x)mid#else small#end|" +
                "#foreach($p in $list)$p.ProName#end|#set($n = $product.Id + 1)$n## a comment\n", context);
            // Traced: Replace turns Shirt into ShShop; $!missing prints nothing while $missing
            // stays literal; 99 fails > 100, but !(7 != 7) is true, so #elseif gives mid without
            // needing $x; #set gives 7 + 1 = 8; TrimEnd drops what the ## comment leaves.
            Assert.Equal("Shop|Shops|Shirt|ShShop||$missing|mid|AB|8", html.TrimEnd());
        }

        [Fact]
        public void HomePageShowsTheSeededCategoriesAndProducts()
        {
            var b = new Browser();
            b.Get("/");
            Assert.Equal(200, b.Status);
            Assert.Contains("Class.aspx?ClassId=1\">服装</a>", b.Html);
            Assert.Contains("纯棉T恤", b.Html);
            Assert.Contains("商城开业", b.Html);

            b.Get("/Default.aspx?Model=2");   // a visitor's Model leaves the shop's template set as it is
            Assert.Equal(1, Scalar("select Model from SSF_Config where Id = 1"));
        }
    }
}
