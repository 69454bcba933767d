/*
 * Turns template tag parameter strings into SSF_TempleteGeValue results for page rendering. A tag
 * has a head and a body separated by ';', and the body is split on ':' into numbered slots.
 * getStringRoot switches on the second ':' piece of the head. It lets empty or non-numeric slots
 * fall back to the request value of the same name, and passes ids through CheckMed, which writes
 * an alert-and-redirect script when an id names no record. getNotSpetial switches on the whole
 * head and reads the slots literally. The remaining helpers build image tags, navigation links,
 * sort and paging links, and title, description and keyword text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Web;
using System.Text.RegularExpressions;
using System.IO;
using System.Web.UI.WebControls;

namespace DALTELIX.TemplateCommon
{
    /// <summary>
    /// 该类中的方法，都是用模版标签的时候需要调用的，其中涉及到了容错控制和模板的更换输出不同值
    /// </summary>
    public class PublicParam
    {
        /// <summary>
        /// 常规参数的模板标签取值
        /// </summary>
        public SSF_TempleteGeValue getStringRoot(SSF_TempleteGeValue templeteGeValue, string pageParam)
        {
            // HttpContext.Current is read at once, so this method only runs inside an ASP.NET
            // request. The referrer found here is the redirect target for every failed CheckMed in
            // the switch, and /Default.aspx is used when the browser sent no referrer.
            HttpRequest Request = HttpContext.Current.Request;
            //错误返回页面
            String backUrlName = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
            //原有方法入参
            string paramValue = pageParam;
            // The head must hold at least two ':' pieces. For a tag starting "0:11;" the key is
            // "11". Because the whole tag is split on ';', no slot value can contain a semicolon,
            // and no slot value read by index can contain a colon.
            string[] paramType = paramValue.Split(';')[0].Split(':');
            //常规参数
            switch (paramType[1])
            {
                // Slot 0 of the body gives the id. When it is empty or not all digits, the ClassId
                // request value is used instead. Check type 1 looks the id up as a product class.
                // A missing class writes the alert script and yields 0, and that 0 is still passed
                // to the page helper, because rendering does not stop here.
                case "1":
                    //根据分类Id返回当前分类对象
                    templeteGeValue = ClassPage.GetSSF_ProClassById(PublicParam.CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName));
                    break;
                case "2":
                    //根据分类Id返回顶级分类对象
                    templeteGeValue = ClassPage.GetFirSSF_ProClass(PublicParam.CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName));
                    break;
                case "3":
                    // The validated id becomes text because GetBrandByClass is called with a
                    // string. A failed check arrives there as "0".
                    int myClassId = PublicParam.CheckMed(pageParam, 0, Request, "ClassId", 1, "品牌参数不合法或该分类已被删除！", backUrlName);
                    //根据分类Id返回品牌
                    templeteGeValue = BrandListPage.GetSSF_BandListById(MakeClassManager.GetBrandByClass(myClassId.ToString()));
                    break;
                case "4":
                    //根据分类Id获取其他相关分类对象
                    templeteGeValue = ClassPage.GetSSF_ClassOtherListById(PublicParam.CheckMed(pageParam, 0, Request, "ClassId", 1, "其他分类参数不合法或该分类已被删除！", backUrlName));
                    break;
                case "5":
                    //得到商品品牌页面？其他分类附属我的价格区间无URL参数
                    templeteGeValue = ClassPage.GetSSF_StringListById(pageParam, Request, backUrlName);
                    break;
                case "6":
                    //根据分类Id获取品牌列表页面
                    templeteGeValue = BrandListPage.GetSSF_BandIdById(CheckMed(pageParam, 0, Request, "brandId", 2, "品牌参数不合法或该品牌已被删除！", backUrlName));
                    break;
                case "7":
                    //自定义的价格区间得到价格区间Id为除去“-”的值例如10-30和价格区间为1020
                    templeteGeValue = ClassPage.GetBriandPrice(Request);
                    break;
                case "8":
                    //分类附属属性的实现
                    templeteGeValue = ClassPage.GetOtherProClassPara(GetStringParaFristContent(pageParam, 0, Request, "otherproClass"));
                    break;
                case "9":
                    //分类相关的价格区间
                    templeteGeValue = ClassPage.GetSSF_PriceBandByClass(CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName));
                    break;
                case "10":
                    // Slots 0 to 4 carry the ClassId, otherproClass, priceBand, desc and brandId
                    // values, each backed by the request value of the same name. Only the class id
                    // is checked against the database, and the rest are used as given.
                    int trueClassId = PublicParam.CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName);
                    string strOtherProClassValue = PublicParam.GetStringParaFristContent(pageParam, 1, Request, "otherproClass");
                    string strPriceValue = PublicParam.GetStringParaFristContent(pageParam, 2, Request, "priceBand");
                    // A desc that is not all digits in either the slot or the request becomes 0.
                    int desc = PublicParam.GetParaFristContent(pageParam, 3, Request, "desc");
                    // Slot 5 is passed through raw; slots 0 to 4 may come from the URL when left
                    // empty in the tag.
                    templeteGeValue = ClassPage.GetSearchPrompt(trueClassId, strOtherProClassValue, strPriceValue, PublicParam.GetParaFristContent(pageParam, 4, Request, "brandId"), desc, pageParam.Split(';')[1].Split(':')[5]);
                    break;
                case "11":
                    int myClass = PublicParam.CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName);
                    string otherProClassValue = PublicParam.GetStringParaFristContent(pageParam, 1, Request, "otherproClass");
                    string priceValue = PublicParam.GetStringParaFristContent(pageParam, 2, Request, "priceBand");
                    int strdesc = PublicParam.GetParaFristContent(pageParam, 3, Request, "desc");
                    int brandId = PublicParam.GetParaFristContent(pageParam, 4, Request, "brandId");
                    // Slot 6 is converted directly with no request fallback, so an empty or
                    // non-numeric slot 6 makes Convert.ToInt32 throw FormatException. Slot 5
                    // supplies the page index, backed by the pageIndex request value.
                    int htmlValue = Convert.ToInt32(pageParam.Split(';')[1].Split(':')[6]);
                    templeteGeValue = ClassPage.GetClassProductList(myClass, priceValue, otherProClassValue, strdesc, brandId, GetParaFristContent(pageParam, 5, Request, "pageIndex"), htmlValue);
                    break;
                case "12":
                    int tClassId = PublicParam.CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName);
                    string OtherProClassValue = PublicParam.GetStringParaFristContent(pageParam, 1, Request, "otherproClass");
                    string PriceValue = PublicParam.GetStringParaFristContent(pageParam, 2, Request, "priceBand");
                    int Desc = PublicParam.GetParaFristContent(pageParam, 3, Request, "desc");
                    int BrandId = PublicParam.GetParaFristContent(pageParam, 4, Request, "brandId");
                    // Slot 5 is converted first, and its value picks the request name for the
                    // GetParaFristContent call on that same slot: ClassId when it equals 1, ProId
                    // otherwise. Because slot 5 is taken, the page index moves to slot 6 in this
                    // case.
                    int IsHtmlValue = Convert.ToInt32(pageParam.Split(';')[1].Split(':')[5]) == 1 ? PublicParam.GetParaFristContent(pageParam, 5, Request, "ClassId") : PublicParam.GetParaFristContent(pageParam, 5, Request, "ProId");
                    templeteGeValue = ClassPage.GetPageDisplayAlert(tClassId, OtherProClassValue, PriceValue, BrandId, Desc, IsHtmlValue, PublicParam.GetParaFristContent(pageParam, 6, Request, "pageIndex"));
                    break;
                case "13":
                    //根据分类Id返回父节点下面的子节点的分类对象
                    templeteGeValue = ClassPage.GetNextSSF_ProClass(CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName));
                    break;
                case "14":
                    //根据分类返回品牌列表
                    templeteGeValue = ClassPage.GetBrandClassList(CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName));
                    break;
                case "15":
                    //得到商品详细页面的东东
                    templeteGeValue = ProductPage.GetProductPage(CheckMed(pageParam, 0, Request, "ProId", 3, "商品参数不合法或该商品已被删除！", backUrlName), paramValue.Split(';')[1].Split(':')[1]);
                    break;
                case "16":
                    //标准值图片伴生
                    templeteGeValue = ProductPage.GetStandardValue(paramValue.Split(';')[1].Split(':')[0] == "" ? 0 : Convert.ToInt32(paramValue.Split(';')[1].Split(':')[0]), paramValue.Split(';')[1].Split(':')[1]);
                    break;
                case "17":
                    //获取新闻列表，类型为0的
                    templeteGeValue = NewListPage.GetNewList(CheckMed(pageParam, 0, Request, "newsTypeId", 4, "新闻类型参数不合法或该类型已被删除！", backUrlName), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, "IsHot")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 2, Request, "pageIndex")), paramValue.Split(';')[1].Split(':')[3]);
                    break;
                case "18":
                    //获取新闻列表，由类型为1打开
                    templeteGeValue = NewListPage.GetNewsdetails(CheckMed(pageParam, 0, Request, "Id", 5, "新闻参数不合法或该新闻已被删除！", backUrlName));
                    break;
                case "19":
                    //获取帮助列表
                   templeteGeValue = HelpListPage.GetHelpdetails(CheckMed(pageParam, 0, Request, "helpId", 6, "帮助参数不合法或该帮助已被删除！", backUrlName));
                    break;
                case "20":
                    //搜索商品广告
                    templeteGeValue = ClassPage.GetSearchProList(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 0, Request, "desc")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, "To")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 2, Request, "pageIndex")));
                    break;
                case "21":
                    //推荐搜索广告
                    templeteGeValue = GetRecSearchPrompt(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 0, Request, "desc")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, "To")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 2, Request, "pageIndex")), pageParam.Split(';')[1].Split(':')[3]);
                    break;
                case "22":
                    // Slot 3 is converted directly and becomes the pCount argument, and slot 4 is
                    // the IsHtml switch. Example: a body 1:0:2:20:True asks for desc 1, To 0, page
                    // index 2, pCount 20 and .html links.
                    templeteGeValue = GetRecPageDisplayAlert(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 0, Request, "desc")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, "To")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 2, Request, "pageIndex")), Convert.ToInt32(pageParam.Split(';')[1].Split(':')[3]), pageParam.Split(';')[1].Split(':')[4]);
                    break;
                case "23":
                    //分类专区链接地址
                    templeteGeValue = ClassPage.GetClassPageIndexUrl(paramValue.Split(';')[1].Split(':')[0],paramValue.Split(';')[1].Split(':')[1]);
                    break;
                case "24":
                    //品牌专区搜索
                    templeteGeValue = ProBlandPage.GetBrandPageDisplayAlert(PublicParam.GetParaFristContent(pageParam, 0, Request, "brandId"), PublicParam.GetParaFristContent(pageParam, 1, Request, "desc"), pageParam.Split(';')[1].Split(':')[2]== "1"?PublicParam.GetParaFristContent(pageParam, 2, Request,"ClassId"): PublicParam.GetParaFristContent(pageParam, 2, Request, "ProId"), PublicParam.GetParaFristContent(pageParam, 3, Request, "pageIndex"), pageParam.Split(';')[1].Split(':')[4]);
                    break;
                case "25":
                    //品牌专区搜索广告
                    templeteGeValue = ProBlandPage.GetBrandSearchPrompt(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 0, Request, "desc")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, "brandId")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 2, Request, "pageIndex")), pageParam.Split(';')[1].Split(':')[3]);
                    break;
                case "26":
                    //品牌专区搜索商品广告
                    templeteGeValue = ProBlandPage.GetProBrandSearchProList(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 0, Request, "desc")),Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, "brandId")), Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 2, Request, "pageIndex")));
                    break;
                case "27":
                    //品牌专区品牌广告
                    templeteGeValue = ProBlandPage.GetProBrand(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, "brandId")));
                    break;
                case "28":
                    //分类路径
                    templeteGeValue = ClassPage.GetClassMapPath(CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName));
                    break;
                case "29":
                    //主导航路径
                    templeteGeValue = GetNavClassMapPath(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, "To")));
                    break;
                case "30":
                    //Title
                    templeteGeValue = GetTitle(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request,paramValue.Split(';')[1].Split(':')[2]=="1"?"ClassId":"ProId")), Convert.ToInt32(paramValue.Split(';')[1].Split(':')[2]));
                    break;
                case "31":
                    //分类新上热销商品
                    int t_HotClassId=CheckMed(pageParam, 0, Request, "ClassId", 1, "分类参数不合法或该分类已被删除！请重新选择分类", backUrlName);
                    string t_ClassId = t_HotClassId.ToString();
                    templeteGeValue = ClassPage.GetClassNewProductToolCount(t_ClassId, Convert.ToInt32(paramValue.Split(';')[1].Split(':')[1]));
                    break;
                case "32":
                    //主导航Title
                    templeteGeValue = GetNavTitle(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, "To")));
                    break;
                case "33":
                    //得到商品品牌页面,商品对比，与第五个接口查询功能类似
                    templeteGeValue = ClassPage.GetSSF_StringListsById(pageParam, Request, backUrlName);
                    break;
                case "34":
                    //分类牵引其他价格区间信息拼串
                    templeteGeValue = ClassPage.GetOtherProClassParas(GetStringParaFristContent(pageParam, 0, Request, "priceBand"));
                    break;
                case "35":
                    // These two cases also pass the whole tag, request and referrer, leaving slot
                    // parsing to ClassPage.
                    templeteGeValue = ClassPage.GetNum(pageParam, Request, backUrlName);
                    break;
                case "36":
                    templeteGeValue = ClassPage.GetSNum(pageParam, Request, backUrlName);
                    break;
                case "37":
                    //Description
                    templeteGeValue = GetDescription(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, paramValue.Split(';')[1].Split(':')[2] == "1" ? "ClassId" : "ProId")), Convert.ToInt32(paramValue.Split(';')[1].Split(':')[2]));
                    break;
                case "38":
                    //Keywords
                    templeteGeValue = GetKeywords(Convert.ToInt32(PublicParam.GetParaFristContent(pageParam, 1, Request, paramValue.Split(';')[1].Split(':')[2] == "1" ? "ClassId" : "ProId")), Convert.ToInt32(paramValue.Split(';')[1].Split(':')[2]));
                    break;
            }

            // There is no default branch, so a key that matches no case returns the
            // templeteGeValue argument unchanged, including null if null was passed.
            return templeteGeValue;
        }

        /// <summary>
        /// 该类中的方法，都是用模版标签的时候需要调用的，其中涉及到了容错控制和模板的更换输出不同值
        /// </summary>
        public SSF_TempleteGeValue getNotSpetial(SSF_TempleteGeValue templeteGeValue, string pageParam)
        {
            //原有方法入参
            string paramValue = pageParam;
            // Here the whole head is the key, so a tag starting "24;" selects case 24. Body slots
            // are read literally, with no request fallback and no existence check. Many cases call
            // Convert.ToInt32 on a slot directly, so an empty or non-numeric slot throws
            // FormatException.
            string paramType = paramValue.Split(';')[0];
            //非常规参数
            switch (paramType)
            {
                case "1":
                    //根据导航Id返回导航链接
                    templeteGeValue = GetNavUrl(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "2":
                    //get一个List<SSF_ProClass>对象，返回两次，一次顶级分类，一次二级分类
                    templeteGeValue = ClassPage.GetMenuList(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "3":
                    //主页的各种导航链接
                    templeteGeValue = GetHL(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "4":
                    //返回一个图片和连接，用于首页主图
                    templeteGeValue = GetBigPicOk(paramValue.Split(';')[1].Split(':')[0], paramValue.Split(';')[1].Split(':')[1], paramValue.Split(';')[1].Split(':')[2], paramValue.Split(';')[1].Split(':')[3], paramValue.Split(';')[1].Split(':')[4]);
                    break;
                case "5":
                    //返回图片地址，图片不存在时返回缺省图片
                    if (paramValue.Split(';')[1].IndexOf("http") == -1)
                    {
                        templeteGeValue = MakeImage(paramValue.Split(';')[1].Split(':')[0]);
                    }
                    else
                    {
                        templeteGeValue = MakeImage1(paramValue.Split(';')[1]);
                    }
                    break;
                case "6":
                    //获取顶级分类
                    templeteGeValue = ClassPage.GetTopClassList(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "7":
                    //根据顶级分类Id返回推荐商品，最多只返回六个
                    int HotClassId = Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]);
                    int HotIndex = Convert.ToInt32(pageParam.Split(';')[1].Split(':')[1]);
                    templeteGeValue = ClassPage.GetTopProList(HotClassId, HotIndex);
                    break;
                case "8":
                    //根据二级分类Id返回顶级分类显示故名
                    templeteGeValue = ClassPage.GetFirSSF_ProClass(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "9":
                    //产品评论总数量
                    templeteGeValue = ProductPage.GetPingjiaCount(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "10":
                    //根据积分返回钱数
                    templeteGeValue = IntegralToCouponPage.GetIntegralToCoupon(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "11":
                    //新闻分类名字
                    templeteGeValue = NewPage.GetNewsName(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "12":
                    //根据点配商品和数量返回点配价
                    templeteGeValue = ProCollocationPage.GetDPPrice(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]), Convert.ToInt32(pageParam.Split(';')[1].Split(':')[1]));
                    break;
                case "13":
                    //点配分类组合
                    templeteGeValue = ProCollocationPage.GetDPNumbers(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "14":
                    //返回点配总数量
                    templeteGeValue = ProCollocationPage.GetDPX(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "15":
                    //得到所有商品的总价
                    templeteGeValue = ProCollocationPage.GetAllPrice(paramValue.Split(';')[1].Split(':')[0], paramValue.Split(';')[1].Split(':')[1]);
                    break;
                case "16":
                    //得到点配商品总价
                    templeteGeValue = ProCollocationPage.GetAllDPPrice(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "17":
                    //根据团购ID获取价格
                    templeteGeValue = ProGroupBuyPage.getproByG(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "18":
                    //获取一个日期加的天数
                    DateTime date1 = Convert.ToDateTime(paramValue.Split(';')[1].Split(':')[0] + ":" + paramValue.Split(';')[1].Split(':')[1] + ":" + paramValue.Split(';')[1].Split(':')[2]);
                    templeteGeValue = ProGroupBuyPage.GetzongTian(date1);
                    break;
                case "19":
                    //返回总数量
                    int GroupBuyId = Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]);
                    int t = Convert.ToInt32(pageParam.Split(';')[1].Split(':')[1]);
                    string t1 = pageParam.Split(';')[1].Split(':')[2] + ":" + pageParam.Split(';')[1].Split(':')[3] + ":" + pageParam.Split(';')[1].Split(':')[4];
                    string t2 = pageParam.Split(';')[1].Split(':')[5] + ":" + pageParam.Split(';')[1].Split(':')[6] + ":" + pageParam.Split(';')[1].Split(':')[7];
                    templeteGeValue = ProGroupBuyPage.SSF_GroupBuyCount(GroupBuyId, t, t1,t2, Convert.ToInt32(pageParam.Split(';')[1].Split(':')[8]));
                    break;
                case "20":
                    //获取秒杀时间
                    DateTime datemia = Convert.ToDateTime(pageParam.Split(';')[1].Split(':')[0] + ":" + pageParam.Split(';')[1].Split(':')[1] + ":" + pageParam.Split(';')[1].Split(':')[2]);
                    DateTime datemia1 = Convert.ToDateTime(pageParam.Split(';')[1].Split(':')[3] + ":" + pageParam.Split(';')[1].Split(':')[4] + ":" + pageParam.Split(';')[1].Split(':')[5]);
                    templeteGeValue = SecKillPage.GetMS(datemia, datemia1);
                    break;
                case "21":
                    //获取秒杀时间
                    templeteGeValue = SecKillPage.GetzongTianpro(Convert.ToDateTime(pageParam.Split(';')[1]));
                    break;
                case "22":
                    //获取秒杀数量
                    DateTime datemiao_end = Convert.ToDateTime(pageParam.Split(';')[1].Split(':')[0] + ":" + pageParam.Split(';')[1].Split(':')[1] + ":" + pageParam.Split(';')[1].Split(':')[2]);
                    DateTime datemiao_new = Convert.ToDateTime(pageParam.Split(';')[1].Split(':')[3] + ":" + pageParam.Split(';')[1].Split(':')[4] + ":" + pageParam.Split(';')[1].Split(':')[5]);
                    templeteGeValue = SecKillPage.GetMiaoshaCount(datemiao_end, datemiao_new, pageParam.Split(';')[1].Split(':')[6]);
                    break;
                case "23":
                    //根据分类Id获取其他相关分类对象
                    templeteGeValue = ClassPage.GetClassOtherList(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "24":
                    // Slots 0 and 2 are integers and slot 1 is the joining text. For example, the
                    // body 10:-:30 gives 10-30.
                    templeteGeValue = AddString(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]), pageParam.Split(';')[1].Split(':')[1], Convert.ToInt32(pageParam.Split(';')[1].Split(':')[2]));
                    break;
                case "25":
                    //团购时间
                    DateTime tuangou = Convert.ToDateTime(pageParam.Split(';')[1].Split(':')[1] + ":" + pageParam.Split(';')[1].Split(':')[2] + ":" + pageParam.Split(';')[1].Split(':')[3]);
                    DateTime tuangou1 = Convert.ToDateTime(pageParam.Split(';')[1].Split(':')[4] + ":" + pageParam.Split(';')[1].Split(':')[5] + ":" + pageParam.Split(';')[1].Split(':')[6]);
                    templeteGeValue = ProGroupBuyPage.Tuangou(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]), tuangou, tuangou1);
                    break;
                case "26":
                    //秒杀时间
                    DateTime mai = Convert.ToDateTime(pageParam.Split(';')[1].Split(':')[1] + ":" + pageParam.Split(';')[1].Split(':')[2] + ":" + pageParam.Split(';')[1].Split(':')[3]);
                    DateTime mai1 = Convert.ToDateTime(pageParam.Split(';')[1].Split(':')[4] + ":" + pageParam.Split(';')[1].Split(':')[5] + ":" + pageParam.Split(';')[1].Split(':')[6]);
                    templeteGeValue = SecKillPage.IsCX(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]), mai, mai1);
                    break;
                case "27":
                    //返回属性
                    templeteGeValue = ProductPage.GetAttVal(!IsInteger(pageParam.Split(';')[1].Split(':')[0]) ? 0 : Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "28":
                    //返回显示的属性
                    templeteGeValue = ProductPage.GetAttribute(!IsInteger(pageParam.Split(';')[1].Split(':')[0]) ? 0 : Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "29":
                    //商品销量按商品Id
                    templeteGeValue = ProductPage.GetProsalesvolume(!IsInteger(pageParam.Split(';')[1].Split(':')[0]) ? 10 : Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "30":
                    //根据商品id获取同种商品清单(清单0普通1清单）
                    templeteGeValue = ProductPage.GetSameprorecommend(!IsInteger(pageParam.Split(';')[1].Split(':')[0]) ? 0 : Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]),Convert.ToInt32(paramValue.Split(';')[1].Split(':')[1]));
                    break;
                case "31":
                    //获取图片广告     
                    templeteGeValue = GetAd(!IsInteger(pageParam.Split(';')[1].Split(':')[0]) ? 0 : Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "32":
                    // Slot 0 is the path or text that GetIsImg either wraps in an img tag or
                    // returns as is.
                    templeteGeValue = GetIsImg(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "33":
                    //商品详细页面的参数，返回对应水平线样式
                    templeteGeValue = ProductPage.GetDetailPara(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "34":
                    //分页下商品列表
                    templeteGeValue = IndexPage.GetProList(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]), pageParam.Split(';')[1].Split(':')[1]);
                    break;
                case "35":
                    //带参数的根据分类的属性得到分类
                    templeteGeValue = IndexPage.GetParaProList(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "36":
                    //根据栏目显示推荐品牌
                    templeteGeValue = IndexPage.GetAllSSF_BrandsToTop(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "37":
                    //根据栏目显示搜索关键字
                    templeteGeValue = IndexPage.GetSearchKeyToolCount(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "38":
                    //根据栏目显示活动
                    templeteGeValue = IndexPage.GetActivityToolCount(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "39":
                    //根据栏目显示网站公告
                    templeteGeValue = IndexPage.GetNewsToolCount(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "40":
                    //根据栏目显示公告
                    templeteGeValue = IndexPage.GetBulletinToolCount(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "41":
                    //根据栏目显示商品
                    templeteGeValue = IndexPage.GetClassProductToolCount(pageParam.Split(';')[1].Split(':')[0], Convert.ToInt32(pageParam.Split(';')[1].Split(':')[1]));
                    break;
                case "42":
                    //根据栏目显示板式广告
                    templeteGeValue = IndexPage.GetSideAdToolCount(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "43":
                    //清单地址
                    templeteGeValue = ProductPage.GetProMapPath(pageParam.Split(';')[1].Split(':')[0], Convert.ToInt32(pageParam.Split(';')[1].Split(':')[1]));
                    break;
                case "44":
                    //获取首页推荐品牌列表
                    templeteGeValue = GetTopBrandList(pageParam.Split(';')[1].Split(':')[0]);
                    break;
                case "45":
                    //取得子栏目名称
                    templeteGeValue = ClassPage.GetAllSecoundSSF_ProClass(Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]));
                    break;
                case "46":
                    //根据ID获取秒杀结束时间
                    DateTime miao_endTime = Convert.ToDateTime(pageParam.Split(';')[1].Split(':')[0] + ":" + pageParam.Split(';')[1].Split(':')[1] + ":" + pageParam.Split(';')[1].Split(':')[2]);
                    int miao_id = Convert.ToInt32(pageParam.Split(';')[1].Split(':')[3]);
                    int miao_ischuli = Convert.ToInt32(pageParam.Split(';')[1].Split(':')[4]);
                    templeteGeValue = SecKillPage.GetEndTime(miao_endTime, miao_id, miao_ischuli);
                    break;
                case "47":
                    //根据商品ID获取秒杀时间
                    int miao_Id = Convert.ToInt32(pageParam.Split(';')[1].Split(':')[0]);
                    templeteGeValue = SecKillPage.GetBegTime(miao_Id);
                    break;
                case "48":
                    //团购数量
                    templeteGeValue = ProGroupBuyPage.GetSSF_GroupBuyByCount();
                    break;
                case "49":
                    //强属性
                    string ql_prostrongAttVal=pageParam.Split(';')[1].Split(':')[0];
                    // Slot 0 is passed on as text, unconverted.
                    templeteGeValue = ProductPage.GetStrongAttVal(ql_prostrongAttVal);
                    break;
            }

            // As in getStringRoot, a head that matches no case returns the templeteGeValue
            // argument unchanged.
            return templeteGeValue;
        }

        /// <summary>
        /// 读取url中的ID并进行类型转换
        /// </summary>
        /// <param name="content">入参</param>
        /// <param name="paraLocation">第几个切片，用“：”截取并且给“；”分割成数组，取数组的后半部分</param>
        /// <returns>返回int型在Id参数</returns>
        public static int GetParaFristContent(string content, int paraLocation, HttpRequest Request, string paraChoice)
        {
            // A body slot that is non-empty and all digits wins outright. Otherwise
            // Request[paraChoice], which HttpRequest looks up across the query string, form,
            // cookies and server variables, is used if it is all digits, and a missing or
            // non-numeric value gives 0. Example: slot "abc" with ?ClassId=12 gives 12, and slot
            // "7" gives 7 whatever the URL holds. A slot index past the end of the body throws
            // IndexOutOfRangeException, and a digit run beyond Int32 makes Convert.ToInt32 throw
            // OverflowException.
            return !PublicParam.IsInteger(content.Split(';')[1].Split(':')[paraLocation]) ? (Request[paraChoice] == null ? 0 : PublicParam.IsInteger(Request[paraChoice].ToString()) ? Convert.ToInt32(Request[paraChoice].ToString()) : 0) : Convert.ToInt32(content.Split(';')[1].Split(':')[paraLocation]);
        }

        /// <summary>
        /// 读取url中的参数
        /// </summary>
        /// <param name="content">入参</param>
        /// <param name="paraLocation">第几个切片，用“：”截取并且给“；”分割成数组，取数组的后半部分</param>
        /// <returns>返回string型参数</returns>
        public static string GetStringParaFristContent(string content, int paraLocation, HttpRequest Request, string paraChoice)
        {
            // Only an exactly empty slot defers to the request. The request value is returned as
            // text without any check, and a missing one becomes an empty string.
            return content.Split(';')[1].Split(':')[paraLocation] == "" ? (Request[paraChoice] == null ? "" : Request[paraChoice].ToString()) : content.Split(';')[1].Split(':')[paraLocation];
        }

        /// <summary>
        /// 判断传入参数是否是该类型对应下的参数
        /// </summary>
        /// <param name="trueClassId">判断数据类型为“23”</param>
        /// <param name="type">判断数据类型为“1”</param>
        /// <returns>返回判断结果</returns>
        public static int GetParaSecondContent(int trueClassId, int type, string errorMessage, string backUrlName)
        {
            // An id of 0 short-circuits to 0 without a lookup, so an absent parameter never
            // triggers the alert. A non-zero id that exists is returned as is. One that does not
            // makes returnBeforePage write the alert script, and its 0 is returned. Example: id 5
            // of a deleted class yields 0 plus the redirect script, and the page keeps rendering.
            return trueClassId == 0 ? 0 : (GetParaSecondContent(type, trueClassId) ? trueClassId : PublicParam.returnBeforePage(errorMessage, backUrlName));
        }

        /// <summary>
        /// 判断传入参数是否是该类型对应下的参数
        /// </summary>
        /// <param name="trueClassId">判断数据类型为“23”</param>
        /// <param name="type">判断数据类型为“1”</param>
        /// <returns>返回判断结果</returns>
        public static bool GetParaSecondContent(int type, int trueClassId)
        {
            // Each type number maps to one lookup by id, and a null result means the id names no
            // record.
            bool isBool = true;
            switch (type)
            {
                case 1:
                    isBool = (DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(trueClassId) == null) ? false : true;
                    break;
                case 2:
                    isBool = (DALTELIX.BLL.SSF_BrandManager.GetSSF_BrandById(trueClassId) == null) ? false : true;
                    break;
                case 3:
                    isBool = (DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(trueClassId) == null) ? false : true;
                    break;
                case 4:
                    isBool = (DALTELIX.BLL.SSF_NewsTypeManager.GetSSF_NewsTypeById(trueClassId) == null) ? false : true;
                    break;
                case 5:
                    isBool = (DALTELIX.BLL.SSF_NewManager.GetSSF_NewById(trueClassId) == null) ? false : true;
                    break;
                case 6:
                    isBool = (DALTELIX.BLL.SSF_HelpManager.GetSSF_HelpById(trueClassId) == null) ? false : true;
                    break;
                // Types outside 1 to 6 report false, so CheckMed with such a type triggers the
                // alert for every non-zero id.
                default:
                    isBool = false;
                    break;
            }
            return isBool;
        }

        /// <summary>
        /// 判断一个字符串是否为正整数 
        /// </summary>
        /// <param name="content">参与验证的参数</param>
        /// <returns>true代表满足条件</returns>
        public static bool IsInteger(string content)
        {
            string pattern = @"^\d*$"; //表达式说明
            // The empty check is needed because \d* also matches an empty string. Signs, spaces
            // and decimal points fail, so "-3" and "3.0" are rejected, while "0" and leading zeros
            // such as "007" pass.
            return content != "" && Regex.IsMatch(content, pattern);
        }

        /// <summary>
        /// 判断一个字符串,验证是否是数字 
        /// </summary>
        /// <param name="content">参与验证的参数</param>
        /// <param name="precision">精度，表示整数和小数加起来的长度，两个参数有一个不为0即可</param>
        /// <param name="scale">标度，表示小数点之后的长度，两个参数有一个不为0即可</param>
        /// <returns>true代表满足条件</returns>
        public static bool IsNumberPoint(string content, int precision, int scale)
        {
            // When both limits are 0, no form of number is accepted.
            if (precision == 0 && scale == 0)
            {
                return false;
            }

            // For precision 5 and scale 2 the pattern becomes (^\d{1,5}\.\d{0,2}$)|(^\d{1,5}$):
            // one to five digits, optionally followed by a point and up to two more digits. So
            // "123.4" and "123." pass. Precision bounds only the digits before the point, not the
            // total length.
            string pattern = @"(^\d{1," + precision + "}"; //表达式说明
            if (scale > 0)
            {
                // The second alternative reuses the opening text built above, and the $) appended
                // next closes it. With scale 0 only that integer alternative remains.
                pattern += @"\.\d{0," + scale + @"}$)|" + pattern;
            }
            pattern += "$)";
            return Regex.IsMatch(content, pattern);
        }

        /// <summary>
        /// Redirect helper with an int result, so it can stand in for an id inside a conditional
        /// expression.
        /// </summary>
        public static Int32 returnBeforePage(string message, string url)
        {
            //弹出提示信息，返回上一个页面
            HttpResponse Response = HttpContext.Current.Response;
            // The message and the URL are JavaScript-string encoded before being placed in the
            // single-quoted literals. The script only goes into the response output, so the caller
            // keeps running and the page keeps rendering until the browser executes it.
            Response.Write("<script>" + "alert('" + HttpUtility.JavaScriptStringEncode(message) + "');" + "location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';" + "</script>");
            return 0;
        }

        /// <summary>
        /// 获取或判断方法的返回值
        /// </summary>
        public static int CheckMed(string pageParam, int paraIndex, HttpRequest Request, string paraChoice, int checkIndex, string message, string backUrlName)
        {
            // Chains the two steps: the id is resolved from the slot or the request, then checked
            // under checkIndex. The result is the id, or 0 when it is absent or names no record.
            return PublicParam.GetParaSecondContent(PublicParam.GetParaFristContent(pageParam, paraIndex, Request, paraChoice), checkIndex, message, backUrlName);
        }

        #region 通用类 - 获取图片的缺省值
        /// <summary>
        /// Image fallback for site-relative paths, checked against the local disk.
        /// </summary>
        public static SSF_TempleteGeValue MakeImage(String ImagePath)
        {
            SSF_GetValue d = new SSF_GetValue();
            // Server.MapPath turns the site path into a disk path only for the File.Exists test.
            // The value handed back is never the disk path.
            String mpath = HttpContext.Current.Server.MapPath(ImagePath);
            if (!File.Exists(mpath))
            {
                // The fallback image lives in the folder of the model type named by configuration
                // record 1's Model, so a missing file yields /HTMLModel, that MUrl, then
                // /Images/nopic.jpg.
                SSF_ModelType s = SSF_ModelTypeManager.GetSSF_ModelTypeById(SSF_ConfigManager.GetSSF_ConfigById(1).Model);
                ImagePath = "/HTMLModel" + s.MUrl + "/Images/nopic.jpg";
            }
            // The original path comes back unchanged when the file exists, and the fallback path
            // replaces it otherwise.
            d.INeedValue = ImagePath;
            return d;
        }
        #endregion

        #region 常规性模块 - 获取图片的缺省值
        /// <summary>
        /// Image fallback for absolute URLs, checked with UrlManager instead of the disk.
        /// </summary>
        public static SSF_TempleteGeValue MakeImage1(String ImagePath)
        {
            SSF_GetValue d = new SSF_GetValue();
            String murl = ImagePath.Split(':')[0] + ":" + ImagePath.Split(':')[1];
            // When UrlManager.UrlIsExist reports false, the same model-folder nopic.jpg as in
            // MakeImage replaces the URL.
            if (!UrlManager.UrlIsExist(murl))
            {
                SSF_ModelType s = SSF_ModelTypeManager.GetSSF_ModelTypeById(SSF_ConfigManager.GetSSF_ConfigById(1).Model);
                murl = "/HTMLModel" + s.MUrl + "/Images/nopic.jpg";
            }
            d.INeedValue = murl;
            return d;
        }
        #endregion

        #region 获取帮助列表的方法
        /// <summary>
        /// 获取帮助列表，得到当前的分类下所有的帮助信息
        /// </summary>
        /// <param name="TypeId">入参为帮助分类Id</param>
        /// <returns>返回帮助信息对象</returns>
        public SSF_TempleteGeValue GetHL(int TypeId)
        {
            SSF_GetHelpListValue temGetHLValue = new SSF_GetHelpListValue();
            // The as cast yields null instead of throwing when GetHelpByType returns anything
            // other than a List<SSF_Help>.
            temGetHLValue.INeedValue = BLL.SSF_HelpManager.GetHelpByType(TypeId) as List<SSF_Help>;
            return temGetHLValue;
        }
        #endregion

        #region 通用类 -获取网站广告的常规方法
        /// <summary>
        /// 获取广告，用于首页，分类页面，调用首页默认图片广告
        /// </summary>
        /// <returns>返回SSF_TempleteGeValue对象</returns>
        public static SSF_TempleteGeValue GetAd(int indexn)
        {
            // The wrapper is created first, so the caller receives a non-null object even when no
            // ad is picked.
            SSF_GetDefaultFlashValues temGetAdvalue = new SSF_GetDefaultFlashValues();
            List<SSF_DefaultFlash> temad = new List<SSF_DefaultFlash>();
            temad = BLL.SSF_DefaultFlashManager.GetAllSSF_DefaultFlashesByDefault().ToList();
            //循环显示首页默认广告大小
            if (temad != null)
            {
                // INeedValue is set to temad[indexn] when indexn is a valid index, so it stays
                // unset when indexn >= Count or is negative. Example: 3 ads with indexn 2 gives
                // temad[2].
                for (int i = 0; i < temad.Count; i++)
                {
                    if (i == indexn)
                    {
                        temGetAdvalue.INeedValue = temad[indexn];
                    }
                }
            }
            // When the index is out of range, the wrapper comes back with INeedValue left at its
            // initial value.
            return temGetAdvalue;
        }
        #endregion

        #region 通用类 - 获取大图的方法
        /// <summary>
        /// 获取图片，用于首页，分类页面，首页商品大图
        /// </summary>
        /// <returns>返回SSF_TempleteGeValue对象</returns>
        public static SSF_TempleteGeValue GetBigPicOk(string str, string pw, string ph, string alt,string Id)
        {
            SSF_GetValue temGetBigPicValue = new SSF_GetValue();
            // str is a site path: "0" or an empty string skips the disk check, and otherwise
            // MapPath must find the file. Unlike MakeImage, the fallback here is the fixed
            // /Images/nopic.jpg, not a model folder.
            if (str == "0" || str == "" || !File.Exists(HttpContext.Current.Server.MapPath(str)))
            {
                // Width, height and alt are inserted as given, and the id attribute is written
                // without quotes. Example: ("", "100", "80", "x", "p1") gives <img
                // src='/Images/nopic.jpg' width='100' height='80' alt='x' id=p1 />.
                temGetBigPicValue.INeedValue = "<img src='/Images/nopic.jpg' width='" + pw + "' height='" + ph + "' alt='" + alt + "' id=" + Id + " />";
            }
            else
            {
                temGetBigPicValue.INeedValue = "<img src='" + str + "' width='" + pw + "' height='" + ph + "' alt='" + alt + "' id=" + Id + " />";
            }
            return temGetBigPicValue;
        }

        #endregion

        #region 通用类 - 获取导航链接
        /// <summary>
        /// 获取导航链接
        /// </summary>
        /// <returns>返回SSF_TempleteGeValue对象</returns>
        public SSF_TempleteGeValue GetNavUrl(int navId)
        {
            // The bar row fetched next is read without a null check, so navId must name an
            // existing bar.
            SSF_GetValue temGetUrlValue = new SSF_GetValue();
            //获取数据库的导航表
            SSF_NavigateBar sgnb = SSF_NavigateBarManager.GetSSF_NavigateBarById(navId);
            //判定为非自定义
            if (sgnb.IsEdit != 2)
            {
                // When IsEdit is not 2, bars 1 to 16 get a fixed page and any other id uses its
                // stored NavigateUrl.
                switch (navId)
                {
                    case 1:
                        // Bars 1 to 4 open the recommend list with desc 6, page 0 and To 4, 5, 3
                        // and 2. GetNavClassMapPath and GetNavTitle use the same pairing of To to
                        // bar id.
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/ProRecommend_6_0_4.html";
                        break;
                    case 2:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/ProRecommend_6_0_5.html";
                        break;
                    case 3:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/ProRecommend_6_0_3.html";
                        break;
                    case 4:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/ProRecommend_6_0_2.html";
                        break;
                    case 5:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/ProCollocation.html";
                        break;
                    case 6:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/IntegralToCoupon.html";
                        break;
                    case 7:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/IntegralToGift.html";
                        break;
                    case 8:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/AllClass.html";
                        break;
                    case 9:
                        temGetUrlValue.INeedValue = "/Pattern_1/Public/BrandList.html";
                        break;
                    case 10:
                        temGetUrlValue.INeedValue = "/Pattern_1/Public/FriendLink.html";
                        break;
                    case 11:
                        temGetUrlValue.INeedValue = "/Pattern_1/News/NewsList/0/NewsList_0_0.html";
                        break;
                    case 12:
                        temGetUrlValue.INeedValue = "/Pattern_1/Member/UserCenter.aspx";
                        break;
                    case 13:
                        temGetUrlValue.INeedValue = "/Pattern_1/Help/HelpList.aspx";
                        break;
                    case 14:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/ProGroupBuy.html";
                        break;
                    case 15:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/CxActivity.html";
                        break;
                    case 16:
                        temGetUrlValue.INeedValue = "/Pattern_1/Class/SecKill.html";
                        break;
                    default:
                        temGetUrlValue.INeedValue = sgnb.NavigateUrl;
                        break;
                }
            }
            else
            {
                //自定义
                int t = Convert.ToInt32(sgnb.NavigateUrl.Substring(sgnb.NavigateUrl.IndexOf("=") + 1));
                // The number after the first '=' in NavigateUrl fills both places in the path. For
                // example, ...?ClassId=12 yields
                // /Pattern_1/Class/12/SellNumDesc/Class_12_0_0_0_0_0__0_0_0.html. Without an '=',
                // IndexOf gives -1, so the whole NavigateUrl must parse as a number.
                temGetUrlValue.INeedValue = "/Pattern_1/Class/" + t + "/SellNumDesc/Class_" + t + "_0_0_0_0_0__0_0_0.html";
            }
            //返回链接地址
            return temGetUrlValue;
        }
        #endregion

        #region 通用类 - 获取当前导航下面的所有商品列表
        /// <summary>
        /// 获取当前导航下面的所有商品列表
        /// </summary>
        /// <returns>返回SSF_TempleteGeValue对象</returns>
        public static List<SSF_Product> GetAllProList(int desc, int To)
        {
            List<SSF_Product> temProlist = new List<SSF_Product>();
            string descValue = string.Empty;
            string WhereToValue = string.Empty;
            // desc 1 to 5 choose a sort column and direction. Any other value, including 6, falls
            // back to newest first by AddDate.
            switch (desc)
            {
                case 1:
                    descValue = " Order by SellNum desc";
                    break;
                case 2:
                    descValue = " Order by MainPrice desc";
                    break;
                case 3:
                    descValue = " Order by MainPrice asc";
                    break;
                case 4:
                    descValue = " Order by SeeNum desc";
                    break;
                case 5:
                    descValue = " Order by AddDate asc";
                    break;
                default:
                    descValue = " Order by AddDate desc";
                    break;
            }
            // To 1 to 5 restrict the list to one product flag. The default where 1=1 keeps the "
            // and OnRack=1 " appended below valid when no flag is chosen.
            switch (To)
            {
                case 1:
                    WhereToValue = " where IsCx=1 and OnRack=1 ";
                    break;
                case 2:
                    WhereToValue = " where ToHotX=1 and OnRack=1";
                    break;
                case 3:
                    WhereToValue = " where ToGood=1 and OnRack=1";
                    break;
                case 4:
                    WhereToValue = " where ToNew=1 and OnRack=1";
                    break;
                case 5:
                    WhereToValue = " where ToHotP=1 and OnRack=1";
                    break;
                default:
                    WhereToValue = " where 1=1";
                    break;
            }
            // OnRack=1 is appended even when the filter already contains it, which SQL treats as
            // the same condition. Example: desc 3 and To 4 give ... where ToNew=1 and OnRack=1 and
            // OnRack=1  Order by MainPrice asc.
            string sqlpro = "SELECT Id,ProName,Number,MainPrice,MartPrice,SmallPic,CxPrice,CxBegDate,CxEndDate,CxDes,OnRack FROM ProductView " + WhereToValue + " and OnRack=1 " + descValue;
            // The SQL text goes straight to the DAL service, skipping the BLL manager that
            // GetOrderByRequirement calls.
            temProlist = DAL.SSF_ProductService.GetSSF_ProductsListBySqlCx(sqlpro);
            return temProlist;
        }
        #endregion

        #region 通用类 - 获取当前导航下面的所有商品列表

        /// <summary>
        ///  排序
        /// </summary>
        /// <param name="Requirement"></param>
        /// <param name="count"></param>
        /// <returns>List<SSF_Product> 类型</returns>
        public List<SSF_Product> GetOrderByRequirement(string Requirement, int count, int ClassId)
        {
            string sqlpro = "";
            // Each Requirement value picks one fixed query limited to count rows by TOP and to
            // products on rack. Only ToNew also filters by ClassId, and only OrderId sorts by
            // something other than AddDate.
            switch (Requirement)
            {
                case "ToHotX"://热选
                    sqlpro = "select top " + count + " Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where ToHotX=1 and OnRack=1 order by AddDate desc";
                    break;
                case "AddDate"://新品
                    sqlpro = "select top " + count + " Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where OnRack=1 order by AddDate desc";
                    break;
                case "ToGood"://精品
                    sqlpro = "select top " + count + " Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where ToGood=1 and OnRack=1 order by AddDate desc";
                    break;
                case "OrderId"://排序
                    sqlpro = "select top " + count + " Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where OnRack=1 order by OrderId desc";
                    break;
                case "ToNew"://新品
                    sqlpro = "select top " + count + " Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where ToNew=1 and OnRack=1 and ClassId=" + ClassId + " order by AddDate desc";
                    break;
                default:
                    break;
            }
            // The statement built above is passed to the manager as is, so count and ClassId enter
            // the SQL as their decimal digits.
            return BLL.SSF_ProductManager.GetSSF_ProductsListBySql(sqlpro);
        }


        #endregion


        #region 通用类 - 根据Id返回导航对象
        /// <summary>
        /// 根据Id返回导航对象
        /// </summary>
        /// <returns>返回SSF_NavigateBar对象</returns>
        public static SSF_NavigateBar GetSSF_NavigateBarById(int id)
        {
            SSF_NavigateBar tempnav = SSF_NavigateBarManager.GetSSF_NavigateBarById(id);
            // A null result and an Id of 0 both give a fresh empty SSF_NavigateBar, so callers can
            // read its properties without a null check.
            if (tempnav != null && tempnav.Id != 0)
                return tempnav;
            else
                return new SSF_NavigateBar();
        }
        #endregion

        /// <summary>
        ///   得到首页推荐品牌
        /// </summary>
        /// <returns></returns>
        public SSF_TempleteGeValue GetTopBrandList(string ClassId)
        {
            SSF_GetBandListValue a = new SSF_GetBandListValue();
            // getclassList turns the ClassId text into the argument GetAllBrandByClass takes. The
            // as cast yields null if the result is not a List<SSF_Brand>.
            a.INeedValue = DAL.MakeClassService.GetAllBrandByClass(BLL.SSF_BrandManager.getclassList(ClassId)) as List<SSF_Brand>;
            return a;
        }


        public List<SSF_Product> GetHotProLists(int ClassId, int count)
        {
            // The class id is passed as text, and the result is copied into a new list by ToList.
            return TemplateUse.GetCLassHotSell(ClassId.ToString(), count).ToList();
        }

        /// <summary>
        /// 商品各种属性
        /// </summary>
        /// <returns></returns>
        public static List<SSF_ProAttributeValue> GetProAttributeValue(int pid)
        {
            // Returns every attribute value row the manager holds for the given product id.
            return SSF_ProAttributeValueManager.GetAllSSF_ProAttributeValuesByProId(pid);
        }

        /// <summary>
        /// Reads a template file as text and returns an empty string when it cannot.
        /// </summary>
        public static string GetModel(string MUrl, string ModelName)
        {
            String result = String.Empty;
            try
            {
                // MUrl and ModelName are appended to /HTMLModel/ exactly as given, with no
                // separator added between them.
                String fileName = HttpContext.Current.Server.MapPath("/HTMLModel/" + MUrl + ModelName);
                if (File.Exists(fileName))
                {
                    // Code page 65001 is UTF-8, so the template is decoded as UTF-8.
                    StreamReader sr = new StreamReader(fileName, Encoding.GetEncoding(65001));
                    result = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch
            {
            }
            // Any exception, such as a bad path for MapPath or an IO error, is swallowed, so the
            // caller gets the same empty string as for a missing file.
            return result;
        }

        //判断显示方式
        public static SSF_TempleteGeValue GetIsImg(string path)
        {
            SSF_GetValue temvalue = new SSF_GetValue();
            // A path containing /Files/ is wrapped in a 24 by 24 pixel img tag. Any other text,
            // such as a plain label, is returned unchanged.
            temvalue.INeedValue = path.IndexOf("/Files/") != -1 ? "<img src='" + path + "' Width='24px' Height='24px' />" : path;
            return temvalue;
        }

        /// <summary>
        /// 拼接字符
        /// </summary>
        /// <returns></returns>
        public static SSF_TempleteGeValue AddString(int starstr,string charstr,int endstr)
        {
            SSF_GetValue temvalue = new SSF_GetValue();
            string aa = "";
            aa = starstr.ToString() + charstr;
            // An endstr of 0 leaves the tail off: (100, "+", 0) gives 100+, while (10, "-", 30)
            // gives 10-30.
            if (endstr != 0)
                aa += endstr.ToString();
            temvalue.INeedValue = aa;
            return temvalue;
        }


        /// <summary>
        /// 输出推荐品搜索见表头部
        /// </summary>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetRecSearchPrompt(int desc, int To, int pageIndex,string IsHtml)
        {
            string SellHotUrl = "";
            string PriceDescUrl = "";
            string PriceAscUrl = "";
            string SeeHotUrl = "";
            string DateNewUrl = "";
            string DateAscUrl = "";

            SSF_GetOrderByValue templeteGeValue = new SSF_GetOrderByValue();

            #region 默认功能
            // Only the exact text False selects query-string .aspx links. Any other value,
            // including false or True, selects static names of the form
            // ProRecommend_{desc}_0_{To}.html.
            if (IsHtml == "False")
            {
                SellHotUrl = "/Pattern_1/Class/ProRecommend.aspx?desc=1&To=" + To.ToString();
                PriceDescUrl = "/Pattern_1/Class/ProRecommend.aspx?desc=2&To=" + To.ToString();
                PriceAscUrl = "/Pattern_1/Class/ProRecommend.aspx?desc=3&To=" + To.ToString();
                SeeHotUrl = "/Pattern_1/Class/ProRecommend.aspx?desc=4&To=" + To.ToString();
                DateNewUrl = "/Pattern_1/Class/ProRecommend.aspx?desc=5&To=" + To.ToString();
                DateAscUrl = "/Pattern_1/Class/ProRecommend.aspx?desc=6&To=" + To.ToString();
            }
            else
            {
                SellHotUrl = "/Pattern_1/Class/ProRecommend_1_0_" + To.ToString() + ".html";
                PriceDescUrl = "/Pattern_1/Class/ProRecommend_2_0_" + To.ToString() + ".html";
                PriceAscUrl = "/Pattern_1/Class/ProRecommend_3_0_" + To.ToString() + ".html";
                SeeHotUrl = "/Pattern_1/Class/ProRecommend_4_0_" + To.ToString() + ".html";
                DateAscUrl = "/Pattern_1/Class/ProRecommend_6_0_" + To.ToString() + ".html";
                DateNewUrl = "/Pattern_1/Class/ProRecommend_5_0_" + To.ToString() + ".html";
            }
            #endregion

            #region 首要显示字段样式
            // Each link defaults to one sort (sales to desc 1, price to desc 3, date to desc 6),
            // and its image changes when its own sort is current. The price link switches to desc
            // 2 while desc 3 is current, and the date link switches to desc 5 for desc values
            // outside 1 to 5.
            switch (desc)
            {
                case 1:
                    templeteGeValue.INeedValue.OrderBySellHot = SellHotUrl;
                    templeteGeValue.INeedValue.OrderSellHotImg = "etr_03.jpg";
                    templeteGeValue.INeedValue.OrderByAddDate = DateAscUrl;
                    templeteGeValue.INeedValue.OrderByAddDateImg = "etr_04.jpg";
                    templeteGeValue.INeedValue.OrderByPrice = PriceAscUrl;
                    templeteGeValue.INeedValue.OrderByPriceImg = "etr_07.jpg";
                    break;
                case 2:
                    templeteGeValue.INeedValue.OrderByPrice = PriceAscUrl;
                    templeteGeValue.INeedValue.OrderByPriceImg = "etr_08.jpg";
                    templeteGeValue.INeedValue.OrderBySellHot = SellHotUrl;
                    templeteGeValue.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    templeteGeValue.INeedValue.OrderByAddDate = DateAscUrl;
                    templeteGeValue.INeedValue.OrderByAddDateImg = "etr_04.jpg";
                    break;
                case 3:
                    templeteGeValue.INeedValue.OrderByPrice = PriceDescUrl;
                    templeteGeValue.INeedValue.OrderByPriceImg = "etr_09.jpg";
                    templeteGeValue.INeedValue.OrderBySellHot = SellHotUrl;
                    templeteGeValue.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    templeteGeValue.INeedValue.OrderByAddDate = DateAscUrl;
                    templeteGeValue.INeedValue.OrderByAddDateImg = "etr_04.jpg";
                    break;
                // desc 4 assigns none of the six link and image fields, so all of them keep their
                // initial values.
                case 4:
                    break;
                case 5:
                    templeteGeValue.INeedValue.OrderByAddDate = DateAscUrl;
                    templeteGeValue.INeedValue.OrderByAddDateImg = "etr_06.jpg";
                    templeteGeValue.INeedValue.OrderBySellHot = SellHotUrl;
                    templeteGeValue.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    templeteGeValue.INeedValue.OrderByPrice = PriceAscUrl;
                    templeteGeValue.INeedValue.OrderByPriceImg = "etr_07.jpg";
                    break;
                // This branch covers 0, 6 and every other desc outside 1 to 5.
                default:
                    templeteGeValue.INeedValue.OrderByAddDate = DateNewUrl;
                    templeteGeValue.INeedValue.OrderByAddDateImg = "etr_05.jpg";
                    templeteGeValue.INeedValue.OrderBySellHot = SellHotUrl;
                    templeteGeValue.INeedValue.OrderSellHotImg = "etr_01.jpg";
                    templeteGeValue.INeedValue.OrderByPrice = PriceAscUrl;
                    templeteGeValue.INeedValue.OrderByPriceImg = "etr_07.jpg";
                    break;
            }
            #endregion
            return templeteGeValue;
        }

        /// <summary>
        /// 推荐搜索
        /// </summary>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetRecPageDisplayAlert(int desc, int To, int pageIndex, int pCount,string IsHtml)
        {
            SSF_GetPageValue templeteGeValue = new SSF_GetPageValue();
            // The product query from GetAllProList is filtered through
            // TemplateUse.GetProStandatChooies before counting, so the page count reflects the
            // filtered list.
            List<SSF_Product> list = TemplateUse.GetProStandatChooies(GetAllProList(desc, To));
            int proCount = list.Count;
            // totalPages comes from the product count and pCount. Every link and list below is
            // derived from it.
            int totalPages = TemplateUse.GetTotalPage(proCount, pCount);

            // desc 1 to 4 name a sort folder, and every other value, including 5 and 6, uses
            // DateDesc.
            switch (desc)
            {
                case 1:
                    templeteGeValue.INeedValue.DescFolder = "SellNumDesc";//销量
                    break;
                case 2:
                    templeteGeValue.INeedValue.DescFolder = "PriceDesc";//降价
                    break;
                case 3:
                    templeteGeValue.INeedValue.DescFolder = "PriceAsc";//提价
                    break;
                case 4:
                    templeteGeValue.INeedValue.DescFolder = "SeeNumDesc";//关注
                    break;
                default:
                    templeteGeValue.INeedValue.DescFolder = "DateDesc";//最新
                    break;
            }


            //超出范围
            if (pageIndex < 0)
            {
                // Out-of-range indexes are clamped. With 4 pages, -2 becomes 0 and 9 becomes 3.
                pageIndex = 0;
            }
            else if (pageIndex >= totalPages)
            {
                // With no products and so 0 pages, this sets pageIndex to -1. Both arrows then end
                // up disabled, PageIndex becomes 0, and the page number lists stay empty.
                pageIndex = totalPages - 1;
            }

            #region 默认功能
            // First and last links are built from desc, To and totalPages. With 0 pages the last
            // link carries pageIndex=-1.
            if (IsHtml == "False")
            {
                templeteGeValue.INeedValue.FirstPage = "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&pageIndex=0&To=" + To.ToString();

                templeteGeValue.INeedValue.LastPage = "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&pageIndex=" + (totalPages - 1) + "&To=" + To.ToString();

                // An arrow with no page to go to gets javascript:void(0) and a grey inline style
                // instead of a real link.
                if (pageIndex - 1 < 0)
                {
                    templeteGeValue.INeedValue.UpPage = "javascript:void(0);";
                    templeteGeValue.INeedValue.IsupPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    templeteGeValue.INeedValue.UpPage = "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&pageIndex=" + (pageIndex - 1) + "&To=" + To.ToString();
                    templeteGeValue.INeedValue.IsupPage = "";
                }
                if (pageIndex + 1 < totalPages)
                {
                    templeteGeValue.INeedValue.NextPage = "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&pageIndex=" + (pageIndex + 1) + "&To=" + To.ToString();
                    templeteGeValue.INeedValue.IsnextPage = "";
                }
                else
                {
                    templeteGeValue.INeedValue.NextPage = "javascript:void(0);";
                    templeteGeValue.INeedValue.IsnextPage = "style='color:#d4d4d4;'";
                }
            }
            else
            {
                // Same arrow logic as above, with static file names in place of query strings.
                if (pageIndex - 1 < 0)
                {
                    templeteGeValue.INeedValue.UpPage = "javascript:void(0);";
                    templeteGeValue.INeedValue.IsupPage = "style='color:#d4d4d4;'";
                }
                else
                {
                    templeteGeValue.INeedValue.UpPage = "/Pattern_1/Class/ProRecommend_" + desc + "_" + (pageIndex - 1) + "_" + To.ToString() + ".html";
                    templeteGeValue.INeedValue.IsupPage = "";
                }
                if (pageIndex + 1 < totalPages)
                {
                    templeteGeValue.INeedValue.NextPage = "/Pattern_1/Class/ProRecommend_" + desc + "_" + (pageIndex + 1) + "_" + To.ToString() + ".html";
                    templeteGeValue.INeedValue.IsnextPage = "";
                }
                else
                {
                    templeteGeValue.INeedValue.NextPage = "javascript:void(0);";
                    templeteGeValue.INeedValue.IsnextPage = "style='color:#d4d4d4;'";
                }
                templeteGeValue.INeedValue.FirstPage = "/Pattern_1/Class/ProRecommend_" + desc + "_0_" + To.ToString() + ".html";
                templeteGeValue.INeedValue.LastPage = "/Pattern_1/Class/ProRecommend_" + desc + "_" + (totalPages - 1) + "_" + To.ToString() + ".html";
            }

            #endregion 默认功能


            #region 分页显示各种提示字段
            // These class names show or hide prompt text at each end: the first page hides the
            // begin prompt and the last page hides the end one. A single page matches the first
            // branch, so its end prompt stays visible.
            if (pageIndex == 0)
            {
                templeteGeValue.INeedValue.AlterInforBegin = "font_hidden";
                templeteGeValue.INeedValue.AlterInforend = "font_PageAlter";
            }
            else if (pageIndex == totalPages - 1)
            {
                templeteGeValue.INeedValue.AlterInforBegin = "font_PageAlter";
                templeteGeValue.INeedValue.AlterInforend = "font_hidden";
            }
            else
            {
                templeteGeValue.INeedValue.AlterInforBegin = "font_PageAlter";
                templeteGeValue.INeedValue.AlterInforend = "font_PageAlter";
            }
            #endregion 分页显示各种提示字段

            #region 控制显示5页
            // Shows at most five page numbers, centred on the current page when possible. With 10
            // pages, index 1 shows 1-5, index 4 shows 3-7, and indexes 7 and 8 show 6-10. With
            // five or fewer pages, all of them are shown.
            int start = 0, end = 0;
            if (totalPages <= 5)
            {
                end = totalPages;
            }
            else
            {
                if (pageIndex >= 2)
                {
                    if (pageIndex < totalPages - 2)
                    {
                        start = pageIndex - 2;
                        end = pageIndex + 3;
                    }
                    else
                    {
                        start = totalPages - 5;
                        end = totalPages;
                    }
                }
                else
                {
                    start = 0;
                    end = 5;
                }
            }
            List<int> indexList = new List<int>();

            // Page numbers are stored 1-based, while pageIndex is 0-based.
            if (totalPages != 0)
            {
                for (int i = start; i < end; i++)
                {
                    indexList.Add(i + 1);
                }
            }
            templeteGeValue.INeedValue.TotalPages = indexList;

            #endregion 控制显示5页
            //所有页
            List<int> list1 = new List<int>();
            // Allpages lists every number from 1 to totalPages and is empty when there are no
            // pages.
            if (totalPages != 0)
            {
                for (int i = 0; i < totalPages; i++)
                {
                    list1.Add(i + 1);
                }
            }
            templeteGeValue.INeedValue.Allpages = list1;

            //后台循环
            templeteGeValue.INeedValue.PageIndex = pageIndex + 1;

            //分页链接


            if (IsHtml == "False")
            {
                // PagesUrl keeps the literal token pageNum where a page number belongs.
                templeteGeValue.INeedValue.PagesUrl = "/Pattern_1/Class/ProRecommend.aspx?desc=" + desc + "&pageIndex=pageNum&To=" + To;
            }
            else
            {
                templeteGeValue.INeedValue.PagesUrl = "/Pattern_1/Class/ProRecommend_" + desc + "_pageNum_" + To + ".html";
            }


            return templeteGeValue;

        }

        /// <summary>
        /// 得到导航位置
        /// </summary>
        /// <param name="To">导航类型</param>
        public SSF_TempleteGeValue GetNavClassMapPath(int To)
        {
            SSF_GetValue a = new SSF_GetValue();
            // To 4, 5, 3 and 2 map to bar ids 1, 2, 3 and 4, matching the recommend links
            // GetNavUrl builds for those bars. Any other To leaves INeedValue unset, and the bar
            // is read without a null check.
            switch (To)
            {
                case 4:
                    a.INeedValue = "您当前的位置：<a href='/Default.aspx'>首页</a> >> " + SSF_NavigateBarManager.GetSSF_NavigateBarById(1).NavigateName;
                    break;
                case 5:
                    a.INeedValue = "您当前的位置：<a href='/Default.aspx'>首页</a> >> " + SSF_NavigateBarManager.GetSSF_NavigateBarById(2).NavigateName;
                    break;
                case 3:
                    a.INeedValue = "您当前的位置：<a href='/Default.aspx'>首页</a> >> " + SSF_NavigateBarManager.GetSSF_NavigateBarById(3).NavigateName;
                    break;
                case 2:
                    a.INeedValue = "您当前的位置：<a href='/Default.aspx'>首页</a> >> " + SSF_NavigateBarManager.GetSSF_NavigateBarById(4).NavigateName;
                    break;
            }
            return a;
        }

        /// <summary>
        /// 页面Title
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Type"></param>
        public static SSF_TempleteGeValue GetTitle(int Id, int Type)
        {
            SSF_GetValue a = new SSF_GetValue();
            // Type 1 reads a class, and any other Type reads a product. A record that is not found
            // leaves INeedValue unset.
            if (Type == 1)//栏目
            {
                SSF_ProClass classMode = SSF_ProClassManager.GetSSF_ProClassById(Id);
                if (classMode != null)
                {
                    a.INeedValue = (classMode.Trait == "" ? classMode.ClassName + "—" + SSF_ConfigManager.GetSSF_ConfigById(1).AllTitle : classMode.Trait) + WEB.CopyrightUpdate.copyright;
                }             
            }
            else//商品
            {
                SSF_Product proMode = SSF_ProductManager.GetSSF_ProductById(Id);
                if (proMode != null)
                {
                    a.INeedValue = (proMode.Trait == "" ? proMode.ProName + "—" + SSF_ConfigManager.GetSSF_ConfigById(1).AllTitle : proMode.Trait) + WEB.CopyrightUpdate.copyright;
                }
            }
            return a;
        }

        /// <summary>
        /// 页面Description
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Type"></param>
        public static SSF_TempleteGeValue GetDescription(int Id, int Type)
        {
            SSF_GetValue a = new SSF_GetValue();
            // Configuration record 1 supplies the site-wide fallback used when the record's own
            // Description is empty.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (Type == 1)//栏目
            {
                SSF_ProClass classMode = SSF_ProClassManager.GetSSF_ProClassById(Id);
                if (classMode != null)
                {
                    a.INeedValue = classMode.Description == "" ? config.Describe : classMode.Description;
                }
            }
            else//商品
            {
                SSF_Product proMode = SSF_ProductManager.GetSSF_ProductById(Id);
                if (proMode != null)
                {
                    a.INeedValue = proMode.Description == "" ? config.Describe : proMode.Description;
                }
            }
            return a;
        }


        /// <summary>
        /// 页面Keyword
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Type"></param>
        public static SSF_TempleteGeValue GetKeywords(int Id, int Type)
        {
            SSF_GetValue a = new SSF_GetValue();
            // Same shape as GetDescription: Type 1 reads a class and any other Type a product,
            // with the configured Keyword as the fallback for an empty one.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (Type == 1)//栏目
            {
                SSF_ProClass classMode = SSF_ProClassManager.GetSSF_ProClassById(Id);
                if (classMode != null)
                {
                    a.INeedValue = classMode.Keyword == "" ? config.Keyword : classMode.Keyword;
                }
            }
            else//商品
            {
                SSF_Product proMode = SSF_ProductManager.GetSSF_ProductById(Id);
                if (proMode != null)
                {
                    a.INeedValue = proMode.Keyword == "" ? config.Keyword : proMode.Keyword;
                }
            }
            return a;
        }


        /// <summary>
        /// 页面主导航Title
        /// </summary>
        /// <param name="To">导航类型</param>
        public SSF_TempleteGeValue GetNavTitle(int To)
        {
            SSF_GetValue a = new SSF_GetValue();
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
            switch (To)
            {
                case 4:
                    a.INeedValue = "新品上市 - " + config.AllTitle + WEB.CopyrightUpdate.copyright;
                    break;
                case 5:
                    a.INeedValue = "特价促销 - " + config.AllTitle + WEB.CopyrightUpdate.copyright;
                    break;
                case 3:
                    a.INeedValue = "精品推荐 - " + config.AllTitle + WEB.CopyrightUpdate.copyright;
                    break;
                case 2:
                    a.INeedValue = "疯狂热卖 - " + config.AllTitle + WEB.CopyrightUpdate.copyright;
                    break;
            }
            return a;
        }
    }
}
