/*
 * Edits one currency-management record chosen by the "id" query value. On first load it sends
 * visitors with no referrer away, fills the currency dropdown, then copies the record's fields
 * into the form. The click handler reloads the same record, overwrites it with the trimmed form
 * values and saves it, reporting the outcome through a hidden field.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_System_CrrcyManageEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected DropDownList ddlCrrcy;
    protected TextBox CrrcyName;
    protected TextBox CrrcySign;
    protected TextBox txtHL;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Requests that arrive without a Referer header go back to the admin default page
            // before any data is loaded.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            //初始化货币
            GetCrrcyName();
            // Must run after GetCrrcyName, because setting SelectedValue needs the dropdown items
            // already bound.
            GetCrrcyById();
        }

    }

    //查询出货币信息
    protected void GetCrrcyById()
    {
        if (Request.QueryString["id"] != null)
        {
            int id = Convert.ToInt32(Request.QueryString["id"]);
            SSF_CrrcyManage crrcyModel = SSF_CrrcyManageManager.GetSSF_CrrcyManageById(id);

            //绑定信息
            CrrcyName.Text = crrcyModel.CrrcyName;
            CrrcySign.Text = crrcyModel.CrrcySign;
            txtHL.Text = crrcyModel.ExchangeRate.ToString();
            // The record's CrrcyId must be one of the bound Id values for the selection to apply.
            ddlCrrcy.SelectedValue = crrcyModel.CrrcyId.ToString();
        }
    }

    /// <summary>
    /// 修改币种信息
    /// </summary>
    protected void ibAdd_Click(object sender, ImageClickEventArgs e)
    {
        if (Request.QueryString["id"] != null)
        {
            int id = Convert.ToInt32(Request.QueryString["id"]);
            // The record is reloaded so that fields not on the form keep their stored values when
            // it is saved.
            SSF_CrrcyManage crrcyModel = SSF_CrrcyManageManager.GetSSF_CrrcyManageById(id);
            crrcyModel.CrrcyName = CrrcyName.Text.Trim();
            crrcyModel.CrrcySign = CrrcySign.Text.Trim();
            // The text is parsed using the current culture's number format.
            crrcyModel.ExchangeRate = Convert.ToDecimal(txtHL.Text.Trim());
            crrcyModel.CrrcyId = Convert.ToInt32(ddlCrrcy.SelectedValue);

            //修改数据
            try
            {
                SSF_CrrcyManageManager.ModifySSF_CrrcyManage(crrcyModel);
                // The value holds an image path and a page, separated by a comma; on failure the
                // page part is empty.
                hfMessage.Value = "images/success.gif,CrrcyManage.aspx";
            }
            catch
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
    }

    /// <summary>
    /// 获取币种名字
    /// </summary>
    protected void GetCrrcyName()
    {
        //获取币种名字
        var list = SSF_CrrcyManager.GetAllSSF_Crrcies();
        ddlCrrcy.DataSource = list;
        // Each item's value is a currency Id, which the click handler reads back as an int.
        ddlCrrcy.DataValueField = "Id";
        ddlCrrcy.DataTextField = "CrrcyName";
        ddlCrrcy.DataBind();

    }
}
