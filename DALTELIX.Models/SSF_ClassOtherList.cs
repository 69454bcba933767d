/*
 * Holds one value under another category and links to that category through ClassOtherId. Each
 * property passes straight through to its private field without checks.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 其他分类的值类
    /// </summary>
    [Serializable]
    public class SSF_ClassOtherList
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

        /// <summary>
        /// Defaults to 0 until it is assigned, and nothing in this class checks that the referenced
        /// category exists.
        /// </summary>
        private int classOtherId;

        /// <summary>
        /// 其他分类Id
        /// </summary>
        public int ClassOtherId
        {
            get { return classOtherId; }
            set { classOtherId = value; }
        }

        private string classOtherListName = string.Empty;

        /// <summary>
        /// 名称
        /// </summary>
        public string ClassOtherListName
        {
            get { return classOtherListName; }
            set { classOtherListName = value; }
        }
    }
}
