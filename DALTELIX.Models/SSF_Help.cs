/*
 * Represents one help article with a title, a body, a sort order and a category id. The class only
 * stores these values.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 帮助类
    /// </summary>
    [Serializable]
    public class SSF_Help
    {
        private int id;

        /// <summary>
        /// 帮助Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }


        private string title=string.Empty;

        /// <summary>
        /// 帮助标题
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Body text defaults to empty and is stored without any encoding or length limit.
        /// </summary>
        private string helpContent = string.Empty;

        /// <summary>
        /// 帮助内容
        /// </summary>
        public string HelpContent
        {
            get { return helpContent; }
            set { helpContent = value; }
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
        /// Int category id that defaults to 0. Nothing here checks it against a list of categories.
        /// </summary>
        private int typeId;

        /// <summary>
        /// 帮助分类
        /// </summary>
        public int TypeId
        {
            get { return typeId; }
            set { typeId = value; }
        }
    }
}
