/*
 * Builds the NVelocity context for shared template fragments. returnTransfer maps a fragment path
 * from SSF_TempleteParamter to the page helper that fills it. Where a helper needs more, it passes
 * along the site config, the updated product or the product id list. getHeader and getFooter fill
 * site-wide branding, links, member grade and lists from the config, and
 * GetPublicVelocityContextPart adds advertising entries named in the active model's gg.xml. Each
 * method adds keys to the context it receives and returns the context.
 */
using System;
using System.Collections.Generic;
using System.Web;
using NVelocity;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.TemplateCommon;
using TemplateCommon = DALTELIX.TemplateCommon;

public static class PublicVelocityContextClass
{

    /// <summary>
    /// PageInfo must match a case string exactly, and unknown paths return the context unchanged;
    /// "PageBag/Help/helpList" and "Public/helpMenu" both run the same help list fill.
    /// </summary>
    public  static VelocityContext returnTransfer(VelocityContext vcp , SSF_TempleteParamter templeteParamter)
    {
        switch (templeteParamter.PageInfo)
	    {
            case "Block/header":
                vcp = getHeader(vcp, templeteParamter.Scf);
                break;
            case "PageBag/Index/defaultflash":
                vcp = TemplateCommon.IndexPage.getDefaultflash(vcp);
                break;
            case "PageBag/Index/bulletins":
                vcp = TemplateCommon.IndexPage.getBulletins(vcp);
                break;
            case "PageBag/Index/channellist":
                vcp = TemplateCommon.IndexPage.getChannellist(vcp);
                break;
            case "PageBag/Index/news":
                vcp = TemplateCommon.IndexPage.getNews(vcp);
                break;
            case "PageBag/AllClass/allClassNav":
                vcp = TemplateCommon.AllClassPage.getAllClassNav(vcp);
                break;
            case "PageBag/AllClass/productRecommend":
                vcp = TemplateCommon.AllClassPage.getProductRecommend(vcp);
                break;
            case "PageBag/BlandList/blandlist":
                vcp = TemplateCommon.BrandListPage.getBlandlist(vcp);
                break;
            case "PageBag/CxActivity/activitylist":
                vcp = TemplateCommon.CativitylistPage.getActivitylist(vcp);
                break;
            case "PageBag/FriendLink/friendlinklist":
                vcp = TemplateCommon.FriendlinklistPage.getFriendlinklist(vcp);
                break;
            case "PageBag/Help/helpList":
                vcp = TemplateCommon.HelpListPage.getHelpList(vcp);
                break;
            case "PageBag/IntegralToCoupon/couponlist":
                vcp = TemplateCommon.IntegralToCouponPage.getCouponlist(vcp);
                break;
            case "PageBag/IntegralToGift/rightGiftProduct":
                vcp = TemplateCommon.IntegralToGiftPage.getRightGiftProduct(vcp);
                break;
            case "Public/helpMenu":
                vcp = TemplateCommon.HelpListPage.getHelpList(vcp);
                break;
            case "PageBag/ProBland/brandDisplayByPic":
                vcp = TemplateCommon.ProBlandPage.getBrandDisplayByPic(vcp);
                break;
            case "PageBag/Product/proattribute":
                // This path reads Scf.UpdatePro, so Scf must be set on the parameter.
                vcp = TemplateCommon.ProductPage.GetProattributePage(vcp,templeteParamter.Scf.UpdatePro);
                break;
            case "PageBag/ProCollocation/collocationSell":
                vcp = TemplateCommon.ProCollocationPage.getCollocationSell(vcp);
                break;
            case "PageBag/ProductCompare/productCompareTable":
                // The compare table is driven by ProIdList from the parameter.
                vcp = TemplateCommon.ProductComparePage.getProductCompare(vcp, templeteParamter.ProIdList);
                break;
            case "PageBag/ProGroupBuy/groupBuyColumn":
                vcp = TemplateCommon.ProGroupBuyPage.getGroupBuyColumn(vcp);
                break;
            case "PageBag/ProGroupBuy/groupBuyMain":
                vcp = TemplateCommon.ProGroupBuyPage.getGroupBuyMain(vcp);
                break;
            case "PageBag/SecKill/secKillColumn":
                vcp = TemplateCommon.SecKillPage.getSecKillColumn(vcp);
                break;
            case "PageBag/SecKill/secKillProduct":
                vcp = TemplateCommon.SecKillPage.getSecKillProduct(vcp);
                break;
            case "Block/footer":
                vcp = getFooter(vcp, templeteParamter.Scf);
                break;
            default:
                break;
        }

        return vcp;
    }

