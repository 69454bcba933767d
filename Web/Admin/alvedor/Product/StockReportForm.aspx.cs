/*
 * Shows a paged product stock list on an admin page, filtered by category, product number and
 * product name. A first GET with no referrer is redirected. A GET without pageIndex only registers
 * a client script. A GET with pageIndex fills the category dropdown and binds one page, taking the
 * filters from a comma-separated pageCondition value. Each paging control and the search button
 * reads the three filter controls, then calls getFooter to rebuild the page dropdown and link
 * states and GetProduct to bind the repeater. The cnt field carries the nesting depth while
 * categories are loaded recursively.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Collections.Generic;
using System.Text;
using DALTELIX.PageClass;

public class Admin_alvedor_Product_StockReportForm : StockReportFormPublic
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected HiddenField HiddenField1;
    protected DropDownList DropDownList1;
    protected TextBox Number;
    protected TextBox ProName;
    protected Button Button1;
    protected Repeater Repeater1;
    protected Label lblp;
    protected Label lblpc;
    protected LinkButton hlfir;
    protected LinkButton hlp;
    protected LinkButton hln;
    protected LinkButton hlla;
    protected DropDownList ddlp;
    protected HtmlForm form1;
    /// <summary>
    /// Current depth inside the GetAllSelectItem recursion; it sets how many dashes prefix each
    /// category name and is put back after each level, so it is 0 again once the top call ends.
    /// </summary>
    private int cnt = 0;
    /// <summary>
    /// Hides the base members with typed shortcuts to the profile and application of the current
    /// HttpContext.
    /// </summary>
    protected new global::System.Web.Profile.DefaultProfile Profile { get { return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile)); } }
    protected new global::System.Web.HttpApplication ApplicationInstance { get { return this.Context.ApplicationInstance; } }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A page opened with no referrer is sent back to the admin default page instead of
            // being rendered.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            else
            {
                if (Request["pageIndex"] == null)
                {
                    // The message from GetAdminMessage is passed to reSizeThisDiv only while
                    // hidOtherContrl is empty; this branch then returns without filling the
                    // category list or the repeater.
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("商品分析统计") : "") + "','StockReportForm');</script>");
                    hidOtherContrl.Value = "p";
                    return;
                }
                else
                {
                    // Convert.ToInt32 throws on a non-numeric pageIndex and returns 0 when the
                    // value is null.
                    int Pageval = Convert.ToInt32(Request["pageIndex"]);
                    GetProClass(0, 0);
                    if (Request["pageCondition"] != null && Request["pageCondition"] != "")
                    {
                        string pageConStr = Server.UrlDecode(Request["pageCondition"].ToString()).ToString();
                        // Expects exactly "classid,number,name", e.g. "5,A01,Tea" gives class 5,
                        // number A01, name Tea; fewer than three parts throws on the index, and a
                        // comma inside a name shifts the fields.
                        string[] pageConditionArr = pageConStr.Split(',');
                        getFooter(Pageval, pageConditionArr[0], pageConditionArr[1], pageConditionArr[2]);                       
                        GetProduct(Pageval, pageConditionArr[0], pageConditionArr[1], pageConditionArr[2]);
                        // The values are restored into the controls after binding; SelectedValue
                        // must match an item already added by GetProClass and getFooter, or the
                        // setter throws.
                        DropDownList1.SelectedValue = pageConditionArr[0];
                        Number.Text = pageConditionArr[1];
                        ProName.Text = pageConditionArr[2];
                        ddlp.SelectedValue = Pageval.ToString();
                    }
                    else
                    {
                        // "0" is the value of the placeholder item that GetProClass inserts, so no
                        // category is chosen.
                        GetProduct(Pageval, "0", "", "");
                        getFooter(Pageval, "0", "", "");
                    }
                }
            }
        }
    }

    /// <summary>
    /// 根据类ID和商品ID确定当前的分类
    /// </summary>
    /// <param name="id">商品ID</param>
    /// <param name="CurID">默认为零 根据分类ID确定当前分类</param>
    protected void GetProClass(int id, int CurID)
    {
        //初始化下拉列表
        DropDownList1.Items.Insert(0, new ListItem("-- 请选择分类 --", "0"));
        //根据ID查询商品信息
        SSF_Product mProduct = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(id);
        //声明要绑定到下拉列表的分类名称
        SSF_ProClass CurrentProClass = new SSF_ProClass();
        //判断是否找到了商品
        if (mProduct != null)
        {
            CurrentProClass = SSF_ProClassManager.GetSSF_ProClassById(mProduct.ClassId);
        }
        //获取商品分类列表
        List<SSF_ProClass> mProClassList = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
        //传入两个参数将值绑定到DropDownList
        this.GetAllSelectItem(CurrentProClass, mProClassList);
    }
    /// <summary>
    ///绑定商品分类
    /// </summary>
    /// <param name="CurrentProClass">当前的分类</param>
    /// <param name="ProClassList">商品分类列表</param>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        // Depth-first walk: each class is added, then its children (rows whose Begl equals its Id)
        // are loaded and added beneath it, one query per class. Top-level class A shows as "A",
        // its child B as "—B", and B's child as "——C". The walk stops at a level that returns an
        // empty list.
        int val = cnt;
        cnt++;
        foreach (SSF_ProClass model in ProClassList)
        {
            StringBuilder strb = new StringBuilder();
            for (int i = 0; i < val; i++)
            {
                strb.Append("—");
            }
            ListItem item = new ListItem();
            item.Text = strb.ToString() + model.ClassName;
            item.Value = model.Id.ToString();
            if (CurrentProClass.Id == model.Id)
            {
                item.Selected = true;
            }
            DropDownList1.Items.Add(item);
            List<SSF_ProClass> list = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + model.Id);
            this.GetAllSelectItem(CurrentProClass, list);
        }
        cnt = val;
    }

    /// <summary>
    /// 按条件绑定列表
    /// </summary>
    protected void GetProduct(int page, string classid, string num, string proname)
    {
        // The arguments here must match those passed to getFooter, so the page count agrees with
        // the rows that are bound.
        Repeater1.DataSource = DALTELIX.BLL.SSF_ProductManager.GetSearchSSF_ProductsList(page, classid, num, proname, "");
        Repeater1.DataBind();
    }

    /// <summary>
    /// 处理页码
    /// </summary>
    /// <param name="page">当前页</param>
    /// <param name="classid">分类ID</param>
    /// <param name="num">商品编号</param>
    /// <param name="proname">商品名称</param>
    public void getFooter(int page, string classid, string num, string proname)
    {
        int PageCount = DALTELIX.BLL.SSF_ProductManager.GetSearchSSF_ProductsListPageCount(classid, num, proname, "");
        // With no matches there is still one page, so the dropdown always has an item and
        // Items[Count - 1] below is valid.
        if (PageCount == 0)
        {
            PageCount = 1;
        }
        lblpc.Text = PageCount.ToString();
        ddlp.Items.Clear();
        for (int i = 0; i < PageCount; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        // Clamps the selection to the last page, e.g. page 7 with 5 pages selects "5".
        ddlp.SelectedValue = page > Convert.ToInt32(ddlp.Items[ddlp.Items.Count - 1].Value) ? ddlp.Items[ddlp.Items.Count - 1].Value : page.ToString();
        // lblp holds the current page across postbacks; the paging handlers read it back.
        lblp.Text = ddlp.SelectedValue;
        //最后一页
        if (PageCount == page)
        {
            hln.Enabled = false;
            hlla.Enabled = false;
        }
        else
        {
            hln.Enabled = true;
            hlla.Enabled = true;
        }
        //首页
        if (page == 1)
        {
            hlfir.Enabled = false;
            hlp.Enabled = false;
        }
        else
        {
            hlfir.Enabled = true;
            hlp.Enabled = true;
        }
    }

    protected void hlfir_Click(object sender, EventArgs e)
    {
        // Does nothing when already on page 1.
        if (!lblp.Text.Equals("1"))
        {
            //分类ID
            string classid = DropDownList1.SelectedValue.ToString();
            //商品编号
            string num = Number.Text.Trim();
            //商品名称
            string proname = ProName.Text.Trim();
            getFooter(1, classid, num, proname);
            GetProduct(1, classid, num, proname);
        }
    }

    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999 so the test fails; otherwise it passes only while the
        // selected page is below the item count, i.e. not on the last page.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            //分类ID
            string classid = DropDownList1.SelectedValue.ToString();
            //商品编号
            string num = Number.Text.Trim();
            //商品名称
            string proname = ProName.Text.Trim();
            // The item count equals the page count that getFooter last built, so this is the last
            // page.
            getFooter(ddlp.Items.Count, classid, num, proname);
            GetProduct(ddlp.Items.Count, classid, num, proname);
        }
    }

    protected void hlp_Click(object sender, EventArgs e)
    {
        // Does nothing on page 1.
        if (!lblp.Text.Equals("1"))
        {
            //分类ID
            string classid = DropDownList1.SelectedValue.ToString();
            //商品编号
            string num = Number.Text.Trim();
            //商品名称
            string proname = ProName.Text.Trim();
            getFooter(Convert.ToInt32(lblp.Text) - 1, classid, num, proname);
            GetProduct(Convert.ToInt32(lblp.Text), classid, num, proname);
        }
    }

    protected void hln_Click(object sender, EventArgs e)
    {
        // Same last-page test as hlla_Click.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            string classid = DropDownList1.SelectedValue.ToString();
            //商品编号
            string num = Number.Text.Trim();
            //商品名称
            string proname = ProName.Text.Trim();
            getFooter(Convert.ToInt32(lblp.Text) + 1, classid, num, proname);
            GetProduct(Convert.ToInt32(lblp.Text), classid, num, proname);
        }
    }

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // getFooter sets lblp from the dropdown again, so this assignment is overwritten.
        lblp.Text = ddlp.SelectedValue;
        //分类ID
        string classid = DropDownList1.SelectedValue.ToString();
        //商品编号
        string num = Number.Text.Trim();
        //商品名称
        string proname = ProName.Text.Trim();
        getFooter(Convert.ToInt32(ddlp.SelectedValue), classid, num, proname);
        GetProduct(Convert.ToInt32(ddlp.SelectedValue), classid, num, proname);
    }

    /// <summary>
    /// 计算商品总库存
    /// </summary>
    public long ProductStock()
    {
        // Returns the total from the stock report manager; the page's filters are not passed.
        return DALTELIX.BLL.ReportFormsBLL.StockReportFormManager.GetProductStocks();
    }

    protected void btnReport_Click(object sender, EventArgs e)
    {
        //分类ID
        string classid = DropDownList1.SelectedValue.ToString();
        //商品编号
        string num = Number.Text.Trim();
        //商品名称
        string proname = ProName.Text.Trim();
        string PageStr="";
        // Stores "pageIndex," followed by the three filters, e.g. class 5, number "A01", name
        // "Tea" gives "pageIndex,5,A01,Tea".
        PageStr = "pageIndex," + classid + "," + num + "," + proname;
        HidPSPC.Value = PageStr;                
        // A new search always starts again from page 1.
        getFooter(1, classid, num, proname);
        GetProduct(1, classid, num, proname);
    }


    public int Getpage(int xl)
    {
        if (Request.QueryString["bt"] != null)
        {
            Request.QueryString["bt"].ToString();
        }
        if (Request.QueryString["et"] != null)
        {
            Request.QueryString["et"].ToString();
        }
        if (Request.QueryString["page"] != null)
        {
            // Adds the page query value times 30 to xl, e.g. page=2 and xl=3 return 63; without a
            // page value xl is returned unchanged, and a non-numeric value throws.
            return Convert.ToInt32(Request.QueryString["page"]) * 30 + xl;
        }
        else
            return xl;
    }
}
