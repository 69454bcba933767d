/*
 * Has two roles. As an HTTP module, at BeginRequest it takes requests for .htm or .html addresses
 * that have no file on disk, and only while static mode is on, rewrites them to the first .aspx
 * page in Addresses whose pattern matches. The pattern's groups become query parameters. As a
 * generator, startStatic first deletes the previous output and then writes each page through the
 * ManageTemplate generators. WritePages walks the numbered pages of one list, and Write maps site
 * paths to disk, creating folders as needed. staticDelMethod removes the written files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using DALTELIX.ManageTemplate;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 静态页面开关（网站设置页 ManageSet 调用）。是否静态由 SSF_Config.IsHtml 决定，由调用方保存。
    /// 开启时由 DALTELIX.ManageTemplate 的生成器按当前模板（SSF_Config.Model 的 SSF_ModelList 模板）生成各页，
    /// 写到站点下它们在静态模式下的链接所指的 .html 地址；关闭时删除这些文件。
    /// 它也是 Web.config 里登记的模块：静态页面开启时，链接所指而没有文件的 .htm/.html 地址（排序、筛选、翻页后的分类页，
    /// 帮助、友情链接等不生成的页面）由它们所代表的 .aspx 页面按地址所带的参数回答。
    /// </summary>
    public class SSF_UrlRewrite : IHttpModule
    {
        /// <summary>
        /// 地址的式样（不分大小写）与它所代表的页面，$n 为式样的第 n 组；依次比较，第一个相合的回答
        /// </summary>
        private static readonly string[,] Addresses =
        {
            { @"^/Default\.html?$", "/Default.aspx" },
            // 分类页（分页链接的式样）：Class_{分类}_{品牌}_{价格带}_{排序}_{页码}_{属性}，属性为空或是 _0_0 这样的一组值
            { @"^/Pattern_1/Class/(\d+)/\w+/Class_\1_(\d+)_([^_/]*)_(\d+)_(\d+)_((?:_[^/]*)?)\.html$", "/Pattern_1/Class/Class.aspx?ClassId=$1&brandId=$2&priceBand=$3&desc=$4&pageIndex=$5&otherproClass=$6" },
            // 其他式样的分类地址（位置导航、搜索页的分类列表、站点地图）：该分类
            { @"^/Pattern_1/Class/(\d+)/\w+/Class_[^/]*\.html$", "/Pattern_1/Class/Class.aspx?ClassId=$1" },
            { @"/ProRecommend_(\d+)_(\d+)_(\d+)\.html$", "/Pattern_1/Class/ProRecommend.aspx?desc=$1&pageIndex=$2&To=$3" },
            { @"/ProBrand_(\d+)_(\d+)_(\d+)\.html$", "/Pattern_1/Class/ProBrand.aspx?desc=$1&pageIndex=$2&brandId=$3" },
            { @"/NewsList_(\d+)_(\d+)\.html$", "/Pattern_1/News/NewsList.aspx?newsTypeId=$1&pageIndex=$2" },
            { @"/News_(\d+)\.html$", "/Pattern_1/News/News.aspx?Id=$1" },
            { @"/Help_(\d+)\.html$", "/Pattern_1/Help/Help.aspx?helpId=$1" },
            { @"^/Pattern_1/(Class/(AllClass|ProCollocation|IntegralToCoupon|IntegralToGift|ProGroupBuy|CxActivity|SecKill)|Public/(BrandList|FriendLink)|Help/HelpList)\.html$", "/Pattern_1/$1.aspx" },
        };

        /// <summary>
        /// The handler is attached once for each HttpApplication instance and runs for every
        /// request that instance serves.
        /// </summary>
        public void Init(HttpApplication application)
        {
            application.BeginRequest += delegate(object sender, EventArgs e)
            {
                HttpContext context = ((HttpApplication)sender).Context;
                string path = context.Request.Path;
                // The cheap tests come first: the extension, then whether a file exists, then the
                // config read. A request for an existing static file is served as it is, and while
                // IsHtml is not 1 nothing is rewritten.
                if (!Regex.IsMatch(path, @"\.html?$", RegexOptions.IgnoreCase) || File.Exists(context.Request.PhysicalPath)
                    || SSF_ConfigManager.GetSSF_ConfigById(1).IsHtml != 1)
                {
                    return;
                }
                for (int i = 0; i < Addresses.GetLength(0); i++)
                {
                    // Example: /Pattern_1/News/NewsInfo/News_12.html matches none of the earlier
                    // rows but matches /News_(\d+)\.html$, so it is rewritten to
                    // /Pattern_1/News/News.aspx?Id=12. In the first class row, \1 requires the id
                    // in the file name to equal the folder id; otherwise the next row answers with
                    // ClassId alone.
                    Match match = Regex.Match(path, Addresses[i, 0], RegexOptions.IgnoreCase);
                    if (match.Success)
                    {
                        // RewritePath changes the target only on the server, so the browser keeps
                        // the .html address.
                        context.RewritePath(match.Result(Addresses[i, 1]));
                        return;
                    }
                }
            };
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// 开启静态页面
        /// </summary>
        public static void startStatic()
        {
            // Config row 1 is the same row the module reads in Init, so generation and rewriting
            // follow the same settings.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
            string FG = config.Model.ToString();
            // Deleting first means pages for removed products, or for pages past a shortened list,
            // do not remain.
            staticDelMethod();// 先删去上次写出的页面（如已下架的商品页）
            Write(MakeDefault.GetDefaultHtml(FG), "/Default.html");
            Write(MakeAllClass.GetAllClassHtml(FG), "/Pattern_1/Class/AllClass.html");
            Write(MakeBrandList.GetBrandListHtml(FG), "/Pattern_1/Public/BrandList.html");
            Write(MakeProCollocation.GetProCollocationHtml(FG), "/Pattern_1/Class/ProCollocation.html");
            Write(MakeIntegralToCoupon.GetIntegralToCouponHtml(FG), "/Pattern_1/Class/IntegralToCoupon.html");
            Write(MakeIntegralToGift.GetIntegralToGiftHtml(FG), "/Pattern_1/Class/IntegralToGift.html");
            Write(MakeProGroupBuy.GetProGroupBuyHtml(FG), "/Pattern_1/Class/ProGroupBuy.html");
            Write(MakeCxActivity.GetCxActivityHtml(FG), "/Pattern_1/Class/CxActivity.html");
            Write(MakeSecKill.GetProRecommendHtml(FG, 0, 6), "/Pattern_1/Class/SecKill.html");
            Write(MakeHelpList.GetHelpListHtml(FG), "/Pattern_1/Help/HelpList.html");
            // 导航条的促销、热卖、精品、新品（To 1 至 4），默认排序 6
            for (int to = 1; to <= 4; to++)
            {
                // The lambdas run inside WritePages before the loop moves on to the next value of
                // to, so each call sees its own To value. For example, to 2, page 3 is written to
                // ProRecommend_6_3_2.html, which the module maps to desc=6&pageIndex=3&To=2.
                WritePages(i => MakeProRecommend.GetProRecommendHtml(FG, to, i, 6), i => "/Pattern_1/Class/ProRecommend_6_" + i + "_" + to + ".html");
            }
            foreach (SSF_Brand brand in SSF_BrandManager.GetAllSSF_Brands())
            {
                WritePages(i => MakeProBrand.GetProBrandHtml(FG, brand.Id, i, 6), i => "/Pattern_1/Class/ProBrand_6_" + i + "_" + brand.Id + ".html");
            }
            // 分类页的各页在页码链接所指的 DateDesc 下；第一页另在菜单、分类树与位置导航所指的 SellNumDesc 下（.Html 与 .html）
            foreach (SSF_ProClass proClass in SSF_ProClassManager.GetAllSSF_ProClassesId())
            {
                string other = MakeProClass.GetClassOtherStr(proClass);
                // {0} takes the sort folder and {1} the page number. The same name is formatted
                // once for the paging loop and again for the copies of page 0.
                string name = "/Pattern_1/Class/" + proClass.Id + "/{0}/Class_" + proClass.Id + "_0_0-以上_6_{1}_" + other;
                WritePages(i => MakeProClass.GetProClassHtml(FG, proClass.Id, "0-以上", 0, other, 6, i, config.PCount), i => string.Format(name, "DateDesc", i) + ".html");
                string first = string.Format(name, "SellNumDesc", 0);
                // Page 0 is read back from the file WritePages has just written under DateDesc,
                // then written again under SellNumDesc with both extensions.
                Write(File.ReadAllText(HttpContext.Current.Server.MapPath("~" + string.Format(name, "DateDesc", 0) + ".html")), first + ".html", first + ".Html");
            }
            // Only products with OnRack equal to 1 get a product page.
            foreach (SSF_Product product in SSF_ProductManager.GetAllSSF_Products().Where(p => p.OnRack == 1))
            {
                Write(MakeProduct.GetProductHtml(FG, product.Id), "/Pattern_1/Product/Product_" + product.Id + ".html");
            }
            // 新闻列表：全部（0）与各类别
            foreach (int type in new[] { 0 }.Concat(SSF_NewsTypeManager.GetAllSSF_NewsTypes().Select(t => t.Id)))
            {
                WritePages(i => MakeNews.GetNewsListHtml(FG, i, config.PCount, type), i => "/Pattern_1/News/NewsList/" + type + "/NewsList_" + type + "_" + i + ".html");
            }
            foreach (SSF_New news in SSF_NewManager.GetAllSSF_News())
            {
                Write(MakeNews.GetNewsHtml(FG, news), "/Pattern_1/News/NewsInfo/News_" + news.Id + ".html");
            }
        }

        /// <summary>
        /// 关闭静态页面：删除 startStatic 写出的文件（站点根的 Default.html 与 Pattern_1 下的 .html/.Html）
        /// </summary>
        public static void staticDelMethod()
        {
            string root = HttpContext.Current.Server.MapPath("~/");
            // File.Delete does nothing if Default.html is absent, but Directory.GetFiles throws if
            // the Pattern_1 folder does not exist.
            File.Delete(Path.Combine(root, "Default.html"));
            // The pattern matches four-letter extensions ending in tml, such as .html and .Html,
            // in every subfolder.
            foreach (string file in Directory.GetFiles(Path.Combine(root, "Pattern_1"), "*.?tml", SearchOption.AllDirectories))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// 分页的一组页面：从第 0 页起逐页写出。生成器把超出末页的页码截到末页，所以与上一页相同时停止；
        /// 这一页也写出。
        /// </summary>
        private static void WritePages(Func<int, string> page, Func<int, string> path)
        {
            // Example: if the pages for 0, 1 and 2 differ and page 3 comes back identical to page
            // 2, then pages 0 to 3 are written and the loop stops after writing 3.
            string last = null;
            for (int i = 0; ; i++)
            {
                string html = page(i);
                Write(html, path(i));
                if (html == last)
                {
                    return;
                }
                last = html;
            }
        }

        /// <summary>
        /// 把页面写到站点下的各个地址
        /// </summary>
        private static void Write(string html, params string[] paths)
        {
            foreach (string path in paths)
            {
                string file = HttpContext.Current.Server.MapPath("~" + path);
                // This creates any missing nested folders, such as a class's sort folder, and does
                // nothing if the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // An existing file at the path is overwritten.
                File.WriteAllText(file, html);
            }
        }
    }
}
