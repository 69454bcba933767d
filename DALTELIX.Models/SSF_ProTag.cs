/*
 * Pairs a tag Id and name with a ProId that, unlike the int ProId of the other models here, is a
 * string; no format is imposed on it and it starts empty.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品标签类
    /// </summary>
    [Serializable]
    public class SSF_ProTag
    {
        private int id;

        /// <summary>
        /// 标签Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string tName = string.Empty;

        /// <summary>
        /// 标签名称
        /// </summary>
        public string TName
        {
            get { return tName; }
            set { tName = value; }
        }

        private string proId = string.Empty;

        /// <summary>
        /// 商品Id
        /// </summary>
        public string ProId
        {
            get { return proId; }
            set { proId = value; }
        }
    }
}
