/*
 * Serializable brand region entry: an Id, a region name that starts as an empty string rather than
 * null, and an integer sort key.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 品牌地区类
    /// </summary>
    [Serializable]
    public class SSF_BrandArea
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

        private string areaName = string.Empty;

        /// <summary>
        /// 地区名
        /// </summary>
        public string AreaName
        {
            get { return areaName; }
            set { areaName = value; }
        }

        /// <summary>
        /// orderId defaults to 0 and accepts any integer, including negatives or duplicates, since
        /// nothing here enforces a unique order.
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
