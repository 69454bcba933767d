/*
 * Shows one shop order to the customer who owns it and lets them cancel it, ask for a refund or a
 * return, or confirm receipt. Page_Load sends visitors to the closed-site page when the site
 * config says so, loads the order named by FormId and, only when IsOwnOrder matches the order's
 * UserId to the login cookie, calls InitPage. InitPage fills the labels, derives the status text,
 * chooses which action buttons and pay links are visible, and binds the cart lines. The four
 * button handlers reload the order, repeat the ownership check, change one state field, save, log
 * an operator record and write an alert script that reloads this page. The remaining public
 * methods are called from the markup to render the header and footer templates, the links, and the
 * product or gift images.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.WEB;
using NVelocity.App;
using NVelocity;
using NVelocity.Runtime;
using DALTELIX.CreateTemplate;
using DALTELIX.TemplateCommon;
using System.Web.SessionState;

public partial class Pattern_1_Shop_OrderFormShow : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request fills the page. On postbacks the labels and visibility come back
        // from view state, and the button handlers load the order again themselves.
        if (!IsPostBack)
        {
            #region 如果网站关闭，则跳转到关闭提示页面
            // Config row 1 holds the site-wide settings. The same row is read again into the cf
            // field, for every repeater row, and by GetGiftName.
            SSF_Config c = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (c.IsClose == 1)
            {
                // Response.Redirect with one argument ends the response, so nothing below runs for
                // a closed site.
                Response.Redirect("/Close.aspx");
            }
            #endregion
            string orderid = string.Empty;
            // Request[...] looks in the query string, form, cookies and server variables, so
            // FormId may arrive by any of them. GetOrder and GetOrderDe read only the query
            // string.
            if (Request["FormId"] != null)
            {
                orderid = Request["FormId"].ToString();
                DALTELIX.Models.SSF_OrderForm orders = SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
                // cnt is reset here before binding, and Repeater1_ItemDataBound adds one for each
                // bound row.
                cnt = 0;
                // A missing order, or one that belongs to another user, leaves the page unfilled
                // and shows no message.
                if (IsOwnOrder(orders))
                    InitPage(orders);
            }
        }
        // This runs on every request, postbacks included, and registers with an empty key.
        ScriptManager.RegisterStartupScript(Page, GetType(), "", CopyrightUpdate.PageASK, false);
    }

    #region 初始化页面
    /// <summary>
    /// Builds two totals from the cart lines. proTotalPrice adds up the stored line totals, and
    /// proTruePrice adds each product's current MainPrice times the line count. Their difference
    /// later becomes the group-buy, flash-sale or member discount. Gift lines add only their names
    /// to gifts and no money.
    /// </summary>
    private void InitPage(DALTELIX.Models.SSF_OrderForm order)
    {
        decimal proTotalPrice = new decimal(0);
        decimal proTruePrice = new decimal(0);//产品实际价格
        string gifts = "";
        // Cart rows are fetched by order id. The same query runs again near the end of this method
        // for data binding.
        IList<SSF_ShopCart> car = SSF_ShopCartManager.GetAllSSF_ShopCartsListByOrder(order.FormId);
        if (car.Count > 0)
        {
            foreach (SSF_ShopCart sc in car)
            {
                // Gift lines store the gift's numeric id in ProNumber. A non-numeric value or an
                // unknown gift is skipped.
                if (sc.IsGift == 1)
                {
                    SSF_Gift gift = new SSF_Gift();
                    int giftid = 0;
                    if (int.TryParse(sc.ProNumber, out giftid))
                    {
                        gift = SSF_GiftManager.GetSSF_GiftById(giftid);
                        if (gift != null)
                        {
                            gifts += " + " + gift.GiftName;
                        }
                    }
                }
                else
                {
                    proTotalPrice += sc.TotalPrice;

                    // A comma after the first character marks a bundle of several product numbers,
                    // and each product found adds MainPrice times the line's ProCount. For
                    // example, "A1,B2" with prices 10 and 5 and a count of 2 adds 30. A leading
                    // comma gives IndexOf 0, so that value takes the single-number branch.
                    if (sc.ProNumber.IndexOf(',') > 0)
                    {
                        foreach (string proNum in sc.ProNumber.Split(','))
                        {
                            SSF_Product cartProduct = SSF_ProductManager.GetSSF_ProductByNumber(proNum);
                            if (cartProduct != null)
                            {
                                proTruePrice += cartProduct.MainPrice * sc.ProCount;
                            }
                        }
                    }
                    else
                    {
                        //查找商品信息
                        SSF_Product cartProduct = SSF_ProductManager.GetSSF_ProductByNumber(sc.ProNumber);
                        if (cartProduct != null)
                        {
                            proTruePrice += cartProduct.MainPrice * sc.ProCount;
                        }
                    }
                }
            }
        }
        // The text for Label2 is built by the chain of status checks below.
        string state = string.Empty;

        Label1.Text = order.FormId;
        lblUserID.Text = order.UserId;
        AddDate.Text = order.AddDate.ToString();
        //根据订单来获取 数据

        DALTELIX.Models.SSF_PayType paytype = SSF_PayTypeManager.GetSSF_PayTypeById(order.PayType);
        DALTELIX.Models.SSF_PostType posttype = SSF_PostTypeManager.GetSSF_PostTypeById(order.PostType);

        // The status checks run top to bottom, and a later match overwrites state and the button
        // visibility. Their order therefore sets precedence: EndState 1 or 2 beats everything,
        // then FHState 2, then ZFState 2, and so on. Only this branch sets the cancel button and
        // both pay links visible.
        if (order.State == 0)
        {
            state = "未处理";
            btnQX.Visible = true;
            HyperLink1.Visible = true;
            HyperLink2.Visible = true;

        }


        // A paid order (ZFState 1) hides both pay links even when State is 0, and nothing further
        // down makes them visible again.
        if (order.ZFState == 1)
        {
            HyperLink1.Visible = false;
            HyperLink2.Visible = false;
        }

        
        if (order.ZFState == 1 && order.FHState == 0)
        {
            state = "已付款待发货";
            btnSQTK.Visible = true;
            btnQX.Visible = false;
        }
        if (order.ZFState == 1 && order.FHState == 4)
        {
            state = "申请退款";
            btnSQTK.Visible = true;
            btnQX.Visible = false;
        }
        if (order.ZFState == 3 && order.FHState == 4)
        {
            state = "申请退款";
            btnQX.Visible = false;
        }
        // FHState 4 overwrites the refund texts just set. The else branch gives ZFState 3 its own
        // text only when no return is pending. For example, ZFState 3 with FHState 4 ends with the
        // return-pending text, not the refund one.
        if (order.FHState == 4)
        {
            state = "正在申请退货";
            btnQX.Visible = false;
        }
        else
        {
            if (order.ZFState == 3)
            {
                state = "正在申请退款";
                btnQX.Visible = false;
            }
        }
        // Shipped means FHState 1 or 3. An unpaid shipped order offers confirm-receipt and return,
        // but not refund.
        if (order.ZFState == 0)
        {
            if (order.FHState == 1 || order.FHState == 3)
            {
                state = "未付款已发货";
                btnQRSH.Visible = true;
                btnSQTU.Visible = true;
                btnQX.Visible = false;
            }
        }
        // A paid and shipped order also shows the refund button.
        if (order.ZFState == 1)
        {
            if (order.FHState == 1 || order.FHState == 3)
            {
                state = "已付款已发货";
                btnQRSH.Visible = true;
                btnSQTK.Visible = true;
                btnSQTU.Visible = true;
                btnQX.Visible = false;
            }

        }
        
        // Refunded (ZFState 2) and returned (FHState 2) hide only their own request button and
        // cancel. The EndState checks below then hide all four buttons.
        if (order.ZFState == 2)
        {
            state = "已退款";
            btnSQTK.Visible = false;
            btnQX.Visible = false;
        }

        if (order.FHState == 2)
        {
            state = "已退货";
            btnSQTU.Visible = false;
            btnQX.Visible = false;
        }
        // A completed order (1) or a voided order (2) hides every action button and replaces any
        // status text set above.
        if (order.EndState == 1)
        {
            state = "已完成";
            btnQRSH.Visible = false;
            btnSQTK.Visible = false;
            btnSQTU.Visible = false;
            btnQX.Visible = false;
        }
        if (order.EndState == 2)
        {
            state = "已作废";
            btnQRSH.Visible = false;
            btnSQTK.Visible = false;
            btnSQTU.Visible = false;
            btnQX.Visible = false;
        }


        Label2.Text = state;
        Label3.Text = order.Price.ToString();
        Label4.Text = paytype.PayTypeName;
        // When the post type is not found, posttype is null. The catch then leaves Label5 empty
        // instead of failing the page.
        try
        {
            Label5.Text = posttype.TypeName;
        }
        catch (Exception)
        {
            Label5.Text = "";
        }

        Label6.Text = order.UsIntroduction;
        Label12.Text = order.GatherName;
        Label13.Text = order.Telphone;
        Label14.Text = order.Address;
        Label15.Text = order.PostCode;
        // Label16 shows the catalogue-price total from the current product prices, not the amount
        // charged.
        Label16.Text = proTruePrice.ToString();
        Label17.Text = order.PostPrice.ToString();
        lblEmail.Text = order.Email;


        string discounts = "";

        // The promotion and coupon amounts are listed only when YHType is not the empty string and
        // the amount is non-zero.
        if (order.YHType != "")
        {
            if (order.YHMoney != new decimal(0.00))
            {
                discounts += "-促销优惠（" + order.YHMoney + "元）";
            }
            if (order.JMoney != new decimal(0.00))
            {
                discounts += "-优惠券优惠（" + order.JMoney + "元）";
            }
        }

        // Any gap between the catalogue total and the charged total that is larger than YHMoney
        // plus JMoney is shown as one more discount. ProGroupBuySecKillState labels it: 1 is group
        // buy, 2 is flash sale, anything else is member. For example, a catalogue total of 120, a
        // charged total of 100, YHMoney 5 and JMoney 0 gives 120 > 105, and the amount shown is
        // the whole gap, 120 - 100 = 20.
        if (proTruePrice > proTotalPrice + order.YHMoney + order.JMoney)
        { 
            if (order.ProGroupBuySecKillState == 1)
            {
                discounts += "-团购优惠（" + (proTruePrice - proTotalPrice) + "元）";
            }
            else if (order.ProGroupBuySecKillState == 2)
            {
                discounts += "-秒杀优惠（" + (proTruePrice - proTotalPrice) + "元）";
            }
            else
            {
                discounts += "-会员优惠（" + (proTruePrice - proTotalPrice) + "元）";
            }
        }

        Label23.Text = discounts;

        // Shipping details appear only when both the company and the tracking number are set.
        // DeliveryCom is looked up as a logistics company's LinkMan to show its Name. An unmatched
        // value leaves KDGS unchanged, but the number and date are still shown.
        if (order.DeliveryCom != "" && order.DeliveryNum != "")
        {
            if (order.PostTime.ToString() != "")
            {
                SSF_LogisticsCompany logisticsCompany = SSF_LogisticsCompanyManager.GetSSF_LogisticsCompanyByLinkMan(order.DeliveryCom);
                if (logisticsCompany != null)
                {
                    KDGS.Text = logisticsCompany.Name;
                }
                KDNum.Text = order.DeliveryNum;
                FhDate.Text = order.PostTime.ToString();
            }
        }

        // The pay links get a target only for pay types other than 4, and only while State is 0 or
        // 1. The provider is chosen by exact PayTypeName text, so a name that matches none leaves
        // the links without a URL. Any other State hides both links.
        if (order.PayType != 4)
        {
            if (order.State == 0 || order.State == 1)
            {
                if (paytype.PayTypeName == "支付宝在线支付")
                {
                    // GetIfType(1) picks the subfolder: the values 1 to 4 map to the four folder
                    // names. Any other value leaves Type empty, so the link points at
                    // alipayto.aspx directly under the provider folder.
                    int type = SSF_PayTypeManager.GetIfType(1);
                    string Type = "";
                    if (type == 1)
                    {
                        Type = "Escow/";
                    }
                    else if (type == 2)
                    {
                        Type = "Direct/";
                    }
                    else if (type == 3)
                    {
                        Type = "Dualfun/";
                    }
                    else if (type == 4)
                    {
                        Type = "Gateway/";
                    }
                    // Both links carry the same URL, with the order price and FormId passed as
                    // query values.
                    HyperLink1.NavigateUrl = "/PayOnline/Alipay/" + Type + "alipayto.aspx?Price=" + order.Price + "&out_trade_no=" + order.FormId;
                    HyperLink2.NavigateUrl = "/PayOnline/Alipay/" + Type + "alipayto.aspx?Price=" + order.Price + "&out_trade_no=" + order.FormId;
                }
                if (paytype.PayTypeName == "网银在线支付")
                {
                    HyperLink1.NavigateUrl = "/PayOnline/ChinaBank/Send.aspx?v_amount=" + order.Price + "&v_oid=" + order.FormId;
                    HyperLink2.NavigateUrl = "/PayOnline/ChinaBank/Send.aspx?v_amount=" + order.Price + "&v_oid=" + order.FormId;
                }
                if (paytype.PayTypeName == "快钱在线支付")
                {
                    HyperLink1.NavigateUrl = "/PayOnline/99Bill/Send.aspx?orderAmount=" + order.Price + "&OrderId=" + order.FormId;
                    HyperLink2.NavigateUrl = "/PayOnline/99Bill/Send.aspx?orderAmount=" + order.Price + "&OrderId=" + order.FormId;
                }
                if (paytype.PayTypeName == "财付通在线支付")
                {
                    HyperLink1.NavigateUrl = "/PayOnline/tenpayApp/Default.aspx?orderAmount=" + order.Price + "&orderForm=" + order.FormId;
                    HyperLink2.NavigateUrl = "/PayOnline/tenpayApp/Default.aspx?orderAmount=" + order.Price + "&orderForm=" + order.FormId;
                }
            }
            else
            {
                HyperLink1.Visible = false;
                HyperLink2.Visible = false;
            }
        }
        // Pay type 7 hides the links whatever the state. Pay type 4 keeps whatever visibility was
        // set above.
        if (order.PayType == 7)
        {
            HyperLink1.Visible = false;
            HyperLink2.Visible = false;
        }

        // The cart is read again as a List for binding. The first row's UnitPrice picks the
        // layout: non-zero binds Repeater1, zero binds Repeater2, and an empty cart binds neither.
        var carts = SSF_ShopCartManager.GetAllSSF_ShopCartsListByOrder(order.FormId).ToList();

        if (carts.Count > 0)
        {
            if (carts[0].UnitPrice != new decimal(0.00))
            {
                Repeater1.DataSource = carts;
                Repeater1.DataBind();
            }
            else {
                Repeater2.DataSource = carts;
                Repeater2.DataBind();
            }
        }

    }
    #endregion

    #region 首页头部模板
    /// <summary>
    /// 首页头部模板-首页需要用到
    /// </summary>
    /// <returns></returns>
    public string GetHeader()
    {
        // Renders the head template chosen by cf.Model through NVelocity with the header context.
        // It then keeps only the text after the first container"> marker, so the page supplies its
        // own outer markup. When the marker is missing, CheckHeader runs instead and an empty
        // string is returned.
        List<string> blocks = new List<string>();

        string result = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
        // For example, rendered text <div class="container">X gives X.
        if (result.IndexOf("container\">") != -1)
        {
            return result.Substring(result.IndexOf("container\">") + "container\">".Length);
        }
        return CheckHeader();
    }

    protected string CheckHeader()
    {
        // Falls back to /Default.aspx when there is no referrer. The URL is
        // JavaScript-string-encoded before it goes inside the script literal.
        string url = (Request.UrlReferrer == null) ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(url) + "');</script>");
        return "";
    }
    #endregion

    #region 首页底部模板
    /// <summary>
    /// 首页底部模板-首页需要用到
    /// </summary>
    /// <returns></returns>
    public string GetBottom()
    {
        // Follows the same rendering path as GetHeader, but with the foot template and footer
        // context. Any $path token left in the output is replaced with the template folder from
        // GetUrl.
        List<string> blocks = new List<string>();
        string result = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));

        //防止底部页面里面的HTML元素覆盖掉原始的终始标签
        return result.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
    #endregion

    #region
    /// <summary>
    /// 获得“商城首页”栏目地址
    /// </summary>
    /// <returns></returns>
    public string GetDefaltNav()
    {
        // IsHtml 0 means dynamic .aspx pages, and any other value links to the static .html page.
        // The product and gift links below use the same switch.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        else
        {
            return "/Default.html";
        }
    }
    #endregion

    #region 根据栏目ID,返回路径
    public string GetUrl()
    {
        // Puts /HTMLModel in front of the model type's MUrl. For example, an MUrl of "/Blue/"
        // gives "/HTMLModel/Blue/".
        DALTELIX.Models.SSF_ModelType mt = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + mt.MUrl;
    }
    #endregion

    #region 得到页面自定义文章或产品的标题
    public string GetTitle()
    {
        return "用户中心 - 订单详情" + CopyrightUpdate.copyright;
    }
    #endregion

    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Each row's HyperLink3 arrives with the product number as its text. Here the text is
        // replaced by the product name and a link, .aspx or .html per IsHtml, and Label21 gets the
        // product's ProDW. An unknown number keeps the number text and gets no link. Config row 1
        // is read again for each row.
        cnt++;

        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);

        HyperLink HyperLink3Url = (HyperLink)e.Item.FindControl("HyperLink3");//得到编号
        Label lbldw = (Label)e.Item.FindControl("Label21");

        SSF_Product product = SSF_ProductManager.GetSSF_ProductByNumber(HyperLink3Url.Text);
        if (product != null)
        {
            lbldw.Text = product.ProDW;
            HyperLink3Url.Text = product.ProName;

            if (config.IsHtml == 0)
            {
                HyperLink3Url.NavigateUrl = "/Pattern_1/Product/Product.aspx?proId=" + product.Id;
            }
            else
            {

                HyperLink3Url.NavigateUrl = "/Pattern_1/Product/Product_" + product.Id + ".html";
            }
        }
    }
    /// <summary>
    /// Sets Junk to 0 on the order whose FormId InitPage put into Label1, then saves it.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        string orderid = Label1.Text;
        DALTELIX.Models.SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
        order.Junk = 0;
        SSF_OrderFormManager.ModifySSF_OrderForm(order);

    }
    /// <summary>
    /// Returns thumbnail HTML for a cart line's product number. A bundle gets one 30px image per
    /// product, each with a + in front. A single number goes through PublicParam.MakeImage, and its
    /// INeedValue becomes the src; an empty, null or "0" value gives the no-image marker. An
    /// unknown single product returns an empty string, and an empty pronum returns the marker.
    /// </summary>
    public string GetImg(string pronum, int num)
    {
        if (pronum != "")
        {
            if (pronum.IndexOf(',') > 0)
            {
                string str = "";
                foreach (string s in pronum.Split(','))
                {
                    SSF_Product p = SSF_ProductManager.GetSSF_ProductByNumber(s);
                    str += "+<img src='" + p.SmallPic + "' alt='查看图片'  width='30px' height='30px' />";
                }
                return str;
            }
            else
            {
                DALTELIX.Models.SSF_Product p = SSF_ProductManager.GetSSF_ProductByNumber(pronum);
                if (p != null)
                {
                    string str = p.SmallPic;//图片路径
                    DALTELIX.Models.SSF_GetValue GV = DALTELIX.TemplateCommon.PublicParam.MakeImage(str) as DALTELIX.Models.SSF_GetValue;
                    str = GV.INeedValue;
                    if (str == "" || str == null || str == "0")
                    {
                        return "<span class=red>无图</span>";
                    }
                    else
                    {
                        return "<img src='" + str + "' alt='查看图片'  width='30px' height='30px' />";
                    }
                }
                else
                {
                    return "";
                }
            }
        }
        return "<span class=red>无图</span>";
    }

    public string getpic(string pronum)
    {
        if (pronum != "")
        {
            if (pronum.IndexOf(',') > 0)
            {
                string str = "";
                foreach (string s in pronum.Split(','))
                {
                    SSF_Product p = SSF_ProductManager.GetSSF_ProductByNumber(s);
                    return MakePublicManager.GetBigPicOk(str, "150", "150", "查看图片", "").ToString();
                }
                return "<span class=red>无图</span>";
            }
            else
            {
                // For a single number, the product's SmallPic is rendered by GetBigPicOk at 150 by
                // 150. An empty, null or "0" picture gives the no-image marker, and an unknown
                // product gives an empty string.
                DALTELIX.Models.SSF_Product p = SSF_ProductManager.GetSSF_ProductByNumber(pronum);
                if (p != null)
                {
                    string str = p.SmallPic;//图片路径
                    if (str == "" || str == null || str == "0")
                    {
                        return "<span class=red>无图</span>";
                    }
                    else
                    {
                        return MakePublicManager.GetBigPicOk(str, "150", "150", "查看图片", "").ToString();
                    }
                }
                else
                {
                    return "";
                }
            }
        }
        return "<span class=red>无图</span>";
    }

    /// <summary>
    /// Reads FormId only from the query string and returns the order's DeliveryCom. It returns an
    /// empty string when FormId is absent or the order is unknown. The order is looked up again on
    /// every call.
    /// </summary>
    public string GetOrder()
    {
        if (Request.QueryString["FormId"] != null)
        {
            string formid = Request.QueryString["FormId"].ToString();
            DALTELIX.Models.SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formid);
            if (order != null)
            {
                return order.DeliveryCom;
            }
        }
        return "";
    }
    /// <summary>
    /// Works like GetOrder but returns the tracking number, DeliveryNum.
    /// </summary>
    public string GetOrderDe()
    {
        if (Request.QueryString["FormId"] != null)
        {
            string formid = Request.QueryString["FormId"].ToString();
            DALTELIX.Models.SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formid);
            if (order != null)
            {
                return order.DeliveryNum;
            }
        }
        return "";
    }

    public string GetHui()
    {
        return "";
    }

    public string ordernum = "";
    public string crrcynum = "";
    public string returnurl = "";
    public string CrrcySigns = "";



    /// <summary>
    /// The field initializer loads config row 1 once for each page instance, before Page_Load runs.
    /// GetHeader, GetBottom, GetDefaltNav and GetUrl read it.
    /// </summary>
    SSF_Config cf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);

    /// <summary>
    /// 申请退款
    /// </summary>
    protected void btnSQTK_Click(object sender, EventArgs e)
    {
        if (Request["FormId"] != null)
        {
            string orderid = Request["FormId"].ToString();
            DALTELIX.Models.SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
            if (!IsOwnOrder(order)) return;
            // A completed order is refused with an alert and a reload. Otherwise ZFState becomes
            // 3, which InitPage shows as refund pending. Only a successful save writes the log
            // entry and the alert; a failed save writes nothing to the response.
            if (order.EndState == 1)
            {
                Response.Write("<script>alert('订单已完成，不能申请退货！');location.href='OrderFormShow.aspx?FormId=" + ScriptUrlArgument(orderid) + "';</script>");
                return;
            }
            order.ZFState = 3;
            bool b = SSF_OrderFormManager.ModifySSF_OrderForm(order);
            if (b == true)
            {
                DALTELIX.Models.SSF_OrderOperator m = new SSF_OrderOperator();
                // The operator name is the raw login cookie value with "UserId=" removed. For
                // example, a cookie value of UserId=abc is logged as the member prefix followed by
                // abc.
                m.OperatorName = "会员:" + Request.Cookies["login"].Value.Replace("UserId=", "");
                m.OperatorCount = "买家申请退款";
                m.OperatorTime = System.DateTime.Now;
                m.OrderId = order.FormId;
                SSF_OrderOperatorManager.AddSSF_OrderOperator(m);
                Response.Write("<script>alert('已申请退款！');location.href='OrderFormShow.aspx?FormId=" + ScriptUrlArgument(orderid) + "';</script>");
            }
        }
    }
    /// <summary>
    /// 申请退货
    /// </summary>
    protected void btnSQTU_Click(object sender, EventArgs e)
    {
        if (Request["FormId"] != null)
        {
            string orderid = Request["FormId"].ToString();
            DALTELIX.Models.SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
            if (!IsOwnOrder(order)) return;
            if (order.EndState == 1)
            {
                Response.Write("<script>alert('订单已完成，不能申请退货！');location.href='OrderFormShow.aspx?FormId=" + ScriptUrlArgument(orderid) + "';</script>");
                return;
            }
            // A return request sets FHState 4. InitPage then shows the return-pending text and
            // hides the cancel button.
            order.FHState = 4;
           
            bool b = SSF_OrderFormManager.ModifySSF_OrderForm(order);
            if (b == true)
            {
                DALTELIX.Models.SSF_OrderOperator m = new SSF_OrderOperator();
                m.OperatorName = "会员:" + Request.Cookies["login"].Value.Replace("UserId=", "");
                m.OperatorCount = "买家申请退货";
                m.OperatorTime = System.DateTime.Now;
                m.OrderId = order.FormId;
                SSF_OrderOperatorManager.AddSSF_OrderOperator(m);
                Response.Write("<script>alert('已申请退货！');location.href='OrderFormShow.aspx?FormId=" + ScriptUrlArgument(orderid) + "';</script>");
            }
        }
    }
    /// <summary>
    /// 取消订单
    /// </summary>
    protected void btnQX_Click(object sender, EventArgs e)
    {
        if (Request["FormId"] != null)
        {
            string orderid = Request["FormId"].ToString();
            DALTELIX.Models.SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
            if (!IsOwnOrder(order)) return;
            // Cancelling voids the order (EndState 2) and sets State 1, so on reload InitPage
            // hides every action button and both pay links.
            order.EndState = 2;
            order.State = 1;
            bool b = SSF_OrderFormManager.ModifySSF_OrderForm(order);
            if (b == true)
            {
                DALTELIX.Models.SSF_OrderOperator m = new SSF_OrderOperator();
                m.OperatorName = "会员:" + Request.Cookies["login"].Value.Replace("UserId=", "");
                m.OperatorCount = "买家取消订单";
                m.OperatorTime = System.DateTime.Now;
                m.OrderId = order.FormId;
                SSF_OrderOperatorManager.AddSSF_OrderOperator(m);
                Response.Write("<script>alert('订单已取消！');location.href='OrderFormShow.aspx?FormId=" + ScriptUrlArgument(orderid) + "';</script>");
            }
        }
    }

    /// <summary>
    /// 确认收货
    /// </summary>
    protected void btnQRSH_Click(object sender, EventArgs e)
    {
        if (Request["FormId"] != null)
        {
            string orderid = Request["FormId"].ToString();
            DALTELIX.Models.SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
            if (!IsOwnOrder(order)) return;
            // Confirming receipt sets EndState 1. The refund and return handlers then refuse the
            // order, and InitPage shows it as completed.
            order.EndState = 1;
            bool b = SSF_OrderFormManager.ModifySSF_OrderForm(order);
            if (b == true)
            {
                DALTELIX.Models.SSF_OrderOperator m = new SSF_OrderOperator();
                m.OperatorName = "会员:" + Request.Cookies["login"].Value.Replace("UserId=", "");
                m.OperatorCount = "买家确认收货";
                m.OperatorTime = System.DateTime.Now;
                m.OrderId = order.FormId;
                SSF_OrderOperatorManager.AddSSF_OrderOperator(m);

                Response.Write("<script>alert('已确认收货！');location.href='OrderFormShow.aspx?FormId=" + ScriptUrlArgument(orderid) + "';</script>");
            }
        }
    }


    /// <summary>
    /// A numeric gift id gives a link to the gift page, .aspx or .html per IsHtml, with the gift
    /// name as its text. A non-numeric value or an unknown gift returns an empty string.
    /// </summary>
    public string GetGiftName(string num)
    {
        int num2 = 0;
        if (int.TryParse(num, out num2) == true)
        {
            SSF_Config conf = SSF_ConfigManager.GetSSF_ConfigById(1);
            DALTELIX.Models.SSF_Gift gt = SSF_GiftManager.GetSSF_GiftById(num2);
            if (gt != null)
            {
                if (conf.IsHtml == 0)
                {
                    return "<a href='/Pattern_1/Product/Gift.aspx?Id=" + num + "'>" + gt.GiftName + "</a>";
                }
                else
                {
                    return "<a href='/Pattern_1/Product/Gift_" + num + ".html'>" + gt.GiftName + "</a>";
                }
            }
        }
        return "";
    }

    /// <summary>
    /// A GiftPic of "0" means the gift has no picture. Otherwise the result is a 30px thumbnail
    /// with a + in front, the same format as GetImg uses for bundles.
    /// </summary>
    public string GetGiftImg(string num)
    {
        int num2 = 0;
        if (int.TryParse(num, out num2) == true)
        {
            DALTELIX.Models.SSF_Gift gt = SSF_GiftManager.GetSSF_GiftById(num2);
            if (gt != null)
            {
                if (gt.GiftPic == "0")
                {
                    return "<span class=red>无图</span>";
                }
                else
                {
                    return "+<img src='" + gt.GiftPic + "' alt='查看图片' width='30px' height='30px' />";
                }
            }
        }
        return "";
    }

    /// <summary>
    /// Makes the same checks as GetGiftImg, but renders the picture through GetBigPicOk at 150 by
    /// 150.
    /// </summary>
    public string getgifpic(string num)
    {
        int num2 = 0;
        if (int.TryParse(num, out num2) == true)
        {
            DALTELIX.Models.SSF_Gift gt = SSF_GiftManager.GetSSF_GiftById(num2);
            if (gt != null)
            {
                if (gt.GiftPic == "0")
                {
                    return "<span class=red>无图</span>";
                }
                else
                {
                    return MakePublicManager.GetBigPicOk(gt.GiftPic, "150", "150", "查看图片", "").ToString();
                }
            }
        }
        return "";
    }

    /// <summary>
    /// Compares the order's UserId with the UserId subkey of the login cookie, ignoring case. A
    /// null order or a missing cookie gives false. Page_Load and the four request handlers call
    /// this before they read or change the order.
    /// </summary>
    private bool IsOwnOrder(DALTELIX.Models.SSF_OrderForm order)
    {
        HttpCookie login = Request.Cookies["login"];
        return order != null && login != null && string.Equals(order.UserId, login.Values["UserId"], StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// URL-encodes the value for the query string, then JavaScript-encodes it for the single-quoted
    /// href literal. For example, "A B&amp;C" becomes "A+B%26C".
    /// </summary>
    private static string ScriptUrlArgument(string value)
    {
        return HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(value));
    }

    /// <summary>
    /// Counts the bound Repeater1 rows. Because it is static, one value is shared by every request
    /// to this page type.
    /// </summary>
    static int cnt;
}