    /// <summary>
    /// Fetches navigation bars 11 and 13, the model type named by scf.Model and set 1 first, then
    /// fills config values and member grade, the html or aspx link set, and finally lists that are
    /// added in every case.
    /// </summary>
    public static VelocityContext getHeader(VelocityContext vcp , SSF_Config scf)
    {
        SSF_NavigateBar newTitle = SSF_NavigateBarManager.GetSSF_NavigateBarById(11);//最新上架
        SSF_NavigateBar helpTitle = SSF_NavigateBarManager.GetSSF_NavigateBarById(13);
        SSF_ModelType modelType = SSF_ModelTypeManager.GetSSF_ModelTypeById(scf.Model);
        SSF_Set ifShowContrast = SSF_SetManager.GetSSF_SetById(1);

        // The config block runs only when scf is non-null and its model type was found.
        if (scf != null && modelType != null)
        {
            vcp.Put("Logo", scf.LOGO);
            vcp.Put("ServicePhone", scf.MainPhone);
            vcp.Put("MyOrder", "/Pattern_1/Help/SerOrd.aspx");
            vcp.Put("liveMessgae", "/Pattern_1/Public/liveMessage.aspx");
            vcp.Put("NewTitle", newTitle.NavigateName);
            vcp.Put("HelpTitle", helpTitle.NavigateName);
            // path points templates at the active model's folder, /HTMLModel followed by the model
            // type's MUrl.
            vcp.Put("path", "/HTMLModel" + modelType.MUrl);
            vcp.Put("AllTitle", scf.AllTitle);
            vcp.Put("ServicePhone", scf.MainPhone);
            // IsHtml is exposed as a bool, and IsContrast as a CSS display value: "inline" when
            // set 1 has Contrast 1, otherwise "none".
            vcp.Put("IsHtml", scf.IsHtml == 1 ? true : false);
            vcp.Put("IsContrast", ifShowContrast.Contrast == 1 ? "inline" : "none");
            vcp.Put("Description", scf.Describe);
            vcp.Put("keywords", scf.Keyword);
            vcp.Put("showCnt", scf.PCount);
            vcp.Put("onelineNum", scf.Pic);

            // Login state is only the presence of the Login cookie: 1 if present, 0 if absent,
            // whether or not a member matches.
            vcp.Put("IsLogin", HttpContext.Current.Request.Cookies["Login"] == null ? 0 : 1);
            if (HttpContext.Current.Request.Cookies["Login"] != null)
            {
                // The cookie's first value is used as the user id; if no member matches, no grade
                // keys are put.
                SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(HttpContext.Current.Request.Cookies["Login"].Values[0].ToString());
                if (member != null)
                {
                    SSF_MemberDJ dj = null;
                    // A non-zero DJ picks the grade directly; DJ 0 derives the grade from the
                    // member's JF points through GetDJByJF.
                    if (member.DJ != 0)
                    {
                        dj = SSF_MemberDJManager.GetSSF_MemberDJById(member.DJ);
                    }
                    else
                    {
                        dj=SSF_MemberDJManager.GetDJByJF(member.JF);
                    }
                    if (dj != null)
                    {
                        // A grade with Discount 0 and a missing grade both fall back to the fixed
                        // default name and the string "10".
                        if (dj.Discount != 0)
                        {
                            vcp.Put("memDJName", dj.DJName);
                            vcp.Put("memDJcount", dj.Discount);
                        }
                        else
                        {
                            vcp.Put("memDJName", "注册会员");
                            vcp.Put("memDJcount", "10");
                        }
                    }
                    else
                    {
                        vcp.Put("memDJName", "注册会员");
                        vcp.Put("memDJcount", "10");
                    }
                }
            }
            // IsHtml 1 selects the static .html news and help links with AspxHtml "html"; any
            // other value selects the .aspx pages.
            if (scf.IsHtml == 1)
            {
                vcp.Put("AspxHtml", "html");
                vcp.Put("NewsList", "/Pattern_1/News/NewsList/0/NewsList_0_0.html");
                vcp.Put("Help", "/Pattern_1/Help/HelpList.html");
            }
            else
            {
                vcp.Put("AspxHtml", "aspx");
                vcp.Put("NewsList", "/Pattern_1/News/NewsList.aspx");
                vcp.Put("Help", "/Pattern_1/Help/HelpList.aspx");
            }
        }

        // These lists are added even when the config block was skipped.
        vcp.Put("navList", SSF_NavigateBarManager.GetTopAllSSF_NavigateBars());
        vcp.Put("Bulletin", SSF_BulletinManager.GetAllSSF_Bulletins());
        vcp.Put("searchkeyList", SSF_SearchKeyManager.GetAllSSF_SearchKeys());
        vcp.Put("classTop", SSF_ProClassManager.GetSSF_ProClassesTop());
        vcp.Put("FirClassList", SSF_ProClassManager.GetFirSSF_ProClass(0));
        vcp.Put("keyList", SSF_SearchKeyManager.GetAllSSF_SearchKeys());

        return vcp;
    }
    public static VelocityContext getFooter(VelocityContext vcp , SSF_Config config)
    {
        if (config != null)
        {
            vcp.Put("BotLogo", PublicParam.MakeImage(config.LOGO));
            vcp.Put("ServicePhone", config.MainPhone);
        }
        vcp.Put("HelpList", SSF_HelpTypeManager.GetAllSSF_HelpTypes());
        vcp.Put("sets", SSF_SetManager.GetSSF_SetById(1));
        vcp.Put("HelpList", SSF_HelpTypeManager.GetAllSSF_HelpTypes());
        vcp.Put("frendLinkList", SSF_FriendLinkManager.GetAllSSF_FriendLinksShow());
        vcp.Put("navs", SSF_NavigateBarManager.GetSSF_NavigateBarById(10));
        vcp.Put("Tel", config.MainPhone);
        vcp.Put("Email", config.MainEmail);
        vcp.Put("CopyRight", config.BqBa);
        vcp.Put("Flowmeter", config.Flowmeter);
        vcp.Put("JiaThis", config.JiaThis);
        return vcp;
    }

