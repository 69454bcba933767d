/*
 * Shows a form for adding a source message record with a shop, contact and address, and saves it
 * when the image button is clicked. On first load the page fills the province list and puts a "0"
 * placeholder into the province, city and area lists. On click it builds an SSF_SourceMessage from
 * the inputs, saves it, and writes an outcome string to hfMessage.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.Profile;
using DALTELIX.BLL;
using DALTELIX.Models;
public partial class Admin_alvedor_Order_SourceMessageSetAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Requests with no referrer are sent away before anything is bound.
            if (Request.UrlReferrer == null) { Response.Redirect("../default.aspx"); }
            BindDrop();

        }
    }

    #region 绑定省市区县
    /// <summary>
    /// 绑定省市区县
    /// </summary>
    protected void BindDrop()
    {
        Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
        Province.DataTextField = "name";
        Province.DataValueField = "code";
        Province.DataBind();
        // The placeholder is inserted after DataBind, so it sits at index 0, above the bound
        // provinces.
        Province.Items.Insert(0, "请选择....");
        Province.Items[0].Value = "0";//表示未选择
        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";//表示未选择
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";//表示未选择
    }
    #endregion

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        SSF_SourceMessage Mess = new SSF_SourceMessage();
        Mess.ShopName = txtShopName.Text;
        Mess.PerName = txtSName.Text;
        // Convert.ToInt64 throws on empty or non-numeric text, and nothing here catches it.
        Mess.Mobile = Convert.ToInt64(txtMo.Text);
        Mess.Code = Convert.ToInt64(txtCodeNum.Text);
        // City and Area come from the posted form values, not the controls' selections; for
        // example "11", "1101", "110101" and "X" join into "11:1101:110101:X".
        Mess.Address = Province.SelectedValue + ":" + Context.Request["City"] + ":" + Context.Request["Area"] + ":" + txtAddress.Text;

        Mess.Phone = TextBox4.Text;
        Mess.ReMouver = txtCO.Text;
        SSF_SourceMessage addmess = SSF_SourceMessageManager.AddSSF_SourceMessage(Mess);
        // A save counts as successful only when a record comes back with a non-zero Id.
        if (addmess != null && addmess.Id != 0)
        {
            hfMessage.Value = "images/success.gif,SourceMessageSet.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
