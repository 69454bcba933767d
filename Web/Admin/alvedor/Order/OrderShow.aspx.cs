/*
 * Shows the details of one order chosen by the Id query-string value. Page_Load acts only on the
 * first request that carries a referrer, and ShowOrderForm then fills labels, two repeaters and
 * the ReTime list from the order and from payment, delivery, region, cart, product and operator
 * lookups. GetProName, GetProPic and GetProStandardValue each turn a product number or cart id
 * into display text or an image path. GetOrder and GetOrderDe each load the same order again from
 * the query string and return a single field.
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
using System.IO;

public partial class Admin_alvedor_Order_OrderShow : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Fields are filled only on the first load, so a postback keeps whatever the controls hold
        // rather than reloading the order.
        if (!Page.IsPostBack)
        {
            // A request with no referrer is sent back to the admin default page; the return keeps
            // ShowOrderForm from running for it.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            ShowOrderForm();
        }        
    }

    /// <summary>
    /// 查看订单详情
    /// </summary>
    public void ShowOrderForm()
    {
        // Without an Id value nothing is looked up and every control keeps its markup default.
        if (Request.QueryString["Id"] != null)
        {
            SSF_OrderForm OrderForm = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);

            if (OrderForm != null)
            {
                FormId.Text = OrderForm.FormId;
                // An empty Manager shows a fixed placeholder text instead of a blank label.
                if (OrderForm.Manager != "")
                {
                    Manager.Text = OrderForm.Manager;
                }
                else
                {
                    Manager.Text = "暂无！";
                }
                UserId.Text = OrderForm.UserId;                
                AddDate.Text = OrderForm.AddDate.ToString();
                DeliveryNum.Text = OrderForm.DeliveryNum;
                PostTime.Text = OrderForm.PostTime.ToString();                
            }
            else
            {
                return;
            }

            // The delivery company is found by the stored DeliveryCom value; if none matches,
            // LogisticsCompany keeps its markup default.
            if (OrderForm.DeliveryCom != "")
            {
                SSF_LogisticsCompany logisticsCompany = SSF_LogisticsCompanyManager.GetSSF_LogisticsCompanyByLinkMan(OrderForm.DeliveryCom);
                if (logisticsCompany != null)
                {
                    LogisticsCompany.Text = logisticsCompany.Name;
                }
            }
            UsIntroductions.Text = OrderForm.UsIntroduction;

            Price.Text = OrderForm.Price.ToString();
            // A payment type that no longer resolves is shown as a fixed notice instead of its
            // name.
            SSF_PayType payType = SSF_PayTypeManager.GetSSF_PayTypeById(OrderForm.PayType);
            if (payType != null)
            {
                PayType.Text = payType.PayTypeName;
            }
            else
            {
                PayType.Text = "原支付方式已删除";
            }
            // A PostType of 0 skips the lookup entirely and leaves PostType at its markup default.
            if (OrderForm.PostType != 0)
            {
                SSF_PostType postType = SSF_PostTypeManager.GetSSF_PostTypeById(OrderForm.PostType);
                if (postType != null)
                {
                    PostType.Text = postType.TypeName;
                }
                else
                {
                    PostType.Text = "原配送方式已删除";
                }
            }
            PostPrice.Text = OrderForm.PostPrice.ToString();      
            
            GatherName.Text = OrderForm.GatherName;
            Telphone.Text = OrderForm.Telphone;
            Mobile.Text = OrderForm.Mobile;
            PostCode.Text = OrderForm.PostCode;
            Email.Text = OrderForm.Email;
            // The address is built by joining the province, city and area names with the street
            // address, with no separator between them.
            Address.Text = SSF_ProvinceManager.GetSSF_ProvinceByCode(OrderForm.ProvinsId).Name + SSF_CityManager.GetSSF_CityByCode(OrderForm.CityId).Name + SSF_AreaManager.GetSSF_AreaByCode(OrderForm.AreaId).Name + OrderForm.Address;            
            Introduction.Text = OrderForm.Introduction;            
            Repeater1.DataSource = SSF_ShopCartManager.GetAllSSF_ShopCartsList(OrderForm.FormId);
            Repeater1.DataBind();
            ProPrice.Text = SSF_ShopCartManager.GetSSF_ShopCartsPrice(OrderForm.FormId);
            Ip.Text = OrderForm.Ip;
            // Only an IsUseInvoice value of 1 fills the invoice title and amount; any other value
            // fills just the flag label.
            if (OrderForm.IsUseInvoice == 1)
            {
                IsUseInvoice.Text = "需要发票";
                InvoicesRise.Text = OrderForm.InvoicesRise;
                ImpostMoney.Text = OrderForm.ImpostMoney.ToString();
            }
            else
            {
                IsUseInvoice.Text = "不需要发票";
            }

            // totalPrice sums the stored cart-row totals, while allPrice sums the current
            // MainPrice of each product times the row's count; their difference is shown later in
            // Label5.
            decimal totalPrice = 0;
            decimal allPrice = 0;
            SSF_Product pro;
            SSF_Product p;
            IList<SSF_ShopCart> shopcarts = SSF_ShopCartManager.GetAllSSF_ShopCartsListByOrder(OrderForm.FormId);
            if (shopcarts.Count > 0)
            {
                foreach (SSF_ShopCart shopcart in shopcarts)
                {
                    totalPrice += shopcart.TotalPrice;

                    // A comma after the first character marks a row holding several product
                    // numbers, each priced separately at the row's count; a number with no comma,
                    // or one whose only comma is at index 0, takes the single-product path.
                    if (shopcart.ProNumber.IndexOf(',') > 0)
                    {
                        foreach (string temp in shopcart.ProNumber.Split(','))
                        {
                            pro = SSF_ProductManager.GetSSF_ProductByNumber(temp);
                            if (pro != null && pro.Id != 0)
                            {
                                allPrice += pro.MainPrice * shopcart.ProCount;
                            }
                        }
                    }
                    else
                    {                        
                        p = SSF_ProductManager.GetSSF_ProductByNumber(shopcart.ProNumber);
                        if (p != null && p.Id != 0)
                        {                            
                            allPrice += p.MainPrice * shopcart.ProCount;
                        }                        
                    }
                }
            }

            // Label2 names the kind of discount: state 1 and 2 get their own captions, and every
            // other value gets the member caption.
            if (OrderForm.ProGroupBuySecKillState == 1)
            {
                Label2.Text = "团购优惠";
            }
            else if (OrderForm.ProGroupBuySecKillState == 2)
            {
                Label2.Text = "秒杀优惠";
            }
            else
            {
                Label2.Text = "会员优惠";
            }
            
            Label3.Text = OrderForm.YHMoney.ToString();
            Label4.Text = OrderForm.JMoney.ToString();
            // Label5 shows the saving against current prices, never below zero. For example, if a
            // row holds two products at 50 and 30 with count 2, allPrice is 160; with a stored
            // total of 140, Label5 shows 20.
            if (allPrice > totalPrice)
            {
                Label5.Text = (allPrice - totalPrice).ToString();
            }
            else
            {
                Label5.Text = "0";
            }

            // A ReTime of 0 leaves the list on its default selection; any other value is selected
            // by its text.
            if (OrderForm.ReTime.ToString() != "" && OrderForm.ReTime != 0)
            {
                ReTime.SelectedValue = OrderForm.ReTime.ToString();
            }
            // A null operator list is replaced by an empty list, so the repeater binds with no
            // rows.
            Repeater2.DataSource = SSF_OrderOperatorManager.GetAllSSF_OrderOperators(OrderForm.FormId) == null ? new List<SSF_OrderOperator>() : SSF_OrderOperatorManager.GetAllSSF_OrderOperators(OrderForm.FormId);
            Repeater2.DataBind();
        }
    }

    /// <summary>
    /// 获取组合商品名称
    /// </summary>
    /// <param name="pronumber">组合商品小件编号</param>
    /// <returns></returns>
    public string GetProName(string pronumber)
    {
        // Every name is added with a leading " + ", so "A1,B2" gives " + NameA + NameB", including
        // a leading separator.
        string[] pronums = pronumber.Split(',');
        string names = "";
        for (int i = 0; i < pronums.Length; i++)
        {
            SSF_Product p = new SSF_Product();
            // The number is trimmed for the lookup, but the not-found message uses it untrimmed.
            p = SSF_ProductManager.GetSSF_ProductByNumber(pronums[i].ToString().Trim());
            if (p != null)
            {
                names = names + " + " + p.ProName;
            }
            else
            {
                names = names + " + 编号[" + pronums[i] + "]的商品不存在或已被删除";
            }
        }
        return names;
    }

    /// <summary>
    /// 通过商品编号查询商品图片
    /// </summary>
    /// <param name="pronum">商品编号</param>
    /// <returns></returns>
    public string GetProPic(string pronum)
    {
        SSF_Product p = SSF_ProductManager.GetSSF_ProductByNumber(pronum);
        // A product that is not found, or has Id 0, gets the placeholder image.
        if (p != null && p.Id != 0)
        {
            // The stored site path is mapped to its file under the site root; the placeholder image
            // is returned when the path is empty or no such file exists.
            if (p.SmallPic == "" || !File.Exists(Server.MapPath(p.SmallPic)))
            {
                return "../images/body_abg.jpg";
            }
            else
            {
                return p.SmallPic;
            }
        }
        else
        {
            return "../images/body_abg.jpg";
        }        
    }    

    /// <summary>
    /// 获取商品的规格属性
    /// </summary>
    /// <param name="cardid"></param>
    /// <returns></returns>
    public string GetProStandardValue(string cardid)
    {
        string products = "";
        // Convert.ToInt32 throws a FormatException for text that is not an integer.
        SSF_ShopCart model = SSF_ShopCartManager.GetSSF_ShopCartById(Convert.ToInt32(cardid));
        foreach (SSF_StandardValue s in SSF_StandardValueManager.GetSSF_StandardValListByStr(model.ProStandardValue))
        {
            SSF_Standard Standard = SSF_StandardManager.GetSSF_StandardById(s.StandardId);
            // Each value is written as its standard's name in brackets, followed by the value and
            // four non-breaking spaces, so the result ends with trailing spaces.
            products = products + "【" + Standard.StandardName + "】：" + s.StandardValue + "&nbsp;&nbsp;&nbsp;&nbsp;";
        }
        
        return products;
    }

    //原配送方式的 物流公司 快递单号
    public string GetOrder()
    {
        // The order is fetched again by the Id query-string value on each call rather than reused
        // from ShowOrderForm.
        SSF_OrderForm OrderForm = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        return OrderForm.DeliveryCom;        
    }

    /// <summary>
    /// Same lookup as GetOrder, returning the stored delivery number instead of the delivery
    /// company value.
    /// </summary>
    public string GetOrderDe()
    {
        SSF_OrderForm OrderForm = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        return OrderForm.DeliveryNum;        
    }
}
