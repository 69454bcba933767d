/*
 * Loads one order, chosen by the "Id" query string, into an admin edit form and writes the edited
 * values back. On the first request, reached only with a referrer, the page binds the region,
 * logistics, payment and shipping lists before ShowOrderForm runs, because it selects the stored
 * values in those lists. It also binds the cart items and the operator log, and derives the
 * discount labels. On the update click the order is read again by the same Id, the form values are
 * copied onto it, the total is rebuilt and saved, and hfMessage carries the result. Region changes
 * rebind the dependent lists, and public helpers turn product numbers and cart ids into display
 * text.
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
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Order_OrderEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox GatherName;
    protected TextBox Telphone;
    protected TextBox Mobile;
    protected TextBox PostCode;
    protected TextBox Email;
    protected DropDownList Province;
    protected DropDownList City;
    protected DropDownList Area;
    protected TextBox Address;
    protected TextBox Introduction;
    protected Repeater Repeater1;
    protected Label ProPrice;
    protected Label FormId;
    protected Label UserId;
    protected Label Manager;
    protected Label AddDate;
    protected Label Ip;
    protected DropDownList PayType;
    protected Label Price;
    protected DropDownList PostType;
    protected TextBox PostPrice;
    protected TextBox fud;
    protected RadioButtonList IsUseInvoice;
    protected TextBox InvoicesRise;
    protected TextBox ImpostMoney;
    protected Label Label4;
    protected Label Label2;
    protected Label Label5;
    protected Label Label3;
    protected TextBox UsIntroductions;
    protected DropDownList LogisticsCompany;
    protected TextBox DeliveryNum;
    protected Label PostTime;
    protected RadioButtonList ReTime;
    protected Repeater Repeater2;
    protected ImageButton ibupdate;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Loads only on the first request; postbacks rely on view state to keep the control values
        // and labels that ibupdate_Click reads.
        if (!this.Page.IsPostBack)
        {
            //判断是否URL跳转而来
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            // This order matters: setting SelectedValue on a DropDownList needs the value to be
            // among its bound items, so all lists are filled before ShowOrderForm selects from
            // them.
            BindDrop();
            GetCompany();
            InitDrop();
            ShowOrderForm();
        }
    }
    
    /// <summary>
    /// Fills every control from the order, the cart lines and the operator records; without an Id,
    /// or with no matching order, the controls keep their bound defaults.
    /// </summary>
    public void ShowOrderForm()
    {
        if (Request.QueryString["Id"] != null)
        {
            SSF_OrderForm orderForm = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
            if (orderForm != null)
            {
                FormId.Text = orderForm.FormId;
                // An empty manager name is shown as a fixed placeholder text.
                if (orderForm.Manager != "")
	            {
                    Manager.Text = orderForm.Manager;
	            }
                else
	            {
                    Manager.Text = "暂无！";
	            }
                UserId.Text = orderForm.UserId;
                AddDate.Text = orderForm.AddDate.ToString();

                DeliveryNum.Text = orderForm.DeliveryNum;
                PostTime.Text = orderForm.PostTime.ToString();
                // A return time of 0 leaves the radio list as it is rendered.
                if (orderForm.ReTime.ToString() != "" && orderForm.ReTime != 0)
                {
                    ReTime.SelectedValue = orderForm.ReTime.ToString();
                }   
            }
            else
            {
                return;
            }
            // The stored DeliveryCom is the company's LinkMan, the list's value field, so it selects
            // that company.
            if (orderForm.DeliveryCom != "")
            {
                LogisticsCompany.SelectedValue = orderForm.DeliveryCom;
            }
            UsIntroductions.Text = orderForm.UsIntroduction;
            Price.Text = orderForm.Price.ToString();
            PayType.SelectedValue = orderForm.PayType.ToString();
            // Setting Text on a list control selects the item whose value matches, like
            // SelectedValue.
            PostType.Text = orderForm.PostType.ToString();
            PostPrice.Text = orderForm.PostPrice.ToString();
            GatherName.Text = orderForm.GatherName;
            Telphone.Text = orderForm.Telphone;
            Mobile.Text = orderForm.Mobile;
            PostCode.Text = orderForm.PostCode;
            Email.Text = orderForm.Email;
            // BindDrop loads every city and area, not just those of this province, so any stored
            // codes can be selected here.
            Province.SelectedValue = orderForm.ProvinsId;
            City.SelectedValue = orderForm.CityId;
            Area.SelectedValue = orderForm.AreaId;
            Address.Text = orderForm.Address;
            Introduction.Text = orderForm.Introduction;
            Repeater1.DataSource = SSF_ShopCartManager.GetAllSSF_ShopCartsList(orderForm.FormId);
            Repeater1.DataBind();
            // This label also acts as the goods subtotal that ibupdate_Click parses when it
            // rebuilds the total.
            ProPrice.Text = SSF_ShopCartManager.GetSSF_ShopCartsPrice(orderForm.FormId);
            
            Ip.Text = orderForm.Ip;
            // Invoice title and tax amount are shown only for value 1; any other value selects "0"
            // and leaves those boxes empty.
            if (orderForm.IsUseInvoice == 1)
            {
                IsUseInvoice.SelectedValue = "1";
                InvoicesRise.Text = orderForm.InvoicesRise;
                ImpostMoney.Text = orderForm.ImpostMoney.ToString();
            }
            else
            {
                IsUseInvoice.SelectedValue = "0";
            }

            // useYMoney sums the cart's charged totals, and proMoney sums each product's MainPrice
            // times the line count. Example: a line "A,B" with count 2 and TotalPrice 150, where A
            // costs 50 and B costs 40, gives proMoney 180 and shows 30 in Label5.
            decimal useYMoney = 0;
            decimal proMoney = 0;

            IList<SSF_ShopCart> shopCartList = SSF_ShopCartManager.GetAllSSF_ShopCartsListByOrder(orderForm.FormId);

            if ( shopCartList .Count >0 )
            {
                foreach (SSF_ShopCart item in shopCartList)
                {
                    useYMoney += item.TotalPrice;
                    // A comma after the first character marks a combined line; every number in it
                    // is priced at the line's count, while a leading comma falls to the
                    // single-number branch.
                    if (item.ProNumber.IndexOf(',') > 0)
                    {
                        string[] strs = item.ProNumber.Split(',');
                        foreach (string str in strs)
                        {
                            SSF_Product proInfo = SSF_ProductManager.GetSSF_ProductByNumber(str);
                            // A missing product, or one with Id 0, adds nothing to proMoney.
                            if (proInfo != null && proInfo.Id != 0)
                            {
                                proMoney = proMoney + proInfo.MainPrice * item.ProCount;
                            }
                        }
                    }
                    else
                    {
                        SSF_Product proInfo1 = SSF_ProductManager.GetSSF_ProductByNumber(item.ProNumber);
                        if (proInfo1 != null && proInfo1.Id != 0)
                        {
                            proMoney = proMoney + proInfo1.MainPrice * item.ProCount;
                        }
                    }
                }
            }

            // State 1 and state 2 each get their own discount caption, and any other value gets
            // the member discount caption.
            if (orderForm.ProGroupBuySecKillState == 1)
            {
                Label2.Text = "团购优惠";
            }
            else if (orderForm.ProGroupBuySecKillState == 2)
            {
                Label2.Text = "秒杀优惠";
            }
            else
            {
                Label2.Text = "会员优惠";
            }
            Label3.Text = orderForm.YHMoney.ToString();
            Label4.Text = orderForm.JMoney.ToString();
            // The difference is shown only when list prices exceed what was charged, so Label5 is
            // never negative.
            if (proMoney > useYMoney)
            {
                Label5.Text = (proMoney - useYMoney).ToString();
            }
            else
            {
                Label5.Text = "0";
            }
            // A null operator list is replaced by an empty one, so the repeater renders no rows.
            Repeater2.DataSource = SSF_OrderOperatorManager.GetAllSSF_OrderOperators(orderForm.FormId) == null ? new List<SSF_OrderOperator>() : SSF_OrderOperatorManager.GetAllSSF_OrderOperators(orderForm.FormId);
            Repeater2.DataBind();
        }
    }

    /// <summary>
    /// Splits the comma-separated numbers and looks up each trimmed number. Each part is prefixed
    /// with " + ", so "A, B" gives " + NameA + NameB". A number with no product adds a notice that
    /// contains that number.
    /// </summary>
    public string GetProName(string pronumber)
    {
        string[] arr = pronumber.Split(',');
        string proname = "";
        for (int i = 0; i < arr.Length; i++)
        {
            SSF_Product pro = new SSF_Product();
            pro = SSF_ProductManager.GetSSF_ProductByNumber(arr[i].ToString().Trim());
            if (pro != null)
            {
                proname = proname + " + " + pro.ProName;
            }
            else
            {
                proname = proname + " + 编号[" + arr[i] + "]的商品不存在或已被删除";
            }
        }
        return proname;
    }

    /// <summary>
    /// Returns the product's small picture path, or the default image when the product is missing,
    /// its Id is 0, the path is empty, or the mapped file is not on disk.
    /// </summary>
    public string GetProPic(string pronum)
    {
        SSF_Product pro = SSF_ProductManager.GetSSF_ProductByNumber(pronum);
        if (pro != null && pro.Id != 0)
        {
            if (pro.SmallPic == "" || !System.IO.File.Exists(Server.MapPath(pro.SmallPic)))
            {
                return "../images/body_abg.jpg";
            }
            else
            {
                return pro.SmallPic;
            }
        }
        else
        {
            return "../images/body_abg.jpg";
        }
    }

    /// <summary>
    /// Parses the cart id as an integer, loads that cart line and resolves its stored
    /// standard-value string into values. Each value is rendered as 【standard name】：value followed
    /// by four non-breaking spaces.
    /// </summary>
    public string GetProStandardValue(string cardid)
    {
        string proStandard = "";
        SSF_ShopCart cart = SSF_ShopCartManager.GetSSF_ShopCartById(Convert.ToInt32(cardid));
        IList<SSF_StandardValue> proStandardList = SSF_StandardValueManager.GetSSF_StandardValListByStr(cart.ProStandardValue);
        foreach (SSF_StandardValue item in proStandardList)
        {
            SSF_Standard std = SSF_StandardManager.GetSSF_StandardById(item.StandardId);
            proStandard = proStandard + "【" + std.StandardName + "】：" + item.StandardValue + "&nbsp;&nbsp;&nbsp;&nbsp;";
        }
        return proStandard;
    }

    /// <summary>
    /// Reads the order again on each call; it returns the stored DeliveryCom, which is a logistics
    /// LinkMan value.
    /// </summary>
    public string GetOrder()
    {
        SSF_OrderForm form = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        return form.DeliveryCom;
    }

    /// <summary>
    /// Like GetOrder, this queries the order anew and returns its delivery number.
    /// </summary>
    public string GetOrderDe()
    {
        SSF_OrderForm form = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        return form.DeliveryNum;
    }

    /// <summary>
    /// Binds all provinces, cities and areas by name and code, then inserts a prompt at index 0
    /// with value "0", the value saved when nothing is chosen.
    /// </summary>
    protected void BindDrop()
    {
        Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
        Province.DataTextField = "name";
        Province.DataValueField = "code";
        Province.DataBind();
        Province.Items.Insert(0, "请选择....");
        Province.Items[0].Value = "0";

        City.DataSource = SSF_CityManager.GetAllSSF_Cities();
        City.DataTextField = "name";
        City.DataValueField = "code";
        City.DataBind();
        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";

        Area.DataSource = SSF_AreaManager.GetAllSSF_Areas();
        Area.DataTextField = "name";
        Area.DataValueField = "code";
        Area.DataBind();
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }

    /// <summary>
    /// Rebinds cities to the chosen province and resets areas to the prompt alone, since an area
    /// picked earlier belongs to a city that is no longer listed.
    /// </summary>
    protected void Province_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        City.DataSource = SSF_CityManager.GetCitiesByProvince(Province.SelectedValue);
        City.DataTextField = "name";
        City.DataValueField = "code";
        City.DataBind();
        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";

        Area.Items.Clear();
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }

    /// <summary>
    /// Rebinds areas to the chosen city, with the "0" prompt first.
    /// </summary>
    protected void City_SelectedIndexChanged(object sender, EventArgs e)
    {
        Area.DataSource = SSF_AreaManager.GetAreasByCity(City.SelectedValue);
        Area.DataTextField = "name";
        Area.DataValueField = "code";
        Area.DataBind();
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }

    /// <summary>
    /// Uses LinkMan as the item value, so that field is what ibupdate_Click saves as DeliveryCom.
    /// </summary>
    protected void GetCompany()
    {
        LogisticsCompany.DataSource = SSF_LogisticsCompanyManager.GetSSF_LogisticsCompanies();
        LogisticsCompany.DataTextField = "Name";
        LogisticsCompany.DataValueField = "LinkMan";
        LogisticsCompany.DataBind();
    }

    public void InitDrop()
    {
        PayType.DataSource = SSF_PayTypeManager.GetAllSSF_PayTypes();
        PayType.DataTextField = "PayTypeName";
        PayType.DataValueField = "Id";
        PayType.DataBind();

        PostType.DataSource = SSF_PostTypeManager.GetAllSSF_PostTypes();
        PostType.DataTextField = "TypeName";
        PostType.DataValueField = "Id";
        PostType.DataBind();
    }

    /// <summary>
    /// Reloads the stored order and overwrites it with the form values, so fields not on the form
    /// keep their saved contents.
    /// </summary>
    protected void ibupdate_Click(object sender, ImageClickEventArgs e)
    {
        SSF_OrderForm orderForm = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        orderForm.GatherName = GatherName.Text.Trim();
        orderForm.Telphone = Telphone.Text.Trim();
        orderForm.Mobile = Mobile.Text.Trim();
        orderForm.PostCode = PostCode.Text.Trim();
        orderForm.Email = Email.Text.Trim();
        orderForm.ProvinsId = Province.SelectedValue;
        orderForm.CityId = City.SelectedValue;
        orderForm.AreaId = Area.SelectedValue;
        orderForm.Address = Address.Text.Trim();
        orderForm.Introduction = Introduction.Text.Trim();
        orderForm.PayType = Convert.ToInt32(PayType.SelectedValue);
        // The old shipping type is captured before it is overwritten, to detect a change below.
        string tempposttype = orderForm.PostType.ToString();
        orderForm.PostType = Convert.ToInt32(PostType.SelectedValue);
        orderForm.PostPrice = Convert.ToDecimal(PostPrice.Text.Trim());
        // When the shipping type changed, the typed shipping cost is replaced by that type's
        // STMoney. Example: switching from type 1 to type 2 with STMoney 12 saves 12 whatever the
        // box holds; an unchanged type keeps the typed amount.
        if (tempposttype != PostType.SelectedValue)
        {
            SSF_PostType postType = SSF_PostTypeManager.GetSSF_PostTypeById(Convert.ToInt32(PostType.SelectedItem.Value));
            orderForm.PostPrice = postType.STMoney;
        }
        // When the invoice option is off, the stored invoice title and tax amount are left as they
        // were.
        if (IsUseInvoice.SelectedValue == "1")
        {
            orderForm.IsUseInvoice = 1;
            orderForm.InvoicesRise = InvoicesRise.Text.Trim();
            orderForm.ImpostMoney = Convert.ToDecimal(ImpostMoney.Text.Trim());
        }
        else
        {
            orderForm.IsUseInvoice = 0;
        }
        orderForm.UsIntroduction = UsIntroductions.Text.Trim();
        orderForm.DeliveryCom = LogisticsCompany.SelectedValue;
        orderForm.DeliveryNum = DeliveryNum.Text;
        orderForm.ReTime = Convert.ToInt32(ReTime.SelectedValue);
        //总价格的修改
        decimal ProPriceTime = 0.00M;
        decimal PostPriceTime = 0.00M;
        decimal fudTime = 0.00M;
        // An empty subtotal label counts as 0.
        if (ProPrice.Text != "")
        {
            ProPriceTime = Convert.ToDecimal(ProPrice.Text);
        }
        if (orderForm.PostPrice != 0.00M)
        {
            PostPriceTime = orderForm.PostPrice;
        }
        if (fud.Text != "")
        {
            fudTime=Convert.ToDecimal(fud.Text);
        }
        // Total = goods subtotal + shipping + adjustment - promotion - coupon, e.g.
        // 120.00 + 10.00 + (-5.00) - 3.00 - 2.00 = 120.00. The stored Price is rebuilt from these
        // parts, not from the Price label, so an adjustment shown by fud_TextChanged is counted only once.
        orderForm.Price = ProPriceTime + PostPriceTime +fudTime - orderForm.YHMoney - orderForm.JMoney;
        bool ok = SSF_OrderFormManager.ModifySSF_OrderForm(orderForm);
        if (ok)
        {
            // The value is an image path and a target page separated by a comma; on failure the
            // target is empty.
            hfMessage.Value = "images/success.gif,OrderList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    /// <summary>
    /// Updates only the shown Price label by adding the adjustment to the label's current text; for
    /// example 100 plus 5 shows 105. Nothing is saved here.
    /// </summary>
    protected void fud_TextChanged(object sender, EventArgs e)
    {
        if (fud.Text != "")
        {
            Price.Text = (Convert.ToDecimal(Price.Text) + Convert.ToDecimal(fud.Text)).ToString(); 
        }
    }
}
