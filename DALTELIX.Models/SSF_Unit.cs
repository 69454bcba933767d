/*
 * Serializable product unit record that pairs an int id with a unit name; the name starts as an
 * empty string rather than null, and neither value is validated.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品单位类
    /// </summary>
    [Serializable]
    public class SSF_Unit
    {
        private int id;

        /// <summary>
        /// 单位Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string unitName = string.Empty;

        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName
        {
            get { return unitName; }
            set { unitName = value; }
        }
    }
}
