/*
 * Lets an admin view and edit one payment-type record, chosen by the Id request value. On the
 * first GET, InitList loads that record and fills the control group that matches the Id, then
 * makes only that group visible. Each ImageButtonN_Click handler reloads the same record and
 * builds a new SSF_PayType. Fields the group does not edit are copied from the stored record, and
 * the rest are read from that group's controls. The handler saves it with ModifySSF_PayType, and
 * on success puts an "image,page" pair in a hidden field and calls InitList again. Each handler
 * reads only its own group's controls, so the button pressed must belong to the group shown for
 * the current Id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_Order_PayEdit : System.Web.UI.Page
{
    /// <summary>
    /// 页面载入
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling runs only on the first request, so a postback keeps the values the user typed
        // instead of overwriting them with stored ones.
        if (!Page.IsPostBack)
        {
            // A request with no referring page, such as a URL typed into the address bar, is sent
            // to the default page and the form is never filled.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            InitList();
        }
    }
    /// <summary>
    /// 页面初始化
    /// </summary>
    public void InitList()
    {
        // Convert.ToInt32 turns a missing Id into 0, which falls through to the final else branch.
        // A non-numeric value throws FormatException.
        int Id = Convert.ToInt32(Request["Id"]);
        SSF_PayType model = SSF_PayTypeManager.GetSSF_PayTypeById(Id);

        PayTypeName.Text = model.PayTypeName;

        // The Id decides which controls exist for the record. Only Id 1 shows UserId and IfType,
        // and Ids 4, 5 and 7 show no online id or key.
        if (Id == 1)
        {
            // Setting SelectedValue throws if the stored value has no matching item in the list,
            // so each drop-down must list every value Show and IfType can hold.
            DropDownList1.SelectedValue = model.Show.ToString();
            ddlIFType.SelectedValue = model.IfType.ToString();
            TextBox4.Text = model.ShuoMing.ToString();
            UserId.Text = model.UserId.ToString();
            TextBox2.Text = model.OnLineId.ToString();
            TextBox3.Text = model.OnLineKey.ToString();
            OrderId2.Text = model.OrderId.ToString();
            Panel1.Visible = true;
        }
        else if (Id == 2)
        {
            DropDownList2.SelectedValue = model.Show.ToString();
            TextBox7.Text = model.OnLineId.ToString();
            TextBox8.Text = model.OnLineKey.ToString();
            TextBox9.Text = model.ShuoMing.ToString();
            OrderId3.Text = model.OrderId.ToString();
            Panel2.Visible = true;

        }
        else if (Id == 3)
        {
            DropDownList3.SelectedValue = model.Show.ToString();
            TextBox10.Text = model.OnLineId.ToString();
            TextBox11.Text = model.OnLineKey.ToString();
            TextBox12.Text = model.ShuoMing.ToString();
            OrderId4.Text = model.OrderId.ToString();
            Panel3.Visible = true;

        }
        else if (Id == 4)
        {
            DropDownList4.SelectedValue = model.Show.ToString();
            TextBox16.Text = model.ShuoMing.ToString();
            OrderId5.Text = model.OrderId.ToString();
            Panel4.Visible = true;

        }
        else if (Id == 5)
        {
            DropDownList5.SelectedValue = model.Show.ToString();
            TextBox15.Text = model.ShuoMing.ToString();
            OrderId6.Text = model.OrderId.ToString();
            Panel5.Visible = true;
            // Only the Id 5 group gets a link to the bank list page, with i=5 passed along.
            BankList.Visible = true;
            BankList.NavigateUrl = "BankList.aspx?i=5";

        }
        else if (Id == 6)
        {
            DropDownList6.SelectedValue = model.Show.ToString();
            TextBox18.Text = model.OnLineId.ToString();
            TextBox19.Text = model.OnLineKey.ToString();
            TextBox20.Text = model.ShuoMing.ToString();
            OrderId7.Text = model.OrderId.ToString();
            Panel6.Visible = true;

        }
        else if (Id == 7)
        {
            // Id 7 uses the yufu container and the unnumbered Show, OrderId and ShuoMing controls
            // instead of a numbered Panel. These are the controls ImageButton1_Click reads.
            yufu.Visible = true;
            Show.SelectedValue = model.Show.ToString();
            OrderId.Text = model.OrderId.ToString();
            ShuoMing.Text = model.ShuoMing.ToString();
        }

        else
        {
            // Every other Id, including 0 from a missing parameter and anything above 7, uses
            // Panel7, which ImageButton8_Click saves.
            DropDownList7.SelectedValue = model.Show.ToString();
            TextBox22.Text = model.OnLineId.ToString();
            TextBox23.Text = model.OnLineKey.ToString();
            TextBox24.Text = model.ShuoMing.ToString();
            OrderId8.Text = model.OrderId.ToString();
            Panel7.Visible = true;
        }
    }
    /// <summary>
    /// 预付款方式保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {

        // The record is reloaded on every save so that fields the form does not show keep their
        // stored values rather than being blanked.
        int Id = Convert.ToInt32(Request["Id"]);
        SSF_PayType model = SSF_PayTypeManager.GetSSF_PayTypeById(Id);

        // Only Show, OrderId and ShuoMing come from the form. Every other field is copied from the
        // stored record.
        SSF_PayType p = new SSF_PayType();
        p.Id = model.Id;
        p.IsOnline = model.IsOnline;
        p.OnLineId = model.OnLineId;
        p.OnLineKey = model.OnLineKey;
        p.UserId = model.UserId;
        p.IfType = model.IfType;
        p.PayTypeName = model.PayTypeName;
        p.Show = Convert.ToInt32(Show.SelectedValue);
        // Convert.ToInt32 throws FormatException on empty or non-numeric text, so a blank order
        // box aborts the save before ModifySSF_PayType runs.
        p.OrderId = Convert.ToInt32(OrderId.Text);
        p.ShuoMing = ShuoMing.Text.ToString();
        bool _result = SSF_PayTypeManager.ModifySSF_PayType(p);
        // The value is an image path and a target page separated by a comma. It is set before the
        // result is known and replaced on failure with the fail image and an empty target.
        hfMessage.Value = "images/success.gif,PayList.aspx";
        if (_result)
        {
            // Refilling from the stored record makes the form show what was actually saved.
            InitList();
        }
        else
        {
            // Only this handler reports a failed save. The other handlers leave their hidden
            // fields unchanged when ModifySSF_PayType returns false.
            hfMessage.Value = "images/fail.gif,";
        }
    }
    /// <summary>
    /// 支付宝方式保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request["Id"]);
        SSF_PayType model = SSF_PayTypeManager.GetSSF_PayTypeById(Id);

        SSF_PayType p = new SSF_PayType();
        p.Id = model.Id;
        p.IsOnline = model.IsOnline;
        // This group is the only one that edits UserId and IfType, along with the online id and
        // key.
        p.OnLineId = TextBox2.Text;
        p.OnLineKey = TextBox3.Text;
        p.UserId = UserId.Text;
        // IfType is parsed from the selected drop-down value. For example, a selected value of "1"
        // is stored as 1.
        p.IfType = Convert.ToInt32(ddlIFType.SelectedValue);
        p.PayTypeName = model.PayTypeName;
        p.Show = Convert.ToInt32(DropDownList1.SelectedValue);
        p.OrderId = Convert.ToInt32(OrderId2.Text);
        p.ShuoMing = TextBox4.Text.ToString();
        bool _result = SSF_PayTypeManager.ModifySSF_PayType(p);
        // On failure mess keeps its previous value and the form is not refilled, so the posted
        // values stay on screen.
        if (_result)
        {
            mess.Value = "images/success.gif,PayList.aspx";
            InitList();
        }
    }
    /// <summary>
    /// 财付通保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request["Id"]);
        SSF_PayType model = SSF_PayTypeManager.GetSSF_PayTypeById(Id);

        SSF_PayType p = new SSF_PayType();
        p.Id = model.Id;
        p.IsOnline = model.IsOnline;
        // This handler edits the online id and key from TextBox7 and TextBox8, and keeps UserId
        // and IfType as stored.
        p.OnLineId = TextBox7.Text;
        p.OnLineKey = TextBox8.Text;
        p.UserId = model.UserId;
        p.IfType = model.IfType;
        p.PayTypeName = model.PayTypeName;
        p.Show = Convert.ToInt32(DropDownList2.SelectedValue);
        p.OrderId = Convert.ToInt32(OrderId3.Text);
        p.ShuoMing = TextBox9.Text.ToString();
        bool _result = SSF_PayTypeManager.ModifySSF_PayType(p);
        if (_result)
        {
            // Each group writes its success pair to its own hidden field, mess1 to mess6, so only
            // the group that saved gets the success value.
            mess1.Value = "images/success.gif,PayList.aspx";
            InitList();
        }
    }
    /// <summary>
    /// 快钱保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request["Id"]);
        SSF_PayType model = SSF_PayTypeManager.GetSSF_PayTypeById(Id);

        SSF_PayType p = new SSF_PayType();
        p.Id = model.Id;
        p.IsOnline = model.IsOnline;
        // The same pattern applies to the Id 3 group, with its id and key in TextBox10 and
        // TextBox11.
        p.OnLineId = TextBox10.Text;
        p.OnLineKey = TextBox11.Text;
        p.UserId = model.UserId;
        p.IfType = model.IfType;
        p.PayTypeName = model.PayTypeName;
        p.Show = Convert.ToInt32(DropDownList3.SelectedValue);
        p.OrderId = Convert.ToInt32(OrderId4.Text);
        p.ShuoMing = TextBox12.Text.ToString();
        bool _result = SSF_PayTypeManager.ModifySSF_PayType(p);
        if (_result)
        {
            mess2.Value = "images/success.gif,PayList.aspx";
            InitList();
        }
    }
    /// <summary>
    /// 汇款保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request["Id"]);
        SSF_PayType model = SSF_PayTypeManager.GetSSF_PayTypeById(Id);

        SSF_PayType p = new SSF_PayType();
        p.Id = model.Id;
        p.IsOnline = model.IsOnline;
        // The Id 4 group has no online id, key, user or interface-type boxes, so all of these are
        // carried over unchanged.
        p.OnLineId = model.OnLineId;
        p.OnLineKey = model.OnLineKey;
        p.UserId = model.UserId;
        p.IfType = model.IfType;
        p.PayTypeName = model.PayTypeName;
        p.Show = Convert.ToInt32(DropDownList4.SelectedValue);
        p.OrderId = Convert.ToInt32(OrderId5.Text);
        p.ShuoMing = TextBox16.Text.ToString();
        bool _result = SSF_PayTypeManager.ModifySSF_PayType(p);
        if (_result)
        {
            mess3.Value = "images/success.gif,PayList.aspx";
            InitList();
        }
    }
    /// <summary>
    /// 银行汇款
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton6_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request["Id"]);
        SSF_PayType model = SSF_PayTypeManager.GetSSF_PayTypeById(Id);

        SSF_PayType p = new SSF_PayType();
        p.Id = model.Id;
        p.IsOnline = model.IsOnline;
        // The Id 5 group also carries over id, key, user and type unchanged. Its bank entries are
        // managed on the linked BankList page, not here.
        p.OnLineId = model.OnLineId;
        p.OnLineKey = model.OnLineKey;
        p.UserId = model.UserId;
        p.IfType = model.IfType;
        p.PayTypeName = model.PayTypeName;
        p.Show = Convert.ToInt32(DropDownList5.SelectedValue);
        p.OrderId = Convert.ToInt32(OrderId6.Text);
        p.ShuoMing = TextBox15.Text.ToString();
        bool _result = SSF_PayTypeManager.ModifySSF_PayType(p);
        if (_result)
        {
            mess4.Value = "images/success.gif,PayList.aspx";
            InitList();
        }
    }
    /// <summary>
    /// 网银在线
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton7_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request["Id"]);
        SSF_PayType model = SSF_PayTypeManager.GetSSF_PayTypeById(Id);

        SSF_PayType p = new SSF_PayType();
        p.Id = model.Id;
        p.IsOnline = model.IsOnline;
        // The Id 6 group takes its online id and key from TextBox18 and TextBox19.
        p.OnLineId = TextBox18.Text;
        p.OnLineKey = TextBox19.Text;
        p.UserId = model.UserId;
        p.IfType = model.IfType;
        p.PayTypeName = model.PayTypeName;
        p.Show = Convert.ToInt32(DropDownList6.SelectedValue);
        p.OrderId = Convert.ToInt32(OrderId7.Text);
        p.ShuoMing = TextBox20.Text.ToString();
        bool _result = SSF_PayTypeManager.ModifySSF_PayType(p);
        if (_result)
        {
            mess5.Value = "images/success.gif,PayList.aspx";
            InitList();
        }
    }
    /// <summary>
    /// 工行O定
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton8_Click(object sender, ImageClickEventArgs e)
    {
        int Id = Convert.ToInt32(Request["Id"]);
        SSF_PayType model = SSF_PayTypeManager.GetSSF_PayTypeById(Id);

        SSF_PayType p = new SSF_PayType();
        p.Id = model.Id;
        p.IsOnline = model.IsOnline;
        // The catch-all group takes its online id and key from TextBox22 and TextBox23, whatever
        // Id reached the else branch in InitList.
        p.OnLineId = TextBox22.Text;
        p.OnLineKey = TextBox23.Text;
        p.UserId = model.UserId;
        p.IfType = model.IfType;
        p.PayTypeName = model.PayTypeName;
        p.Show = Convert.ToInt32(DropDownList7.SelectedValue);
        p.OrderId = Convert.ToInt32(OrderId8.Text);
        p.ShuoMing = TextBox24.Text.ToString();
        // ModifySSF_PayType receives a full object, so every copied field is written back as well,
        // not only the edited ones.
        bool _result = SSF_PayTypeManager.ModifySSF_PayType(p);
        if (_result)
        {
            mess6.Value = "images/success.gif,PayList.aspx";
            InitList();
        }
    }
}
