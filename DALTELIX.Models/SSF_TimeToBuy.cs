/*
 * Serializable definition of a time-limited sale for one product: title, start time, a cycle
 * length with its unit, repeat flag, sale price, target, per-person and total quantity limits,
 * enabled state, description and creation time. Every property is a plain field wrapper, so none
 * of the documented code ranges is checked here. Callers must keep CycleType in 1–3, IsRepeat and
 * State at 0 or 1, and Target as the string "1" or "0".
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 限时抢购类
    /// </summary>
    [Serializable]
    public class SSF_TimeToBuy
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

        private int proId;
        /// <summary>
        /// 商品Id
        /// </summary>
        public int ProId
        {
            get { return proId; }
            set { proId = value; }
        }

        private string buyTitle = string.Empty;
        /// <summary>
        /// 抢购标题
        /// </summary>
        public string BuyTitle
        {
            get { return buyTitle; }
            set { buyTitle = value; }
        }

        /// <summary>
        /// Defaults to the moment the object is constructed unless a start time is assigned.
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

        /// <summary>
        /// The length is counted in the unit that CycleType selects. For example, Cycle 3 with
        /// CycleType 2 reads as 3 hours, and with CycleType 1 as 3 days.
        /// </summary>
        private int cycle;
        /// <summary>
        /// 周期
        /// </summary>
        public int Cycle
        {
            get { return cycle; }
            set { cycle = value; }
        }

        private int cycleType;
        /// <summary>
        /// 周期类型：1，天；2，小时；3，分钟
        /// </summary>
        public int CycleType
        {
            get { return cycleType; }
            set { cycleType = value; }
        }

        private int isRepeat;
        /// <summary>
        /// 是否重复：1，重复；0，不重复
        /// </summary>
        public int IsRepeat
        {
            get { return isRepeat; }
            set { isRepeat = value; }
        }

        private decimal price;
        /// <summary>
        /// 抢购价
        /// </summary>
        public decimal Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// Unlike IsRepeat and State, this flag is held as a string, so comparisons must use "1" or
        /// "0" rather than ints. It defaults to an empty string, which is neither value.
        /// </summary>
        private string target = string.Empty;
        /// <summary>
        /// 限购对象："1" 或 "0"
        /// </summary>
        public string Target
        {
            get { return target; }
            set { target = value; }
        }

        private int buyCount;
        /// <summary>
        /// 每人限购数量
        /// </summary>
        public int BuyCount
        {
            get { return buyCount; }
            set { buyCount = value; }
        }

        /// <summary>
        /// Nothing here relates MaxCount to BuyCount; both start at 0.
        /// </summary>
        private int maxCount;
        /// <summary>
        /// 最大数量
        /// </summary>
        public int MaxCount
        {
            get { return maxCount; }
            set { maxCount = value; }
        }

        private int state;
        /// <summary>
        /// 状态：1，启用；0，停用
        /// </summary>
        public int State
        {
            get { return state; }
            set { state = value; }
        }

        private string describe = string.Empty;
        /// <summary>
        /// 描述
        /// </summary>
        public string Describe
        {
            get { return describe; }
            set { describe = value; }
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
