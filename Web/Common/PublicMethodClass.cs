using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DALTELIX.BLL;
using DALTELIX.ManageTemplate;
using DALTELIX.TemplateCommon;

/// <summary>
/// 头部、尾部模板的类型(PublicMethodClass.RHFSHead 的 type)
/// </summary>
public enum NVelocityTemptype
{
    Head = 1,
    Foot = 2
}

/// <summary>
/// 前台模板的取用:模板集(SSF_ModelType,文件夹 Web/HTMLModel + MUrl)里各页的模板与公共区块
/// </summary>
public static class PublicMethodClass
{
    /// <summary>
    /// 前台页面类型(GetModelBorder 的 pageType);模板文件名为类型名去掉 "Page",如 IndexPage 为 Index.html
    /// </summary>
    public enum PageType
    {
        IndexPage = 1,
        ClassPage = 2,
        ProductPage = 3,
        AllClassPage = 4,
        BlandListPage = 5,
        CxActivityPage = 9,
        FriendLinkPage = 10,
        HelpPage = 11,
        HelpListPage = 12,
        IntegralToCouponPage = 13,
        IntegralToGiftPage = 14,
        NewsPage = 15,
        NewsListPage = 16,
        ProBlandPage = 17,
        ProCollocationPage = 18,
        ProductComparePage = 19,
        ProGroupBuyPage = 20,
        ProRecommendPage = 21,
        SecKillPage = 22
    }

    /// <summary>
    /// 模板里引入区块的写法:#parse("Block/header.html"),路径相对于模板集文件夹
    /// </summary>
    private static readonly Regex ParseBlock = new Regex("#parse\\(\"([^\"]+)\\.html\"\\)");

    /// <summary>
    /// 取模板集 fg 中 pageType 页的模板文本(区块已展开),list 为模板依次用到的区块(如 "Block/header"、"PageBag/Index/bulletins"),交给 MakePageRoot 取数据
    /// </summary>
    /// <param name="fg">模板集编号(SSF_Config.Model)</param>
    /// <param name="pageType">页面类型,见 PageType</param>
    /// <param name="list">模板用到的区块</param>
    public static string GetModelBorder(string fg, int pageType, out List<string> list)
    {
        list = new List<string>();
        string folder = GetFolder(fg);
        return ExpandBlocks(folder, PublicParam.GetModel(folder, "/" + ((PageType)pageType).ToString().Replace("Page", "") + ".html"), list);
    }

    /// <summary>
    /// 取模板集 fg 的头部(type 1,Block/header.html)或尾部(type 2,Block/footer.html)模板文本;list 为用到的区块
    /// </summary>
    public static string RHFSHead(out List<string> list, string fg, int type)
    {
        list = new List<string>();
        return ExpandBlocks(GetFolder(fg), "#parse(\"Block/" + (type == (int)NVelocityTemptype.Head ? "header" : "footer") + ".html\")", list);
    }

    /// <summary>
    /// 记录浏览过的商品(Cookie "ProViews")
    /// </summary>
    public static void SetProViewInCooke(string pronumber)
    {
        MakeProduct.SetProViewInCooke(pronumber);
    }

    /// <summary>
    /// 模板集在 HTMLModel 下的文件夹名,如 "Default"
    /// </summary>
    private static string GetFolder(string fg)
    {
        return SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(fg)).MUrl.Trim('/');
    }

    /// <summary>
    /// 把模板文本里的每个 #parse("x.html") 换成区块 x 的文本(区块里的 #parse 同样展开),x 依次记入 list
    /// </summary>
    private static string ExpandBlocks(string folder, string template, List<string> list)
    {
        return ParseBlock.Replace(template, m =>
        {
            list.Add(m.Groups[1].Value);
            return ExpandBlocks(folder, PublicParam.GetModel(folder, "/" + m.Groups[1].Value + ".html"), list);
        });
    }
}
