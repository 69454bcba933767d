/*
 * Loads, edits and saves a stored print template record for a company. On first load it reads the
 * record named by the "id" query value and deserializes its part file (the record's KFile path)
 * into the hidden fields and the name box. Saving rebuilds the part from those hidden fields,
 * updates the record, and rewrites the part file only if the update succeeded. Uploading stores an
 * image under OdMessage and refreshes the background path and size fields.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_Order_OrderComTempleteEdit : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling only on the first request keeps values posted back in the hidden fields from
        // being replaced by the stored ones.
        if (!IsPostBack)
        {
            getValueNewMethod();
        }

    }

    public string GetLogo()
    {
        // Reads the site configuration record with id 1.
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        return config.LOGO;
    }


    void getValueNewMethod()
    {
        SSF_OrderComTemplete Config = SSF_OrderComTempleteManager.GetSSF_OrderComTempleteById(Convert.ToInt32(Request["id"]));
        // FileMode.Open needs the part file to already exist at the mapped KFile path.
        FileStream stream2 = new FileStream(System.Web.HttpContext.Current.Server.MapPath(Config.KFile), FileMode.Open);
        try
        {
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            SSF_Part userSM = new SSF_Part();
            userSM = binaryFormatter.Deserialize(stream2) as SSF_Part;
            stream2.Close();
            HiddenField2.Value = userSM.Html;
            // A stored Bg of /OdMessage/a.jpg becomes url("../OdMessage/a.jpg"), and an empty Bg
            // stays empty, which the save handler checks for.
            HiddenField3.Value = userSM.Bg == "" ? "" : "url(\"" + ".." + userSM.Bg + "\")";
            HiddenField1.Value = ".." + userSM.Bg;
            this.TextBox1.Text = Config.CompernyName;
            // The size is read from the same background file and written as "width,height". Any
            // exception in this block is caught, so fields set before it keep their values.
            System.Drawing.Image image = System.Drawing.Image.FromFile(Server.MapPath(".." + userSM.Bg.Replace(")", "")));
            HiddenField4.Value = image.Width + "," + image.Height;
        }
        catch(Exception ex) { stream2.Close(); }
        finally
        {
            stream2.Close();
        }
        stream2.Close();
    }

    protected void btnSaveThisPage_Click(object sender, EventArgs e)
    {
        SSF_OrderComTemplete Config = SSF_OrderComTempleteManager.GetSSF_OrderComTempleteById(Convert.ToInt32(Request["id"]));
        BinaryFormatter binaryFormatter = new BinaryFormatter();
        SSF_Part userSM = new SSF_Part();
        userSM.Html = HiddenField2.Value;
        // This reverses the load format: url("../OdMessage/a.jpg") is cut from "/OdMessage" on,
        // and the next line strips the ) and the quote, giving /OdMessage/a.jpg.
        userSM.Bg = HiddenField3.Value == "" ? "" : HiddenField3.Value.Substring(HiddenField3.Value.IndexOf("/OdMessage"));
        userSM.Bg = userSM.Bg.Replace(")", "").Replace("\"", "");
        Config.CompernyName = TextBox1.Text;
        Config.IsUse = 1;
        Config.CreateDate = DateTime.Now;
        Config.KFile = Config.KFile;
        if (SSF_OrderComTempleteManager.ModifySSF_OrderComTemplete(Config) > 0)
        {
            // FileMode.Create truncates any existing file, so the part file is replaced whole.
            userSM.Id = Config.Id;
            FileStream stream2 = new FileStream(System.Web.HttpContext.Current.Server.MapPath(Config.KFile), FileMode.Create);//创建打印单模板文件
            binaryFormatter.Serialize(stream2, userSM);
            stream2.Close();
            Response.Write("<script>alert('保存成功！');location.href='OrderComTemplete.aspx';</script>");
        }
        else
        {
            Response.Write("<script>alert('保存失败！');location.href='OrderComTemplete.aspx';</script>");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string filename = fudBG.PostedFile.FileName;//客户端全称：D：\MyDir\1.jpg
        // For D:\MyDir\1.jpg the length is 14, the last backslash is at index 8, and 14 - 8 - 1 =
        // 5 gives "1.jpg".
        int filenamelength = filename.Length - filename.LastIndexOf("\\") - 1;//取出文件名长度
        filename = filename.Substring(filename.LastIndexOf("\\") + 1, filenamelength);//取出文件名：1.jpg
        filename = Path.GetFileName(filename);
        string path = Server.MapPath("..\\OdMessage\\"); //获取路径
        string fileextention = Path.GetExtension(filename).ToLower();//获取上传文件扩展名
        string conns = System.Configuration.ConfigurationManager.AppSettings["conns"];
        // Integer division rounds down, so a file of 2047 bytes counts as 1 KB. It must be
        // strictly below the "conns" app setting.
        int fileKB = fudBG.PostedFile.ContentLength / 1024;
        if (fileextention == ".jpg" || fileextention == ".gif" || fileextention == ".png")
        {
            if (fileKB < Convert.ToInt32(conns))
            {
                fudBG.PostedFile.SaveAs(path + filename);//使用FileUpload控件的SaveAs方法把文件保存在服务器上。
                HiddenField1.Value = "../OdMessage/" + filename;
                System.IO.Stream ss = fudBG.PostedFile.InputStream;
                // The dimensions come from the posted stream, giving the same "width,height" form
                // as on load.
                System.Drawing.Image image1 = System.Drawing.Image.FromStream(ss);
                HiddenField4.Value = image1.Width + "," + image1.Height;
            }
            else
                Response.Write("<script>alert('您上传的快递单图片大小超过规定的最大尺寸，请重新上传！')</script>");
        }
        else
        {
            Response.Write("<script>alert('请选择JPG、png、GIF格式的文件')</script>");
        }
    }
}
