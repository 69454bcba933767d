/*
 * Edits an existing timed-purchase promotion record on an admin page. On first load it turns away
 * requests with no referrer, fills a category dropdown as an indented tree and a product dropdown
 * with every product, then copies the record named by the Id query value into the form. Choosing a
 * category rebinds the product list to that category's products. The update button reloads the
 * record, copies every form field onto it, stamps AddDate with the current time, saves it and puts
 * the outcome into the hfMessage hidden field.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.BLL;

public partial class Admin_alvedor_Promotion_CXDateEdit : System.Web.UI.Page
{
    /// <summary>
    /// Nesting depth during the recursive category walk; GetAllSelectItem raises it on entry and
    /// restores it on exit, so it is back to zero after each full walk.
    /// </summary>
    int cnt;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Visits with no referring page go back to the admin default page, and return skips
            // the rest of the load.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            // Both dropdowns must be filled before GetMessage, because it sets their SelectedValue
            // from the record.
            GetProClass(0, 0);
            GetAllPro();
            GetMessage();
        }
    }
    protected void GetProClass(int id, int CurID)
    {
        // If no product matches id, CurrentProClass stays a new empty object, and only a class
        // whose Id equals its default Id would be preselected.
        DALTELIX.Models.SSF_Product product = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass CurrentProClass = new SSF_ProClass();
        if (product != null)
        {
            CurrentProClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(product.ClassId);
        }
        //取得第一项一重分类的ID为0
        List<DALTELIX.Models.SSF_ProClass> ProClassList = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
        GetAllSelectItem(CurrentProClass, ProClassList);
        // The prompt is inserted after the tree is built, at index 0, so it sits above every
        // class.
        ddlProClass.Items.Insert(0, new ListItem("--请选择商品分类--", "0"));
    }
    public void GetAllSelectItem(DALTELIX.Models.SSF_ProClass CurrentProClass, List<DALTELIX.Models.SSF_ProClass> ProClassList)
    {
        // curCnt holds this level's depth for the dash prefix while cnt is raised for the
        // children; restoring it at the end lets each sibling subtree start at the same depth.
        // Example: a root class gets no dash, its child "—", a grandchild "——".
        int curCnt = cnt; cnt++;
        foreach (DALTELIX.Models.SSF_ProClass proclass in ProClassList)
        {
            string s = "";
            //根据分类结构，追加“--”连接符
            for (int i = 0; i < curCnt; i++)
            {
                s += "—";
            }
            ListItem it = new ListItem(); it.Text = s + proclass.ClassName; it.Value = proclass.Id.ToString();
            //绑定之前已经选中的ProClassID
            if (CurrentProClass.Id == proclass.Id) { it.Selected = true; }
            ddlProClass.Items.Add(it);
            //获取当前分类下的子分类，递归调用方法
            List<DALTELIX.Models.SSF_ProClass> list = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + proclass.Id);
            GetAllSelectItem(CurrentProClass, list);
        }
        cnt = curCnt;
    }
    protected void GetAllPro()
    {
        ddlProList.DataSource = DALTELIX.BLL.SSF_ProductManager.GetAllSSF_Products();
        ddlProList.DataTextField = "ProName";
        ddlProList.DataValueField = "Id";
        ddlProList.DataBind();
        ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
    }
    //根据Id读取数据
    protected void GetMessage()
    {
        // Convert.ToInt32 throws FormatException if Id is not numeric text.
        if (Request.QueryString["Id"] != null && Request.QueryString["Id"].ToString() != "")
        {
            int Id = Convert.ToInt32(Request.QueryString["Id"].ToString());
            DALTELIX.Models.SSF_TimeToBuy _SSF_TimeToBuy = DALTELIX.BLL.SSF_TimeToBuyManager.GetSSF_TimeToBuyById(Id);
            // The category comes from the product's ClassId, not from the promotion record, and it
            // must be among the items bound earlier.
            ddlProClass.SelectedValue = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(_SSF_TimeToBuy.ProId).ClassId.ToString();
            ddlProList.SelectedValue = _SSF_TimeToBuy.ProId.ToString();
            BuyTitle.Text = _SSF_TimeToBuy.BuyTitle;
            SearchTimeP.Text = _SSF_TimeToBuy.BegDate.ToString();
            Cycle.Text = _SSF_TimeToBuy.Cycle.ToString();
            // CycleType codes are 1 day, 2 hour and 3 month; any other value leaves all three
            // buttons unchecked.
            if (_SSF_TimeToBuy.CycleType == 1)
            {
                rbDay.Checked = true;
            }
            if (_SSF_TimeToBuy.CycleType == 2)
            {
                rbHour.Checked = true;
            }
            if (_SSF_TimeToBuy.CycleType == 3)
            {
                rbMonth.Checked = true;
            }
            // IsRepeat 1 checks Yes; any other value checks No.
            if (_SSF_TimeToBuy.IsRepeat == 1)
            {
                rbYes.Checked = true;
            }
            else
            {
                rbNo.Checked = true;
            }
            CxPrice.Text = _SSF_TimeToBuy.Price.ToString();
            NoMState.Checked = _SSF_TimeToBuy.Target == "1" ? true : false;
            BuyCount.Text = _SSF_TimeToBuy.BuyCount.ToString();
            MaxCount.Text = _SSF_TimeToBuy.MaxCount.ToString();
            State.Checked = _SSF_TimeToBuy.State == 1 ? true : false;
            tbxDescribe.Value = _SSF_TimeToBuy.Describe;
        }
    }
    protected void ddlProClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The prompt item (value 0) leaves the product list unchanged.
        if (ddlProClass.SelectedValue != "0")
        {
            IList<DALTELIX.Models.SSF_Product> list = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductsByYiDongClassId(Convert.ToInt32(ddlProClass.SelectedValue)) as List<DALTELIX.Models.SSF_Product>;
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
                // Clear is needed here because no DataBind replaces the old items.
                ddlProList.Items.Clear();
                ddlProList.Items.Insert(0, new ListItem("--此分类下无商品--", "0"));
            }
        }
    }
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request.QueryString["Id"].ToString());
        // The record is reloaded from the store, so fields the form does not show keep their
        // stored values.
        DALTELIX.Models.SSF_TimeToBuy _SSF_TimeToBuy = DALTELIX.BLL.SSF_TimeToBuyManager.GetSSF_TimeToBuyById(Id);
        _SSF_TimeToBuy.ProId = Convert.ToInt32(ddlProList.SelectedValue);
        _SSF_TimeToBuy.BuyTitle = BuyTitle.Text.Trim();
        _SSF_TimeToBuy.BegDate = Convert.ToDateTime(SearchTimeP.Text.Trim());
        _SSF_TimeToBuy.Cycle= Convert.ToInt32(Cycle.Text.Trim());
        // If none of these buttons is checked, CycleType keeps its stored value; the same holds
        // for IsRepeat below.
        if (rbDay.Checked)
        {
            _SSF_TimeToBuy.CycleType = 1;
        }
        if (rbHour.Checked)
        {
            _SSF_TimeToBuy.CycleType = 2;
        }
        if (rbMonth.Checked)
        {
            _SSF_TimeToBuy.CycleType = 3;
        }

        if (rbYes.Checked)
        {
            _SSF_TimeToBuy.IsRepeat = 1;
        }
        if (rbNo.Checked)
        {
            _SSF_TimeToBuy.IsRepeat = 0;
        }
        _SSF_TimeToBuy.Price = Convert.ToDecimal(CxPrice.Text.Trim());
        if (NoMState.Checked)
        {
            _SSF_TimeToBuy.Target = "1";
        }
        else
        {
            _SSF_TimeToBuy.Target = "0";
        }
        _SSF_TimeToBuy.BuyCount = Convert.ToInt32(BuyCount.Text.Trim());
        _SSF_TimeToBuy.MaxCount = Convert.ToInt32(MaxCount.Text.Trim());
        _SSF_TimeToBuy.State = State.Checked ? 1 : 0;
        _SSF_TimeToBuy.Describe = tbxDescribe.Value;
        // AddDate is overwritten with the current time on every save.
        _SSF_TimeToBuy.AddDate = DateTime.Now;
        
        int num = DALTELIX.BLL.SSF_TimeToBuyManager.ModifySSF_TimeToBuy(_SSF_TimeToBuy);
        // hfMessage holds an image path and a page name separated by a comma; on failure the page
        // part is empty.
        if (num > 0)
        {
            hfMessage.Value = "images/success.gif,CxDate.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
