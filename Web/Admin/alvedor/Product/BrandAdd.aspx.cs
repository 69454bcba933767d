/*
 * Handles a back-office form that adds one brand record. On the first request, it sends visitors
 * who arrive without a referring page back to the admin default page, and it pre-fills the sort
 * order from the brand manager's maximum. When the add button is clicked, it copies the form
 * fields into a new brand model, saves it, and reports the outcome through a hidden field.
 */
using System;
using System.Web.UI;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Product_BrandAdd : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.TextBox txtTitle;
    protected System.Web.UI.WebControls.TextBox OrderId;
    protected System.Web.UI.WebControls.HiddenField hidBGPic;
    protected System.Web.UI.WebControls.TextBox OutLink;
    protected System.Web.UI.WebControls.DropDownList DropDownList1;
    protected System.Web.UI.WebControls.ObjectDataSource area;
    protected System.Web.UI.WebControls.ImageButton imgAdd;
    protected System.Web.UI.WebControls.HiddenField hfMessage;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!IsPostBack)
        {
            //权限检查
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }

            //默认排序
            OrderId.Text = DALTELIX.BLL.SSF_BrandManager.GetMaxOrderId().ToString();
        }
    }

    /// <summary>
    /// 添加品牌信息
    /// </summary>
    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        SSF_Brand model = new SSF_Brand();
        model.BrandName = txtTitle.Text.Trim();
        // Convert.ToInt32 throws FormatException if the order box is empty or not numeric.
        model.OrderId = Convert.ToInt32(OrderId.Text.Trim());
        model.Introduction = OutLink.Text.Trim();
        model.Logo = hidBGPic.Value;
        // Logo and FY_Big both take the same uploaded picture value.
        model.FY_Big = hidBGPic.Value;

        SSF_Brand objModel = DALTELIX.BLL.SSF_BrandManager.AddSSF_Brand(model);
        if (objModel != null)
        {
            // The value is "icon,target"; on failure the target after the comma is empty.
            hfMessage.Value = "images/success.gif,BrandList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    /// <summary>
    /// 检测信息是否加载完整，否则进行跳转
    /// </summary>
    public void CheckInit()
    {
        if (DALTELIX.BLL.SSF_ProKindManager.GetAllSSF_ProKinds().Count == 0)
        {
            // The injected script alerts and then navigates to ZLList.aspx when no product kinds
            // exist.
            Response.Write("<script language=javascript>alert('请添加品牌所属商品种类！');location='ZLList.aspx';</script>");
        }
    }
}
