/*
 * Edits one record picked by the "id" request value: on first load it fills the province list and
 * placeholder city and area lists, then loads the record and cascades the three lists from its
 * colon-joined address. The image button click rebuilds the record from the form, saves it and
 * puts a result image and next page into a hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using DALTELIX.BLL;
public partial class Admin_alvedor_Order_SourceMessageSetEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Response.Redirect with only a URL ends the response, so a request with no referrer
            // never reaches the binding below.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            BindDrop();
            // A missing "id" converts to 0.
            getMessage(Convert.ToInt32(Request["id"]));
        }
    }
    /// <summary>
    /// 绑定下拉列表
    /// </summary>
    protected void BindDrop()
    {
        Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
        Province.DataTextField = "name";
        Province.DataValueField = "code";
        Province.DataBind();
        Province.Items.Insert(0,"请选择....");
        // The placeholder at index 0 carries value "0", the same value used for "nothing chosen"
        // in all three lists.
        Province.Items[0].Value = "0";
        //绑定城市下拉列表框
        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";
        //绑定区县下拉列表框
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }
    /// <summary>
    /// 得到进货通知信息
    /// </summary>
    private void getMessage(int id)
    {
        SSF_SourceMessage model = SSF_SourceMessageManager.GetSSF_SourceMessageById(id);
        txtShopName.Text = model.ShopName;
        txtSName.Text = model.PerName;
        txtMo.Text = model.Mobile.ToString();
        txtCodeNum.Text = model.Code.ToString();
        string str = model.Address;
        // A count of 4 splits only at the first three colons, so colons in the street text
        // survive, e.g. "11:1101:110101:No:5" gives "11", "1101", "110101", "No:5".
        string[] strAdd = str.Split(new char[] { ':' }, 4);
        Province.SelectedValue = strAdd[0];
        // The city list must be bound for this province before City.SelectedValue is set, because
        // the value has to exist among its items; the same order holds for the area list.
        pToc(strAdd[0]);
        City.SelectedValue = strAdd[1];
        cToa(strAdd[1]);
        Area.SelectedValue = strAdd[2];
        txtAddress.Text = strAdd[3];
        TextBox4.Text = model.Phone;
        txtCO.Text = model.ReMouver;
    }
    /// <summary>
    /// 绑定城市下拉列表
    /// </summary>
    /// <param name="cCode">省级代码</param>
    private void pToc(string cCode)
    {
        City.DataSource = SSF_CityManager.GetCitiesByProvince(cCode);
        City.DataTextField = "name";
        City.DataValueField = "code";
        City.DataBind();
        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";
    }
    /// <summary>
    /// 绑定区县下拉列表
    /// </summary>
    /// <param name="aCode">市级代码</param>
    private void cToa(string aCode)
    {
        Area.DataSource = SSF_AreaManager.GetAreasByCity(aCode);
        Area.DataTextField = "name";
        Area.DataValueField = "code";
        Area.DataBind();
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        SSF_SourceMessage model = new SSF_SourceMessage();
        model.Id = Convert.ToInt32(Request["id"]);
        model.ShopName = txtShopName.Text;
        model.PerName = txtSName.Text;
        // Convert.ToInt64 throws on empty or non-numeric text.
        model.Mobile = Convert.ToInt64(txtMo.Text);
        model.Code = Convert.ToInt64(txtCodeNum.Text);
        // Joins the same four parts in the colon format that getMessage splits.
        model.Address = Province.SelectedValue + ":" + City.SelectedValue + ":" + Area.SelectedValue + ":" + txtAddress.Text;
        model.Phone = TextBox4.Text;
        model.ReMouver = txtCO.Text;
        if (SSF_SourceMessageManager.ModifySSF_SourceMessage(model))
        {
            // The hidden field holds "image,next page"; on failure the page part is left empty.
            hfMessage.Value = "images/success.gif,SourceMessageSet.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
