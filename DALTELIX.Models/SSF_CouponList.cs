/*
 * Represents one issued coupon card: an account and password pair tied to a coupon definition
 * through CouponId. It also records whether the card has been used or handed out, how it was
 * issued and to whom. The class is serializable, with setters that store values unchecked.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 优惠券卡号类
    /// </summary>
    [Serializable]
    public class SSF_CouponList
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

        private int couponId;

        /// <summary>
        /// 优惠券Id
        /// </summary>
        public int CouponId
        {
            get { return couponId; }
            set { couponId = value; }
        }

        private string account = string.Empty;

        /// <summary>
        /// 卡号
        /// </summary>
        public string Account
        {
            get { return account; }
            set { account = value; }
        }

        /// <summary>
        /// Held as plain text in a private field, which runtime serialization of this type
        /// includes.
        /// </summary>
        private string password = string.Empty;

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// IsUse and IsOut are int flags rather than bools, and both are 0 on a new instance.
        /// </summary>
        private int isUse;

        /// <summary>
        /// 是否已使用
        /// </summary>
        public int IsUse
        {
            get { return isUse; }
            set { isUse = value; }
        }

        private int isOut;

        /// <summary>
        /// 是否已发放
        /// </summary>
        public int IsOut
        {
            get { return isOut; }
            set { isOut = value; }
        }

        private int outMode;

        /// <summary>
        /// 发放方式
        /// </summary>
        public int OutMode
        {
            get { return outMode; }
            set { outMode = value; }
        }

        /// <summary>
        /// One string holds either a member level or a member id, so the stored text alone does not
        /// show which kind it is. OutMode records the issuing method alongside it.
        /// </summary>
        private string outDJ = string.Empty;

        /// <summary>
        /// 发放对象(会员等级或会员Id)
        /// </summary>
        public string OutDJ
        {
            get { return outDJ; }
            set { outDJ = value; }
        }
    }
}
