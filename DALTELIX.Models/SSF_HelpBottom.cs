/*
 * Holds one footer help entry: an int Id, a title, the content text and a sort key. Strings
 * default to empty, numbers default to zero, and nothing is validated.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 底部帮助类
    /// </summary>
    [Serializable]
    public class SSF_HelpBottom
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

        private string title = string.Empty;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// The content is held as a raw string, with no encoding applied.
        /// </summary>
        private string helpContent = string.Empty;

        /// <summary>
        /// 内容
        /// </summary>
        public string HelpContent
        {
            get { return helpContent; }
            set { helpContent = value; }
        }

        /// <summary>
        /// OrderId is only a stored sort value; this class applies no ordering.
        /// </summary>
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
