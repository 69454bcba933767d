/*
 * Builds a printable view of the single order named by the "Id" query string. On the first
 * request, Page_Load sends visitors with no referrer back to the admin default page; otherwise
 * ShowOrderForm fills the labels from the order record, looks up the names of the delivery and
 * payment types, binds the order's cart lines to Repeater1, and writes a discount summary. The
 * other public methods return display strings: product names and images by product number, the
 * logo and title from configuration record 1, and the delivery company and tracking number.
 * GetOrder and GetOrderDe each reload the order by the same query-string id.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DALTELIX.Models;
using DALTELIX.BLL;

public partial class Admin_alvedor_Order_OrderPrint : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Data is loaded only on the first request; on a postback the controls keep the values
        // they already show.
        if (!this.IsPostBack)
        {
            // A request with no referrer, such as a typed URL, is redirected instead of shown.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            ShowOrderForm();
        }

    }

    //显示订单信息
    public void ShowOrderForm()
    {
        // Without an Id, or when no order matches it, every label keeps its markup default.
        if (Request.QueryString["Id"] != null)
        {
            SSF_OrderForm orderform = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
            if (orderform != null)
            {

                // Order text fields are HTML-encoded, but the type names and the date are assigned
                // without encoding.
                this.Label1.Text = HttpUtility.HtmlEncode(orderform.DeliveryCom);
                this.Label2.Text = HttpUtility.HtmlEncode(orderform.DeliveryNum);

                this.FormId.Text = HttpUtility.HtmlEncode(orderform.FormId);
                this.GatherName.Text = HttpUtility.HtmlEncode(orderform.GatherName);
                this.Telphone.Text = HttpUtility.HtmlEncode(orderform.Telphone);
                this.Mobile.Text = HttpUtility.HtmlEncode(orderform.Mobile);
                this.DgDate.Text = orderform.AddDate.ToString();
                this.Address.Text = HttpUtility.HtmlEncode(orderform.Address);

                SSF_PostType ptype = SSF_PostTypeManager.GetSSF_PostTypeById(orderform.PostType);
                if (ptype != null)
                {
                    this.PostType.Text = ptype.TypeName; //配送方式
                }
                SSF_PayType paytype = SSF_PayTypeManager.GetSSF_PayTypeById(orderform.PayType);
                if (paytype != null)
                {
                    this.PayType.Text = paytype.PayTypeName; //支付方式
                }
                //绑定产品项
                this.Repeater1.DataSource = SSF_ShopCartManager.GetAllSSF_ShopCartsList(orderform.FormId);
                this.Repeater1.DataBind();
                this.ProCount.Text = SSF_ShopCartManager.GetSSF_ShopCartsCount(orderform.FormId);
                this.ProPrice.Text = orderform.Price.ToString();



                // tprice adds up TotalPrice for every line, gifts included, while origprice adds
                // list prices only for lines that are not gifts.
                decimal tprice = 0;//订单原价
                decimal origprice = 0; //原市场价
                //绑定此订单某产品示列
                System.Collections.Generic.IList<SSF_ShopCart> CartList = SSF_ShopCartManager.GetAllSSF_ShopCartsListByOrder(orderform.FormId);
                //计算优惠总和
                if (CartList.Count > 0)
                {
                    foreach (SSF_ShopCart cart in CartList)
                    {
                        tprice += cart.TotalPrice;
                        if (cart.IsGift != 1)
                        {
                            // A comma-separated ProNumber marks a bundle, which counts at its
                            // TotalPrice. A single product counts as MainPrice times ProCount; for
                            // example, 50 × 2 adds 100 even if the line was charged 80. A product
                            // that is not found, or has Id 0, adds nothing.
                            string[] pro = cart.ProNumber.Split(',');
                            if (pro.Length > 1)
                            {
                                origprice += cart.TotalPrice;
                            }
                            else
                            {
                                SSF_Product proo = SSF_ProductManager.GetSSF_ProductByNumber(cart.ProNumber);
                                if (proo != null && proo.Id != 0)
                                {
                                    origprice += proo.MainPrice * cart.ProCount;
                                }
                            }
                        }
                    }
                }
                this.Label16.Text = origprice.ToString();
                this.Label17.Text = orderform.PostPrice.ToString(); //配送费用

                this.Label18.Text = orderform.Price.ToString();//合计金额
                string mess = "";
                // Promotion and coupon text appears only when YHType is non-empty and that amount
                // is not zero.
                if (orderform.YHType != "")
                {
                    if (orderform.YHMoney != 0.00M)
                    {
                        mess += "-促销优惠（" + orderform.YHMoney + "元）";
                    }
                    if (orderform.JMoney != 0.00M)
                    {
                        mess += "-优惠券优惠（" + orderform.JMoney + "元）";
                    }
                }
                // Worked case: origprice 100, tprice 80, YHMoney 5, JMoney 0 gives 100 > 85, so
                // the note reads 20 (100 − 80). It is labelled group-buy for state 1, flash sale
                // for state 2, and member discount otherwise.
                if (origprice > tprice + orderform.YHMoney + orderform.JMoney)
                {
                    if (orderform.ProGroupBuySecKillState == 1)
                    {
                        mess += "-团购优惠（" + (origprice - tprice) + "元）";
                    }
                    else if (orderform.ProGroupBuySecKillState == 2)
                    {
                        mess += "-秒杀优惠（" + (origprice - tprice) + "元）";
                    }
                    else
                    {
                        mess += "-会员优惠（" + (origprice - tprice) + "元）";
                    }
                }
                this.Label23.Text = mess;
            }
        }
    }

    //产品名称
    public string GetProName(string pronumber)
    {
        // The name lookup trims each part before searching, and found names are joined with no
        // separator. A missing part adds a "does not exist" note that shows the part as given,
        // untrimmed.
        string[] pronumn = pronumber.Split(',');
        string spcid = "";
        for (Int32 i = 0; i < pronumn.Length; i++)
        {
            SSF_Product product = new SSF_Product();
            product = SSF_ProductManager.GetSSF_ProductByNumber(pronumn[i].ToString().Trim());
            if (product != null)
            {
                spcid += product.ProName;
            }
            else
            {
                spcid += " + 编号[" + pronumn[i] + "]的商品不存在或已被删除";
            }
        }
        return spcid;
    }

    public string GetNone(string str)
    {
        // Only the empty string is replaced by the default label; a null input is returned
        // unchanged as null.
        if (str != "")
        {
            return str;
        }
        else
        {
            return "默认";
        }
    }

    //LOGO
    public string GetLogo()
    {
        // Site settings always come from configuration record 1.
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        return config.LOGO;
    }

    //Title
    public string GetComp()
    {
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
        return config.AllTitle;
    }

    //物流公司名称
    public string GetOrder()
    {
        SSF_OrderForm orderform = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        return orderform.DeliveryCom;
    }
    //物流单号
    public string GetOrderDe()
    {
        SSF_OrderForm orderform = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        return orderform.DeliveryNum;
    }

    //产品图片
    public string GetProImg(string pronumber)
    {
        // The new instance is overwritten at once by the lookup result; if no product is found, an
        // empty string is returned.
        SSF_Product myproduct = new SSF_Product();
        myproduct = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (myproduct != null)
        {
            return myproduct.SmallPic;
        }
        return "";

    }
}
