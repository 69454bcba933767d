/*
 * Carries a single-field update request: the record id, a table name, a column name and the new
 * value, all as plain properties with no validation.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 只修改一个基本字段的值（Ajax）
    /// </summary>
    [Serializable]
    public class changeOneBase
    {
        private int id;

        /// <summary>
        /// 记录Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string tname = string.Empty;

        /// <summary>
        /// 表名（T开头为SSF_表）
        /// </summary>
        public string Tname
        {
            get { return tname; }
            set { tname = value; }
        }

        private string cname = string.Empty;

        /// <summary>
        /// 字段名
        /// </summary>
        public string Cname
        {
            get { return cname; }
            set { cname = value; }
        }

        /// <summary>
        /// Unlike Tname and Cname, which start empty, OnlyValue starts as null, so callers can tell
        /// an unset value from an empty one.
        /// </summary>
        private string onlyValue;

        /// <summary>
        /// 新值
        /// </summary>
        public string OnlyValue
        {
            get { return onlyValue; }
            set { onlyValue = value; }
        }
    }
}
