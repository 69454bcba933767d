/*
 * Models a property type for a page template: its name, whether several values may be chosen, sort
 * position, template node Id, and a list of SSF_PropertyValues. Each instance gets its own empty
 * list at construction, so values can be added without a null check.
 */
using System;
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 属性类型的页面组合模板模型
    /// </summary>
    [Serializable]
    public class SSF_Property
    {
        private string name = string.Empty;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private bool isMoreChois;

        /// <summary>
        /// 是否多选
        /// </summary>
        public bool IsMoreChois
        {
            get { return isMoreChois; }
            set { isMoreChois = value; }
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

        private int tempId;

        /// <summary>
        /// 模板节点Id
        /// </summary>
        public int TempId
        {
            get { return tempId; }
            set { tempId = value; }
        }

        /// <summary>
        /// The setter stores the given list reference without copying, so later changes to that
        /// list show here, and assigning null makes Values null.
        /// </summary>
        private List<SSF_PropertyValues> values = new List<SSF_PropertyValues>();

        /// <summary>
        /// 属性值列表
        /// </summary>
        public List<SSF_PropertyValues> Values
        {
            get { return values; }
            set { values = value; }
        }
    }
}
