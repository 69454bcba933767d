/*
 * Static helpers for the site's pages. They write generated HTML to disk, create folders, and
 * build img tags sized to fit a box. They also shorten display text by a width count, apply a
 * member-level discount to prices found through the "login" cookie, render friend links, save
 * uploaded HTML templates and list a folder's files into a DataTable. Every method except
 * GetAllFilesByFolder that touches the file system resolves virtual paths through
 * HttpContext.Current.Server.MapPath, so it must run inside a web request. GetPicOk and
 * GetBigPicOk share one scaling rule, the two price methods share the Discount/10 factor, and no
 * state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DALTELIX.Models;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 队产品操作的汇总类，对系统的公共数据的操作
    /// </summary>
    public static class MakePublicManager
    {
        #region 静态页面输出
       
        /// <summary>
        /// 生成静态页面,对会员模块的生成静态页面
        /// </summary>
        /// <param name="FileName">生成的文件名称</param>
        /// <param name="Path">要生成的路径</param>
        /// <param name="Txt">文件中的内容</param>
        /// <returns></returns>
        public static bool MakeHtml(string FileName, string Path, string Txt)
        {
            // Any failure while mapping, deleting or writing is swallowed and reported only as
            // false, so callers cannot tell what went wrong.
            try
            {
                // FileName is joined to the mapped folder with no separator added, so the mapped
                // folder text must already end with one.
                string path = HttpContext.Current.Server.MapPath(Path) + FileName;
                // OpenWrite does not truncate an existing file, so deleting it first stops bytes
                // from a longer older page from staying after the new text.
                if (File.Exists(path)) { File.Delete(path); }
                FileInfo fi = new FileInfo(path);
                using (FileStream fs = fi.OpenWrite())
                {
                    StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.GetEncoding("utf-8"));
                    // WriteLine adds a line terminator after Txt, so the saved page ends with a
                    // newline.
                    sw.WriteLine(Txt);
                    sw.Flush();
                    sw.Close();
                }
                return true;
            }
            catch { return false; }

        }
        #endregion

        #region 创建文件夹
        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="Path">路径</param>
        /// <param name="Folder">文件夹名</param>
        /// <returns></returns>
        public static void CreateFolder(string Path, string Folder)
        {
            // An empty or whitespace-only folder name does nothing, and a null Folder makes Trim
            // throw.
            if (Folder.Trim().Length > 0)
            {
                // Path and Folder are joined directly, so Path must end with "/"; for example
                // "/upload/" and "news" give "/upload/news".
                string path = HttpContext.Current.Server.MapPath(Path + Folder).ToString();
                // An existing folder is left as it is, and CreateDirectory also creates any
                // missing parent folders.
                if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
            }
        }
     
        #endregion

        #region 获取小图片信息和调整大小
        /// <summary>
        /// 获取小图片path, pw, ph
        /// </summary>
        /// <param name="str">url地址</param>
        /// <param name="pw">宽度</param>
        /// <param name="ph">长度</param>
        /// <returns></returns>
        public static string GetPicOk(string str, string pw, string ph, string alt)
        {
            // neww and newh start at the requested box size and change only when a local file is
            // found and measured.
            int width, height, neww, newh;
            // The value "0" marks a missing picture, and the placeholder is returned at the
            // requested size.
            if (str == "0")
            {
                return "<img src='/Images/nopic.jpg' width='" + pw + "' height='" + ph + "' alt='" + alt + "' />";
            }
            else
            {
                // pw and ph must be integer text, because Convert.ToInt32 throws otherwise and
                // nothing in this method catches it.
                neww = Convert.ToInt32(pw);
                newh = Convert.ToInt32(ph);
                width = Convert.ToInt32(pw);
                height = Convert.ToInt32(ph);
                // The last four characters are removed before any other check, so str must be at
                // least four characters long; for example "abcdefgh" becomes "abcd".
                str = str.Substring(0, (str.Length - 4));
                // Absolute web addresses are not measured and are emitted at the requested width
                // and height.
                if (str.IndexOf("http://") != -1 || str.IndexOf("https://") != -1) { return "<img src='" + str + "' width='" + pw + "' height='" + ph + "' alt='" + alt + "' />"; }
                else
                {
                    string fn = HttpContext.Current.Server.MapPath(str);
                    // If the mapped file is missing, the tag below still uses the trimmed path at
                    // the requested size.
                    if (File.Exists(fn))
                    {
                        //获取大图片的长度
                        //初始化文件流
                        FileStream fileStream = new FileStream(fn, FileMode.Open, FileAccess.Read);
                        StreamReader streamReader = new StreamReader(fn);
                        Stream imgStream = streamReader.BaseStream;
                        // The image is decoded only to read its real pixel width and height.
                        System.Drawing.Image img = System.Drawing.Image.FromStream(imgStream);
                        height = img.Height;
                        width = img.Width;
                        // The image and both streams are released before scaling, so the file is
                        // not held open after this point.
                        img.Dispose(); streamReader.Dispose(); fileStream.Dispose();
                        // Scaling happens only when the image exceeds the box in either direction;
                        // smaller images keep their own size.
                        if (width > Convert.ToInt32(pw) || (height > Convert.ToInt32(ph)))
                        {
                            // Compares the image's aspect ratio with the box's: a relatively wider
                            // image is fitted by width. For a 100x100 box and a 400x200 image, 400
                            // > 200*1, so newh = 200*100/400 = 50 and the result is 100x50.
                            if (width > height * (Convert.ToDouble(pw) / Convert.ToDouble(ph)))
                            {
                                newh = Convert.ToInt32(height * (Convert.ToDouble(pw) / Convert.ToDouble(width)));
                            }
                            else
                            {
                                // A relatively taller image is fitted by height. For a 100x100 box
                                // and a 200x400 image, neww = 200*100/400 = 50 and the result is
                                // 50x100.
                                neww = Convert.ToInt32(width * (Convert.ToDouble(ph) / Convert.ToDouble(height)));
                            }
                        }
                        else
                        {
                            // For example, an 80x60 image in a 100x100 box is output at 80x60.
                            newh = height;
                            neww = width;
                        }
                    }
                    return "<img src=" + str + " width='" + neww + "' height='" + newh + "' alt='" + alt + "' />";
                }
            }
        }
        #endregion

        #region 获取大图片信息和调整大小
        /// <summary>
        /// 获取大图片path, pw, ph
        /// </summary>
        /// <param name="str">url地址</param>
        /// <param name="pw">宽度</param>
        /// <param name="ph">长度</param>
        /// <returns></returns>
        public static string GetBigPicOk(string str, string pw, string ph, string alt,string Id)
        {
            // Config record 1 and its model type give the template folder (MUrl) for the
            // placeholder image; the lookups run on every call, even for external addresses.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
            SSF_ModelType model = SSF_ModelTypeManager.GetSSF_ModelTypeById(config.Model);
            int width, height, neww, newh;
            // Uses the same "0" convention as GetPicOk, but the placeholder lives under the active
            // template's Images folder and the tag also carries Id.
            if (str == "0") 
            { 
                return "<img src='/HTMLModel" + model.MUrl + "/Images/nopic.jpg' width='" + pw + "' height='" + ph + "' alt='" + alt + "' id=" + Id + " />"; 
            }
            else
            {
                // Unlike GetPicOk, str is used as given, with no characters trimmed from its end.
                neww = Convert.ToInt32(pw);
                newh = Convert.ToInt32(ph);
                width = Convert.ToInt32(pw);
                height = Convert.ToInt32(ph);
                //前台没有生成图片时取"/HTMLModel" + model.MUrl + "/Images/nopic.jpg";
                if (str.IndexOf("http://") != -1 || str.IndexOf("https://") != -1) 
                {
                    return "<img src='" + str + "' width='" + pw + "' height='" + ph + "' alt='" + alt + "' id=" + Id + " />";
                }
                else
                {
                    string fn = HttpContext.Current.Server.MapPath(str);
                    if (File.Exists(fn))
                    {
                        //获取大图片的长度
                        //初始化文件流
                        FileStream fileStream = new FileStream(fn, FileMode.Open, FileAccess.Read);
                        StreamReader streamReader = new StreamReader(fn);
                        Stream imgStream = streamReader.BaseStream;
                        System.Drawing.Image img = System.Drawing.Image.FromStream(imgStream);
                        height = img.Height;
                        width = img.Width;
                        img.Dispose(); streamReader.Dispose(); fileStream.Dispose();
                        // Applies the same fit-inside-the-box rule as GetPicOk; for example, a
                        // 300x600 image in a 150x150 box becomes 75x150.
                        if (width > Convert.ToInt32(pw) || (height > Convert.ToInt32(ph)))
                        {
                            if (width > height * (Convert.ToDouble(pw) / Convert.ToDouble(ph)))
                            {
                                newh = Convert.ToInt32(height * (Convert.ToDouble(pw) / Convert.ToDouble(width)));
                            }
                            else
                            {
                                neww = Convert.ToInt32(width * (Convert.ToDouble(ph) / Convert.ToDouble(height)));
                            }
                        }
                        else
                        {
                            newh = height;
                            neww = width;
                        }
                    }
                    else
                    {
                        // When the local file is missing, this method falls back to the
                        // placeholder, whereas GetPicOk keeps the original path.
                        return "<img src='/HTMLModel" + model.MUrl + "/Images/nopic.jpg' width='" + pw + "' height='" + ph + "' alt='" + alt + "' id=" + Id + " />"; 
                    }
                    return "<img src='" + str + "' width='" + neww + "' height='" + newh + "' alt='" + alt + "' id=" + Id + " />";
                }
            }
        }
        #endregion

        #region 截取字符串

        /// <summary>
        /// 截取字符串,大于指定长度用“...”代替
        /// </summary>
        /// <param name="inputString">源字符串</param>
        /// <param name="len">截取长度(字节数)</param>
        /// <returns></returns>
        public static string CutString(string inputString, int len)
        {
            // ASCII encoding turns every non-ASCII character into '?' (byte 63), which is counted
            // as 2 width units while other characters count 1. This approximates double-width
            // characters, though a literal '?' also counts 2.
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            int tempLen = 0;
            string tempString = "";
            byte[] s = ascii.GetBytes(inputString);
            // ASCII yields one byte per UTF-16 char, so index i lines up with the same position in
            // inputString.
            for (int i = 0; i < s.Length; i++)
            {
                if ((int)s[i] == 63)
                {
                    tempLen += 2;
                }
                else
                {
                    tempLen += 1;
                }
                try
                {
                    tempString += inputString.Substring(i, 1);
                }
                catch
                {
                    break;
                }

                // The loop stops after the character that pushes the count past len, so the kept
                // text is one or two units longer than len. For "abcdef" with len 3 the counts run
                // 1,2,3,4 and "abcd" is kept; for "中文字" with len 3 the counts run 2,4 and "中文" is
                // kept.
                if (tempLen > len)
                    break;
            }
            // Whether to add the ellipsis depends on the whole input's byte count in the system
            // default code page, not on the loop's count. For example, "abcdef" with len 3 yields
            // "abcd…", where "…" is a single character.
            byte[] mybyte = System.Text.Encoding.Default.GetBytes(inputString);
            if (mybyte.Length > len)
                tempString += "…";
            return tempString;
        }


        /// <summary>
        /// 截取字符串,无“...”
        /// </summary>
        /// <param name="inputString">源字符串</param>
        /// <param name="len">截取长度(字节数)</param>
        /// <returns></returns>
        public static string CutString2(string inputString, int len)
        {
            // Truncates exactly as CutString does, with the same '?'-counts-2 width rule and the
            // same one-past-len stop, but never appends an ellipsis.
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            int tempLen = 0;
            string tempString = "";
            byte[] s = ascii.GetBytes(inputString);
            for (int i = 0; i < s.Length; i++)
            {
                if ((int)s[i] == 63)
                {
                    tempLen += 2;
                }
                else
                {
                    tempLen += 1;
                }
                try
                {
                    tempString += inputString.Substring(i, 1);
                }
                catch
                {
                    break;
                }

                // For "abcdef" with len 2 the counts run 1,2,3, so "abc" is returned.
                if (tempLen > len)
                    break;
            }
            byte[] mybyte = System.Text.Encoding.Default.GetBytes(inputString);
            return tempString;
        }
        #endregion

        #region 抓取会员产品价格
        /// <summary>
        /// 抓取会员产品价格
        /// </summary>
        /// <param name="price">产品类型（比如：产品价格，市场价格等）</param>
        /// <returns></returns>
        public static decimal GetPriceByUserId(decimal price)
        {
            // The logged-in user is found through the "login" cookie; with no cookie or no
            // matching member the price comes back unchanged.
            HttpCookie cookie = HttpContext.Current.Request.Cookies["login"];
            if (cookie != null)
            {
                // The cookie must carry a UserId value, because ToString is called on it directly.
                string str = cookie.Values["UserId"].ToString();
                SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(str);
                if (member != null)
                {
                    // A nonzero DJ is a fixed member level and is used directly; DJ 0 means the
                    // level is derived from the member's JF points through GetDJByJF.
                    if (member.DJ != 0)
                    {
                        SSF_MemberDJ dj = SSF_MemberDJManager.GetSSF_MemberDJById(member.DJ);
                        // A zero Discount means no discount, and the original price is returned.
                        if (dj.Discount != new decimal(0))
                        {
                            // Discount is on a ten-point scale, so Discount 8 gives a factor of
                            // 0.8 and a price of 100 becomes 80.
                            decimal disc = dj.Discount / 10;
                            return price * disc;
                        }
                    }
                    else
                    {
                        SSF_MemberDJ dj = SSF_MemberDJManager.GetDJByJF(member.JF);
                        if (dj != null)
                        {
                            if (dj.Discount != new decimal(0))
                            {
                                decimal disc = dj.Discount / 10;
                                return price * disc;
                            }
                        }
                    }
                }

            }
            return price;
        }
        #endregion

        #region 获取公司信息
        /// <summary>
        /// 获取公司信息
        /// </summary>
        /// <returns></returns>
        public static string GetString()
        {
            return "技术支持：<a href='http://www.vendor.example' target='blank'>示例科技</a>";
        }
        #endregion

        #region 获取会员产品价格
        /// <summary>
        /// 获取会员产品价格
        /// </summary>
        /// <returns></returns>
        public static string GetPriceByPriceBand(string priceBand)
        {
            // An empty band is returned as is, without any cookie or member lookup.
            if (priceBand != "")
            {
                HttpCookie cookie = HttpContext.Current.Request.Cookies["login"];
                if (cookie != null)
                {
                    string userid = cookie.Values["UserId"].ToString();
                    SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(userid);
                    // Unlike GetPriceByUserId, only the JF-derived level is used here, and the
                    // member's DJ field is ignored.
                    SSF_MemberDJ dj = member != null ? SSF_MemberDJManager.GetDJByJF(member.JF) : null;
                    if (dj != null && dj.Discount != 0)
                    {
                        decimal disc = dj.Discount/10;
                        // priceBand must parse as a decimal; for example "50" with Discount 9
                        // gives 50 * 0.9 = "45.0".
                        return (Convert.ToDecimal(priceBand) * disc).ToString();
                    }
                }
            }
            return priceBand;
        }
        #endregion

        #region 获取友情链接信息
        /// <summary>
        /// GetFriLink
        /// </summary>
        /// <returns></returns>
        public static string GetFriLink()
        {
            string str = "";
            // One anchor is produced per link, in list order, with nothing between them; an empty
            // list gives "".
            IList<SSF_FriendLink> link = SSF_FriendLinkManager.GetAllSSF_FriendLinks();
            for (int i = 0; i < link.Count; i++)
            {
                str += "<a href='" + link[i].NetAddress + "' target='_blank'>" + link[i].FName + "</a>";
            }
            return str;
        }
        #endregion
        #region 模型静态文件上传和修改
        /// <summary>
        /// HTML文件上传和修改
        /// </summary>
        /// <param name="FileUploadId">上传控件</param>
        /// <param name="Path">路劲</param>
        /// <param name="Name">文件名</param>
        /// <returns></returns>
        public static string UpFileHTML(FileUpload FileUploadId, string Path, string Name)
        {
            string str = "0";
            try
            {
                if (FileUploadId.PostedFile.FileName == "") { str = "0"; }
                else
                {
                    if (IsAllowedExtension(FileUploadId))
                    {
                        string Pathvirtual = Path;
                        string htmlpath = FileUploadId.PostedFile.FileName;
                        if (htmlpath.Contains("http://")) { str = htmlpath; }
                        else
                        {
                            string FilePath = Pathvirtual + Name;
                            // The file is always saved as Name + ".html" under the mapped Path,
                            // whatever its original extension, while the returned FilePath carries
                            // no extension.
                            FileUploadId.SaveAs(HttpContext.Current.Server.MapPath(Pathvirtual) + "\\" + Name + ".html");
                            str = FilePath;
                        }
                    }
                }
            }
            catch { }
            return str;
        }
        /// <summary>
        /// 静态文件类型验证
        /// </summary>
        /// <param name="hifile"></param>
        /// <returns></returns>
        public static bool IsAllowedExtension(FileUpload hifile)
        {
            String fileExtension = "";
            string extension = "";
            // The match is case-sensitive against exactly these four forms, so ".Html" or ".hTm"
            // is rejected.
            string[] allowedExtensions = { ".html", ".htm", ".HTML", ".HTM" };
            if (hifile.PostedFile.FileName != string.Empty)
            {
                fileExtension = hifile.PostedFile.FileName;
                // The extension is taken from the last dot; a name with no dot makes LastIndexOf
                // return -1 and Substring throw, which UpFileHTML catches and turns into "0".
                extension = fileExtension.Substring(fileExtension.LastIndexOf("."));
                for (int i = 0; i < allowedExtensions.Length; i++)
                {
                    if (extension.Equals(allowedExtensions[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        /// <summary>
        /// 根据文件路径查找这个文件夹下的全部文件 
        /// </summary>
        /// <param name="path">文件夹的具体包含路径以及文件格式(显示文件所有目录map/*.*)</param>
        /// <param name="fileFilter">要查找的文件类型格式</param>
        /// <param name="isContainSubFolder">是否显示文件夹下的子文件夹</param>
        /// <returns></returns>
        public static DataTable GetAllFilesByFolder(string path, string fileFilter, bool isContainSubFolder)
        {
            ArrayList alFolers = new ArrayList();
            // path is a physical folder and fileFilter a search pattern such as "*.html"; GetFiles
            // returns only files directly inside that folder.
            string[] files = Directory.GetFiles(path, fileFilter);
            DataTable table = new DataTable();
            table.Columns.Add("url",typeof(string));
            table.Columns.Add("name",typeof(string));
            for (int i = 0; i < files.Length; i++)
            {
                DataRow dr = table.NewRow();
                dr["url"] = files[i];
                // The name column gets the backslash-separated segment containing ".html", so
                // "D:\site\a.html" gives "a.html"; paths with no such segment leave name as
                // DBNull.
                foreach (string names in files[i].Split(new char[] { '\\' }))
                {
                    if (names.IndexOf(".html") != -1)
                    {
                        dr["name"] = names;
                    }
                }
                table.Rows.Add(dr);
            }
            return table;
        }
    }
}
