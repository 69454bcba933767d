/*
 * Saves uploaded images and makes resized copies of images. Both classes resize through
 * SaveScaled, which maps a virtual folder to disk, creates the folder if needed and writes the
 * result in the source image's format. Every path goes through HttpContext.Current.Server.MapPath,
 * so these methods only work while a request is being handled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 上传图片的保存(MyFileUpload.aspx)
    /// </summary>
    public static class UpImgF
    {
        /// <summary>
        /// 保存上传的图片到 folder(虚拟路径),返回图片的虚拟路径
        /// </summary>
        public static string UpOneImg(HttpPostedFile uf, string folder, string cut)
        {
            // Next(1000, 9999) excludes its upper bound, so the number is always four digits. The
            // extension includes its dot, and a file without an extension gets none.
            string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(1000, 9999) + Path.GetExtension(uf.FileName);
            string dir = HttpContext.Current.Server.MapPath(folder);
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(dir);
            uf.SaveAs(Path.Combine(dir, name));
            // The name is appended directly to folder, so folder has to end with a slash.
            return folder + name;
        }

        /// <summary>
        /// 把 folder 中已保存的上传图片按 width×height 缩放一份存到 toFolder,返回缩放图的虚拟路径
        /// </summary>
        public static string UpOneImg(HttpPostedFile uf, string folder, string toFolder, string cut, int width, int height)
        {
            string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(1000, 9999) + Path.GetExtension(uf.FileName);
            // Rewinds the upload stream so decoding starts at the first byte, even if the stream
            // was read before.
            uf.InputStream.Position = 0;
            // The copy is decoded from the uploaded stream itself, not from a file in folder.
            using (Image source = Image.FromStream(uf.InputStream))
            {
                UpImg.SaveScaled(source, toFolder, name, width, height);
            }
            return toFolder + name;
        }
    }

    /// <summary>
    /// 商品图片的缩略图(小图、中等图)
    /// </summary>
    public static class UpImg
    {
        /// <summary>
        /// 由商品原图 bigPic(虚拟路径)生成一张缩略图存到 folder,文件名为 prefix 加原图文件名;
        /// "smp" 按设置的缩小图尺寸,其余按中等图尺寸。返回缩略图的文件名
        /// </summary>
        public static string PicLogicPart(string bigPic, SSF_Set set, string folder, string prefix)
        {
            string name = prefix + Path.GetFileName(bigPic);
            using (Image source = Image.FromFile(HttpContext.Current.Server.MapPath(bigPic)))
            {
                // The comparison is ordinal and case-sensitive. Only exactly "smp" selects the S
                // sizes; any other prefix, including null, selects the B sizes.
                if (prefix == "smp")
                {
                    SaveScaled(source, folder, name, set.SWidth, set.SHeight);
                }
                else
                {
                    SaveScaled(source, folder, name, set.BWidth, set.BHeight);
                }
            }
            // Returns the bare file name, without folder.
            return name;
        }

        /// <summary>
        /// 按比例缩放到 width×height 以内,存为 folder(虚拟路径)下的 name
        /// </summary>
        internal static void SaveScaled(Image source, string folder, string name, int width, int height)
        {
            int w = source.Width;
            int h = source.Height;
            // Scales only when both limits are positive and the image exceeds one of them. Smaller
            // images keep their size, and a zero or negative limit turns scaling off. For example,
            // 800×600 into 200×200 gives scale = min(0.25, 0.333) = 0.25, which yields 200×150.
            if (width > 0 && height > 0 && (w > width || h > height))
            {
                double scale = Math.Min((double)width / w, (double)height / h);
                // The floor of 1 keeps thin images from truncating to zero. For example, 1000×2
                // into 100×100 gives a height of 0.2, which becomes 1.
                w = Math.Max(1, (int)(w * scale));
                h = Math.Max(1, (int)(h * scale));
            }
            string dir = HttpContext.Current.Server.MapPath(folder);
            Directory.CreateDirectory(dir);
            using (Bitmap target = new Bitmap(source, w, h))
            {
                // The file takes the source's format whatever the extension in name says.
                target.Save(Path.Combine(dir, name), source.RawFormat);
            }
        }
    }
}
