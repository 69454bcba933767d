/*
 * Shows one announcement entry from an XML file in the active template's folder, picked by the
 * request's Id, and on save writes the edited fields and an optionally replaced image back to that
 * file. Both the load and the save find the folder the same way: config record 1 gives a model
 * type whose MUrl is inserted into "/HTMLModel" + MUrl + "/GgPic/gg.xml". Each <js> under <gg> is
 * read by position: child 0 is the id, 1 and 2 fill the title and name boxes, 3 is the image file
 * name, 4 the url and 5 the description. The save handler reports its outcome through hfMessage as
 * an image path, a comma and a return page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;

using DALTELIX.BLL;
using DALTELIX.Models;
public partial class Admin_alvedor_System_GgEdit :System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first request with no referring page is redirected to the admin start page and the
            // form is not filled.
            if (this.Request.UrlReferrer == null)
            {
                this.Response.Redirect("../default.aspx");
                return;
            }
            GetGg();
        }
    }
    /// <summary>
    /// 可编辑具体公告
    /// </summary>
    protected void GetGg()
    {
        // Normalizes the id so it matches the node text, e.g. "007" becomes "7"; a missing Id
        // becomes "0", and non-numeric text throws.
        String Id = Convert.ToInt32(Request["Id"]).ToString();
        XmlDocument xmlDoc = new XmlDocument();

        SSF_Config config = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        int ModelType = config.Model;  
        SSF_ModelType smt = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(ModelType);  
        string Mpath = smt.MUrl;

        xmlDoc.Load(Server.MapPath("/HTMLModel"+Mpath+"/GgPic/gg.xml"));
        XmlNode xn = xmlDoc.SelectSingleNode("gg");   //查找<gg>
        XmlNodeList xnl = xn.SelectNodes("js");//查找<js>
        string img;
        foreach (XmlNode Node in xnl)
        {
            // Every <js> with a matching id fills the form, so a later duplicate overwrites an
            // earlier one; with no match the boxes stay empty.
            if (Node.ChildNodes[0].InnerText == Id)
            {
                img = "/HTMLModel/"+Mpath+"/GgPic/" + Node.ChildNodes[3].InnerText;
                txtTitle.Text = Node.ChildNodes[1].InnerText;
                txtName.Text = Node.ChildNodes[2].InnerText;
                Image1.ImageUrl = img;
                this.url.Text = Node.ChildNodes[4].InnerText;
                this.shuoming.Text = Node.ChildNodes[5].InnerText;
            }
        }
    }
    /// <summary>
    /// 保存可编辑具体公告
    /// </summary>
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int Bid = Convert.ToInt32(Request.QueryString["Id"]);
        XmlDocument xmlDoc = new XmlDocument();
        try
        {
            SSF_Config config = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            int ModelType = config.Model;  
            SSF_ModelType smt = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(ModelType); 
            string Mpath = smt.MUrl;
            xmlDoc.Load(Server.MapPath("/HTMLModel"+Mpath+"/GgPic/gg.xml"));
            XmlNode xn = xmlDoc.SelectSingleNode("gg");   //查找<gg>
            XmlNodeList xnl = xn.SelectNodes("js");//查找<js>
            String nameNor;
            foreach (XmlNode Node in xnl)
            {
                if (Node.ChildNodes[0].InnerText == Bid.ToString())
                {
                    nameNor = Node.ChildNodes[3].InnerText; ;
                    // A new image is stored only when a file was chosen, and UpOneImg returning
                    // "0" keeps the old file name in child 3.
                    if (FileUpload1.FileName != "")
                    {
                        string img = UpOneImg(this.FileUpload1, Mpath, "0", nameNor);
                        if (img != "0")
                        {
                            Node.ChildNodes[3].InnerText = img;
                        }
                    }
                    // The text fields are overwritten whether or not an image was uploaded.
                    Node.ChildNodes[1].InnerText = txtTitle.Text;
                    Node.ChildNodes[2].InnerText = txtName.Text;
                    Node.ChildNodes[4].InnerText = this.url.Text;
                    Node.ChildNodes[5].InnerText = this.shuoming.Text;
                }
            }
            // The file is rewritten even when no entry matched; any exception while loading or
            // saving yields the fail message instead.
            xmlDoc.Save(Server.MapPath("/HTMLModel" + Mpath + "/GgPic/gg.xml"));
            // Drops the first character of MUrl, e.g. "/blue" gives
            // "images/success.gif,GgList.aspx?gg=blue".
            hfMessage.Value = "images/success.gif,GgList.aspx?gg="+Mpath.Substring(1,Mpath.Length-1);
        }
        catch (Exception)
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
    /// <summary>
    /// 上传1张图片。上传成功返回新文件名 失败返回0
    /// </summary>
    public static String UpOneImg(FileUpload FileUploadId, string ImgPath, String Full, string Name)
    {
        SSF_Config config = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        string Save = "0";
        try
        {
            // With no file posted, Save stays "0" whatever Full holds.
            if (FileUploadId.PostedFile.FileName == "")
            {
                if (Full == "0")                
                    Save = "0";                
            }
            else
            {
                if (IsAllowedExtension(FileUploadId))
                {
                    //检查图片格式是否在允许范围                   
                    string sFileNames = FileUploadId.PostedFile.FileName;
                    if (sFileNames.Contains("http://"))
                    {
                        Save = sFileNames;
                    }
                    else
                    {
                        // The new name keeps the original extension and is built from the date and
                        // hour ("yyyMMddhh") plus a four-digit random number from 1000 to 9999.
                        string sFileName2 = sFileNames.Substring(sFileNames.LastIndexOf("."));//获取文件格式

                        Random A = new Random();
                        string p = A.Next(1000, 10000).ToString();
                        #region 用当前时间加4位随机数重命名图片名
                        System.DateTime dtime;
                        string sDateTime;
                        dtime = System.DateTime.Now;
                        sDateTime = dtime.ToString("yyyMMddhh");
                        string sFileName = sDateTime + p;
                        #endregion
                        string FinalFileName = sFileName + sFileName2;
                        // The new file is saved before the old one, named by Name, is deleted, so
                        // a failed save leaves the old image in place.
                        FileUploadId.SaveAs(System.Web.HttpContext.Current.Server.MapPath("/HTMLModel" + ImgPath + "/GgPic/" + FinalFileName));
                        System.IO.File.Delete(System.Web.HttpContext.Current.Server.MapPath("/HTMLModel" + ImgPath + "/GgPic/" + Name));
                        Save = FinalFileName;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // On any error the message is written and the response ends, so the caller never
            // receives a return value.
            System.Web.HttpContext.Current.Response.Write(ex.Message);
            System.Web.HttpContext.Current.Response.End();
        }
        return Save;
    }
    /// <summary>
    /// 验证是否符合上传类型GIF,JPG,JPEG,BMP,PNG格式
    /// </summary>
    public static bool IsAllowedExtension(FileUpload hifile)
    {
        string sFileName = "";
        string sFileName2 = "";
        // The match is exact and case-sensitive, so only the listed all-lower or all-upper forms
        // pass; ".Jpg" is rejected.
        string[] Extensions = new string[]{".gif", ".jpg", ".jpeg", ".bmp", ".png", ".JPG", ".JPEG", ".GIF", ".BMP", ".PNG"};
        if (hifile.PostedFile.FileName != string.Empty) //假如上传路径不为空
        {
            sFileName = hifile.PostedFile.FileName;
            // A name with no dot has no extension and is rejected.
            if (sFileName.LastIndexOf(".") < 0) return false;
            sFileName2 = sFileName.Substring(sFileName.LastIndexOf("."));
            foreach (string ext in Extensions)
            {
                if (sFileName2.Equals(ext)) return true;
            }
        }
        return false;
    }
}
