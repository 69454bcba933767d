/*
 * Describes one member level: its name, picture, sort position, points threshold, discount and two
 * int flags. It only stores values; no code here assigns a level from points or applies the
 * discount.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 会员等级类
    /// </summary>
    [Serializable]
    public class SSF_MemberDJ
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

        private string dJName = string.Empty;
        /// <summary>
        /// 等级名称
        /// </summary>
        public string DJName
        {
            get { return dJName; }
            set { dJName = value; }
        }

        private string dJPic = string.Empty;
        /// <summary>
        /// 等级图片
        /// </summary>
        public string DJPic
        {
            get { return dJPic; }
            set { dJPic = value; }
        }

        private int dJOrderId;
        /// <summary>
        /// 等级排序
        /// </summary>
        public int DJOrderId
        {
            get { return dJOrderId; }
            set { dJOrderId = value; }
        }

        /// <summary>
        /// Kept as long, so thresholds above int.MaxValue fit, unlike the int point fields of the
        /// other models.
        /// </summary>
        private long dJJF;
        /// <summary>
        /// 等级所需积分
        /// </summary>
        public long DJJF
        {
            get { return dJJF; }
            set { dJJF = value; }
        }

        /// <summary>
        /// Decimal with a default of 0; this class does not fix the scale used for the discount.
        /// </summary>
        private decimal discount;
        /// <summary>
        /// 折扣
        /// </summary>
        public decimal Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        /// <summary>
        /// Values other than 0 and 1 are not rejected.
        /// </summary>
        private int isTS;
        /// <summary>
        /// 是否特殊等级：1，特殊；0，普通
        /// </summary>
        public int IsTS
        {
            get { return isTS; }
            set { isTS = value; }
        }

        /// <summary>
        /// An int flag that defaults to 0; any integer is accepted.
        /// </summary>
        private int isShowLogin;
        /// <summary>
        /// 是否登录显示
        /// </summary>
        public int IsShowLogin
        {
            get { return isShowLogin; }
            set { isShowLogin = value; }
        }
    }
}
