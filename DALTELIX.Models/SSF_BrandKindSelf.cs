/*
 * Serializable custom brand type entry, holding an Id, a type name initialized to an empty string,
 * and an integer sort key.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 自定品牌类型类
    /// </summary>
    [Serializable]
    public class SSF_BrandKindSelf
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

        private string kindName = string.Empty;

        /// <summary>
        /// 类型名
        /// </summary>
        public string KindName
        {
            get { return kindName; }
            set { kindName = value; }
        }

        /// <summary>
        /// With no initializer, orderId is 0 on every new instance, so new entries all share the
        /// same sort key until one is assigned.
        /// </summary>
        private int orderId;

        /// <summary>
        /// 排序
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }
    }
}
