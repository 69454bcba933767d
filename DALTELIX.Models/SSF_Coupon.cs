/*
 * Describes one coupon definition: its name and image, mode and type codes, validity window, reuse
 * flag, quantity, spending threshold and deduction amount. It is a serializable holder with
 * unchecked setters. Individual coupon cards are separate SSF_CouponList objects that point back
 * to a coupon through their CouponId.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 优惠券类(表SSF_Coupon)
    /// </summary>
    [Serializable]
    public class SSF_Coupon
    {
        private int id;

        /// <summary>
        /// 编号
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string couponName = string.Empty;

        /// <summary>
        /// 优惠券名称
        /// </summary>
        public string CouponName
        {
            get { return couponName; }
            set { couponName = value; }
        }

        private string couPic = string.Empty;

        /// <summary>
        /// 优惠券图片
        /// </summary>
        public string CouPic
        {
            get { return couPic; }
            set { couPic = value; }
        }

        /// <summary>
        /// Mode and type are bare int codes, both defaulting to 0. Their meanings are not defined
        /// in this class.
        /// </summary>
        private int couMode;

        /// <summary>
        /// 优惠券模式
        /// </summary>
        public int CouMode
        {
            get { return couMode; }
            set { couMode = value; }
        }

        private int couType;

        /// <summary>
        /// 优惠券类型
        /// </summary>
        public int CouType
        {
            get { return couType; }
            set { couType = value; }
        }

        /// <summary>
        /// Each date is set to DateTime.Now in local time when the object is constructed. A new
        /// coupon's window therefore starts and ends at nearly the same instant until real dates
        /// are assigned, and nothing checks that EndDate is later than BegDate.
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

        private int isRepeatUse;

        /// <summary>
        /// 是否可重复使用
        /// </summary>
        public int IsRepeatUse
        {
            get { return isRepeatUse; }
            set { isRepeatUse = value; }
        }

        private int couponCount;

        /// <summary>
        /// 优惠券数量
        /// </summary>
        public int CouponCount
        {
            get { return couponCount; }
            set { couponCount = value; }
        }

        /// <summary>
        /// Money values use decimal so they stay exact. For example, LowestMoney 100 with
        /// ReplaceMoney 10 describes 10 off a spend of at least 100, but nothing here checks that
        /// the deduction is below the threshold.
        /// </summary>
        private decimal lowestMoney;

        /// <summary>
        /// 最低消费金额
        /// </summary>
        public decimal LowestMoney
        {
            get { return lowestMoney; }
            set { lowestMoney = value; }
        }

        private decimal replaceMoney;

        /// <summary>
        /// 抵用金额
        /// </summary>
        public decimal ReplaceMoney
        {
            get { return replaceMoney; }
            set { replaceMoney = value; }
        }

        /// <summary>
        /// Also stamped with the construction time by default, so it shows when the object was
        /// created unless the stored value overwrites it.
        /// </summary>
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
