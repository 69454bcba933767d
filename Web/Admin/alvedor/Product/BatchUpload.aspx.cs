/*
 * Handles a product batch-import admin page that fills a category drop-down tree on first load,
 * accepts an uploaded CSV and hands it to one of three importers chosen by ddlUpload, and offers
 * the blank template for download. The chosen category travels to the importers in a "class"
 * cookie that is written before the import and expired after it. The temporary CSV under
 * ExcelTemplate is emptied and deleted once the importer returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

using System.IO;

using DALTELIX.BLL;
using DALTELIX.Models;

using System.Net.Mail;


public partial class Admin_alvedor_Product_BatchUpload : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first visit with no referrer is sent away before the category list is built.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            GetProClass(0, 0);
        }
    }

    protected void imbSure_Click(object sender, ImageClickEventArgs e)
    {
        // The cookie is appended before the importer runs, so the selected category id is set on
        // the response before the import starts.
        HttpCookie yy = new HttpCookie("class");
        yy.Values.Add("classId", DropDownList1.SelectedValue);
        Response.AppendCookie(yy);

        if (FileUpload.PostedFile.FileName != "")
        {
            string filename = FileUpload.PostedFile.FileName;
            string[] aa;
            string eName, alterName, uploadName;
            int[] files;
            string msg;

            aa = filename.Split('.');
            // The extension is the text after the last dot, lowercased, so "list.v2.CSV" gives
            // "csv"; a name with no dot yields the whole name.
            eName = aa[aa.Length - 1].ToLower(); //获取文件格式
            // The name is built from month, day and second without padding, so March 15 at second
            // 7 gives "Product3157.csv".
            alterName = "Product" + System.DateTime.Now.Month + System.DateTime.Now.Day + System.DateTime.Now.Second + ".csv";
            uploadName = "Product" + System.DateTime.Now.Month + System.DateTime.Now.Day + System.DateTime.Now.Second;

            if (FileUpload.PostedFile.ContentLength > 0) //文件大小大于0
            {
                if (eName == "csv")
                {
                    FileUpload.PostedFile.SaveAs(System.Web.HttpContext.Current.Server.MapPath("../../ExcelTemplate/" + alterName));
                    // A one-element array is the failure signal, so if no importer branch runs the
                    // page reports a failed upload.
                    files = new int[] { 0 };
                    if (ddlUpload.SelectedValue == "1")
                    {    /*自有商品*/
                        files = DALTELIX.BLL.ExcelUploadManager.InsertProduct(System.Web.HttpContext.Current.Server.MapPath("../../ExcelTemplate/" + alterName), uploadName);
                    }
                    else if (ddlUpload.SelectedValue == "2")
                    {    /*淘宝商品*/
                        files = DALTELIX.BLL.SSF_ProductManager.InsertTaobaos(System.Web.HttpContext.Current.Server.MapPath("../../ExcelTemplate/" + alterName));
                    }
                    else if (ddlUpload.SelectedValue == "3")
                    {    /*拍拍商品*/
                        files = DALTELIX.BLL.SSF_ProductManager.InsertPaiPais(System.Web.HttpContext.Current.Server.MapPath("../../ExcelTemplate/" + alterName), uploadName);
                    }

                    if (files.Length == 1)
                    {
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script>alert('上传失败，请检查商品信息填写的是否规范');</script>", false);
                    }
                    else
                    {
                        // A successful import returns at least three counts: total rows, succeeded
                        // and failed.
                        msg = "本次共批量上传" + files[0] + "个商品，上传成功" + files[1] + "个，上传失败" + files[2] + "个";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script>alert('" + msg + "');ALVEDOR_CLPG();</script>", false);
                    }
                    try
                    {
                        // Emptying the file before deleting it leaves an empty file behind if the
                        // delete throws; either error is swallowed.
                        File.WriteAllText(Server.MapPath("../../ExcelTemplate/" + alterName), "");
                        File.Delete(Server.MapPath("../../ExcelTemplate/" + alterName));
                    }
                    catch { }
                    // Setting the expiry a year back makes the browser drop the cookie.
                    yy.Expires = DateTime.Now.AddYears(-1);
                    yy.Values.Clear();
                    Response.Cookies.Set(yy);
                }
                else
                {
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script>alert('上传文件格式错误');window.location.reload();</script>", false);
                }
            }
            else
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script>alert('请选择上传文件');window.location.reload();</script>", false);
            }
        }
        else
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "<script>alert('请选择上传文件');window.location.reload();</script>", false);
        }
    }



    protected void Upload_Click(object sender, EventArgs e)
    {
        // Response.End stops the rest of the page from rendering, so only the template bytes are
        // sent.
        Response.ContentType = "application/x-download";
        Response.AddHeader("Content-Disposition", "attachment;filename=product.csv");
        string filepath = Server.MapPath("/ExcelTemplate/product.csv");
        Response.TransmitFile(filepath);
        Response.End();
    }



    protected void ddlUpload_SelectedIndexChanged(object sender, EventArgs e)
    {
        /*自有商品*/
        if (ddlUpload.SelectedValue == "1")
        {
            // Only ddlUpload changes the panels; taobao stays visible for every choice.
            Panel1.Visible = true;
            Panel2.Visible = false;
            taobao.Visible = true;
            panalPaiPai.Visible = false;
        }
        else if (ddlUpload.SelectedValue == "2")
        {
            Panel1.Visible = false;
            taobao.Visible = true;
            Panel2.Visible = true;
            panalPaiPai.Visible = false;
        }
        else if (ddlUpload.SelectedValue == "3")
        {
            Panel1.Visible = false;
            taobao.Visible = true;
            Panel2.Visible = true;
            panalPaiPai.Visible = true;
        }
    }
    /// <summary>
    /// 商品分类列表
    /// </summary>
    protected void GetProClass(int id, int CurID)
    {
        // With id 0, as on first load, the current class comes from the product lookup only if it
        // returns a product; otherwise a new SSF_ProClass is used for matching.
        SSF_Product spro = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass cspro = new SSF_ProClass();
        if (spro != null)
            cspro = SSF_ProClassManager.GetSSF_ProClassById(spro.ClassId);

        // Rows with Begl 0 are the tree roots, and each root's children are those whose Begl
        // equals its Id.
        List<SSF_ProClass> lspc = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
        GetAllSelectItem(cspro, lspc);

    }

    /// <summary>
    /// cnt holds the current nesting depth while GetAllSelectItem recurses.
    /// </summary>
    int cnt = 0;
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        // The depth is captured before incrementing, so this level's items use it while child
        // calls see one more; restoring cnt at the end lets siblings keep the same indent.
        int tmpcnt = cnt;
        cnt++;
        foreach (SSF_ProClass pro in ProClassList)
        {
            string span = "";
            // One dash per level: a root "A" shows as "A", its child "B" as "—B", and a grandchild
            // "C" as "——C".
            for (int i = 0; i < tmpcnt; i++)
            {
                span += "—";
            }
            ListItem li = new ListItem();
            li.Text = span + pro.ClassName;
            li.Value = pro.Id.ToString();
            // An item is pre-selected when its id matches the current class id.
            if (CurrentProClass.Id == pro.Id)
                li.Selected = true;

            DropDownList1.Items.Add(li);

            // Each item is added before its children are queried and added, so the list is in
            // depth-first order with one query per class.
            List<SSF_ProClass> lspcm = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + pro.Id);
            GetAllSelectItem(CurrentProClass, lspcm);
        }
        cnt = tmpcnt;
    }
}
