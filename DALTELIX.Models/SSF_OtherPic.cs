/*
 * Holds one extra image for a product, linked by product number, with a main image path and a
 * medium-size path.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 附加图片类
    /// </summary>
    [Serializable]
    public class SSF_OtherPic
    {
        /// <summary>
        /// A long, unlike the int ids of the other classes here, so it can go beyond int.MaxValue
        /// (2,147,483,647).
        /// </summary>
        private long id;

        /// <summary>
        /// 图片Id
        /// </summary>
        public long Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Links to the product by a string number rather than a numeric id.
        /// </summary>
        private string proNumber = string.Empty;//商品编号

        /// <summary>
        /// 商品编号
        /// </summary>
        public string ProNumber
        {
            get { return proNumber; }
            set { proNumber = value; }
        }

        private string pic = string.Empty;

        /// <summary>
        /// 图片
        /// </summary>
        public string Pic
        {
            get { return pic; }
            set { pic = value; }
        }

        private string normalPic = string.Empty;

        /// <summary>
        /// 中等图片地址
        /// </summary>
        public string NormalPic
        {
            get { return normalPic; }
            set { normalPic = value; }
        }
    }
}
