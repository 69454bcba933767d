/*
 * Prepares an express delivery slip for one order and opens it for printing. On the first request
 * the page fills a sender list and shows the first sender's details, shows the recipient from the
 * order named by the "Id" query value, and fills a slip template list. Changing the sender reloads
 * the sender labels. The print button opens print.aspx in a popup, passing the order, sender,
 * template and form ids. Every label value is HTML-encoded before display.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Order_PrintSet : System.Web.UI.Page
{
    protected Label lblNameC;
    protected Label lblPhoneC;
    protected Label lblMobleC;
    protected Label lblCodeC;
    protected Label lblEmailC;
    protected Label lblAddressC;
    protected DropDownList DropDownList1;
    protected Label lblFromName;
    protected Label lblNameF;
    protected Label lblMobleF;
    protected Label lblPhoneF;
    protected Label lblCodeF;
    protected Label lbladdressF;
    protected Label lblRemartF;
    protected DropDownList DropDownList2;
    /// <summary>
    /// Set on first load to the "id" request value; HiddenField2 gets the order's FormId.
    /// </summary>
    protected HiddenField HiddenField1;
    protected HiddenField HiddenField2;
    protected Button btnPrint;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A request with no referrer, such as a typed address, is sent back to the admin start
            // page and nothing is bound.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            PageGetInitial();
        }
    }

    /// <summary>
    /// 页面数据绑定
    /// </summary>
    private void PageGetInitial()
    {
        //绑定发件人信息
        IList<SSF_SourceMessage> ssf_SourceMessage = SSF_SourceMessageManager.GetAllSSF_SourceMessages();
        if (ssf_SourceMessage.Count > 0)
        {
            for (int i = 0; i < ssf_SourceMessage.Count; i++)
            {
                ListItem item = new ListItem();
                item.Text = ssf_SourceMessage[i].PerName;
                item.Value = ssf_SourceMessage[i].Id.ToString();
                DropDownList1.Items.Add(item);
            }
            // The first sender is shown first, matching the dropdown's default selection of its
            // first item.
            ChangeValueF(ssf_SourceMessage[0]);
        }
        //绑定收件人信息
        ChangeValueC();
        IList<SSF_OrderComTemplete> ssf_OrderComTempletes = SSF_OrderComTempleteManager.GetAllSSF_OrderComTempletes();
        ListItem itemOrder = new ListItem();
        itemOrder.Text = "请选择快递单模版";
        itemOrder.Value = "请选择快递单模版";
        // The placeholder is item zero, so if no template is chosen its text is what gets sent as
        // Hid.
        DropDownList2.Items.Add(itemOrder);
        for (int i = 0; i < ssf_OrderComTempletes.Count; i++)
        {
            ListItem item = new ListItem();
            item.Text = ssf_OrderComTempletes[i].CompernyName;
            item.Value = ssf_OrderComTempletes[i].Id.ToString();
            DropDownList2.Items.Add(item);
        }
    }

    /// <summary>
    /// 更改发件人信息
    /// </summary>
    private void ChangeValueF(SSF_SourceMessage ssmm)
    {
        lblFromName.Text = HttpUtility.HtmlEncode(ssmm.ShopName);
        lblNameF.Text = HttpUtility.HtmlEncode(ssmm.PerName);
        //省份
        List<string> li = SSF_OrderComTempleteManager.GetAddress(ssmm.Address);
        // Only the first four parts are joined, so GetAddress must return at least four entries or
        // indexing throws.
        string str = li[0] + li[1] + li[2] + li[3];
        lbladdressF.Text = HttpUtility.HtmlEncode(str);
        lblCodeF.Text = HttpUtility.HtmlEncode(ssmm.Code.ToString());
        lblMobleF.Text = HttpUtility.HtmlEncode(ssmm.Mobile.ToString());
        lblPhoneF.Text = HttpUtility.HtmlEncode(ssmm.Phone);
        lblRemartF.Text = HttpUtility.HtmlEncode(ssmm.ReMouver);

    }

    /// <summary>
    /// 更改收件人信息
    /// </summary>
    private void ChangeValueC()
    {
        SSF_OrderForm Model = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        // Request["id"] matches the key case-insensitively and also searches form, cookie and
        // server values, not only the query string.
        HiddenField1.Value = Request["id"].ToString();
        lblNameC.Text = HttpUtility.HtmlEncode(Model.GatherName);
        // Each number falls back to the other when empty, so an order with only a mobile shows it
        // in both labels.
        lblPhoneC.Text = HttpUtility.HtmlEncode(Model.Telphone.ToString() == "" ? Model.Mobile.ToString() : Model.Telphone.ToString());
        lblMobleC.Text = HttpUtility.HtmlEncode(Model.Mobile.ToString() == "" ? Model.Telphone.ToString() : Model.Mobile.ToString());
        lblCodeC.Text = HttpUtility.HtmlEncode(Model.PostCode.ToString());
        lblEmailC.Text = HttpUtility.HtmlEncode(Model.Email.ToString());
        //省份
        SSF_Province ssh = SSF_ProvinceManager.GetSSF_ProvinceByCode(Model.ProvinsId);
        SSF_City sci = SSF_CityManager.GetSSF_CityByCode(Model.CityId);
        SSF_Area sa = SSF_AreaManager.GetSSF_AreaByCode(Model.AreaId);
        // The address is written only when province, city and area all resolve; otherwise the
        // label keeps its markup text.
        if (ssh != null && sci != null && sa != null)
        {
            lblAddressC.Text = HttpUtility.HtmlEncode(ssh.Name + sci.Name + sa.Name + Model.Address.ToString());
        }
        HiddenField2.Value = Model.FormId.ToString();

    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedValue is the sender Id string stored when the list was filled.
        ChangeValueF(SSF_SourceMessageManager.GetSSF_SourceMessageById(Convert.ToInt32(DropDownList1.SelectedValue)));
    }
    protected void btnPrint_Click(object sender, EventArgs e)
    {
        // The order is read again from the query string on each click rather than from the hidden
        // fields.
        SSF_OrderForm Model = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        Response.Write("<script>window.open('print.aspx?Fid="+ScriptUrlValue(Model.Id)+"&FTid=" + ScriptUrlValue(DropDownList1.SelectedValue) + "&Hid=" + ScriptUrlValue(DropDownList2.SelectedValue) + "&HFid=" +ScriptUrlValue(Model.FormId)+"','','width=1050,height=600,"
            + "toolbar=no, status=no, menubar=no, resizable=no, scrollbars=no,"
            + "location=no,status=no');</script>");
    }

    private static string ScriptUrlValue(object value)
    {
        // URI escaping first makes the value fit a query parameter, then JavaScript encoding keeps
        // it inside the quoted script literal; "a b" becomes "a%20b", and null becomes an empty
        // string.
        return HttpUtility.JavaScriptStringEncode(Uri.EscapeDataString(Convert.ToString(value)));
    }
}
