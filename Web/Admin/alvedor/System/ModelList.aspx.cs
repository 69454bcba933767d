/*
 * Admin page for HTML site templates. It shows the current default template with its preview image
 * and lists the other templates in a repeater, whose buttons make a template the default, download
 * its folder as a zip, or delete its row and folder. Uploads arrive as a zip that is saved under
 * HTMLModel, extracted there by UnpackFiles, and then recorded as a new template row. Downloads go
 * through DlZipDir, which sets the shared strBaseDir and zos fields before AddZipEntry walks the
 * folder, so those two must run in that order.
 */
using System;
using System.Linq;
using System.Data.Sql;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using DALTELIX.Models;
using DALTELIX.BLL;
public class Admin_alvedor_System_ModelList : System.Web.UI.Page
{
    protected HiddenField hfId;
    protected Label lblImg;
    protected Label lblModelName;
    protected Button Gg;
    protected Button Button1;
    protected Button btndownload;
    protected Repeater Repeater2;
    protected HtmlInputHidden Hidden1;
    protected TextBox TextBox1;
    protected FileUpload ss;
    protected Button btnOkImg;
    protected HtmlForm form1;

    /// <summary>
    /// Shared between DlZipDir and AddZipEntry. DlZipDir sets both before the recursive walk
    /// starts, and AddZipEntry strips strBaseDir from each file path to name its entry.
    /// </summary>
    string strBaseDir = "";
    ZipOutputStream zos;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A first request with no referrer is redirected to the default page.
            // Response.Redirect ends the response, so GetMrModel does not run in that case.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            GetMrModel();
        }

    }

    /// <summary>
    /// Maps "1" to the enabled label. Any other value, including null, gets the not-enabled label.
    /// </summary>
    public string GetShow(string show)
    {
        if (show == "1")
        {
            return "已启用";
        }
        else
        {
            return "未启用";
        }

    }
    /// <summary>
    /// Same scheme as GetShow: only "1" yields yes, and everything else yields no.
    /// </summary>
    public string GetMr(string mr)
    {
        if (mr == "1")
        {
            return "是";
        }
        else
        {
            return "否";
        }
    }

    //显示默认模型
    protected void GetMrModel()
    {
        // The model table is checked first; config row 1 is only a fallback when no row is marked
        // default.
        SSF_ModelType ty = SSF_ModelTypeManager.GetSSF_ModelTypeByMr();//得到当前默认模板

        if (ty != null)//存在默认模板
        {
            lblImg.Text = GetPic(ty.MUrl);
            lblModelName.Text = ty.ModelName;
            this.ViewState["Id"] = ty.Id.ToString();
            // Only this branch fills hfId. Gg_Click and btndownload_Click return early while it is
            // empty, so they act only when a default row exists.
            hfId.Value = ty.Id.ToString();
        }
        else//不存在默认继续通过配置表查找模板
        {
            SSF_Config co = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (co.Model != 0)
            {
                if (co.Model.ToString() != "")//显示配置表中记录的模板
                {
                    SSF_ModelType modety = SSF_ModelTypeManager.GetSSF_ModelTypeById(co.Model);
                    lblImg.Text = GetPic(modety.MUrl);
                    lblModelName.Text = modety.ModelName;
                    this.ViewState["Id"] = modety.Id.ToString();
                }
            }

        }
        // The repeater lists the non-default templates; the default is shown separately in the
        // labels above.
        this.Repeater2.DataSource = SSF_ModelTypeManager.GetSSF_ModelTypesByNoMr();
        this.Repeater2.DataBind();


    }

    //显示模板中的图片
    public string GetPic(string imgurl)
    {

        // For MUrl "/blue" the preview is expected at "/HTMLModel/blue/Model.jpg". If that file is
        // missing on disk, a fixed fallback image is used instead.
        string pat = "/HTMLModel" + imgurl; //得到当前路径
        string newpath = pat + "/Model.jpg";//得到文件路径
        if (!File.Exists(Server.MapPath("~" + newpath)))//判断指定路径是否有文件
        {
            imgurl = "../images/body_abg.jpg";
        }
        else
        {
            imgurl = "/HTMLModel" + imgurl + "/Model.jpg";
        }
        // Returns ready-made markup rather than a URL, with a fixed 150x180 size.
        return "<img src='" + imgurl + "' width='150px' height='180px'></img>";
    }
    //点击按钮事件
    protected void Repeater2_ItemCommand1(object source, RepeaterCommandEventArgs e)
    {

        //更换模板 将传进的ID值赋值给要设置为默认模板的Id值
        if (e.CommandName == "use")
        {
            int nid = Convert.ToInt32(e.CommandArgument.ToString());
            SSF_ModelType ty = SSF_ModelTypeManager.GetSSF_ModelTypeById(nid);
            SSF_Config SSf = SSF_ConfigManager.GetSSF_ConfigById(1);
            // Config row 1 is pointed at the chosen template first. ty is saved after
            // UpdateTypeMr, so its Mr of 1 is the last write made to its row.
            ty.Mr = 1;
            SSf.Model = ty.Id;
            SSF_ConfigManager.ModifySSF_Config(SSf);
            SSF_ModelTypeManager.UpdateTypeMr(ty.Mr);//将其他的模板设置成非默认模
            SSF_ModelTypeManager.ModifySSF_ModelType(ty);//将当前模板设置成默认模


            // Rebinds the labels and the repeater so the new default moves out of the list.
            GetMrModel();
        }
        //下载模板
        if (e.CommandName == "down")
        {
            int Id = Convert.ToInt32(e.CommandArgument.ToString());
            SSF_ModelType md = SSF_ModelTypeManager.GetSSF_ModelTypeById(Id);
            string modelUrl = md.MUrl;
            string modelpath = Server.MapPath("/HTMLModel" + modelUrl);
            string modelname = md.ModelName;
            SSF_ModelType models = SSF_ModelTypeManager.GetSSF_ModelTypeByName(modelname);
            string modelnames = models.MUrl;
            string[] modelname1 = modelnames.Split('/');
            // MUrl has the form "/name", so splitting on '/' gives ["", "name"] and index 1
            // becomes the zip file name. For "/blue" the download is "blue.zip".
            string modename = modelname1[1].ToString();

            DlZipDir(modelpath, modename);
        }
        //删除模板
        if (e.CommandName == "delete")
        {
            int Id = Convert.ToInt32(e.CommandArgument.ToString());
            DALTELIX.Models.SSF_ModelType md = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(Id);
            string modelName = md.MUrl;//path
            string path1 = "HTMLModel" + modelName;

            // The row is deleted before the folder is checked, so it is gone even when the folder
            // is missing.
            DALTELIX.BLL.SSF_ModelTypeManager.DeleteSSF_ModelTypeById(Id);
            string dir_path = Request.PhysicalApplicationPath.ToString();
            if (path1.IndexOf('/') > -1)
            {
                // MUrl uses forward slashes. They are turned into backslashes so that
                // "HTMLModel/blue" becomes "HTMLModel\blue" and can be appended to the physical
                // application path.
                path1 = path1.Replace("/", "\\");
            }


            string path = dir_path + path1;//需要删除的文件夹路径
            if (Directory.Exists(path))//判断是否存在这个文件夹
            {
                // Recursive delete: it removes the template folder and everything inside it.
                Directory.Delete(path, true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('不存在此文件夹！');location.href='ModelList.aspx';</script>", false);
            }


            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('删除成功！');location.href='ModelList.aspx';</script>", false);
        }
    }


    //将文件夹打包压缩成Zip文件并且压缩后下载成zip文件
    private void DlZipDir(string strPath, string strFileName)
    {
        MemoryStream mz = null;

        mz = new MemoryStream();
        zos = new ZipOutputStream(mz);
        // A trailing backslash is added so the prefix stripped in AddZipEntry leaves relative
        // names. With base "C:\web\HTMLModel\blue\", the file "C:\web\HTMLModel\blue\css\a.css"
        // becomes entry "css\a.css".
        strBaseDir = strPath + "\\";
        if (AddZipEntry(strBaseDir))
        {
            Response.ContentType = "application/octet-stream";
            strFileName = HttpUtility.UrlEncode(strFileName).Replace('+', ' ');
            Response.AddHeader("Content-Disposition", "attachment;   filename=" + strFileName + ".zip");
            // The zip must be finished before the memory stream is copied out, so that the
            // archive's central directory is written.
            zos.Finish();
            zos.Close();
            Response.Clear();

            Response.BinaryWrite(mz.ToArray());
            // Ends the page so no page markup is appended after the zip bytes.
            Response.End();

        }
    }

    /// <summary>
    /// 递归压缩文件夹的内部方法
    /// </summary>
    /// <param name="PathStr">要打包的文件夹</param>
    private bool AddZipEntry(string PathStr)
    {
        // Returns false only when the starting folder is missing. The results of recursive calls
        // are ignored.
        DirectoryInfo dir = new DirectoryInfo(PathStr);

        if (!(dir.Exists))
        {
            Response.Write("<script>alert('对不起，系统找不到这个路径');</script>");
            return false;
        }

        // Subfolders are added before this folder's own files, so deeper entries come first in the
        // archive.
        foreach (DirectoryInfo subdir in dir.GetDirectories())
        {
            AddZipEntry(subdir.FullName);
        }

        foreach (FileInfo file in dir.GetFiles())
        {
            FileStream fs = File.OpenRead(file.FullName);
            // Each file is read whole into memory with a single Read call before it is written to
            // the zip.
            byte[] data = new byte[fs.Length];
            fs.Read(data, 0, data.Length);
            string strx = file.FullName.Replace(strBaseDir, "");
            ZipEntry ze = new ZipEntry(strx);
            zos.PutNextEntry(ze);
            zos.Write(data, 0, data.Length);
            fs.Close();
        }
        return true;

    }

    protected void Repeater2_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        // For every repeater item created, the template named in config row 1 is reloaded and
        // saved again with Mr set to 1.
        DALTELIX.Models.SSF_Config con = SSF_ConfigManager.GetSSF_ConfigById(1);
        DALTELIX.Models.SSF_ModelType mt = SSF_ModelTypeManager.GetSSF_ModelTypeById(con.Model);

        if (mt != null)
        {
            mt.Mr = 1;
            DALTELIX.BLL.SSF_ModelTypeManager.ModifySSF_ModelType(mt);
            string mytype = mt.ModelName;
        }

        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Button btnsend = e.Item.FindControl("delete") as Button;
            // Adds a browser confirm to the delete and use buttons of data rows only; header and
            // footer items have no such buttons.
            btnsend.Attributes.Add(" OnClick", "javascript:return confirm('删除后无法恢复，确认删除吗?')");

            Button btnsend1 = e.Item.FindControl("use") as Button;
            btnsend1.Attributes.Add(" OnClick", "javascript:return confirm('确认更换模板吗？')");
        }
    }
    protected void btnOkImg_Click(object sender, EventArgs e)
    {
        string[] me = new String[2];
        // Splits the upload name on '.': the last part goes to me[1] and the others are joined
        // without dots into me[0]. "blue.v2.zip" gives me[0]="bluev2". A name with no dot, such as
        // "blue", puts everything in me[1] and leaves me[0] null, so nothing is saved.
        for (int i = 0; i < ss.FileName.Split('.').Length; i++)
        {

            if (i == ss.FileName.Split('.').Length - 1)
            {
                me[1] = ss.FileName.Split('.')[i];
            }
            else
            {
                me[0] = me[0] + ss.FileName.Split('.')[i];
            }

        }


        // Two duplicate checks happen before anything is written: the display name against
        // existing rows, and the folder "/" + me[0] against existing templates.
        if (DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeByName(TextBox1.Text) != null)
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('已经存在此模板,请重新上传！');location.href='ModelList.aspx';</script>", false);
            return;
        }
        if (me[0] != null)
        {
            if (DALTELIX.BLL.SSF_ModelTypeManager.getExistHTMLModel("/" + me[0]))
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('已经存在此模板,请重新上传！');location.href='ModelList.aspx';</script>", false);
                return;
            }
            this.ss.SaveAs(Server.MapPath("../../HTMLModel/" + ss.FileName));
            ss.Dispose();
            // The archive is extracted into the HTMLModel root, not into a folder of its own.
            // Because MUrl is set to "/" + me[0], the archive's contents are expected to sit under
            // a folder with the same base name.
            if (UnpackFiles(Server.MapPath("../../HTMLModel/" + ss.FileName), Server.MapPath("../../HTMLModel/")))
            {

                DALTELIX.Models.SSF_ModelType ty = new DALTELIX.Models.SSF_ModelType();
                ty.MUrl = "/" + me[0];
                ty.Mr = 0;
                ty.Show = 1;
                ty.ModelName = TextBox1.Text;
                DALTELIX.BLL.SSF_ModelTypeManager.AddSSF_ModelType(ty);
                // The uploaded zip is removed only after a successful extract and insert.
                File.Delete(Server.MapPath("../../HTMLModel/" + ss.FileName));
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('上传成功！');location.href='ModelList.aspx';</script>", false);
            }
            else
            {
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('上传失败！浏览器权限不足!');location.href='ModelList.aspx';</script>", false);
            }
        }
    }
    /// <summary>
    /// 解压缩方法
    /// </summary>
    /// <param name="file">压缩包物理路径</param>
    /// <param name="dir">要解压到的位置</param>
    /// <returns></returns>
    public static bool UnpackFiles(string file, string dir)
    {
        try
        {
            if (!Directory.Exists(dir))//解压到得文件夹是否存在
            {

                Directory.CreateDirectory(dir);//不存在则创建

            }
            string basePath = Path.GetFullPath(dir);
            // A trailing separator is added so that the prefix test below cannot match a sibling
            // folder whose name merely starts with the same text.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            ZipInputStream s = new ZipInputStream(File.OpenRead(file));//压缩实体

            ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {

                string directoryName = Path.GetDirectoryName(theEntry.Name);//目录文件
                string fileName = Path.GetFileName(theEntry.Name);//文件名称

                string targetPath = Path.GetFullPath(Path.Combine(basePath, theEntry.Name));
                // Entries whose resolved path falls outside basePath, such as "../x.aspx", are
                // skipped rather than extracted.
                if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                //创建目录

                if (directoryName != String.Empty)
                {
                    // Entries for folders have an empty file name, so for those only the directory
                    // is created.
                    Directory.CreateDirectory(Path.GetFullPath(Path.Combine(basePath, directoryName)));
                }

                if (fileName != String.Empty)
                {
                    //解压文件到指定的目录

                    FileStream streamWriter = File.Create(targetPath);
                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        // Copies the current entry in 2048-byte chunks until Read returns 0, which
                        // marks the end of that entry.
                        size = s.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    streamWriter.Close();

                }
            }
            s.Close();
            return true;
        }
        catch (Exception )
        {
            // Any failure in creating folders, opening the zip or writing files is reported only
            // as false.
            return false;
        }
    }
    protected void Gg_Click(object sender, EventArgs e)
    {
        if (hfId.Value == "")
        {
            return;
        }
        int Id = Convert.ToInt32(hfId.Value);
        SSF_ModelType md = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(Id);

        string mu = md.MUrl;

        // Drops the leading slash of MUrl, so "/blue" is passed as gg=blue.
        Response.Redirect("GgList.aspx?gg=" + mu.Substring(1,mu.Length-1));
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("ClassType.aspx");
    }
    protected void btndownload_Click(object sender, EventArgs e)
    {
        if (hfId.Value != "")
        {
            int Id = Convert.ToInt32(hfId.Value);
            SSF_ModelType md = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(Id);
            string modelUrl = md.MUrl;
            string modelpath = Server.MapPath("/HTMLModel" + modelUrl);
            string modelname = md.ModelName;
            SSF_ModelType models = SSF_ModelTypeManager.GetSSF_ModelTypeByName(modelname);
            string modelnames = models.MUrl;
            string[] modelname1 = modelnames.Split('/');
            string modename = modelname1[1].ToString();
            DlZipDir(modelpath, modename);
        }
    }
    /// <summary>
    /// Moves every file whose name contains ".dll" after its first character into the site's Bin
    /// folder. The path must end with a separator, because the file name is appended to it
    /// directly.
    /// </summary>
    private void ForEachDisk(string path)//遍历所有文件
    {
        DirectoryInfo fi = new DirectoryInfo(path);
        foreach (FileInfo fil in fi.GetFiles())
        {
            if (fil.Name.IndexOf(".dll") > 0)
            {
                File.Move(path + fil.Name, Server.MapPath("../../Bin/" + fil.Name));
            }
        }

    }
}
