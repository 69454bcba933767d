/*
 * Edits one product category chosen by the "id" query string. On first load it resets some session
 * and view state keys and fills the kind list. It then builds an indented parent list by walking
 * categories from the top level (Begl 0) down through their children. After that, GetProClassById
 * fills the form from the stored record, overriding the order number and selections set earlier.
 * The image button reloads the record, copies the form onto it, refuses the category as its own
 * parent, saves, renames the matching navigation bar entry and reports through hfMessage.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;

using DALTELIX.Models;
using DALTELIX.BLL;

public class Admin_alvedor_Product_ClassEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected DropDownList ddlClass;
    protected DropDownList DropDownList1;
    protected TextBox ClassName;
    protected HiddenField hfclassname;
    protected TextBox OrderId;
    protected TextBox Trait;
    protected TextBox Keyword;
    protected TextBox Description;
    protected ImageButton ImageButton1;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    /// <summary>
    /// Current nesting depth during GetAllSelectItem recursion; it sets how many dashes prefix an
    /// item's text and is restored as each level returns.
    /// </summary>
    int cnt = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Requests with no referrer, such as a typed address, are sent back to the admin start
        // page.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
        if (!IsPostBack)
        {
            ViewState["PriceBand"] = "";
            Session["OtherClass"] = null;
            Session["OtherClassList"] = null;
            Session["cons"] = null;
            Session["pc"] = null;
            if (Request.QueryString["id"] == null)
            {
                // With no id, the order number starts from the top-level maximum; with one, from
                // the maximum under that id. GetProClassById later replaces this with the record's
                // own order number.
                OrderId.Text = SSF_ProClassManager.GetMaxOrderId(0).ToString();
            }
            else
            {
                OrderId.Text = SSF_ProClassManager.GetMaxOrderId(Convert.ToInt32(Request.QueryString["id"])).ToString();
                ddlClass.SelectedValue = Request.QueryString["id"].ToString();
            }
            DropDownList1.DataSource = SSF_ProKindManager.GetAllSSF_ProKinds();
            DropDownList1.DataTextField = "KindName";
            DropDownList1.DataValueField = "Id";
            DropDownList1.DataBind();
            DropDownList1.Items.Insert(0, new ListItem("--请选择--", "0"));
            SSF_ConfigManager.GetSSF_ConfigById(1);//获取网站配置信息
            //绑定父类
            GetProClass(0,0);
            // Runs after the parent list is built, so the stored parent (Begl) can be selected
            // among its items and the form shows the saved values.
            GetProClassById();
        }
    }
    /// <summary>
    /// 根据商品对象　加载分类
    /// </summary>
    /// <param name="id"></param>
    /// <param name="CurID"></param>
    protected void GetProClass(int id,int CurID)
    {
        SSF_Product  Pr = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass Cl = new SSF_ProClass(); 
        if (Pr != null)
        {
             Cl = SSF_ProClassManager.GetSSF_ProClassById(Pr.ClassId);/*取商品所属分类作为当前分类*/ 
        }
        // Top-level categories are those with Begl 0; Begl holds the id of the parent category.
        List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0" );/*获取Begl为0的 父类分类 并返给 ProClassList集合*/
        if (ProClassList.Count > 0)
        {
            GetAllSelectItem(Cl, ProClassList);
        }
        else
        {
            // With no categories at all, the browser is told to alert and go to the add-category
            // page.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('请先添加商品所属分类！');location.href='ClassAdd.aspx?i=2';</script>", false);
        }
    }
    /// <summary>
    /// 获取所有下拉列表项目
    /// </summary>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        // Depth is saved before incrementing, so siblings share one depth and the counter returns
        // to the caller's level when this call ends. Example: a top-level item gets no dash, its
        // child "—" and a grandchild "——".
        int tmpCnt = cnt;
        cnt++;
        foreach (SSF_ProClass sc in ProClassList)
        {
            string name = "";
            for (int i = 0; i < tmpCnt; i++)
            {
                name += "—";
            }
            ListItem li = new ListItem();
            li.Text =  name + sc.ClassName;
            li.Value = sc.Id.ToString();
            if (CurrentProClass.Id == sc.Id)
            {
                li.Selected = true;
            }
            /*将分类名称和I传值给ddlClass*/
            ddlClass.Items.Add(li);
            // Each item queries its own children and recurses, so the list is depth-first with
            // each child right under its parent; recursion stops when a query returns no rows.
            List<SSF_ProClass> ProClassList2 = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + sc.Id);/*把父类ID的值 传值给 ProClassList2*/
            GetAllSelectItem(CurrentProClass, ProClassList2);/*用于子类获得分类*/
           
        }
        cnt = tmpCnt;
    }

    /// <summary>
    /// 显示类别信息及商品信息修改前的信息
    /// </summary>
    protected void GetProClassById()
    {
        int ProClassId = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_ProClass ProClass = SSF_ProClassManager.GetSSF_ProClassById(ProClassId);

        // Selects this category's parent in ddlClass, so the tree list must already be built.
        ddlClass.SelectedValue = ProClass.Begl.ToString();
        ClassName.Text = ProClass.ClassName;
        OrderId.Text = ProClass.OrderId.ToString();
        Keyword.Text = ProClass.Keyword;
        Description.Text = ProClass.Description;
        Trait.Text = ProClass.Trait;
        DropDownList1.DataSource = SSF_ProKindManager.GetAllSSF_ProKinds();
        DropDownList1.DataTextField = "KindName";
        DropDownList1.DataValueField = "Id";
        DropDownList1.DataBind();
        // Selection is set before the placeholder is inserted at index 0; the flag stays on the
        // chosen item, so the placeholder does not take the selection.
        DropDownList1.SelectedValue = ProClass.KindId.ToString();
        DropDownList1.Items.Insert(0, new ListItem("--请选择--", "0"));
    }

    #region 修改商城类别信息
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        int ProClassId = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_ProClass ProClass = SSF_ProClassManager.GetSSF_ProClassById(ProClassId);
        ProClass.ClassName = ClassName.Text.Trim();
        // A non-numeric order number makes Convert.ToInt32 throw here.
        ProClass.OrderId = Convert.ToInt32(OrderId.Text);
        ProClass.Keyword = Keyword.Text.Trim();
        ProClass.Description = Description.Text.Trim();
        ProClass.Trait = Trait.Text.Trim();
        // Choosing the placeholder stores kind id 0.
        if (DropDownList1.SelectedIndex >= 0)
        {
            ProClass.KindId = Int32.Parse(DropDownList1.SelectedValue);
        }
        // A parent equal to the edited id means the category was picked as its own parent, and the
        // save is skipped.
        ProClass.Begl = Convert.ToInt32(ddlClass.SelectedValue);
        /*当当前分类id等于选中的分类id则提醒父级分类选择错误*/
        if (ProClass.Begl == ProClassId)
        {
            Response.Write("<script>alert('所属父级分类选择错误!');location='javascript:history. go(-1)';</script>");
        }
        else
        {
            if (SSF_ProClassManager.ModifySSF_ProClass(ProClass) > 0)
            {
                //修改导航菜单名称
                updatenb(ProClass.ClassName);

                // hfMessage carries an image path and a follow-up page separated by a comma; on
                // failure the page part is empty.
                hfMessage.Value = "images/success.gif,ClassList.aspx";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
    }

    protected void updatenb(string classname)
    {

        // Renames only when a previous name is held and differs from the new one; the navigation
        // entry is looked up by that previous name.
        if (hfclassname.Value != "" && classname != hfclassname.Value)
        {
            SSF_NavigateBar classmodel = SSF_NavigateBarManager.GetSSF_NavigateBarByName(hfclassname.Value);//查导航菜单
            classmodel.NavigateName = classname;
            SSF_NavigateBarManager.ModifySSF_NavigateBar(classmodel);//修改菜单名称
        }
    }
    #endregion
}
