using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;

using System.Data.SqlClient;
using System.Collections.Generic;
using System.Security.Cryptography;

public partial class Admin_alvedor_Promotion_BuyRecordAdd : System.Web.UI.Page
{
    int cnt;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null) { Response.Redirect("../default.aspx"); return; }//页面不支持直接访问

            GetProClass(0, 0);//获取类别

            GetAllPro();
        }
    }

    #region 商品二级分类的处理

    protected void GetProClass(int id, int CurID)
    {
        SSF_Product product = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass CurrentProClass = new SSF_ProClass();
        if (product != null)
        {
            CurrentProClass = SSF_ProClassManager.GetSSF_ProClassById(product.ClassId);
        }

        List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
        GetAllSelectItem(CurrentProClass, ProClassList);
        // Inserted after the tree so the placeholder with value "0" stays first.
        ddlProClass.Items.Insert(0, new ListItem("--请选择商品分类--", "0"));
    }

    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        // Depth is saved before recursing and restored afterwards, so siblings share one indent; a
        // grandchild of a root gets "——".
        int tempCnt = cnt;
        cnt++;

        foreach (SSF_ProClass model in ProClassList)
        {
            string prev = "";
            for (int i = 0; i < tempCnt; i++)
            {
                prev += "—";
            }

            ListItem item = new ListItem();
            item.Text = prev + model.ClassName;
            item.Value = model.Id.ToString();
            if (CurrentProClass.Id == model.Id)
            {
                item.Selected = true;
            }
            ddlProClass.Items.Add(item);

            List<SSF_ProClass> NextProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + model.Id);

            GetAllSelectItem(CurrentProClass, NextProClassList);
        }

        cnt = tempCnt;
    }
    #endregion

    #region 获取所有商品
    protected void GetAllPro()
    {
        ddlProList.DataSource = SSF_ProductManager.GetAllSSF_Products();
        ddlProList.DataTextField = "ProName";
        ddlProList.DataValueField = "Id";
        ddlProList.DataBind();
        ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
    }
    #endregion

    #region 类别切换事件
    protected void ddlProClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The placeholder "0" leaves the product list unchanged.
        if (ddlProClass.SelectedValue != "0")
        {
            List<SSF_Product> li = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(Convert.ToInt32(ddlProClass.SelectedValue)) as List<SSF_Product>;
            if (li.Count > 0)
            {
                ddlProList.DataSource = li;
                ddlProList.DataTextField = "ProName";
                ddlProList.DataValueField = "Id";
                ddlProList.DataBind();
                ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
            }
            else
            {
                ddlProList.Items.Clear();
                ddlProList.Items.Insert(0, new ListItem("--此分类下无商品--", "0"));
            }
        }
    }
    #endregion

    #region 提交按钮事件
    protected void imbSubmit_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
        int proid = Convert.ToInt32(ddlProList.SelectedValue);
        int buycount = Convert.ToInt32(BuyCount.Text.Trim());
        decimal proprice = Convert.ToDecimal(ProPrice.Text.Trim());        

        int buynumber = Convert.ToInt32(BuyNumber.Text.Trim());
 
        // Records are saved one by one, so if one save fails, those already added stay stored and
        // the fail image is shown.
            for(int j=0;j<buynumber;j++)
            {
            string userid = GetRandomString(8);

            SSF_BuyRecord model = new SSF_BuyRecord();
            model.UserId = userid;
            model.ProId = proid;
            model.BuyCount = buycount;
            model.ProPrice = proprice;
            model.AddDate = GetRandomTime(Convert.ToDateTime(SearchTimeP.Text.Trim()), Convert.ToDateTime(SearchTimeE.Text.Trim()));
          
            SSF_BuyRecordManager.AddSSF_BuyRecord(model);
        }
            // Format is "image,target page"; on failure the target is empty.
            hfMessage.Value = "images/success.gif,BuyRecordList.aspx";
        }
        catch
        { hfMessage.Value = "images/fail.gif,"; }
    }

    /// <summary>
    /// Seeds each Random from the crypto generator, so instances made quickly in the submit loop do
    /// not share a clock-based seed.
    /// </summary>
    private static int getNewSeed()
    {
        var rngCsp = new RNGCryptoServiceProvider();
        var bytes = new byte[4];
        rngCsp.GetBytes(bytes);
        return BitConverter.ToInt32(bytes, 0);
    }

    public static string GetRandomString(int len)
    {
        string characters = "123456789abcdefghijklmnpqrstuvwxyzABCDEFGHIJKLMNPQRSTUVWXYZ";

        string value = string.Empty;
        Random random = new Random(getNewSeed());
        // Characters never repeat, so len must stay within the 59 distinct characters or the loop
        // never ends.
        while (value.Length < len)
        {
            string randomValue = characters[random.Next(0, characters.Length)].ToString();
            if (value.IndexOf(randomValue) == -1)
                value += randomValue;
        }

        return value;
    }
    #endregion

    protected void ddlProList_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlProList.SelectedValue != "0")
        {
            SSF_Product model = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(ddlProList.SelectedValue));
            if (model != null)
            {
                // Fills in the product's main price as an editable default.
                ProPrice.Text = model.MainPrice.ToString();
            }
        }
    }

     /// <summary>
    /// 获取随机时间。time1和time2得在相同时区。
    /// </summary>
    public DateTime GetRandomTime(DateTime time1, DateTime time2)
    {
        Random random = new Random(getNewSeed());

        return GetRandomTime(time1, time2, random);
    }

    /// <summary>
    /// 获取随机时间。time1和time2得在相同时区。
    /// </summary>
    public DateTime GetRandomTime(DateTime time1, DateTime time2, Random random)
    {
        DateTime t_start = new DateTime();

        // A positive span means time1 is later, so the offset runs forward from time2; a negative
        // span starts from time1; equal times return time1 at once. Example: time1 = day 2 00:00
        // and time2 = day 1 00:00 give 86400 seconds, so the result falls from time2 + 0 s to
        // time2 + 86399 s.
        TimeSpan ts = new TimeSpan(time1.Ticks - time2.Ticks);
        double dTotalSecontds = ts.TotalSeconds;

        int iTotalSecontds = 0;

        // Random.Next takes an int, so spans beyond about 68 years in either direction are capped
        // at Int32 limits.
        if (dTotalSecontds > Int32.MaxValue)
        {
            iTotalSecontds = Int32.MaxValue;
        }
        else if (dTotalSecontds < Int32.MinValue)
        {
            iTotalSecontds = Int32.MinValue;
        }
        else
        {
            iTotalSecontds = (int)dTotalSecontds;
        }

        if (iTotalSecontds > 0)
        {
            t_start = time2;
        }
        else if (iTotalSecontds < 0)
        {
            t_start = time1;
        }
        else
        {
            return time1;
        }

        int maxValue = iTotalSecontds;
        // Math.Abs(Int32.MinValue) has no positive int and throws, so the limit is moved up by
        // one.
        if (iTotalSecontds <= Int32.MinValue)
            maxValue = Int32.MinValue + 1;

        int i = random.Next(Math.Abs(maxValue));

        return t_start.AddSeconds(i);
    }
}
