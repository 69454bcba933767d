/*
 * Serializable single value of a product-type attribute, tied to its parent attribute through the
 * integer AttributeId.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 属性值类
    /// </summary>
    [Serializable]
    public class SSF_AttributeValue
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

        private int attributeId;
        /// <summary>
        /// 所属属性Id
        /// </summary>
        public int AttributeId
        {
            get { return attributeId; }
            set { attributeId = value; }
        }

        /// <summary>
        /// Unlike most string fields in these models, attributeValue has no initializer, so it
        /// stays null until it is set.
        /// </summary>
        private string attributeValue;
        /// <summary>
        /// 属性值
        /// </summary>
        public string AttributeValue
        {
            get { return attributeValue; }
            set { attributeValue = value; }
        }
    }
}
