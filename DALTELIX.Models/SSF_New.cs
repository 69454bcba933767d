/*
 * Holds one news article: the author Id as a string, a title, an int category Id, the content, a
 * pin flag, the publish time and a title colour. Strings start empty, AddDate takes the time of
 * construction and ints start at 0, so a new article is not pinned. Serialization captures the
 * private fields by name.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 新闻类
    /// </summary>
    [Serializable]
    public class SSF_New
    {
        private int id;

        /// <summary>
        /// 新闻Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string managerId = string.Empty;

        /// <summary>
        /// 发布管理员
        /// </summary>
        public string ManagerId
        {
            get { return managerId; }
            set { managerId = value; }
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
        /// An int key; nothing here checks that a matching category exists.
        /// </summary>
        private int typeId;

        /// <summary>
        /// 新闻分类Id
        /// </summary>
        public int TypeId
        {
            get { return typeId; }
            set { typeId = value; }
        }

        /// <summary>
        /// The content is kept as one raw string and is not encoded here.
        /// </summary>
        private string content = string.Empty;

        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get { return content; }
            set { content = value; }
        }

        private int toTop;

        /// <summary>
        /// 是否置顶（1置顶）
        /// </summary>
        public int ToTop
        {
            get { return toTop; }
            set { toTop = value; }
        }

        private DateTime addDate = DateTime.Now;

        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

        /// <summary>
        /// Free text with no format check; it stays empty until set.
        /// </summary>
        private string color = string.Empty;

        /// <summary>
        /// 标题颜色
        /// </summary>
        public string Color
        {
            get { return color; }
            set { color = value; }
        }
    }
}
