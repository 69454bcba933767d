/*
 * Holds a serializable province record with an int Id, a string Code and a Name, where the strings
 * start empty and Id starts at 0.
 */
using System;

namespace DALTELIX.Models
{
    [Serializable()]
    public class SSF_Province
    {
        /// <summary>
        /// 初始化SSF_Province
        /// </summary>
        public SSF_Province() { }
        private int id;
        /// <summary>
        /// 省id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Code is a string separate from the int Id, and although its summary calls it the primary
        /// key, nothing here ties the two together.
        /// </summary>
        private string code = string.Empty;
        /// <summary>
        /// 省主键
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private string name = string.Empty;
        /// <summary>
        /// 省名
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
