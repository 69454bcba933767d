/*
 * Admin page for entering a product review on a member's behalf. On first load it fills a category
 * dropdown as an indented tree and a product dropdown with every product. Picking a category
 * narrows the products, picking a product lists the user ids from its buy records, and picking a
 * member shows that member's buy date. Submit builds the review from these choices and writes an
 * "image,target" pair into hfMessage.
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

public partial class Admin_alvedor_Promotion_PlAdd : System.Web.UI.Page
{
    /// <summary>
    /// Current nesting depth while GetAllSelectItem recurses; it sets how many dashes prefix each
    /// category name.
    /// </summary>
    private int cnt;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Dropdowns are filled only on the first request, so postbacks keep the items and
        // selections already shown.
        if (!Page.IsPostBack)
        {
            // A request with no referrer, such as a typed address, is sent back to default.aspx
            // before any lists are built.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                GetProClass(0, 0);
                GetAllPro();
            }
        }
    }
    /// <summary>
    /// Finds the class of the product with the given id, to mark it selected, then builds the tree
    /// from the root categories (Begl=0).
    /// </summary>
    protected void GetProClass(int id, int CurID)
    {
        SSF_Product product = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass CurrentClass = new SSF_ProClass();
        if (product != null)
        {
            CurrentClass = SSF_ProClassManager.GetSSF_ProClassById(product.ClassId);
        }
        List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
        GetAllSelectItem(CurrentClass, ProClassList);
        // Inserted after the tree is built so the placeholder sits at index 0, above every
        // category.
        ddlProClass.Items.Insert(0, new ListItem("--请选择商品分类--", "0"));
    }
    /// <summary>
    /// Depth-first walk: each category is added, then its children (rows whose Begl equals its Id),
    /// so children follow their parent. At depth 0 a name gets no dash, a child gets "—" and a
    /// grandchild "——".
    /// </summary>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        int tempCount = cnt;
        cnt++;
        foreach (SSF_ProClass Class in ProClassList)
        {
            string Option = "";

            for (int i = 0; i < tempCount; i++)
            {
                Option += "—";
            }

            ListItem li = new ListItem();
            li.Text = Option + Class.ClassName;
            li.Value = Class.Id.ToString();
            if (CurrentProClass.Id == Class.Id)
            {
                li.Selected = true;
            }
            ddlProClass.Items.Add(li);
            List<SSF_ProClass> ProClass = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + Class.Id);

            GetAllSelectItem(CurrentProClass, ProClass);

        }
        // Restores the depth on exit so later siblings get the same indentation as this level.
        cnt = tempCount;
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
    /// The placeholder value "0" is ignored, which leaves the product list as it was.
    /// </summary>
    protected void ddlProClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlProClass.SelectedValue != "0")
        {
            List<SSF_Product> proList = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(Convert.ToInt32(ddlProClass.SelectedValue)) as List<SSF_Product>;
            if (proList.Count > 0)
            {
                ddlProList.DataSource = proList;
                ddlProList.DataTextField = "ProName";
                ddlProList.DataValueField = "Id";
                ddlProList.DataBind();
                ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
            }
            else
            {
                // Cleared by hand because no data binding runs in this branch.
                ddlProList.Items.Clear();
                ddlProList.Items.Insert(0, new ListItem("--此分类下无商品--", "0"));
            }

        }
    }
    protected void ddlProList_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlProList.SelectedValue != "0")
        {
            List<SSF_BuyRecord> BuyRecordList = SSF_BuyRecordManager.GetAllSSF_BuyRecords(Convert.ToInt32(ddlProList.SelectedValue), "") as List<SSF_BuyRecord>;
            if (BuyRecordList.Count > 0)
            {
                ddlMemberList.DataSource = BuyRecordList;
                // Value and text are both UserId, so the member shown is the id that gets stored
                // on the review.
                ddlMemberList.DataValueField = "UserId";
                ddlMemberList.DataTextField = "UserId";
                ddlMemberList.DataBind();
                ddlMemberList.Items.Insert(0, new ListItem("--请选择会员--", "0"));
            }
            else
            {
                ddlMemberList.Items.Clear();
                ddlMemberList.Items.Insert(0, new ListItem("--此商品无会员购买--", "0"));
            }

        }
    }
    protected void imbSubmit_Click(object sender, ImageClickEventArgs e)
    {
        SSF_ProReview proReview = new SSF_ProReview();
        SSF_Product product = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(ddlProList.SelectedValue));
        if (product == null)
        {
            hfMessage.Value = "images/fail.gif,";
            return;
        }
        proReview.ProNumber = product.Number;
        proReview.UserId = ddlMemberList.SelectedValue;
        proReview.ReviewContent = ReviewContent.Text.Trim();
        // Checked in the order good, bad, middle: if several are checked the last match wins, and
        // if none is, Mark keeps its default.
        if (good.Checked)
        {
            proReview.Mark = 2;
        }
        if (bad.Checked)
        {
            proReview.Mark = 0;
        }
        if (middle.Checked)
        {
            proReview.Mark = 1;
        }
        proReview.Verify = 1;
        proReview.ReviewIp = MemberIp.Text.Trim();
        // Convert.ToDateTime throws if the text is not a date.
        proReview.ReviewDate = Convert.ToDateTime(ReviewDate.Text.Trim());
        SSF_ProReview proreview = SSF_ProReviewManager.AddSSF_ProReview(proReview);
        // Only a returned record with a nonzero Id counts as saved; success adds plList.aspx after
        // the comma, and failure leaves that part empty.
        if (proreview != null && proreview.Id != 0)
        {
            hfMessage.Value = "images/success.gif,plList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
    protected void ddlMemberList_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddlMemberList.SelectedValue != "0")
        {
            List<SSF_BuyRecord> buyrecord = SSF_BuyRecordManager.GetAllSSF_BuyRecords(Convert.ToInt32(ddlProList.SelectedValue), ddlMemberList.SelectedValue) as List<SSF_BuyRecord>;
            if (buyrecord.Count > 0)
            {
                // Shows the date of the first matching buy record only.
                BuyDate.Text = buyrecord[0].AddDate.ToString();
            }
        }
    }
}
