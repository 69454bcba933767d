/*
 * Links a coupon, by its int Id, to a points cost and a window with a start and an end. It only
 * stores these values and never compares them.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 积分兑换优惠券类
    /// </summary>
    [Serializable]
    public class SSF_JFConpon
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

        /// <summary>
        /// Holds only the key of the coupon; the coupon object itself is not referenced.
        /// </summary>
        private int couponId;

        /// <summary>
        /// 优惠券Id
        /// </summary>
        public int CouponId
        {
            get { return couponId; }
            set { couponId = value; }
        }

        private int jf;

        /// <summary>
        /// 所需积分
        /// </summary>
        public int Jf
        {
            get { return jf; }
            set { jf = value; }
        }

        /// <summary>
        /// Both dates take the local time at construction, begDate first, so an unassigned window
        /// is empty or only a few ticks long.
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
    }
}
