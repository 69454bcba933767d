/*
 * Supplies the data that NVelocity templates use for the storefront home page. Each get... method
 * takes a VelocityContext, puts lists from the business managers under literal keys and returns
 * the same context. getBulletins and getNews both write the News key from the same call, so
 * calling both does no harm. The template tag methods build an SSF_TempleteGeValue subclass
 * instead, with the requested rows in INeedValue. aboutXmlGet reads advertisement entries from the
 * site's gg.xml, and getChannellist pairs those entries with the leading product classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NVelocity;
using NVelocity.Context;
using NVelocity.Runtime;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.DAL;
using System.Web;
using NVelocity.App;
using System.Xml;
namespace DALTELIX.TemplateCommon
{
    //前台首页
    static class IndexPage
    {
        /// <summary>
        /// Returns the context unchanged and adds no keys.
        /// </summary>
        public static VelocityContext getDefaultflash(VelocityContext vcp)
        {
            return vcp;
        }

        /// <summary>
        /// 得到分类列表(商品分类列表) 
        /// </summary>
        /// <returns></returns>
        public static VelocityContext getChannellist(VelocityContext vcp)
        {
            vcp.Put("ChannelList", TemplateUse.GetCLassList("0").ToList());
            List<SSF_ProClass> cless = SSF_ProClassManager.GetSSF_ProClassesTop().ToList();
            List<SSF_TestClassD> ChildCompare = new List<SSF_TestClassD>();
            foreach (SSF_ProClass item in cless)
            {
                SSF_TestClassD testClasD = new SSF_TestClassD();
                testClasD.FristClass = item;
                ChildCompare.Add(testClasD);
            }
            // CLassListTop exposes the top-level classes; the SSF_TestClassD wrappers built above
            // are not put into the context.
            vcp.Put("CLassListTop", cless);

             XmlDocument xmlDoc = new XmlDocument();
             // The path is built in this order: "/HTMLModel", then the MUrl of the model type that
             // config record 1 selects, then "/GgPic/gg.xml". It is mapped to a disk path through
             // the current HttpContext, so this only runs inside a web request.
             xmlDoc.Load(HttpContext.Current.Server.MapPath("/HTMLModel"+SSF_ModelTypeManager.GetSSF_ModelTypeById(SSF_ConfigManager.GetSSF_ConfigById(1).Model).MUrl + "/GgPic/gg.xml"));

             List<Advertising> adList = aboutXmlGet(xmlDoc, "%OtherPic%");
            // Requests exactly as many top classes as there are %OtherPic% ads, so the two lists
            // can be paired by index.
            List<SSF_ProClass> proClassList = SSF_ProClassManager.GetSSF_ProClassByTop(adList.Count).ToList();
            // Ads are relabelled only when the counts match. For example, 3 ads and 3 classes give
            // ad 0 the Id and ClassName of class 0, and so on. If only 2 classes come back, no ad
            // changes, and Id and Name stay as aboutXmlGet left them, which is unset.
            if (proClassList.Count == adList.Count)
            {
                for (int i=0;i<proClassList.Count;i++) 
                { 
                     adList[i].Id = proClassList[i].Id;
                     adList[i].Name = proClassList[i].ClassName;
                }
            }
            vcp.Put("ipadvs", adList);
            return vcp;
        }

        /// <summary>
        /// 得到公告和 新闻内容 
        /// </summary>
        /// <returns></returns>
        public static VelocityContext getBulletins(VelocityContext vcp)
        {
            vcp.Put("Bullet", SSF_BulletinManager.GetAllSSF_BulletinByDefault("").ToList());
            vcp.Put("News", SSF_NewManager.GetAllSSF_NewListDefault().ToList());
            return vcp;
        }

        /// <summary>
        /// 得到限时购的内容 
        /// </summary>
        /// <returns></returns>
        public static VelocityContext getLimitbuy(VelocityContext vcp)
        {
            vcp.Put("SecKill", TemplateUse.GetXianShiProList(""));
            
            return vcp;
        }

        /// <summary>
        /// 得到新闻
        /// </summary>
        /// <returns></returns>
        public static VelocityContext getNews(VelocityContext vcp)
        {
            vcp.Put("News", SSF_NewManager.GetAllSSF_NewListDefault().ToList());
            return vcp;
        }


        #region 模板标签
        /// <summary>
        /// 得到商品调用方法  count 商品个数    type 商品类型【newPro 新品，hotSell 热销，SlaeSell 特价，fineGoods 精品，SalesOrder 销售排行】
        /// </summary>
        /// <param name="count"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetProList(int count,string type)
        {
            SSF_NavigateBar navigateBar = new SSF_NavigateBar();
            // Maps the template's type name to the code GetToDifProList expects and to a
            // navigation bar id: newPro is ToNew with bar 4, hotSell is ToHotX with bar 1,
            // SlaeSell is ToHotP with bar 3, and fineGoods is ToGood with bar 2. Any other value
            // is passed through unchanged.
            switch (type)
            {
                case "newPro":
                    type = "ToNew"; navigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarById(4);
                    break;
                case "hotSell":
                    type = "ToHotX"; navigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarById(1);
                    break;
                case "SlaeSell":
                    type = "ToHotP"; navigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarById(3);
                    break;
                case "fineGoods":
                    type = "ToGood"; navigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarById(2);
                    break;
                case "SalesOrder"://销售排行
                    // No bar is looked up here, so the title and URL below come from the empty
                    // SSF_NavigateBar created above.
                    type = "xllist";
                    break;
                default:
                    break;
            }
            SSF_GetProductListValueToThisType getProduct = new SSF_GetProductListValueToThisType();
            // The `as` cast yields null when GetToDifProList does not return a List<SSF_Product>.
            // Whatever results is what GetProStandatChooies receives.
            getProduct.INeedValue.Product = TemplateUse.GetProStandatChooies(TemplateUse.GetToDifProList(count, type) as List<SSF_Product>);
            getProduct.INeedValue.TitleName = navigateBar.NavigateName;
            getProduct.INeedValue.ToolUrl = navigateBar.NavigateUrl;
            return getProduct;
        }

        /// <summary>
        /// 参数团购
        /// </summary>
        public static SSF_TempleteGeValue GetParaProList(string type)
        {
            SSF_GetTimeToBuyValue getProduct = new SSF_GetTimeToBuyValue();
            // Fills from the date-based seckill list.
            getProduct.INeedValue = SSF_TimeToBuyManager.GetSecKillProListByDate() as List<SSF_TimeToBuy>;

            return getProduct;
        }


        /// <summary>
        /// 得到品牌列表。type代表品牌个数
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetAllSSF_BrandsToTop(int type)
        {
            SSF_GetBandListValue getBrand = new SSF_GetBandListValue();
            // Here type is the number of brands to take, passed straight through.
            getBrand.INeedValue = SSF_BrandManager.GetAllSSF_BrandsToTop(type) as List<SSF_Brand>;
            return getBrand;
        }

        /// <summary>
        /// 取标签列表
        /// </summary>
        public static SSF_TempleteGeValue GetSearchKeyToolCount(string top)
        {
            SSF_GetSearchKeyValues Ga = new SSF_GetSearchKeyValues();
            Ga.INeedValue = SSF_SearchKeyManager.GetAllSSF_SearchKeyTools(top) as List<SSF_SearchKey>;
            return Ga;
        }

        /// <summary>
        /// 取活动列表
        /// </summary>
        public static SSF_TempleteGeValue GetActivityToolCount(string top)
        {
            SSF_GetActivityValues Ga = new SSF_GetActivityValues();
            Ga.INeedValue = SSF_ActivityManager.GetAllSSF_ActivitiesByTop(top) as List<SSF_Activity>;
            return Ga;
        }

        /// <summary>
        /// 取前几条新闻
        /// </summary>
        public static SSF_TempleteGeValue GetNewsToolCount(string top)
        {
            SSF_GetNewsToolValues Ga = new SSF_GetNewsToolValues();
            Ga.INeedValue = SSF_NewManager.GetAllSSF_NewListByTop(top) as List<SSF_New>;
            return Ga;
        }

        /// <summary>
        /// 取前几条公告
        /// </summary>
        public static SSF_TempleteGeValue GetBulletinToolCount(string top)
        {
            SSF_GetBulletinValues Ga = new SSF_GetBulletinValues();
            Ga.INeedValue = SSF_BulletinManager.GetAllSSF_BulletinByTop(top) as List<SSF_Bulletin>;
            return Ga;
        }

        /// <summary>
        /// 按分类分组得到商品
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetClassProductToolCount(string ClassId, int count)
        {
            SSF_GetProductListValue Ga = new SSF_GetProductListValue();
            // Products come from MakeDefaultService.GetCLassHotSell for the class and count, then
            // pass through GetProStandatChooies, the same as in GetProList.
            Ga.INeedValue = TemplateUse.GetProStandatChooies(MakeDefaultService.GetCLassHotSell(ClassId, count) as List<SSF_Product>);
            return Ga;
        }

        /// <summary>
        /// 得到分类下的侧栏广告
        /// </summary>
        /// <param name="ClassId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSideAdToolCount(string ClassId)
        {
            SSF_GetSideAdListValue Ga = new SSF_GetSideAdListValue();
            // Convert.ToInt32 throws FormatException for non-numeric text and turns null into 0.
            Ga.INeedValue = SSF_SideAdManager.GetSSF_SideAdListByClassId(Convert.ToInt32( ClassId)) as List<SSF_SideAd>;
            return Ga;
        }

        #endregion

        #region Xml相关用到的方法
        /// <summary>
        /// 取出类型为“type”的广告相关信息返回给Advertising类型的List集合
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<Advertising> aboutXmlGet(XmlDocument xmlDoc, string type)
        {
            List<Advertising> result = new List<Advertising>();

            // The document must have a gg root element. If it has none, SelectSingleNode returns
            // null and this line throws. Only its direct js children are scanned, in document
            // order.
            XmlNodeList rootNode = xmlDoc.SelectSingleNode("gg").SelectNodes("js");
            foreach (XmlNode xn in rootNode)
            {
                XmlElement xe = (XmlElement)xn;
                // The match is an exact, case-sensitive comparison of the type attribute.
                if (xe.GetAttribute("type") == type)
                {
                    Advertising ad = new Advertising();
                    XmlNodeList xnl = xe.ChildNodes;

                    // Fields are read by child position, so each matching js element needs at
                    // least six child nodes, with title, picture name, link and description at
                    // positions 2 to 5. Any extra child node before them, comments included,
                    // shifts every field.
                    ad.Title = xnl[2].InnerText;
                    ad.PicName = xnl[3].InnerText;
                    ad.LinkUrl = xnl[4].InnerText;
                    ad.Describe = xnl[5].InnerText;

                    result.Add(ad);
                }
            }

            return result;
        }
        #endregion
    }
}
