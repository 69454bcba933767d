/*
 * Holds one points-redeemable gift record as plain get/set properties with no validation, so no
 * rule on stock, points or dates is enforced here. Strings start empty, numbers start at zero and
 * the three DateTime fields take the local time at construction. Marked [Serializable], so
 * serialization captures the private fields by name, and renaming them can stop earlier data from
 * loading.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 积分兑换礼品类
    /// </summary>
    [Serializable]
    public class SSF_Gift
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

        private string giftName = string.Empty;
        /// <summary>
        /// 礼品名称
        /// </summary>
        public string GiftName
        {
            get { return giftName; }
            set { giftName = value; }
        }

        private string giftPic = string.Empty;
        /// <summary>
        /// 礼品图片
        /// </summary>
        public string GiftPic
        {
            get { return giftPic; }
            set { giftPic = value; }
        }

        /// <summary>
        /// Decimal, so prices keep exact decimal fractions; defaults to 0.
        /// </summary>
        private decimal martPrice;
        /// <summary>
        /// 市场价
        /// </summary>
        public decimal MartPrice
        {
            get { return martPrice; }
            set { martPrice = value; }
        }

        /// <summary>
        /// Stored as int, while SSF_MemberDJ keeps its points threshold as long.
        /// </summary>
        private int needJf;
        /// <summary>
        /// 所需积分
        /// </summary>
        public int NeedJf
        {
            get { return needJf; }
            set { needJf = value; }
        }

        private string synopsis = string.Empty;
        /// <summary>
        /// 简介
        /// </summary>
        public string Synopsis
        {
            get { return synopsis; }
            set { synopsis = value; }
        }

        /// <summary>
        /// Defaults to 0; nothing here stops negative values.
        /// </summary>
        private int changeNum;
        /// <summary>
        /// 每人可兑换次数
        /// </summary>
        public int ChangeNum
        {
            get { return changeNum; }
            set { changeNum = value; }
        }

        private int stocks;
        /// <summary>
        /// 库存
        /// </summary>
        public int Stocks
        {
            get { return stocks; }
            set { stocks = value; }
        }

        /// <summary>
        /// begDate and endDate are both set at construction, begDate first, so a new gift's window
        /// is empty or only a few ticks long until both are assigned.
        /// </summary>
        private DateTime begDate = DateTime.Now;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BegDate
        {
            get { return begDate; }
            set { begDate = value; }
        }

        private DateTime endDate = DateTime.Now;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        /// <summary>
        /// A single string of Ids; no separator format is parsed or checked here.
        /// </summary>
        private string memDj = string.Empty;
        /// <summary>
        /// 可兑换的会员等级Id串
        /// </summary>
        public string MemDj
        {
            get { return memDj; }
            set { memDj = value; }
        }

        private DateTime addDate = DateTime.Now;
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }
    }
}
