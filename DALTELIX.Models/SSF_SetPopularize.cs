/*
 * Holds the promotion settings: whether time and member-level limits apply, the end time and
 * level, whether points are given and how many, the promotion text and a commission rate. IsTime,
 * IsMemDj and IsJf are ints rather than bools, and each pairs with the value it enables; nothing
 * here enforces that pairing.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 推广设置类
    /// </summary>
    [Serializable]
    public class SSF_SetPopularize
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
        /// Starts as DateTime.Now at construction, so an unset EndTime is already reached as soon
        /// as the object exists.
        /// </summary>
        private DateTime endTime = DateTime.Now;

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
        /// 是否赠送积分
        /// </summary>
        public int IsJf
        {
            get { return isJf; }
            set { isJf = value; }
        }

        private int jf;

        /// <summary>
        /// 赠送积分
        /// </summary>
        public int Jf
        {
            get { return jf; }
            set { jf = value; }
        }

        private string content = string.Empty;

        /// <summary>
        /// 推广内容
        /// </summary>
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        /// <summary>
        /// A decimal with no range check; whether it is a fraction or a percentage is not fixed by
        /// this class.
        /// </summary>
        private decimal tiCheng;

        /// <summary>
        /// 提成比例
        /// </summary>
        public decimal TiCheng
        {
            get { return tiCheng; }
            set { tiCheng = value; }
        }
    }
}
