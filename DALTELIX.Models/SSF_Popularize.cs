/*
 * Records one referral between two members, who are identified by strings, with optional limits by
 * time and by member level and an optional points reward. The flags IsTime, IsMemDj and IsJf sit
 * beside EndTime, MemDj and Jf, but no code here links a flag to its value or reads the flags at
 * all. The int fields default to 0.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 推广记录类
    /// </summary>
    [Serializable]
    public class SSF_Popularize
    {
        private int id;

        /// <summary>
        /// Id索引
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string recommend = string.Empty;

        /// <summary>
        /// 推荐人
        /// </summary>
        public string Recommend
        {
            get { return recommend; }
            set { recommend = value; }
        }

        private string recommended = string.Empty;

        /// <summary>
        /// 被推荐人
        /// </summary>
        public string Recommended
        {
            get { return recommended; }
            set { recommended = value; }
        }

        private int isTime;

        /// <summary>
        /// 是否限时
        /// </summary>
        public int IsTime
        {
            get { return isTime; }
            set { isTime = value; }
        }

        private int isMemDj;

        /// <summary>
        /// 是否限会员等级
        /// </summary>
        public int IsMemDj
        {
            get { return isMemDj; }
            set { isMemDj = value; }
        }

        /// <summary>
        /// Has no initializer, unlike the DateTime fields of the other models, so it starts at
        /// DateTime.MinValue rather than the current time.
        /// </summary>
        private DateTime endTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        private int memDj;

        /// <summary>
        /// 会员等级
        /// </summary>
        public int MemDj
        {
            get { return memDj; }
            set { memDj = value; }
        }

        private int isJf;

        /// <summary>
        /// 是否送积分
        /// </summary>
        public int IsJf
        {
            get { return isJf; }
            set { isJf = value; }
        }

        private int jf;

        /// <summary>
        /// 积分
        /// </summary>
        public int Jf
        {
            get { return jf; }
            set { jf = value; }
        }

        /// <summary>
        /// ReType is an int code with a default of 0; its values are not defined in this class.
        /// </summary>
        private int reType;

        /// <summary>
        /// 推荐类型
        /// </summary>
        public int ReType
        {
            get { return reType; }
            set { reType = value; }
        }

        /// <summary>
        /// Also starts at DateTime.MinValue; set it explicitly, or it stays at that minimum.
        /// </summary>
        private DateTime reDate;

        /// <summary>
        /// 推荐日期
        /// </summary>
        public DateTime ReDate
        {
            get { return reDate; }
            set { reDate = value; }
        }
    }
}
