/*
 * Serves a resized picture. Page_Load reads ImagePath, Width and Height from the query string and
 * falls back to a placeholder when the file is missing. DisplayPicture fits the image inside the
 * requested box without stretching, centres it on a white canvas, and writes the encoded bytes to
 * the response. Any exception in Page_Load is swallowed, so a failed request ends with no image.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Public_MakePic : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            string imagepath = this.Page.Request.QueryString["ImagePath"];

            string strWidth = this.Page.Request.QueryString["Width"];
            string strHeight = this.Page.Request.QueryString["Height"];
            int width, height;
            try
            {
                // Both sizes must be present to be used; otherwise the box defaults to 120x150.
                if (string.IsNullOrEmpty(strWidth) || string.IsNullOrEmpty(strHeight))
                {
                    width = 120;
                    height = 150;
                }
                else
                {
                    // A non-numeric size throws here. The catch below resets the box to 120x150,
                    // and the file-exists check is then skipped for that request.
                    width = Convert.ToInt32(strWidth);
                    height = Convert.ToInt32(strHeight);
                }

                // Prefixing "~" makes ImagePath app-relative, so it is expected to start with "/".
                // A null path maps to the application root, which is a directory, so File.Exists
                // is false and the placeholder is used.
                string path = Server.MapPath("~" + imagepath);
                if (!System.IO.File.Exists(path))
                {
                    // Config record 1 names the active model type. Its MUrl picks the template
                    // folder holding nopic.jpg, and the site-wide /Images/nopic.jpg is used when
                    // no model type is found.
                    DALTELIX.Models.SSF_ModelType modelType = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1).Model);
                    if (modelType != null)
                    {
                        imagepath = "/HTMLModel" + modelType.MUrl + "/Images/nopic.jpg";
                    }
                    else
                    {
                        imagepath = "/Images/nopic.jpg";
                    }
                }
            }
            catch
            {
                width = 120;
                height = 150;
            }


            DisplayPicture(Server.MapPath(imagepath), width, height, this.Page.Response);

        }
        catch { }
    }


    /// <summary>
    /// Loads the file, scales it to fit within TargetWidth x TargetHeight, encodes the result and
    /// writes it to Response.
    /// </summary>
    static public void DisplayPicture(string SourceImagestr, int TargetWidth, int TargetHeight, HttpResponse Response)
    {
        try
        {
            int width;
            int height;
            System.Drawing.Image SourceImage = System.Drawing.Image.FromFile(SourceImagestr);
            System.Drawing.Imaging.ImageFormat ThisFormat = SourceImage.RawFormat;

            // The canvas is always the full target size, so the output dimensions never vary. Zero
            // or negative sizes make the Bitmap constructor throw.
            System.Drawing.Bitmap BGImage = new System.Drawing.Bitmap(TargetWidth, TargetHeight);
            System.Drawing.Graphics ig = System.Drawing.Graphics.FromImage(BGImage);

            //------ 设置画布的描绘质量   

            ig.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
            ig.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            ig.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            ig.Clear(System.Drawing.Color.White);

            int MaxWidth = TargetWidth;
            int MaxHeight = TargetHeight;
            int SourceWidth = TargetWidth;
            int SourceHeight = TargetHeight;
            MaxHeight = SourceImage.Height;
            MaxWidth = SourceImage.Width;
            // Example: an 800x400 source in a 120x150 box. Since 800 > 400*0.8 = 320, width is the
            // limit, so the height becomes 400*120/800 = 60 and the width stays 120. Images
            // already inside the box keep their natural size and are not enlarged.
            if (MaxWidth > TargetWidth || MaxHeight > TargetHeight)
            {
                if (MaxWidth > MaxHeight * (Convert.ToDouble(TargetWidth) / Convert.ToDouble(TargetHeight)))
                {
                    SourceHeight = Convert.ToInt32(MaxHeight * (Convert.ToDouble(TargetWidth) / Convert.ToDouble(MaxWidth)));
                }
                else
                {
                    SourceWidth = Convert.ToInt32(MaxWidth * (Convert.ToDouble(TargetHeight) / Convert.ToDouble(MaxHeight)));
                }
            }
            else
            {
                SourceHeight = MaxHeight;
                SourceWidth = MaxWidth;
            }
            height = SourceHeight;
            width = SourceWidth;

            // Integer division centres the image. For the 120x60 example, it is drawn at (0,45) on
            // the white canvas.
            ig.DrawImage(SourceImage, (TargetWidth - width) / 2, (TargetHeight - height) / 2, width, height);
            SourceImage.Dispose();

            //------ 保存生成图片

            MemoryStream Stream = new MemoryStream();

            //保存为jpg格式

            System.Drawing.Imaging.EncoderParameters eps = new System.Drawing.Imaging.EncoderParameters();

            //设置jpg图片的质量等级

            long[] quality = new long[1];
            quality[0] = 100;//设置为0可以大幅度改变图片大小


            System.Drawing.Imaging.EncoderParameter qualityParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);

            eps.Param[0] = qualityParam;

            System.Drawing.Imaging.ImageCodecInfo[] ici = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();

            //获取图片的jpg类型

            System.Drawing.Imaging.ImageCodecInfo imgEncoderInfo = null;

            for (int fd = 0; fd < ici.Length; fd++)
            {
                // The JPEG encoder is found by its FormatDescription text.
                if (ici[fd].FormatDescription.Equals("JPEG"))
                {
                    imgEncoderInfo = ici[fd];

                    break;
                }

            }

            if (imgEncoderInfo != null)
            {

                //将画布上的绘图保存为Jpg格式

                BGImage.Save(Stream, imgEncoderInfo, eps);
            }
            else
            {

                //对于其他图片(如gif等),直接保持为原格式

                BGImage.Save(Stream, ThisFormat);
            }


            BGImage.Dispose();

            Response.ClearContent();
            // The content type is named from the source image's format.
            Response.ContentType = "image/" + ThisFormat.ToString();
            Response.BinaryWrite(Stream.ToArray());

        }
        catch (Exception e) { throw e; }
    }
}
