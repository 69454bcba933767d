/*
 * Records one group-buy entry that ties a member, given as a string Id, to a product Id with a
 * unit price and a count. It only stores values: no total is computed and nothing links the
 * fields. Strings start empty, numbers start at zero and AddDate takes the time of construction.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 常用团购记录类
    /// </summary>
    [Serializable]
    public class SSF_GroupMember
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
        /// The member Id is a string, while ProId is an int, so callers must not mix the two key
        /// types.
        /// </summary>
        private string memId = string.Empty;

        /// <summary>
        /// 会员Id
        /// </summary>
        public string MemId
        {
            get { return memId; }
            set { memId = value; }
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

        private decimal gUnitPrice;

        /// <summary>
        /// 团购单价
        /// </summary>
        public decimal GUnitPrice
        {
            get { return gUnitPrice; }
            set { gUnitPrice = value; }
        }

        private int gcount;

        /// <summary>
        /// 团购数量
        /// </summary>
        public int Gcount
        {
            get { return gcount; }
            set { gcount = value; }
        }

        /// <summary>
        /// An int flag rather than a bool, so it defaults to 0 and any other integer is accepted.
        /// </summary>
        private int isOrder;

        /// <summary>
        /// 是否已下单
        /// </summary>
        public int IsOrder
        {
            get { return isOrder; }
            set { isOrder = value; }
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
