/*
 * Carries what a product detail page needs to show parameters, prices and purchase options. The
 * template base class wraps an SSF_GetProHiddNeedValues holder. That holder combines objects and
 * lists (the product, its detail parameters and their values, extra pictures, default attributes,
 * group-buy data, attribute and standard values) with many preformatted strings for prices, units,
 * counts and links, plus twelve hidden-field strings. Every reference starts non-null: objects are
 * constructed, lists start empty and strings start empty, so a template can read any member before
 * the holder is filled.
 */
using System.Collections.Generic;
namespace DALTELIX.Models
{
    public class SSF_GetProAttDisValues : SSF_TempleteGeValue
    {
        /// <summary>
        /// 获取产品参数显示的页面需要数据
        /// </summary>
        public SSF_GetProHiddNeedValues INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_GetProHiddNeedValues iNeedValue = new SSF_GetProHiddNeedValues();
    }

    public class SSF_GetProHiddNeedValues
    {
        /// <summary>
        /// 取得隐藏详细参数
        /// </summary>
        public SSF_DetailPara DetailPara
        {
            get { return detailPara; }
            set { detailPara = value; }
        }
        /// <summary>
        /// DetailPara and ProDetailParaList are stored separately, and nothing here checks that the
        /// list holds values for that particular DetailPara.
        /// </summary>
        private SSF_DetailPara detailPara = new SSF_DetailPara();
        /// <summary>
        /// 取得详细参数对应的值
        /// </summary>
        public List<SSF_ProDetailParaValue> ProDetailParaList
        {
            get { return proDetailParaList; }
            set { proDetailParaList = value; }
        }
        private List<SSF_ProDetailParaValue> proDetailParaList = new List<SSF_ProDetailParaValue>();
        /// <summary>
        /// 取得产品的信息
        /// </summary>
        public SSF_Product Product
        {
            get { return product; }
            set { product = value; }
        }
        /// <summary>
        /// Product defaults to a new SSF_Product, so its numeric fields read 0 and its strings read
        /// empty until a real product is assigned.
        /// </summary>
        private SSF_Product product = new SSF_Product();
        /// <summary>
        /// 两节点首页HiddenHolder
        /// </summary>
        public string Hidd1
        {
            get { return hidd1; }
            set { hidd1 = value; }
        }
        /// <summary>
        /// Hidd1 through Hidd12 are numbered slots with no link between them, so a template must
        /// read the exact slot the filler wrote.
        /// </summary>
        private string hidd1 = string.Empty;
        /// <summary>
        /// 上节点首页HiddenHolder
        /// </summary>
        public string Hidd2
        {
            get { return hidd2; }
            set { hidd2 = value; }
        }
        private string hidd2 = string.Empty;
        /// <summary>
        /// 下节点首页HiddenHolder
        /// </summary>
        public string Hidd3
        {
            get { return hidd3; }
            set { hidd3 = value; }
        }
        private string hidd3 = string.Empty;
        /// <summary>
        /// 搜索页产品版块HiddenHolde
        /// </summary>
        public string Hidd4
        {
            get { return hidd4; }
            set { hidd4 = value; }
        }
        private string hidd4 = string.Empty;
        /// <summary>
        /// 搜索页按品牌查询HiddenHolde
        /// </summary>
        public string Hidd5
        {
            get { return hidd5; }
            set { hidd5 = value; }
        }
        private string hidd5 = string.Empty;
        /// <summary>
        /// 取得列表（管理员使用）
        /// </summary>
        public string Hidd6
        {
            get { return hidd6; }
            set { hidd6 = value; }
        }
        private string hidd6 = string.Empty;
        /// <summary>
        /// 取得品牌大全列表
        /// </summary>
        public string Hidd7
        {
            get { return hidd7; }
            set { hidd7 = value; }
        }
        private string hidd7 = string.Empty;
        /// <summary>
        /// 取得新品推荐
        /// </summary>
        public string Hidd8
        {
            get { return hidd8; }
            set { hidd8 = value; }
        }
        private string hidd8 = string.Empty;
        /// <summary>
        /// 销售最好产品查询页
        /// </summary>
        public string Hidd9
        {
            get { return hidd9; }
            set { hidd9 = value; }
        }
        private string hidd9 = string.Empty;
        /// <summary>
        /// 获取打折商品信息
        /// </summary>
        public string Hidd10
        {
            get { return hidd10; }
            set { hidd10 = value; }
        }
        private string hidd10 = string.Empty;
        /// <summary>
        /// 取得itemids及itemkws标签
        /// </summary>
        public string Hidd11
        {
            get { return hidd11; }
            set { hidd11 = value; }
        }
        /// <summary>
        /// Per its summary, Hidd11 carries both itemids and itemkws tags in one string, and nothing
        /// here splits them.
        /// </summary>
        private string hidd11 = string.Empty;
        /// <summary>
        /// 取得列表产品（用户使用）
        /// </summary>
        public string Hidd12
        {
            get { return hidd12; }
            set { hidd12 = value; }
        }
        private string hidd12 = string.Empty;
        /// <summary>
        /// 取得其他相关图片信息
        /// </summary>
        public List<SSF_OtherPic> OtherPic
        {
            get { return otherPic; }
            set { otherPic = value; }
        }
        /// <summary>
        /// OtherPic starts as an empty list, so a product with no extra pictures looks the same as
        /// a holder that was never filled.
        /// </summary>
        private List<SSF_OtherPic> otherPic = new List<SSF_OtherPic>();
        /// <summary>
        /// 获得属性
        /// </summary>
        public List<SSF_Attribute> DefAttribute
        {
            get { return defAttribute; }
            set { defAttribute = value; }
        }
        /// <summary>
        /// DefAttribute uses the same SSF_Attribute element type as SSF_GetPageNeedValue.Attribute
        /// and starts empty.
        /// </summary>
        private List<SSF_Attribute> defAttribute = new List<SSF_Attribute>();
        /// <summary>
        /// 获得购买信息
        /// </summary>
        public SSF_GroupBuy Groubuy
        {
            get { return groubuy; }
            set { groubuy = value; }
        }
        /// <summary>
        /// Groubuy defaults to a new SSF_GroupBuy, so the holder cannot tell a product with no
        /// group-buy data from one whose data was never loaded.
        /// </summary>
        private SSF_GroupBuy groubuy = new SSF_GroupBuy();
        /// <summary>
        ///取得产品单位
        /// </summary>
        public string UnitName
        {
            get { return unitName; }
            set { unitName = value; }
        }
        private string unitName = string.Empty;
        /// <summary>
        ///取得产品原价
        /// </summary>
        public string CurrentName
        {
            get { return currentName; }
            set { currentName = value; }
        }
        /// <summary>
        /// These prices are strings rather than decimals, unlike SSF_Product.MainPrice and
        /// MartPrice, so any formatting the filler applies, such as decimal places, is kept as
        /// written.
        /// </summary>
        private string currentName = string.Empty;
        /// <summary>
        ///取得产品总价
        /// </summary>
        public string ZongJia
        {
            get { return zongJia; }
            set { zongJia = value; }
        }
        /// <summary>
        /// ZongJia holds the total as text, and no arithmetic in this class links it to
        /// CurrentPrice or CurrentProNumber.
        /// </summary>
        private string zongJia = string.Empty;
        /// <summary>
        ///取得价格名称
        /// </summary>
        public string CurrentPriceName
        {
            get { return currentPriceName; }
            set { currentPriceName = value; }
        }
        /// <summary>
        /// CurrentPriceName and CurrentPrice form a label and value pair, as do
        /// CurrentMartPriceName and CurrentMartPrice, and each member is set on its own.
        /// </summary>
        private string currentPriceName = string.Empty;
        /// <summary>
        ///取得此类会员的价格
        /// </summary>
        public string CurrentPrice
        {
            get { return currentPrice; }
            set { currentPrice = value; }
        }
        private string currentPrice = string.Empty;
        /// <summary>
        ///取得jsp使用的规格参数
        /// </summary>
        public string ChangePricesS
        {
            get { return changePricesS; }
            set { changePricesS = value; }
        }
        /// <summary>
        /// ChangePricesS and ChangePrices are two separate strings of standard parameters, both
        /// empty by default, and assigning one does not update the other.
        /// </summary>
        private string changePricesS = string.Empty;
        /// <summary>
        ///取得产品规格组
        /// </summary>
        public string DStandarId
        {
            get { return dStandarId; }
            set { dStandarId = value; }
        }
        /// <summary>
        /// DStandarId is typed as a string rather than an int and starts empty.
        /// </summary>
        private string dStandarId = string.Empty;
        /// <summary>
        ///取得修改产品当前的规格参数
        /// </summary>
        public string ChangePrices
        {
            get { return changePrices; }
            set { changePrices = value; }
        }
        private string changePrices = string.Empty;
        /// <summary>
        ///获得数量栏
        /// </summary>
        public string CurrentProNumber
        {
            get { return currentProNumber; }
            set { currentProNumber = value; }
        }
        /// <summary>
        /// CurrentProNumber holds the content of the quantity field as text and starts empty.
        /// </summary>
        private string currentProNumber = string.Empty;
        /// <summary>
        ///获得此会员的市场价格
        /// </summary>
        public string CurrentMartPriceName
        {
            get { return currentMartPriceName; }
            set { currentMartPriceName = value; }
        }
        private string currentMartPriceName = string.Empty;
        /// <summary>
        ///获得市场价格
        /// </summary>
        public string CurrentMartPrice
        {
            get { return currentMartPrice; }
            set { currentMartPrice = value; }
        }
        private string currentMartPrice = string.Empty;
        /// <summary>
        ///获得品牌
        /// </summary>
        public string CurrentProBrand
        {
            get { return currentProBrand; }
            set { currentProBrand = value; }
        }
        /// <summary>
        /// CurrentProBrand is display text, while Product.BrandId holds the numeric brand, and this
        /// class does not keep the two in step.
        /// </summary>
        private string currentProBrand = string.Empty;
        /// <summary>
        ///获得发送积分
        /// </summary>
        public string CurrentProJF
        {
            get { return currentProJF; }
            set { currentProJF = value; }
        }
        private string currentProJF = string.Empty;
        /// <summary>
        ///获得满1得1
        /// </summary>
        public string CurrentProManYi
        {
            get { return currentProManYi; }
            set { currentProManYi = value; }
        }
        /// <summary>
        /// CurrentProJF and CurrentProManYi keep their display text as strings, and they are not
        /// computed here from Product's JFOK or JFNum.
        /// </summary>
        private string currentProManYi = string.Empty;
        /// <summary>
        ///获得mainpricebox
        /// </summary>
        public string Mainpricebox
        {
            get { return mainpricebox; }
            set { mainpricebox = value; }
        }
        /// <summary>
        /// Mainpricebox and Martpricebox hold text for the price boxes, separate from the price
        /// values above.
        /// </summary>
        private string mainpricebox = string.Empty;
        /// <summary>
        ///获得martpricebox
        /// </summary>
        public string Martpricebox
        {
            get { return martpricebox; }
            set { martpricebox = value; }
        }
        private string martpricebox = string.Empty;
        /// <summary>
        ///获得产品重量
        /// </summary>
        public string Wight
        {
            get { return wight; }
            set { wight = value; }
        }
        private string wight = string.Empty;
        /// <summary>
        ///获得产品销售数量
        /// </summary>
        public string SellNum
        {
            get { return sellNum; }
            set { sellNum = value; }
        }
        /// <summary>
        /// SellNum and SeeNum are strings here, while SSF_Product stores its counts of the same
        /// names as int, so any conversion between them is up to the code that fills this holder.
        /// </summary>
        private string sellNum = string.Empty;
        /// <summary>
        ///获得产品浏览数量
        /// </summary>
        public string SeeNum
        {
            get { return seeNum; }
            set { seeNum = value; }
        }
        private string seeNum = string.Empty;
        /// <summary>
        ///获得评论连接
        /// </summary>
        public string CommentCn
        {
            get { return commentCn; }
            set { commentCn = value; }
        }
        private string commentCn = string.Empty;
        /// <summary>
        ///获得属性值得列表
        /// </summary>
        public List<SSF_ProAttributeValue> ProAttValList
        {
            get { return proAttValList; }
            set { proAttValList = value; }
        }
        /// <summary>
        /// ProAttValList starts empty, so an unfilled holder shows no attribute values instead of
        /// failing on null.
        /// </summary>
        private List<SSF_ProAttributeValue> proAttValList = new List<SSF_ProAttributeValue>();
        /// <summary>
        ///获得规格值集合
        /// </summary>
        public List<SSF_StandardValue> StandardValueList
        {
            get { return standardValueList; }
            set { standardValueList = value; }
        }
        /// <summary>
        /// StandardValueList and StandardList are independent lists, and the single StandardValues
        /// string beside them is not built from StandardValueList here.
        /// </summary>
        private List<SSF_StandardValue> standardValueList = new List<SSF_StandardValue>();
        /// <summary>
        ///获得规格列表
        /// </summary>
        public string StandardValues
        {
            get { return standardValues; }
            set { standardValues = value; }
        }
        private string standardValues = string.Empty;
        /// <summary>
        ///获得规格集合
        /// </summary>
        public List<SSF_Standard> StandardList
        {
            get { return standardList; }
            set { standardList = value; }
        }
        private List<SSF_Standard> standardList = new List<SSF_Standard>();
        /// <summary>
        ///获得图片绝对路径
        /// </summary>
        public string MapPath
        {
            get { return mapPath; }
            set { mapPath = value; }
        }
        /// <summary>
        /// MapPath is documented as an absolute image path and starts empty, and this class does
        /// not verify the value assigned to it.
        /// </summary>
        private string mapPath = string.Empty;
    }
}
