/*
 * Describes one sidebar advertisement for a category: the ClassId it belongs to, an image, caption
 * text and a link target. All three content fields are strings starting empty, so an ad may carry
 * an image, text, a link or any mix of them.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 分类侧栏广告类
    /// </summary>
    [Serializable]
    public class SSF_SideAd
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

        private int classId;

        /// <summary>
        /// 分类Id
        /// </summary>
        public int ClassId
        {
            get { return classId; }
            set { classId = value; }
        }

        private string adPic = string.Empty;

        /// <summary>
        /// 广告图片
        /// </summary>
        public string AdPic
        {
            get { return adPic; }
            set { adPic = value; }
        }

        private string adText = string.Empty;

        /// <summary>
        /// 广告文字
        /// </summary>
        public string AdText
        {
            get { return adText; }
            set { adText = value; }
        }

        /// <summary>
        /// The link is stored as given; it is not validated or made absolute here.
        /// </summary>
        private string adLinkUrl = string.Empty;

        /// <summary>
        /// 广告链接
        /// </summary>
        public string AdLinkUrl
        {
            get { return adLinkUrl; }
            set { adLinkUrl = value; }
        }
    }
}
