/*
 * Stores one display setting for reviews or enquiries, chosen by Type, with a Show mode and the
 * text to show.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 评论咨询设置类
    /// </summary>
    [Serializable]
    public class SSF_SetUpPlZx
    {
        private int id;
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Type and Show are raw ints starting at 0, so a new instance's Type of 0 matches neither
        /// listed code until it is set; the setters accept any value.
        /// </summary>
        private int type;
        /// <summary>
        /// 类型：1，评论；2，咨询
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        private int show;
        /// <summary>
        /// 显示方式：1 或 0
        /// </summary>
        public int Show
        {
            get { return show; }
            set { show = value; }
        }

        private string tShow = string.Empty;
        /// <summary>
        /// 显示内容
        /// </summary>
        public string TShow
        {
            get { return tShow; }
            set { tShow = value; }
        }
    }
}
