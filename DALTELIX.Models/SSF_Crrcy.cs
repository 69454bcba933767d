/*
 * Holds one currency entry: an int id, a display name and a code, all plain unchecked properties
 * on a serializable class.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 货币类
    /// </summary>
    [Serializable]
    public class SSF_Crrcy
    {
        private int id;

        /// <summary>
        /// Id索引
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string crrcyName = string.Empty;

        /// <summary>
        /// 货币名称
        /// </summary>
        public string CrrcyName
        {
            get { return crrcyName; }
            set { crrcyName = value; }
        }

        /// <summary>
        /// The code is text, not a number, and starts as an empty string.
        /// </summary>
        private string crrcyNum = string.Empty;

        /// <summary>
        /// 货币代码
        /// </summary>
        public string CrrcyNum
        {
            get { return crrcyNum; }
            set { crrcyNum = value; }
        }
    }
}
