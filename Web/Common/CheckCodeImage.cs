/*
 * Serves a captcha PNG. Four random digits are drawn over noise lines, and only their HMAC
 * signature goes to the browser in the "CheckCode" cookie. Forms later compare that cookie with
 * the signature of what the user typed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

namespace DALTELIX.WEB
{
    /// <summary>
    /// 验证码图片(Pattern_1/Member/Code.aspx、Pattern_1/Product/Code.aspx、Admin/Code.aspx、Pattern_1/CheckNumber.aspx):
    /// 随机生成四位数字,把它的签名写入 Cookie "CheckCode"(登录、留言等表单以 Request.Cookies["CheckCode"].Value 与输入的签名 CookieSign.Sign 比较),并画成 PNG 输出
    /// </summary>
    public class CheckCodeImage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Random random = new Random();
            // Formatting with "0000" pads the number to four digits, so every code has the same
            // length. For example, 42 becomes "0042".
            string code = random.Next(0, 10000).ToString("0000");
            Response.Cookies.Add(new HttpCookie("CheckCode", CookieSign.Sign(code)));

            using (Bitmap image = new Bitmap(60, 22))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.White);
                for (int i = 0; i < 10; i++)
                {
                    g.DrawLine(Pens.Silver, random.Next(60), random.Next(22), random.Next(60), random.Next(22));
                }
                g.DrawString(code, font, Brushes.DarkBlue, 6, 2);
                // The border is drawn 59 by 21 so that its right and bottom edges stay inside the
                // 60 by 22 bitmap.
                g.DrawRectangle(Pens.Gray, 0, 0, 59, 21);
                image.Save(ms, ImageFormat.Png);

                // Clearing the content first drops any markup already buffered, so the response
                // body is only the PNG bytes.
                Response.ClearContent();
                Response.ContentType = "image/png";
                Response.BinaryWrite(ms.ToArray());
            }
        }
    }
}
