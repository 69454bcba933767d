/*
 * Holds a serializable product entity covering pricing, stock, category, brand, promotion and
 * display settings, plus the ComStandar flag it inherits. Every member is a plain field-backed
 * property with no validation, so constraints on stock levels, promotion dates or status codes are
 * not enforced here. Strings start empty, numbers start at 0, and the three DateTime fields start
 * at the local time the instance is created.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// With [Serializable], the private fields below make up the serialized form, so renaming or
    /// retyping any of them changes that form.
    /// </summary>
    [Serializable()]
    public class SSF_Product:SSF_GetProductPassStandarChooise
    {
         #region 字段

        private int id;
        private string proName = string.Empty;
        private string number = string.Empty;
        private int orderId;
        /// <summary>
        /// Prices are decimal, so a value such as 19.99 is stored exactly, and an unpriced product
        /// reads as 0.
        /// </summary>
        private decimal mainPrice;
        private decimal martPrice;
        private string proContent = string.Empty;
        private string proSContent = string.Empty;
        private decimal proKg;
        private string proDW = string.Empty;
        /// <summary>
        /// stocks is a long while minStocks is an int, so comparing Stocks with MinStocks widens
        /// MinStocks to long.
        /// </summary>
        private long stocks;
        private int minStocks;
        private int onRack;
        private int sellNum;
        private int seeNum;
        /// <summary>
        /// addDate takes the time the object is created, not the time a record is saved, so code
        /// loading an existing product must assign the stored value or the construction time
        /// remains.
        /// </summary>
        private DateTime addDate = DateTime.Now;
        private int classId;
        private string classKeyword = string.Empty;
        private string otherClassId = string.Empty;
        private string smallPic = string.Empty;
        private string bigPic = string.Empty;
        private int brandId;
        private string brandKeyword = string.Empty;
        private int toHotX;
        private int toGood;
        private int toNew;
        private int toHotP;
        private int jFOK;
        private int jFNum;
        private string trait = string.Empty;
        private string keyword = string.Empty;
        private string description = string.Empty;
        private string fY_Big = string.Empty;
        private string fY_Small = string.Empty;
        private string hT_Long = string.Empty;
        private string tagId = string.Empty;
        private string qC = string.Empty;
        private string zT = string.Empty;
        private string dPNumber = string.Empty;
        private string dPPrice = string.Empty;
        private string oc = string.Empty;
        private string ocl = string.Empty;
        private string mutualityPro = string.Empty;
        private int isSetStocks;
        private int isCx;
        /// <summary>
        /// cxBegDate and cxEndDate each read DateTime.Now separately during construction, so on a
        /// new product they are equal or a few ticks apart until real dates are set.
        /// </summary>
        private DateTime cxBegDate = DateTime.Now;
        private DateTime cxEndDate = DateTime.Now;
        private decimal cxPrice;
        private string cxDes = string.Empty;
        private int memberPriceOrDiscount;//产品是执行等级价格还是折扣
        private string searchKey = string.Empty;//附加词库
        /// <summary>
        /// sellNumF and seeNumF are separate from sellNum and seeNum, and no code here relates the
        /// two pairs.
        /// </summary>
        private int sellNumF;
        private int seeNumF;
        private decimal zj;
        private decimal bili;
        private int chuci;

        public int SellNumF
        {
            get { return sellNumF; }
            set { sellNumF = value; }
        }
        public int SeeNumF
        {
            get { return seeNumF; }
            set { seeNumF = value; }
        }
        /// <summary>
        /// Being an int, this accepts any value, and this class does not define which numbers
        /// select level pricing and which select a discount.
        /// </summary>
        public int MemberPriceOrDiscount
        {
            get { return memberPriceOrDiscount; }
            set { memberPriceOrDiscount = value; }
        }
        /// <summary>
        /// SearchKey starts empty and, like the other strings, is null only if a caller assigns
        /// null.
        /// </summary>
        public string SearchKey
        {
            get { return searchKey; }
            set { searchKey = value; }
        }
		#endregion	
        #region 属性

        /// <summary>
        /// 产品id
        /// </summary>
        public int Id
        {
            // Id defaults to 0 here, unlike Advertising.Id, which starts at -1.
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProName
        {
            get { return proName; }
            set { proName = value; }
        }
        /// <summary>
        /// 产品货号
        /// </summary>
        public string Number
        {
            // Number is free text, and its uniqueness is not enforced here.
            get { return number; }
            set { number = value; }
        }
        /// <summary>
        /// 产品排序Id
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }
        /// <summary>
        /// 产品零售价格
        /// </summary>
        public decimal MainPrice
        {
            get { return mainPrice; }
            set { mainPrice = value; }
        }
        /// <summary>
        /// 产品市场价格
        /// </summary>
        public decimal MartPrice
        {
            // MainPrice and MartPrice are independent, and nothing requires the market price to be
            // above the retail price.
            get { return martPrice; }
            set { martPrice = value; }
        }
        /// <summary>
        /// 产品描述
        /// </summary>
        public string ProContent
        {
            get { return proContent; }
            set { proContent = value; }
        }
        /// <summary>
        /// 产品描述简介
        /// </summary>
        public string ProSContent
        {
            // ProContent and ProSContent are independent, and the short text is not derived from
            // the full text here.
            get { return proSContent; }
            set { proSContent = value; }
        }
        /// <summary>
        /// 制定价格参照量(kg)
        /// </summary>
        public decimal ProKg
        {
            // ProKg is a decimal, so a fractional reference weight such as 0.5 is kept exactly.
            get { return proKg; }
            set { proKg = value; }
        }
        /// <summary>
        /// 产品单位
        /// </summary>
        public string ProDW
        {
            get { return proDW; }
            set { proDW = value; }
        }
        /// <summary>
        /// 库存数量
        /// </summary>
        public long Stocks
        {
            get { return stocks; }
            set { stocks = value; }
        }
        /// <summary>
        /// 最小库存数量
        /// </summary>
        public int MinStocks
        {
            // MinStocks is only a stored threshold, and this class raises nothing when Stocks
            // falls below it.
            get { return minStocks; }
            set { minStocks = value; }
        }
        /// <summary>
        /// 产品是否上架 0表示放在仓库里面 1 表示产品可用 2表示缺货
        /// </summary>
        public int OnRack
        {
            // Nothing limits OnRack to the documented 0, 1 and 2, so any other int is stored as
            // given.
            get { return onRack; }
            set { onRack = value; }
        }
        /// <summary>
        /// 产品销量
        /// </summary>
        public int SellNum
        {
            get { return sellNum; }
            set { sellNum = value; }
        }
        /// <summary>
        /// 产品浏览数量
        /// </summary>
        public int SeeNum
        {
            get { return seeNum; }
            set { seeNum = value; }
        }
        /// <summary>
        /// 产品添加时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }
        /// <summary>
        /// 产品属于的类别
        /// </summary>
        public int ClassId
        {
            // ClassId defaults to 0, which is also what a product reports before its class is
            // assigned.
            get { return classId; }
            set { classId = value; }
        }
        /// <summary>
        /// 产品类别关键字
        /// </summary>
        public string ClassKeyword
        {
            get { return classKeyword; }
            set { classKeyword = value; }
        }
        /// <summary>
        /// 其他类别关键字
        /// </summary>
        public string OtherClassId
        {
            // OtherClassId is stored as a string while ClassId is an int, and this class does not
            // parse or split it.
            get { return otherClassId; }
            set { otherClassId = value; }
        }
        /// <summary>
        /// 产品小图
        /// </summary>
        public string SmallPic
        {
            // SmallPic and BigPic start empty, so a product without pictures has empty paths
            // rather than null ones.
            get { return smallPic; }
            set { smallPic = value; }
        }
        /// <summary>
        /// 产品大图
        /// </summary>
        public string BigPic
        {
            get { return bigPic; }
            set { bigPic = value; }
        }
        /// <summary>
        /// 产品品牌
        /// </summary>
        public int BrandId
        {
            // BrandId and BrandKeyword are stored separately, so the keyword can disagree with the
            // id.
            get { return brandId; }
            set { brandId = value; }
        }
        /// <summary>
        /// 产品品牌关键字
        /// </summary>
        public string BrandKeyword
        {
            get { return brandKeyword; }
            set { brandKeyword = value; }
        }
        /// <summary>
        /// 是否设置为热销产品
        /// </summary>
        public int ToHotX
        {
            // ToHotX, ToGood and ToNew are int flags rather than bools, so values other than 0 and
            // 1 are accepted, and their summaries do not say which non-zero values count as set.
            get { return toHotX; }
            set { toHotX = value; }
        }
        /// <summary>
        /// 是否设置为推荐产品
        /// </summary>
        public int ToGood
        {
            get { return toGood; }
            set { toGood = value; }
        }
        /// <summary>
        /// 是否设置为新品推荐
        /// </summary>
        public int ToNew
        {
            get { return toNew; }
            set { toNew = value; }
        }
        /// <summary>
        /// 是否产品要进行首页热销滚动，1表示是，其他表示否
        /// </summary>
        public int ToHotP
        {
            get { return toHotP; }
            set { toHotP = value; }
        }
        /// <summary>
        /// 产品是否允许积分
        /// </summary>
        public int JFOK
        {
            // JFOK and JFNum are independent, and JFNum keeps its value even when JFOK is 0.
            get { return jFOK; }
            set { jFOK = value; }
        }
        /// <summary>
        /// 购买几个产品就可兑换的积分
        /// </summary>
        public int JFNum
        {
            get { return jFNum; }
            set { jFNum = value; }
        }
        /// <summary>
        /// 产品特征
        /// </summary>
        public string Trait
        {
            get { return trait; }
            set { trait = value; }
        }
        /// <summary>
        ///产品关键字
        /// </summary>
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }
        /// <summary>
        /// 产品描述
        /// </summary>
        public string Description
        {
            // Description is a separate field from ProContent even though both carry the same
            // summary.
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// 浮游大图连接
        /// </summary>
        public string FY_Big
        {
            get { return fY_Big; }
            set { fY_Big = value; }
        }
        /// <summary>
        /// 浮游小图连接
        /// </summary>
        public string FY_Small
        {
            get { return fY_Small; }
            set { fY_Small = value; }
        }
        /// <summary>
        /// 滑动连接
        /// </summary>
        public string HT_Long
        {
            get { return hT_Long; }
            set { hT_Long = value; }
        }
        /// <summary>
        /// TagId
        /// </summary>
        public string TagId
        {
            // TagId, QC, ZT, DPNumber, DPPrice, Oc, Ocl and MutualityPro are plain strings that
            // start empty, and their summaries only repeat their names.
            get { return tagId; }
            set { tagId = value; }
        }
        /// <summary>
        /// QC
        /// </summary>
        public string QC
        {
            get { return qC; }
            set { qC = value; }
        }
        /// <summary>
        /// ZT
        /// </summary>
        public string ZT
        {
            get { return zT; }
            set { zT = value; }
        }
        /// <summary>
        /// DPNumber
        /// </summary>
        public string DPNumber
        {
            get { return dPNumber; }
            set { dPNumber = value; }
        }
        /// <summary>
        /// DPPrice
        /// </summary>
        public string DPPrice
        {
            // DPPrice is a string, unlike the decimal MainPrice and CxPrice.
            get { return dPPrice; }
            set { dPPrice = value; }
        }
        /// <summary>
        /// Oc
        /// </summary>
        public string Oc
        {
            get { return oc; }
            set { oc = value; }
        }
        /// <summary>
        /// OCL
        /// </summary>
        public string Ocl
        {
            get { return ocl; }
            set { ocl = value; }
        }
        /// <summary>
        /// MutualityPro
        /// </summary>
        public string MutualityPro
        {
            get { return mutualityPro; }
            set { mutualityPro = value; }
        }
        /// <summary>
        /// 是否进行库存管理
        /// </summary>
        public int IsSetStocks
        {
            // IsSetStocks is stored apart from Stocks and MinStocks, so setting it to 0 leaves
            // their values intact.
            get { return isSetStocks; }
            set { isSetStocks = value; }
        }
        /// <summary>
        /// 是否进行促销
        /// </summary>
        public int IsCx
        {
            // IsCx is an int, and the promotion fields below keep their values whatever IsCx
            // holds.
            get { return isCx; }
            set { isCx = value; }
        }
        /// <summary>
        /// 促销开始时间
        /// </summary>
        public DateTime CxBegDate
        {
            // CxBegDate and CxEndDate are not checked against each other, so an end date before
            // the start date is accepted.
            get { return cxBegDate; }
            set { cxBegDate = value; }
        }
        /// <summary>
        /// 促销结束时间
        /// </summary>
        public DateTime CxEndDate
        {
            get { return cxEndDate; }
            set { cxEndDate = value; }
        }
        /// <summary>
        /// 促销价格
        /// </summary>
        public decimal CxPrice
        {
            // CxPrice is independent of MainPrice, and nothing here requires it to be lower or
            // checks IsCx before it is read.
            get { return cxPrice; }
            set { cxPrice = value; }
        }
        /// <summary>
        /// 促销说明
        /// </summary>
        public string CxDes
        {
            get { return cxDes; }
            set { cxDes = value; }
        }
        /// <summary>
        /// Zj and Bili are decimals and Chuci is an int, each defaulting to 0 and having no
        /// summary.
        /// </summary>
        public decimal Zj
        {
            get { return zj; }
            set { zj = value; }
        }
        public decimal Bili
        {
            get { return bili; }
            set { bili = value; }
        }
        public int Chuci
        {
            get { return chuci; }
            set { chuci = value; }
        }
        #endregion	
    }
}
