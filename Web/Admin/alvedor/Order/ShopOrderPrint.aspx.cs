/*
 * Renders a printable view of one shop order that the query-string Id selects. Page_Load turns
 * away requests that have no referrer, then calls ShowOrderForm. ShowOrderForm loads the order,
 * fills the header labels, binds the cart lines to Repeater1 and builds a list-price total and a
 * discount summary. The public helpers GetPostTypeName, GetProName, GetProNamedf and GetNone
 * return display strings, and each one makes its own manager lookups.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Collections.Generic;

public partial class Admin_alvedor_Order_ShopOrderPrint : System.Web.UI.Page
{
    public void ShowOrderForm()
    {
        // With no Id parameter, or with no matching order, the method returns and leaves every
        // label untouched.
        if (Request.QueryString["Id"] != null)
        {
            SSF_OrderForm of = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);            
            if (of != null)
            {                
                FormId.Text = of.FormId;
                GatherName.Text = of.GatherName;
                Telphone.Text = of.Telphone;
                lblDianHua.Text = of.Telphone;
                lblShouJi.Text = of.Mobile;
                DgDate.Text = of.AddDate.ToString();
                Address.Text = of.Address;

                lblyoubian.Text = of.PostCode;
                SSF_PostType posttype = SSF_PostTypeManager.GetSSF_PostTypeById(of.PostType);
                if (posttype != null)
                {
                    PostType.Text = posttype.TypeName;
                }
                lblShouHuoPeople.Text = of.GatherName;
                // The repeater gets its rows from GetAllSSF_ShopCartsList, but the price loop
                // below reads a separate list from GetAllSSF_ShopCartsListByOrder.
                Repeater1.DataSource = SSF_ShopCartManager.GetAllSSF_ShopCartsList(of.FormId);
                Repeater1.DataBind();

                ProCount.Text = SSF_ShopCartManager.GetSSF_ShopCartsCount(of.FormId);
                ProPrice.Text = of.Price.ToString();

                // PriceYuanjia adds up each line's charged TotalPrice. Danjia adds up list prices:
                // nothing for a gift line, TotalPrice for a combined line and MainPrice times
                // ProCount for a single product.
                decimal PriceYuanjia = 0;
                decimal Danjia = 0;
                IList<SSF_ShopCart> shopcartlist = SSF_ShopCartManager.GetAllSSF_ShopCartsListByOrder(of.FormId);
                if (shopcartlist.Count > 0)
                {
                    foreach (SSF_ShopCart sc in shopcartlist)
                    {
                        PriceYuanjia += sc.TotalPrice;
                        if (sc.IsGift == 1)
                        {
                            Danjia += 0;
                        }
                        else
                        {
                            //判断是否是组合商品
                            string[] temp = sc.ProNumber.Split(',');
                            // A ProNumber that holds a comma names several products, so its stored
                            // TotalPrice is used as its list price.
                            if (temp.Length > 1) //组合商品
                            {
                                Danjia += sc.TotalPrice;

                            }
                            else //非组合商品
                            {
                                SSF_Product p = SSF_ProductManager.GetSSF_ProductByNumber(sc.ProNumber);
                                // A product that is missing or has Id 0 adds nothing to Danjia, so
                                // the list total can come out below the charged total.
                                if (p != null && p.Id != 0)
                                {
                                    decimal PriceSale = p.MainPrice;
                                    Danjia += PriceSale * sc.ProCount;
                                }
                            }
                        }
                    }
                }

                Label16.Text = Danjia.ToString();
                Label17.Text = of.PostPrice.ToString();
                Label18.Text = of.Price.ToString();


                string a = "";
                // The promotion and coupon parts are shown only when YHType is not empty, and each
                // part appears only if its amount is non-zero.
                if (of.YHType != "")
                {

                    if (of.YHMoney != 0.00M)
                    {
                        a += "-促销优惠（" + of.YHMoney + "元）";
                    }
                    if (of.JMoney != 0.00M)
                    {
                        a += "-优惠券优惠（" + of.JMoney + "元）";
                    }
                }

                // Example: two single products with MainPrice 50 and count 1 give Danjia 100. If
                // their TotalPrice values add up to 80 and YHMoney and JMoney are 0, then 100 >
                // 80, and with state 0 the text adds a member discount of 20. The state is 1 for
                // group-buy and 2 for a flash sale.
                if (Danjia > (PriceYuanjia + of.YHMoney + of.JMoney + 0.00M))
                {
                    if (of.ProGroupBuySecKillState == 1)
                    {
                        a += "-团购优惠（" + (Danjia - PriceYuanjia) + "元）";
                    }
                    else if (of.ProGroupBuySecKillState == 2)
                    {
                        a += "-秒杀优惠（" + (Danjia - PriceYuanjia) + "元）";
                    }
                    else
                    {
                        a += "-会员优惠（" + (Danjia - PriceYuanjia) + "元）";
                    }
                }


                Label23.Text = a;
            }
        }
    }
    /// <summary>
    /// Loads the order again from the query-string Id and returns its delivery type name, or an
    /// empty string if the order or type is not found.
    /// </summary>
    public string GetPostTypeName()
    {
        string str = "";
        SSF_OrderForm of = SSF_OrderFormManager.GetSSF_OrderFormByFormId(Request.QueryString["Id"]);
        if (of != null)
        {
            SSF_PostType posttype = SSF_PostTypeManager.GetSSF_PostTypeById(of.PostType);
            if (posttype != null)
            {
                str = posttype.TypeName;
            }
        }
        return str;
    }
    /// <summary>
    /// For products, each comma-separated number adds " + name", so "12,34" gives " + A + B" with a
    /// leading separator. A number that is not found adds a not-found note instead.
    /// </summary>
    public string GetProName(string pronumber, string isgift)
    {
        string[] temp = pronumber.Split(',');
        string pronames = "";
        for (int i = 0; i < temp.Length; i++)
        {
            if (isgift != "1")
            {
                SSF_Product p = new SSF_Product();
                p = SSF_ProductManager.GetSSF_ProductByNumber(temp[i].ToString().Trim());
                if (p != null)
                {
                    pronames = pronames + " + " + p.ProName;
                }
                else
                {
                    pronames = pronames + " + 编号[" + temp[i] + "]的商品不存在或已被删除";
                }
            }
            else
            {
                // A gift line replaces the result on each pass, so the last id wins.
                // Convert.ToInt32 throws FormatException on a non-numeric id.
                pronames = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(temp[i].ToString().Trim())).GiftName;
            }
        }
        return pronames;
    }
    /// <summary>
    /// Follows the same lookups as GetProName but returns a picture path. A found product replaces
    /// the result, so the last found product's SmallPic wins.
    /// </summary>
    public string GetProNamedf(string pronumber, string isgift)
    {
        string[] temp = pronumber.Split(',');
        string pronames = "";
        for (int i = 0; i < temp.Length; i++)
        {
            if (isgift != "1")
            {
                SSF_Product p = new SSF_Product();
                p = SSF_ProductManager.GetSSF_ProductByNumber(temp[i].ToString().Trim());
                if (p != null)
                {
                    pronames = p.SmallPic;
                }
                else
                {
                    pronames = pronames + " + 编号[" + temp[i] + "]的商品不存在或已被删除";
                }
            }
            else
            {
                pronames = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(temp[i].ToString().Trim())).GiftPic;
            }
        }
        return pronames;
    }
    /// <summary>
    /// Only an empty string is swapped for the default label, and null is returned unchanged.
    /// </summary>
    public string GetNone(string str)
    {
        if (str != "")
        {
            return str;
        }
        else
        {
            return "默认";
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && !Page.IsPostBack)
        {
            // Response.Redirect(string) ends the response by default. The return stops
            // ShowOrderForm from running if execution goes on.
            if (Request.UrlReferrer == null)//防止在浏览器的地址栏直接访问此页面
            {
                Response.Redirect("../default.aspx");
                return;
            }
            ShowOrderForm();

            // The page title comes from the configuration record with id 1.
            SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);
            lblXinxi.Text = config.AllTitle;
        }
    }
}
