/*
 * Admin page for adding a product class. On first load it fills a parent-class dropdown with the
 * whole class tree, indenting each class by its depth. It also proposes the next order number,
 * lists the product kinds and shows the configured count from config record 1. Submitting builds a
 * class model from the form and saves it. The outcome goes into a hidden field as an image path
 * and a target page.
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

using DALTELIX.BLL;
using DALTELIX.Models;


public partial class Admin_alvedor_Product_ClassAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no referrer the browser is sent to the default page; Response.Redirect(string) ends
        // the response, so nothing below runs.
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
            

                // Must run before the query-string branch, because setting ddlClass.SelectedValue
                // needs the items already present or it throws.
                GetProClass(0, 0);

            if (Request.QueryString["id"] == null)
            {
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
            // The placeholder has index 0, so the submit handler leaves KindId unset when it is
            // still chosen.
            DropDownList1.Items.Insert(0, new ListItem("--请选择--", "0"));
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
            PCount.Text = config.PCount.ToString();
        }
    }

    protected void GetProClass(int id, int CurID)
    {
        SSF_Product pro = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass proclass = new SSF_ProClass();

        if (pro != null)
        {
            proclass = SSF_ProClassManager.GetSSF_ProClassById(pro.ClassId);
        }
        // Classes whose Begl is 0 form the top level of the tree.
        List<SSF_ProClass> list = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");

        GetAllSelectItem(proclass, list);
    }
    /// <summary>
    /// Current nesting depth, shared by every recursive call of GetAllSelectItem.
    /// </summary>
    int cnt = 0;
    /// <summary>
    /// Walks the tree depth-first and runs one query per item for its children, so each child is
    /// listed right under its parent. Depth sets the dashes: top level none, child "—", grandchild
    /// "——".
    /// </summary>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        int tmpCnt = cnt;
        cnt++;
        
        foreach (var item in ProClassList)
        {
            string kg = "";
            for (int i = 0; i < tmpCnt; i++)
            {
                kg = kg + "—";
            }


            ListItem selectItem = new ListItem();
            selectItem.Text = kg + item.ClassName;
            selectItem.Value = item.Id.ToString();
            if (CurrentProClass.Id == item.Id)
            {
                selectItem.Selected = true;
            }
            ddlClass.Items.Add(selectItem);

            List<SSF_ProClass> Children = SSF_ProClassManager.GetSSF_ProClassesListBySql(
                "select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + item.Id
                );
            GetAllSelectItem(CurrentProClass, Children);
        }

        // Restores the depth so the caller's remaining siblings keep their own indentation.
        cnt = tmpCnt;

    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        SSF_ProClass model = new SSF_ProClass();
        model.ClassName = ClassName.Text.Trim();
        model.OrderId = Convert.ToInt32(OrderId.Text);
        model.Trait = Trait.Text.Trim();
        model.Keyword = Keyword.Text.Trim();
        model.Description = Description.Text.Trim();

        model.Begl = Convert.ToInt32(ddlClass.SelectedValue);
        // PCount is read again from config record 1, not from the PCount text box.
        model.PCount = SSF_ConfigManager.GetSSF_ConfigById(1).PCount;
        if (DropDownList1.SelectedIndex > 0)
        {
            model.KindId =int.Parse (DropDownList1.SelectedValue);
        }
        SSF_ProClass model1 = SSF_ProClassManager.AddSSF_ProClass(model);
        if (model1 != null)
        {
            // Format is "image,next page"; on failure the page part is empty.
            hfMessage.Value = "images/success.gif,ClassList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
