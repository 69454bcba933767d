/*
 * Serializable description of one attribute of a product type, holding its allowed values as a
 * nested list of SSF_AttributeValue objects. The list and the name string are initialized, so a
 * new instance has no nulls in those members.
 */
using System;
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品类型属性类
    /// </summary>
    [Serializable]
    public class SSF_Attribute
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

        private int typeId;
        /// <summary>
        /// 所属商品类型Id
        /// </summary>
        public int TypeId
        {
            get { return typeId; }
            set { typeId = value; }
        }

        private string attributeName = string.Empty;
        /// <summary>
        /// 属性名
        /// </summary>
        public string AttributeName
        {
            get { return attributeName; }
            set { attributeName = value; }
        }

        private int orderId;
        /// <summary>
        /// 排序
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        /// <summary>
        /// Any integer is accepted here, because the setter does not restrict the value to the 0 or
        /// 1 that its doc describes.
        /// </summary>
        private int isMoreChios;
        /// <summary>
        /// 是否多选：1，多选；0，单选
        /// </summary>
        public int IsMoreChios
        {
            get { return isMoreChios; }
            set { isMoreChios = value; }
        }

        /// <summary>
        /// Each new instance gets its own empty list, so callers can add values straight away. The
        /// setter swaps in a new reference, and the link back to this attribute lives in each
        /// value's AttributeId, which this class does not fill in.
        /// </summary>
        private List<SSF_AttributeValue> attributeValueList = new List<SSF_AttributeValue>();
        /// <summary>
        /// 属性值列表
        /// </summary>
        public List<SSF_AttributeValue> AttributeValueList
        {
            get { return attributeValueList; }
            set { attributeValueList = value; }
        }
    }
}