    /// <summary>
    /// 模板公共部分处理
    /// </summary>
    /// <param name="vcp"></param>
    /// <returns></returns>
    public static VelocityContext GetPublicVelocityContextPart(VelocityContext vcp)
    {
        // Any exception, such as a missing file, a missing gg element or a last child that is not
        // an element, is swallowed; the context returns with whatever keys were already put.
        try
        {
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();

            // The file is /HTMLModel plus the model type's MUrl plus /GgPic/gg.xml, mapped to a
            // disk path by the server.
            xmlDocument.Load(HttpContext.Current.Server.MapPath(@"/HTMLModel" + SSF_ModelTypeManager.GetSSF_ModelTypeById(SSF_ConfigManager.GetSSF_ConfigById(1).Model).MUrl + @"/GgPic/gg.xml"));

            //获取到最后一个标签
            System.Xml.XmlElement indexFaceXml = (System.Xml.XmlElement)xmlDocument.SelectSingleNode("gg").LastChild;

            string indexFace = indexFaceXml.GetAttribute("indexFace").ToString();

            foreach (var item in indexFace.Split(','))
            {
                // Empty names from doubled or trailing commas are skipped, so "a,,b," yields only
                // keys a and b.
                if (item != "")
                {
                    List<DALTELIX.Models.Advertising> tmp = TemplateCommon.IndexPage.aboutXmlGet(xmlDocument, item);
                    // A single match is stored as the Advertising object itself, and zero or
                    // several as the list, so the value's type depends on the count.
                    if (tmp.Count == 1)
                    {
                        vcp.Put(item, tmp[0]);
                    }
                    else
                    {
                        vcp.Put(item, tmp);
                    }
                }
            }
        }
        catch (Exception)
        {
        }

        return vcp;

    }
}
