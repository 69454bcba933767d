/*
 * Wraps a single value name held in SSF_Property.Values; it starts as string.Empty and is stored
 * as set.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 属性类型的值
    /// </summary>
    [Serializable]
    public class SSF_PropertyValues
    {
        private string valueName = string.Empty;

        /// <summary>
        /// 值名称
        /// </summary>
        public string ValueName
        {
            get { return valueName; }
            set { valueName = value; }
        }
    }
}
