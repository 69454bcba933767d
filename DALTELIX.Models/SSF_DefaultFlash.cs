/*
 * Describes one homepage slideshow slide: a type code with a matching id, an external link, large
 * and small images, a title and a caption. It is a serializable data holder whose setters store
 * values without checks, and every field starts at 0 or an empty string.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 首页幻灯片类
    /// </summary>
    [Serializable]
    public class SSF_DefaultFlash
    {
        private int id;

        /// <summary>
        /// 幻灯片Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private int type;

        /// <summary>
        /// 类型
        /// </summary>
        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Read together with Type, because the id refers to whatever kind of item the type code
        /// names. Both default to 0.
        /// </summary>
        private int typeId;

        /// <summary>
        /// 类型对应Id
        /// </summary>
        public int TypeId
        {
            get { return typeId; }
            set { typeId = value; }
        }

        /// <summary>
        /// The link and image paths are free strings that start empty, so a slide with no picture
        /// reads as empty strings rather than null.
        /// </summary>
        private string outLink = string.Empty;

        /// <summary>
        /// 外部链接
        /// </summary>
        public string OutLink
        {
            get { return outLink; }
            set { outLink = value; }
        }

        private string outLinkBigPic = string.Empty;

        /// <summary>
        /// 大图
        /// </summary>
        public string OutLinkBigPic
        {
            get { return outLinkBigPic; }
            set { outLinkBigPic = value; }
        }

        private string outLinkSmallPic = string.Empty;

        /// <summary>
        /// 小图
        /// </summary>
        public string OutLinkSmallPic
        {
            get { return outLinkSmallPic; }
            set { outLinkSmallPic = value; }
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

        private string shuoMing = string.Empty;

        /// <summary>
        /// 说明
        /// </summary>
        public string ShuoMing
        {
            get { return shuoMing; }
            set { shuoMing = value; }
        }
    }
}
