/*
 * Holds one print template as an int Id, markup text and a background string, all stored
 * unchanged. Because instances are serialized, renaming the private fields id, html or bg can stop
 * earlier saved data from loading.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 快递单打印模板内容(序列化到 OdMessage/*.bin)
    /// </summary>
    [Serializable]
    public class SSF_Part
    {
        private int id;

        /// <summary>
        /// 订单模板编号
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string html = string.Empty;

        /// <summary>
        /// 模板内容
        /// </summary>
        public string Html
        {
            get { return html; }
            set { html = value; }
        }

        private string bg = string.Empty;

        /// <summary>
        /// 背景图片
        /// </summary>
        public string Bg
        {
            get { return bg; }
            set { bg = value; }
        }
    }
}
