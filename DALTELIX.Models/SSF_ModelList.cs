/*
 * Holds one page module: an int Id, an int show flag, a name, its text and the int Begl. Strings
 * default to empty and ints default to zero.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 模块列表类
    /// </summary>
    [Serializable]
    public class SSF_ModelList
    {
        private int id;

        /// <summary>
        /// 模块Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private int show;

        /// <summary>
        /// 是否显示
        /// </summary>
        public int Show
        {
            get { return show; }
            set { show = value; }
        }

        private string mname = string.Empty;

        /// <summary>
        /// 模块名称
        /// </summary>
        public string Mname
        {
            get { return mname; }
            set { mname = value; }
        }

        /// <summary>
        /// Mtext holds the module body as a single string, stored without encoding or length
        /// checks.
        /// </summary>
        private string mtext = string.Empty;

        /// <summary>
        /// 模块内容
        /// </summary>
        public string Mtext
        {
            get { return mtext; }
            set { mtext = value; }
        }

        /// <summary>
        /// Begl defaults to 0; nothing here checks that it matches an existing Id.
        /// </summary>
        private int begl;

        /// <summary>
        /// 所属栏目Id
        /// </summary>
        public int Begl
        {
            get { return begl; }
            set { begl = value; }
        }
    }
}
