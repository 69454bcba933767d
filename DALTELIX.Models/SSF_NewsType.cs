/*
 * Holds one news category with an int Id, a name that starts as an empty string and an int sort
 * key. Values are stored without checks, and the ints default to 0.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 新闻分类类
    /// </summary>
    [Serializable]
    public class SSF_NewsType
    {
        private int id;

        /// <summary>
        /// 分类Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string typeName = string.Empty;

        /// <summary>
        /// 分类名称
        /// </summary>
        public string TypeName
        {
            get { return typeName; }
            set { typeName = value; }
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
    }
}
