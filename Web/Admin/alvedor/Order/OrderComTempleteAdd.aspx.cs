/*
 * Admin page that stores an order template. The save handler picks an unused random number for a
 * file under OdMessage and adds a template row pointing at that file. It then binary-serializes a
 * part holding the HTML from HiddenField2, the background path from HiddenField3 and the new row's
 * Id into that file. The upload handler accepts a background image and reports its size to the
 * browser.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;

using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Drawing;
using System.Web.UI.WebControls;
public partial class Admin_alvedor_Order_OrderComTempleteAdd : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {

    }
    public string GetLogo()
    {
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        return config.LOGO;
    }

    protected void btnSaveThisPage_Click(object sender, EventArgs e)
    {
        #region

        Random rad = new Random();
        // Next excludes its upper bound, so names run 2532 to 25323. The loop retries until no
        // such .bin exists. CreateNew below throws if one still appears.
        int myx = rad.Next(2532, 25324);
        while (File.Exists(Server.MapPath("../OdMessage/") + myx + ".bin"))
            myx = rad.Next(2532, 25324);
        FileStream fs =
                    new FileStream(
                    "" + Server.MapPath("../OdMessage/") + myx + ".bin", FileMode.CreateNew);
        //加新记录
        BinaryFormatter bf = new BinaryFormatter();

        SSF_Part part = new SSF_Part();
        part.Html = HiddenField2.Value;
        // Keeps the text from "/OdMessage" on. For example, url("../OdMessage/a.jpg") becomes
        // /OdMessage/a.jpg") and the next line reduces that to /OdMessage/a.jpg.
        part.Bg = HiddenField3.Value == "" ? "" : HiddenField3.Value.Substring(HiddenField3.Value.IndexOf("/OdMessage"));
        part.Bg = part.Bg.Replace(")", "").Replace("\"", "");


        //先加到订单模板表，备用
        SSF_OrderComTemplete od = new SSF_OrderComTemplete();

        od.CompernyName = TextBox1.Text;
        od.IsUse = 1;

        od.CreateDate = System.DateTime.Now;
        od.KFile = "../OdMessage/" + myx + ".bin";
        // The row is added before serializing so that its Id can be stored in the file.
        part.Id = SSF_OrderComTempleteManager.AddSSF_OrderComTemplete(od).Id; ;

        bf.Serialize(fs, part);

        fs.Close();
        Response.Write("<script>alert('保存成功！');location.href='OrderComTemplete.aspx';</script>");

        #endregion

    }



    protected void Button1_Click(object sender, EventArgs e)
    {

        string filename = fudBG.PostedFile.FileName;
        int sep = filename.LastIndexOfAny(new char[] { '\\', '/' });
        // Drops any client folder. For "C:\img\bg.png", sep is 6 and i is 6, which gives "bg.png".
        // With no separator, sep is -1 and the name is kept whole.
        int i = filename.Length - sep - 1;
        filename = filename.Substring(sep + 1, i);
        string path = Server.MapPath("..\\OdMessage\\");
        string exn = Path.GetExtension(filename);
        string a = System.Configuration.ConfigurationManager.AppSettings["conns"];
        // Size in whole KB (integer division), which must be strictly below the "conns" setting.
        int tp = (this.fudBG.PostedFile.ContentLength) / 1024;

        // The extension comparison is case-sensitive, so ".JPG" is rejected.
        if (exn == ".jpg" || exn == ".gif" || exn == ".png")
        {
            if (tp < Convert.ToInt32(a))
            {
                fudBG.PostedFile.SaveAs(path + filename);
                HiddenField1.Value = "../OdMessage/" + filename;
                Stream FileContent = fudBG.PostedFile.InputStream;
                System.Drawing.Image img = System.Drawing.Image.FromStream(FileContent);
                // Sends the image width and height to the page's MyFun script.
                ClientScript.RegisterStartupScript(ClientScript.GetType(), "myscript", "<script>MyFun('" + img.Width + "','" + img.Height + "');</script>");
            }
            else
            {
                Response.Write("<script>alert('您上传的快递单图片大小超过规定的最大尺寸，请重新上传！')</script>");

            }

        }
        else
        {
            Response.Write("<script>alert('请选择JPG、png、GIF格式的文件')</script>");

        }
    }

}
