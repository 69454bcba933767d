/*
 * Links a product id to a string of attribute value ids, stored as one string. The string is not
 * parsed here.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品属性值类
    /// </summary>
    [Serializable]
    public class SSF_ProAttributeValue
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

        private int proId;
        /// <summary>
        /// 商品Id
        /// </summary>
        public int ProId
        {
            get { return proId; }
            set { proId = value; }
        }

        /// <summary>
        /// Several ids share one string, so the separator is whatever the writer of the value
        /// chose.
        /// </summary>
        private string attributeValueId = string.Empty;
        /// <summary>
        /// 属性值Id串
        /// </summary>
        public string AttributeValueId
        {
            get { return attributeValueId; }
            set { attributeValueId = value; }
        }
    }
}
