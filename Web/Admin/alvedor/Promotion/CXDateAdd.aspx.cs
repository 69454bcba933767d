/*
 * An admin page that creates a timed-purchase promotion for a product from form inputs and saves
 * it. On first load it sends visitors without a referrer back to the admin home, fills the
 * category list as an indented tree and fills the product list with every product. Choosing a
 * category rebinds the product list to that category's products. The add button copies the form
 * into an SSF_TimeToBuy record, saves it, and writes the outcome to a hidden field.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_Promotion_CXDateAdd : System.Web.UI.Page
{
    /// <summary>
    /// 用于标识递归的
    /// </summary>
    private int cnt = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Requests with no referring page are redirected, so the dropdowns are only filled for
            // navigation from another page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            GetProClass(0, 0);
            GetAllPro();
        }
    }

    protected void GetProClass(int id, int CurID)
    {
        SSF_Product product = SSF_ProductManager.GetSSF_ProductById(id);
        // If no product with this id exists, CurProClass stays a freshly constructed object, and
        // any preselection depends on the Id it carries by default.
        SSF_ProClass CurProClass = new SSF_ProClass();
        if (product != null)
        {
            CurProClass = SSF_ProClassManager.GetSSF_ProClassById(product.ClassId);
        }
        // Top-level categories have Begl 0. Each child's Begl holds its parent's Id.
        List<SSF_ProClass> ppc = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");

        GetAllSelectItem(CurProClass, ppc);

        // The placeholder is inserted at index 0 after the tree is built, so it is listed first.
        this.ddlProClass.Items.Insert(0, new ListItem("--请选择商品分类--", "0"));

    }

    /// <summary>
    /// 递归绑定子栏目到DropDownList地方
    /// </summary>
    /// <param name="ProClassList"></param>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        // cnt holds the current depth: temp keeps this level's depth, and the increment gives
        // nested calls depth plus one. For example, a root is shown as "Name", its child as
        // "—Name" and a grandchild as "——Name".
        int temp = cnt++;
        foreach (SSF_ProClass entity in ProClassList)
        {
            string sttr = "";
            for (int i = 0; i < temp; i++)
            {
                sttr += "—";
            }
            ListItem aa = new ListItem();
            aa.Text = sttr + entity.ClassName;
            aa.Value = entity.Id.ToString();
            if (CurrentProClass.Id == entity.Id)
            {
                aa.Selected = true;//被选择
            }
            this.ddlProClass.Items.Add(aa);
            // Children are queried for each entry, and recursion stops when a category has no
            // children.
            List<SSF_ProClass> subppc = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + entity.Id);
            GetAllSelectItem(CurrentProClass, subppc);
        }
        // Restoring cnt after the loop gives sibling branches the same indentation.
        cnt = temp;
    }

    protected void GetAllPro()
    {
        this.ddlProList.DataSource = SSF_ProductManager.GetAllSSF_Products();
        this.ddlProList.DataTextField = "ProName";
        this.ddlProList.DataValueField = "Id";
        this.ddlProList.DataBind();
        this.ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
    }

    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        SSF_TimeToBuy entity = new SSF_TimeToBuy();
        entity.ProId = Convert.ToInt32(this.ddlProList.SelectedValue);
        entity.BuyTitle = this.BuyTitle.Text.Trim();
        // Convert throws FormatException when a text box holds text it cannot parse, so this and
        // the numeric fields below must be valid.
        entity.BegDate = Convert.ToDateTime(this.SearchTimeP.Text.Trim());
        entity.Cycle = Convert.ToInt32(this.Cycle.Text.Trim());
        // Cycle unit codes are 1 for day, 2 for hour and 3 for month. If no button is checked,
        // CycleType keeps its default.
        if (this.rbDay.Checked)
        {
            entity.CycleType = 1;
        }
        if (this.rbHour.Checked)
        {
            entity.CycleType = 2;
        }
        if (this.rbMonth.Checked)
        {
            entity.CycleType = 3;
        }
        if (this.rbYes.Checked)
        {
            entity.IsRepeat = 1;
        }
        if (this.rbNo.Checked)
        {
            entity.IsRepeat = 0;
        }
        entity.Price = Convert.ToDecimal(this.CxPrice.Text.Trim());
        // 区域及人群
        if (this.NoMState.Checked)
        {
            // Target is stored as the string "1" when NoMState is checked, and "0" otherwise.
            entity.Target = "1";
        }
        else
        {
            entity.Target = "0";
        }
        entity.BuyCount = Convert.ToInt32(this.BuyCount.Text.Trim());
        entity.MaxCount = Convert.ToInt32(this.MaxCount.Text.Trim());
        entity.State = this.State.Checked ? 1 : 0;
        entity.Describe = this.tbxDescribe.Value;
        entity.AddDate = DateTime.Now;
        SSF_TimeToBuy retEntity = SSF_TimeToBuyManager.AddSSF_TimeToBuy(entity);
        // The save counts as successful only when a record comes back with a nonzero Id. The
        // hidden field holds an image path and a follow-up page, separated by a comma. On failure
        // the page part is empty.
        if ((retEntity != null) && (retEntity.Id != 0))
        {
            this.hfMessage.Value = "images/success.gif,CxDate.aspx";
        }
        else
        {
            this.hfMessage.Value = "images/fail.gif,";
        }
    }
    protected void ddlProClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Selecting the placeholder leaves the product list as it is.
        if (this.ddlProClass.SelectedValue != "0")
        {
            List<SSF_Product> ppl = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(Convert.ToInt32(this.ddlProClass.SelectedValue)) as List<SSF_Product>;
            if (ppl.Count > 0)
            {

                this.ddlProList.DataSource = ppl;
                this.ddlProList.DataTextField = "ProName";
                this.ddlProList.DataValueField = "Id";
                this.ddlProList.DataBind();
                this.ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
            }
            else
            {
                // The list is replaced by a single item with value 0, so saving now would store
                // ProId 0.
                this.ddlProList.Items.Clear();
                this.ddlProList.Items.Insert(0, new ListItem("--此分类下无商品--", "0"));
            }
        }
    }
}
