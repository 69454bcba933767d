/*
 * Admin page that creates a group-buy promotion. On the first request it fills a category dropdown
 * as an indented tree and a product dropdown with every product. Choosing a category narrows the
 * product list to that category. Clicking add copies the form fields into an SSF_GroupBuy, derives
 * its end time, saves it, and writes the outcome into a hidden field for the page to read.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_Promotion_GroupBuyAdd : System.Web.UI.Page
{
    /// <summary>
    /// Current tree depth while GetAllSelectItem recurses; it is shared by every level of the
    /// recursion and reset as each level returns.
    /// </summary>
    private int cnt;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first request with no referring page is sent to ../default.aspx and no dropdowns
            // are filled.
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
        SSF_ProClass currentClass = new SSF_ProClass();
        if (product != null)
        {
            currentClass = SSF_ProClassManager.GetSSF_ProClassById(product.ClassId);
        }
        List<SSF_ProClass> topClasses = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
        GetAllSelectItem(currentClass, topClasses);
        // The placeholder is inserted after the tree is built so that it ends up first, with value
        // "0", which the change handler treats as no category.
        ddlProClass.Items.Insert(0, new ListItem("--请选择商品分类--", "0"));
    }

    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        // Depth decides the dash prefix: a top-level class gets none, its child one "—", a
        // grandchild two.
        int level = cnt;
        cnt++;
        foreach (SSF_ProClass proClass in ProClassList)
        {
            string prefix = "";
            for (int i = 0; i < level; i++)
            {
                prefix += "—";
            }
            ListItem item = new ListItem();
            item.Text = prefix + proClass.ClassName;
            item.Value = proClass.Id.ToString();
            if (CurrentProClass.Id == proClass.Id)
            {
                item.Selected = true;
            }
            ddlProClass.Items.Add(item);
            // One query per class fetches the classes whose Begl equals its Id; recursion stops at
            // a class with no children.
            List<SSF_ProClass> children = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + proClass.Id);
            GetAllSelectItem(CurrentProClass, children);
        }
        // Restoring the depth lets the next sibling start at the same indent as this one.
        cnt = level;
    }

    protected void GetAllPro()
    {
        ddlProList.DataSource = SSF_ProductManager.GetAllSSF_Products();
        ddlProList.DataTextField = "ProName";
        ddlProList.DataValueField = "Id";
        ddlProList.DataBind();
        ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
    }

    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        SSF_GroupBuy groupBuy = new SSF_GroupBuy();
        groupBuy.ProId = Convert.ToInt32(ddlProList.SelectedValue);
        if (SearchTimeP.Text.Trim() != "")
        {
            // When the start box is empty, BegDate keeps its default value.
            groupBuy.BegDate = Convert.ToDateTime(SearchTimeP.Text.Trim());
        }
        groupBuy.GBTitle = GBTitle.Text.Trim();
        // Convert.ToDecimal and Convert.ToInt32 throw on empty or non-numeric text.
        groupBuy.Discount = Convert.ToDecimal(Discount.Text.Trim());
        groupBuy.BuyCount = Convert.ToInt32(BuyCount.Text.Trim());
        if (State.Checked)
        {
            groupBuy.State = 1;
        }
        else
        {
            groupBuy.State = 0;
        }
        groupBuy.MaxCount = Convert.ToInt32(MaxCount.Text.Trim());
        groupBuy.Description = tbxDescription.Value;
        if (NoMState.Checked)
        {
            groupBuy.IsMemBuy = 1;
        }
        else
        {
            groupBuy.IsMemBuy = 0;
        }
        groupBuy.Cycle = Convert.ToInt32(Cycle.Text.Trim());
        // If no cycle radio is checked, CycleType stays unset and GetValueOrDefault passes 0
        // below; the same holds for IsRepeat.
        if (rbDay.Checked)
        {
            groupBuy.CycleType = 1;
        }
        if (rbHour.Checked)
        {
            groupBuy.CycleType = 2;
        }
        if (rbMonth.Checked)
        {
            groupBuy.CycleType = 3;
        }
        if (rbYes.Checked)
        {
            groupBuy.IsRepeat = 1;
        }
        if (rbNo.Checked)
        {
            groupBuy.IsRepeat = 0;
        }
        // The end time is derived from the start date plus Cycle units of the chosen type.
        groupBuy.EndDate = SSF_TimeToBuyManager.GetEndTime(groupBuy.BegDate, groupBuy.Cycle, groupBuy.CycleType.GetValueOrDefault());
        SSF_GroupBuy added = SSF_GroupBuyManager.AddSSF_GroupBuy(groupBuy);
        // Success means a saved record with a non-zero Id; the hidden value is "image,page to go
        // to", and the failure value leaves the page part empty.
        if (added != null && added.Id != 0)
        {
            hfMessage.Value = "images/success.gif,GroupBuy.aspx";
            return;
        }
        hfMessage.Value = "images/fail.gif,";
    }

    protected void ddlProClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Choosing the placeholder leaves the product list as it was.
        if (ddlProClass.SelectedValue != "0")
        {
            List<SSF_Product> products = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(Convert.ToInt32(ddlProClass.SelectedValue)) as List<SSF_Product>;
            if (products.Count > 0)
            {
                ddlProList.DataSource = products;
                ddlProList.DataTextField = "ProName";
                ddlProList.DataValueField = "Id";
                ddlProList.DataBind();
                ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
                return;
            }
            // The list is cleared so that only the "no products" notice remains.
            ddlProList.Items.Clear();
            ddlProList.Items.Insert(0, new ListItem("--此分类下无商品--", "0"));
        }
    }
}
