using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 百度站点地图实体
    /// </summary>
    public class SSF_SiteMap
    {
        /// <summary>
        /// Not Serializable. Loc defaults to empty.
        /// </summary>
        private string loc = string.Empty;
        /// <summary>
        /// 访问地址
        /// </summary>
        public string Loc
        {
            get { return loc; }
            set { loc = value; }
        }

        /// <summary>
        /// Defaults to "daily" unless a caller sets it.
        /// </summary>
        private string changefreq = "daily";
        /// <summary>
        /// 多久产生变换
        /// </summary>
        public string Changefreq
        {
            get { return changefreq; }
            set { changefreq = value; }
        }

        /// <summary>
        /// Kept as text and written as given; nothing here parses or bounds it.
        /// </summary>
        private string priority = "0.5";
        public string Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        /// <summary>
        /// Defaults to construction time, so an entry that is not set explicitly shows the time it
        /// was generated.
        /// </summary>
        private DateTime lastmod = DateTime.Now;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime Lastmod
        {
            get { return lastmod; }
            set { lastmod = value; }
        }

    }
}
