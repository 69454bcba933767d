/*
 * Describes one product kind: its Id, display name, sort position, default info text and a string
 * of linked brand Ids, all stored as set with no validation.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品类型类
    /// </summary>
    [Serializable]
    public class SSF_ProKind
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

        private string kindName = string.Empty;
        /// <summary>
        /// 类型名称
        /// </summary>
        public string KindName
        {
            get { return kindName; }
            set { kindName = value; }
        }

        /// <summary>
        /// Zero until assigned; this class only stores the value and does no ordering itself.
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

        private string defaultInfo = string.Empty;
        /// <summary>
        /// 默认信息
        /// </summary>
        public string DefaultInfo
        {
            get { return defaultInfo; }
            set { defaultInfo = value; }
        }

        /// <summary>
        /// Kept as a single string, not a list; no splitting or parsing of the Ids happens in this
        /// class, and it starts as string.Empty.
        /// </summary>
        private string brandId = string.Empty;
        /// <summary>
        /// 关联品牌Id串
        /// </summary>
        public string BrandId
        {
            get { return brandId; }
            set { brandId = value; }
        }
    }
}
