/*
 * Collects absolute URLs for the storefront's public pages and saves them through
 * SiteMap.SaveSiteMap when the clear button is clicked. The config record with id 1 is read once
 * and supplies both the domain prefix and the IsHtml flag, which chooses between static .html
 * paths and .aspx pages with query strings. Categories, products, brands, help articles and news
 * types are read from their managers, and each gets one entry. Fixed pages are added between them,
 * so list order follows the code order. The save outcome is reported to the page through
 * hfMessage.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_System_SiteMap : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // A request with no Referer header, such as a typed-in URL, is sent back to
        // ../default.aspx before the page can be used.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
    }

    protected void btnclear_Click(object sender, EventArgs e)
    {
        List<SSF_SiteMap> maps = new List<SSF_SiteMap>();
        // Only IsHtml == 1 selects the .html forms. Any other value selects the .aspx forms.
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);

        maps.Add(createMap(config.IsHtml == 1 ? "Default.html" : "Default.aspx", config.Domain));
        maps.Add(createMap(config.IsHtml == 1 ? "Pattern_1/Class/AllClass.html" : "Pattern_1/Class/AllClass.aspx", config.Domain));

        foreach (SSF_ProClass proClass in SSF_ProClassManager.GetAllSSF_ProClasses())
        {
            string url;
            // Worked example: category Id 7 gives "Pattern_1/Class/Class.aspx?ClassId=7" when
            // IsHtml is not 1, and "Pattern_1/Class/7/SellNumDesc/Class_7_0_0_0_0_0__0_0.html"
            // when it is.
            if (config.IsHtml != 1)
            {
                url = "Pattern_1/Class/Class.aspx?ClassId=" + proClass.Id;
            }
            else
            {
                url = "Pattern_1/Class/" + proClass.Id + "/SellNumDesc/Class_" + proClass.Id + "_0_0_0_0_0__0_0.html";
            }
            maps.Add(createMap(url, config.Domain));
        }

        foreach (SSF_Product product in SSF_ProductManager.GetAllSSF_Products())
        {
            maps.Add(createMap(config.IsHtml == 1
                ? "Pattern_1/Product/Product_" + product.Id + ".html"
                : "Pattern_1/Product/Product.aspx?ProId=" + product.Id, config.Domain));
        }

        maps.Add(createMap(config.IsHtml == 1 ? "Pattern_1/Public/BrandList.html" : "Pattern_1/Public/BrandList.aspx", config.Domain));

        foreach (SSF_Brand brand in SSF_BrandManager.GetAllSSF_Brands())
        {
            maps.Add(createMap(config.IsHtml == 1
                ? "Pattern_1/Class/ProBrand_6_0_" + brand.Id + ".html"
                : "Pattern_1/Class/ProBrand.aspx?brandId=" + brand.Id, config.Domain));
        }

        // Each value becomes one entry, in this array's order, inserted into the file name or
        // passed as the To parameter.
        string[] recommendTypes = new string[] { "4", "5", "3", "2" };
        foreach (string recommendType in recommendTypes)
        {
            maps.Add(createMap(config.IsHtml == 1
                ? "Pattern_1/Class/ProRecommend_0_0_" + recommendType + ".html"
                : "Pattern_1/Class/ProRecommend.aspx?To=" + recommendType, config.Domain));
        }

        // These pages differ between modes only by their extension.
        string[] activityPages = new string[] { "ProCollocation", "ProGroupBuy", "SecKill", "IntegralToGift", "IntegralToCoupon", "CxActivity" };
        foreach (string activityPage in activityPages)
        {
            maps.Add(createMap(config.IsHtml == 1
                ? "Pattern_1/Class/" + activityPage + ".html"
                : "Pattern_1/Class/" + activityPage + ".aspx", config.Domain));
        }

        maps.Add(createMap(config.IsHtml == 1 ? "Pattern_1/Help/HelpList.html" : "Pattern_1/Help/HelpList.aspx", config.Domain));

        foreach (SSF_Help help in SSF_HelpManager.GetAllSSF_Helps())
        {
            maps.Add(createMap(config.IsHtml == 1
                ? "Pattern_1/Help/Help_" + help.Id + ".html"
                : "Pattern_1/Help/Help.aspx?helpId=" + help.Id, config.Domain));
        }

        foreach (SSF_NewsType newsType in SSF_NewsTypeManager.GetAllSSF_NewsTypes())
        {
            maps.Add(createMap(config.IsHtml == 1
                ? "Pattern_1/News/ats/News_" + newsType.Id + ".html"
                : "Pattern_1/News/News.aspx?Id=" + newsType.Id, config.Domain));
        }

        maps.Add(createMap(config.IsHtml == 1 ? "Pattern_1/Public/FriendLink.html" : "Pattern_1/Public/FriendLink.aspx", config.Domain));

        // Any exception from saving is caught here, so the click never fails visibly. hfMessage
        // holds an image path and a comma, followed by SiteMap.aspx on success and nothing on
        // failure.
        try
        {
            SiteMap siteMap = new SiteMap();
            siteMap.SaveSiteMap(maps);
            hfMessage.Value = "images/success.gif,SiteMap.aspx";
        }
        catch (Exception)
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    /// <summary>
    /// Only Loc is set. The domain and path are joined with one slash, so Domain "abc" and
    /// "Default.html" give "abc/Default.html".
    /// </summary>
    private SSF_SiteMap createMap(string loc, string dm)
    {
        SSF_SiteMap map = new SSF_SiteMap();
        map.Loc = dm + "/" + loc;
        return map;
    }
}
