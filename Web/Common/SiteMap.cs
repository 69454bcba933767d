/*
 * Writes the given entries to SiteMap.xml at the site root as a sitemaps.org urlset, one url
 * element per entry, replacing any file already there; an empty list still gives an empty urlset.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Xml;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 站点地图：把地址列表写成网站根目录下的 SiteMap.xml（sitemaps.org 格式）
    /// </summary>
    public class SiteMap
    {
        /// <summary>
        /// 保存站点地图文件 ~/SiteMap.xml
        /// </summary>
        public void SaveSiteMap(List<SSF_SiteMap> maps)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // false turns off the byte order mark, so the file starts directly with the XML
            // declaration.
            settings.Encoding = new UTF8Encoding(false);
            // HttpContext.Current is only set during a request, so this must be called while
            // handling one.
            using (XmlWriter writer = XmlWriter.Create(HttpContext.Current.Server.MapPath("~/SiteMap.xml"), settings))
            {
                writer.WriteStartElement("urlset", "http://www.sitemaps.org/schemas/sitemap/0.9");
                foreach (SSF_SiteMap map in maps)
                {
                    writer.WriteStartElement("url");
                    writer.WriteElementString("loc", map.Loc);
                    // Only the date is written, with no time part.
                    writer.WriteElementString("lastmod", map.Lastmod.ToString("yyyy-MM-dd"));
                    writer.WriteElementString("changefreq", map.Changefreq);
                    writer.WriteElementString("priority", map.Priority);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
}
