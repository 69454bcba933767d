// Stand-in for ZedGraph.Web's ZedGraphWeb control (ZedGraph.Web is not served): only the members the
// shop calls. On render it raises RenderGraph with a MasterPane holding one GraphPane and the Graphics
// of a bitmap, lets ZedGraph draw the panes, and writes the picture as an <img> with a PNG data: URI.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZedGraph.Web
{
    /// <summary>
    /// RenderGraph 事件的处理方法
    /// </summary>
    public delegate void ZedGraphWebControlEventHandler(ZedGraphWeb webObject, Graphics g, MasterPane pane);

    /// <summary>
    /// 在页面中绘制 ZedGraph 图表的控件
    /// </summary>
    public class ZedGraphWeb : WebControl
    {
        /// <summary>
        /// 绘制图表时发生，处理方法向 MasterPane 中添加曲线
        /// </summary>
        public event ZedGraphWebControlEventHandler RenderGraph;

        protected override void Render(HtmlTextWriter writer)
        {
            int width = (int)Width.Value;
            int height = (int)Height.Value;
            RectangleF rect = new RectangleF(0, 0, width, height);
            MasterPane masterPane = new MasterPane("", rect);
            masterPane.Margin.All = 0;
            masterPane.Add(new GraphPane(rect, "", "", ""));

            using (Bitmap image = new Bitmap(width, height))
            using (MemoryStream stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    if (RenderGraph != null)
                    {
                        RenderGraph(this, g, masterPane);
                    }
                    masterPane.Draw(g);
                }
                image.Save(stream, ImageFormat.Png);
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
                writer.AddAttribute(HtmlTextWriterAttribute.Width, width.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Height, height.ToString());
                writer.AddAttribute(HtmlTextWriterAttribute.Src, "data:image/png;base64," + Convert.ToBase64String(stream.ToArray()));
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, "");
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
            }
        }
    }
}
