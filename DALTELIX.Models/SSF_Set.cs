/*
 * Holds the site-wide settings in one serializable object: stock limits, product label thresholds,
 * points rules, image sizes, stock-points options, customer service, registration text, invoice
 * tax and several on/off switches. Most switches are ints rather than bools, and IsWightType is a
 * string. None of the values are checked or related to each other here. Only RegAgreement has an
 * initializer, so IsWightType starts as null and every numeric field starts at 0.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 系统设置类
    /// </summary>
    [System.Serializable]
    public class SSF_Set
    {
        private int id;

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// A long, while PMinStocks is an int, so the two limits have different ranges. Nothing
        /// here checks that the minimum is below the maximum.
        /// </summary>
        private long pStocks;

        /// <summary>
        /// 商品最大库存
        /// </summary>
        public long PStocks
        {
            get { return pStocks; }
            set { pStocks = value; }
        }


        private int pMinStocks;

        /// <summary>
        /// 商品最低库存
        /// </summary>
        public int PMinStocks
        {
            get { return pMinStocks; }
            set { pMinStocks = value; }
        }

        /// <summary>
        /// A decimal weight in kilograms, so 250 g is stored as 0.25.
        /// </summary>
        private decimal pProKg;

        /// <summary>
        /// 商品重量(Kg)
        /// </summary>
        public decimal PProKg
        {
            get { return pProKg; }
            set { pProKg = value; }
        }

        private int pSellNum;

        /// <summary>
        /// 商品销售数量
        /// </summary>
        public int PSellNum
        {
            get { return pSellNum; }
            set { pSellNum = value; }
        }

        private int pSeeNum;

        /// <summary>
        /// 商品查看数量
        /// </summary>
        public int PSeeNum
        {
            get { return pSeeNum; }
            set { pSeeNum = value; }
        }


        /// <summary>
        /// Threshold ints for the hot, good, new and popular labels. The comparisons that use them
        /// are not in this class.
        /// </summary>
        private int pToHotX;

        /// <summary>
        /// 满足热销设置
        /// </summary>
        public int PToHotX
        {
            get { return pToHotX; }
            set { pToHotX = value; }
        }

        private int pToGood;

        /// <summary>
        /// 满足超赞设置
        /// </summary>
        public int PToGood
        {
            get { return pToGood; }
            set { pToGood = value; }
        }

        /// <summary>
        /// Counted in days per the summary, so a value of 7 covers the last seven days.
        /// </summary>
        private int pToNew;

        /// <summary>
        /// 满足最新设置(N天内)
        /// </summary>
        public int PToNew
        {
            get { return pToNew; }
            set { pToNew = value; }
        }

        private int pToHotP;

        /// <summary>
        /// 满足人气
        /// </summary>
        public int PToHotP
        {
            get { return pToHotP; }
            set { pToHotP = value; }
        }

        /// <summary>
        /// Defaults to 0, which the summary maps to giving points. A new settings object therefore
        /// gives points until this is changed.
        /// </summary>
        private int pJFType;

        /// <summary>
        /// 是否赠送积分(0赠送,1不赠送)
        /// </summary>
        public int PJFType
        {
            get { return pJFType; }
            set { pJFType = value; }
        }

        /// <summary>
        /// An int, so fractional rates cannot be stored here.
        /// </summary>
        private int pJFNum;

        /// <summary>
        /// 赠送积分数量(每消费1元赠送1积分)
        /// </summary>
        public int PJFNum
        {
            get { return pJFNum; }
            set { pJFNum = value; }
        }

        /// <summary>
        /// Defaults to 0, the text mode in the summary's list.
        /// </summary>
        private int friendLinkShowType;

        /// <summary>
        /// 友情链接显示方式(0表示文本，1显示图片，2显示文字+图片)
        /// </summary>
        public int FriendLinkShowType
        {
            get { return friendLinkShowType; }
            set { friendLinkShowType = value; }
        }

        /// <summary>
        /// First of three independent width and height pairs, for the small, medium and thumbnail
        /// images. Each is 0 until loaded.
        /// </summary>
        private int sWidth;

        /// <summary>
        /// 缩小图宽度
        /// </summary>
        public int SWidth
        {
            get { return sWidth; }
            set { sWidth = value; }
        }

        private int sHeight;

        /// <summary>
        /// 缩小图高度
        /// </summary>
        public int SHeight
        {
            get { return sHeight; }
            set { sHeight = value; }
        }


        private int bWidth;

        /// <summary>
        /// 中等图宽度
        /// </summary>
        public int BWidth
        {
            get { return bWidth; }
            set { bWidth = value; }
        }

        private int bHeight;

        /// <summary>
        /// 中等图高度
        /// </summary>
        public int BHeight
        {
            get { return bHeight; }
            set { bHeight = value; }
        }


        private int tWidth;

        /// <summary>
        /// 缩略图宽度
        /// </summary>
        public int TWidth
        {
            get { return tWidth; }
            set { tWidth = value; }
        }

        private int tHeight;

        /// <summary>
        /// 缩略图高度
        /// </summary>
        public int THeight
        {
            get { return tHeight; }
            set { tHeight = value; }
        }


        /// <summary>
        /// The summary makes 1 the enabled value, so the default 0 does not turn this on.
        /// </summary>
        private int isRegStocks;

        /// <summary>
        /// 是否开启注册赠送库存(1为启用)
        /// </summary>
        public int IsRegStocks
        {
            get { return isRegStocks; }
            set { isRegStocks = value; }
        }

        /// <summary>
        /// The amount given at registration when IsRegStocks is on. The two fields are related only
        /// by that rule, and this class does not enforce it.
        /// </summary>
        private int regStocks;

        /// <summary>
        /// 注册赠送库存积分
        /// </summary>
        public int RegStocks
        {
            get { return regStocks; }
            set { regStocks = value; }
        }

        private int isLogStocks;

        /// <summary>
        /// 是否记录库存变动日志
        /// </summary>
        public int IsLogStocks
        {
            get { return isLogStocks; }
            set { isLogStocks = value; }
        }

        /// <summary>
        /// An int count. Its relation to IsLogStocks is not enforced here.
        /// </summary>
        private int logStocks;

        /// <summary>
        /// 记录多少日志
        /// </summary>
        public int LogStocks
        {
            get { return logStocks; }
            set { logStocks = value; }
        }

        private int isOrderStocks;

        /// <summary>
        /// 积分下单是否冻结库存积分
        /// </summary>
        public int IsOrderStocks
        {
            get { return isOrderStocks; }
            set { isOrderStocks = value; }
        }


        /// <summary>
        /// A decimal ratio, stored as given. This class does not apply it to any amount.
        /// </summary>
        private decimal proportion;

        /// <summary>
        /// 购物消费额换算成库存积分的比例
        /// </summary>
        public decimal Proportion
        {
            get { return proportion; }
            set { proportion = value; }
        }

        private int isUseQQ;

        /// <summary>
        ///  是否启用QQ在线客服
        /// </summary>
        public int IsUseQQ
        {
            get { return isUseQQ; }
            set { isUseQQ = value; }
        }

        private int qQModle;

        /// <summary>
        /// QQ显示模式
        /// </summary>
        public int QQModle
        {
            get { return qQModle; }
            set { qQModle = value; }
        }

        private string regAgreement=string.Empty;

        /// <summary>
        /// 注册协议
        /// </summary>
        public string RegAgreement
        {
            get { return regAgreement; }
            set { regAgreement = value; }
        }

        private int isUserBuy;

        /// <summary>
        /// 是否用户自助购物
        /// </summary>
        public int IsUserBuy
        {
            get { return isUserBuy; }
            set { isUserBuy = value; }
        }


        /// <summary>
        /// A decimal rate, stored as given. Nothing here applies it to an amount.
        /// </summary>
        private decimal invoiceImpost;
        /// <summary>
        /// 发票上征收税率
        /// </summary>
        public decimal InvoiceImpost
        {
            get { return invoiceImpost; }
            set { invoiceImpost = value; }
        }

        /// <summary>
        /// A long, like PStocks, rather than an int like RegStocks.
        /// </summary>
        private long defaultStock;

        /// <summary>
        /// 新用户默认库存积分
        /// </summary>
        public long DefaultStock
        {
            get { return defaultStock; }
            set { defaultStock = value; }
        }

        private int isUseEmail;

        /// <summary>
        /// 是否启用邮箱登陆
        /// </summary>
        public int IsUseEmail
        {
            get { return isUseEmail; }
            set { isUseEmail = value; }
        }


        private int isTrustLogon;


        /// <summary>
        /// 是否启用可信登陆
        /// </summary>
        public int IsTrustLogon
        {
            get { return isTrustLogon; }
            set { isTrustLogon = value; }
        }
        /// <summary>
        /// Has no initializer, so it is null until set, unlike the empty-string defaults elsewhere.
        /// Code that reads it must handle null.
        /// </summary>
        private string isWightType;
        /// <summary>
        /// 是是否按产品重量计算所用运费
        /// </summary>
        public string IsWightType
        {
            get { return isWightType; }
            set { isWightType = value; }
        }

        private int isInvoice;
        /// <summary>
        /// 是否允许开发票
        /// </summary>
        public int IsInvoice
        {
            get { return isInvoice; }
            set { isInvoice = value; }
        }

        private int isTrueSN;
        /// <summary>
        /// 是否使用三维码
        /// </summary>
        public int IsTrueSN
        {
            get { return isTrueSN; }
            set { isTrueSN = value; }
        }

        /// <summary>
        /// An int count of days, default 0.
        /// </summary>
        private int isTrueSl;
        /// <summary>
        /// 购物所需时间（天)
        /// </summary>
        public int IsTrueSl
        {
            get { return isTrueSl; }
            set { isTrueSl = value; }
        }
        /// <summary>
        /// An int switch, default 0.
        /// </summary>
        private int contrast;

        /// <summary>
        /// 是否开启多图轮播
        /// </summary>
        public int Contrast
        {
            get { return contrast; }
            set { contrast = value; }
        }

    }
}
