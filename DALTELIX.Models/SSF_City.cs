/*
 * Holds one city record as a serializable set of four properties. Each property is a plain getter
 * and setter over a private field, with no checks on the value.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 城市类
    /// </summary>
    [Serializable]
    public class SSF_City
    {
        private int id;

        /// <summary>
        /// 编号
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string code = string.Empty;

        /// <summary>
        /// 城市编码
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        private string name = string.Empty;

        /// <summary>
        /// 城市名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Stored as a string even though Id is an int. The string fields start as empty strings,
        /// so a new instance reads as empty rather than null unless a caller sets null.
        /// </summary>
        private string provinceId = string.Empty;

        /// <summary>
        /// 所属省份编码
        /// </summary>
        public string ProvinceId
        {
            get { return provinceId; }
            set { provinceId = value; }
        }
    }
}
