/*
 * Admin page for editing one group-buy record, chosen by the "id" query value. On the first
 * request it fills the class drop-down as an indented tree, binds every product, and then loads
 * the record, so the values it selects are already in both lists. Changing the class rebinds the
 * product list to that class. The update button reloads the record, copies the form back, derives
 * the end date, saves, and reports the outcome through hfMessage. The cnt field carries the tree
 * depth across the recursive calls that build the class list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Promotion_GroupBuyEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected DropDownList ddlProClass;
    protected DropDownList ddlProList;
    protected TextBox GBTitle;
    protected TextBox SearchTimeP;
    protected TextBox Cycle;
    protected RadioButton rbDay;
    protected RadioButton rbHour;
    protected RadioButton rbMonth;
    protected RadioButton rbYes;
    protected RadioButton rbNo;
    protected TextBox Discount;
    protected CheckBox State;
    protected CheckBox NoMState;
    protected TextBox BuyCount;
    protected TextBox MaxCount;
    protected HtmlTextArea tbxDescription;
    protected ImageButton imgUpdate;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first request with no referrer goes back to the admin default page, so the form is
            // only loaded when reached from another page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                // The current class is taken from product 0. If that lookup finds nothing, a newly
                // constructed class is used for matching, and GetGroupBuy sets the real selection
                // afterward.
                GetProClass(0, 0);
                GetAllPro();
                GetGroupBuy();
            }

        }
    }
    protected void GetGroupBuy()
    {
        if (Request.QueryString["id"] != null)
        {

            // Convert.ToInt32 throws on a non-numeric id, and a missing id skips loading entirely.
            int id = Convert.ToInt32(Request.QueryString["id"]);
            SSF_GroupBuy model = SSF_GroupBuyManager.GetSSF_GroupBuyById(id);
            if (model != null)
            {
                // The record stores only a product id, so the class is found through that
                // product's ClassId.
                ddlProClass.SelectedValue = SSF_ProductManager.GetSSF_ProductById(model.ProId).ClassId.ToString();
                ddlProList.SelectedValue = model.ProId.ToString();
                GBTitle.Text = model.GBTitle;
                Discount.Text = model.Discount.ToString();
                BuyCount.Text = model.BuyCount.ToString();
                SearchTimeP.Text = model.BegDate.ToString();
                // State and IsMemBuy are stored as 1/0 flags. Any value other than 1 leaves the
                // box unchecked.
                if (model.State == 1)
                {
                    State.Checked = true;
                }
                else
                {
                    State.Checked = false;
                }
                if (model.IsMemBuy == 1)
                {
                    NoMState.Checked = true;
                }
                else
                {
                    NoMState.Checked = false;
                }
                MaxCount.Text = model.MaxCount.ToString();
                tbxDescription.Value = model.Description;
                Cycle.Text = model.Cycle.ToString();
                // CycleType 1, 2 and 3 select day, hour and month. Any other value leaves the
                // three buttons as the markup set them.
                if (model.CycleType == 1)
                {
                    rbDay.Checked = true;
                }
                if (model.CycleType == 2)
                {
                    rbHour.Checked = true;
                }
                if (model.CycleType == 3)
                {
                    rbMonth.Checked = true;
                }
                if (model.IsRepeat == 1)
                {
                    rbYes.Checked = true;
                }
                else
                {
                    rbNo.Checked = true;
                }
            }
        }
    }

    /// <summary>
    /// Top-level classes are those whose Begl is 0. GetAllSelectItem then adds each one followed by
    /// its descendants.
    /// </summary>
    protected void GetProClass(int id, int CurID)
    {
        SSF_Product model = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass proclass = new SSF_ProClass();
        if (model != null)
        {
            proclass = SSF_ProClassManager.GetSSF_ProClassById(model.ClassId);
        }
        List<SSF_ProClass> proclasslist = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
        GetAllSelectItem(proclass, proclasslist);
        // The placeholder is inserted at index 0 after the tree is built, so it heads the list
        // with value "0".
        ddlProClass.Items.Insert(0, new ListItem("--请选择商品分类--", "0"));

    }
    /// <summary>
    /// Walks the tree depth-first with one query per class: it adds a class, then loads the classes
    /// whose Begl equals its Id and recurses into them. The depth is saved in y and raised for the
    /// children. For example, a top-level class has no prefix, its child gets "—" and a grandchild
    /// gets "——". The item whose Id matches CurrentProClass.Id is marked selected.
    /// </summary>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        int y = this.cnt;
        this.cnt += 1;
        System.Text.StringBuilder str;
        foreach (SSF_ProClass ProClass in ProClassList)
        {
            str = new System.Text.StringBuilder();
            for (int i = 0; i < y; i++)
            {
                str.Append("—");
            }
            ListItem li = new ListItem();
            li.Text =  str.ToString()+ ProClass.ClassName;
            li.Value = ProClass.Id.ToString();
            if (CurrentProClass.Id == ProClass.Id)
            {
                li.Selected = true;
            }
            ddlProClass.Items.Add(li);
            List<SSF_ProClass> ProClassList2 = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + ProClass.Id);
            this.GetAllSelectItem(CurrentProClass, ProClassList2);
        }
        // Restoring the depth keeps the next sibling at the same indentation as this one.
        this.cnt = y;
    }
    protected void GetAllPro()
    {
        ddlProList.DataSource = SSF_ProductManager.GetAllSSF_Products();
        ddlProList.DataTextField = "ProName";
        ddlProList.DataValueField = "Id";
        ddlProList.DataBind();
        ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
    }
    /// <summary>
    /// Choosing the "0" placeholder leaves the product list unchanged. A class with no products
    /// leaves a single placeholder item in the list.
    /// </summary>
    protected void ddlProClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlProClass.SelectedValue != "0")
        {
            List<SSF_Product> list = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(Convert.ToInt32(ddlProClass.SelectedValue)) as List<SSF_Product>;
            if (list.Count > 0)
            {
                ddlProList.DataSource = list;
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
    /// <summary>
    /// Edits are applied to a freshly loaded copy of the record, so fields not on the form keep
    /// their stored values. Numeric boxes throw on non-numeric text.
    /// </summary>
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["id"]);
        SSF_GroupBuy model = SSF_GroupBuyManager.GetSSF_GroupBuyById(id);
        model.ProId = Convert.ToInt32(ddlProList.SelectedValue);
        // A blank date keeps the stored BegDate.
        if (SearchTimeP.Text.Trim() != "")
        {
            model.BegDate = Convert.ToDateTime(SearchTimeP.Text.Trim());
        }
        model.GBTitle = GBTitle.Text.Trim();
        model.Discount = Convert.ToDecimal(Discount.Text.Trim());
        model.BuyCount = Convert.ToInt32(BuyCount.Text.Trim());
        if (State.Checked == true)
        {
            model.State = 1;
        }
        else
        {
            model.State = 0;
        }
        model.MaxCount = Convert.ToInt32(MaxCount.Text.Trim());
        model.Description = tbxDescription.Value;
        if (NoMState.Checked == true)
        {
            model.IsMemBuy = 1;
        }
        else
        {
            model.IsMemBuy = 0;
        }
        model.Cycle = Convert.ToInt32(Cycle.Text.Trim());
        // CycleType changes only when one of its buttons is checked; otherwise the loaded value
        // stays.
        if (rbDay.Checked)
        {
            model.CycleType = 1;
        }
        if (rbHour.Checked)
        {
            model.CycleType = 2;
        }
        if (rbMonth.Checked)
        {
            model.CycleType = 3;
        }
        if (rbYes.Checked)
        {
            model.IsRepeat = 1;
        }
        if (rbNo.Checked)
        {
            model.IsRepeat = 0;
        }
        // The end date is derived from the begin date, the cycle length and its unit. A null
        // CycleType is passed as 0.
        model.EndDate = SSF_TimeToBuyManager.GetEndTime(model.BegDate, model.Cycle, model.CycleType.GetValueOrDefault());
        int i = SSF_GroupBuyManager.ModifySSF_GroupBuy(model);
        // A positive row count counts as success. hfMessage holds "image,next page", and the next
        // page is empty on failure.
        if (i > 0)
        {
            hfMessage.Value = "images/success.gif,GroupBuy.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
    /// <summary>
    /// Current indentation depth for GetAllSelectItem. It starts at 0 and is restored after each
    /// level.
    /// </summary>
    int cnt;
}
