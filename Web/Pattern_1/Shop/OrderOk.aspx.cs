/*
 * Shows an order confirmation page and, on first load, looks up the order named by the OrderId
 * request value to fill its labels and pick a payment link. Page_Load checks whether the site is
 * closed, turns off caching and then calls GetOrderMessage. GetOrderMessage finds the pay type by
 * comparing its stored name with fixed strings, and sets at most one branch's link text, bank list
 * or PayPal fields. The public string fields start empty and keep those values only when their
 * branch runs. GetHeader and GetBottom render head and foot templates with NVelocity and trim them
 * so they can be placed inside this page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;
using NVelocity.App;
using DALTELIX.WEB;
using DALTELIX.CreateTemplate;
using System.Data.SqlClient;
public partial class Pattern_1_Shop_OrderOk : System.Web.UI.Page
{

    /// <summary>
    /// Site settings row 1, loaded once per page instance and used by the template, title and
    /// navigation helpers.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    public string paypalzh = "";
    public string payprcie = "";
    public string ordernum = "";
    public string crrcynum = "";
    public string returnurl = "";
    public string CrrcySigns = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
        if (cf.IsClose == 1)
        {
            // The one-argument Redirect ends the response here, so a closed site never reaches the
            // order lookup.
            Response.Redirect("/Close.aspx");
        }
        // These headers expire the page at once and forbid caching, so each visit reads the order
        // again.
        Response.Buffer = true;
        Response.ExpiresAbsolute = System.DateTime.Now.AddSeconds(-1);
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
        Response.AddHeader("Pragma", "No-Cache");
        if (!IsPostBack)
        {
            if (Request["OrderId"] != null)
            {
                String OrderId = Request["OrderId"].ToString();
                GetOrderMessage(OrderId);
            }
            else
            {
                // Writing the script does not stop the request; the browser shows the alert and
                // then goes to the home page.
                Response.Write("<script>alert('请不要进行恶意操作！！！');window.location='/Default.aspx';</script>");
            }

        }
        // Runs on every request, postbacks included, because it sits outside the IsPostBack check.
        ScriptManager.RegisterStartupScript(this.Page, GetType(), "", CopyrightUpdate.PageASK, false);
    }
    /// <summary>
    /// 获取头部
    /// </summary>
    /// <returns></returns>
    public String GetHeader()
    {
        List<String> blocks = new List<string>();
        VelocityContext vc = new VelocityContext();
        String Messageheader = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(vc, cf));
        // The head template must contain the container marker; without it the page writes an alert
        // script and inserts no header.
        if (Messageheader.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        // Keeps only the text after the first marker, e.g. "<div class=\"container\"><nav>" gives
        // "<nav>".
        return Messageheader.Substring(Messageheader.IndexOf("container\">") + "container\">".Length);
    }
    protected String CheckHeader()
    {
        String requrl = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        // The referrer is JavaScript-encoded before it goes into the script; with no referrer the
        // fallback is the home page.
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(requrl) + "');</script>");
        return "";
    }
    /// <summary>
    /// 获取底部
    /// </summary>
    /// <returns></returns>
    public String GetBottom()
    {
        List<String> blocks = new List<string>();
        VelocityContext vcFooter = new VelocityContext();
        string Messagebottom = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(vcFooter, cf));
        // Strips the closing tags this page supplies itself, and points "$path" at the template
        // folder from GetUrl.
        return Messagebottom.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());

    }
    /// <summary>
    /// 获取首页链接
    /// </summary>
    /// <returns></returns>
    public string GetDefaltNav()
    {
        // Only 0 selects the dynamic home page; any other IsHtml value gives the static one.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        return "/Default.html";
    }
    /// <summary>
    /// 获取模板路径
    /// </summary>
    /// <returns></returns>
    public string GetUrl()
    {
        SSF_ModelType mod = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // MUrl is appended as is, so it needs its own leading slash, e.g. "/Blue" gives
        // "/HTMLModel/Blue".
        return "/HTMLModel" + mod.MUrl;
    }
    /// <summary>
    /// 网页标题
    /// </summary>
    public String GetTitle()
    {
        return "订单完成 - " + cf.AllTitle + CopyrightUpdate.copyright;
    }
    public void GetOrderMessage(String OrderId)
    {
        this.OrderId.Text = OrderId;
        SSF_OrderForm model = new SSF_OrderForm();
        model = SSF_OrderFormManager.GetSSF_OrderFormByFormId(OrderId);
        Label1.Text = SSF_ConfigManager.GetSSF_ConfigById(1).MainPhone;
        if (model != null)
        {
            TotalPrice.Text = model.Price.ToString();
            #region 汇率计算
            // A non-empty Crrcy value must be a numeric id; Convert.ToInt32 throws on any other
            // text.
            if (Request.QueryString["Crrcy"] != null && Request.QueryString["Crrcy"].ToString() != "")
            {
                int ID = Convert.ToInt32(Request.QueryString["Crrcy"].ToString());
                SSF_CrrcyManage crcymod = SSF_CrrcyManageManager.GetSSF_CrrcyManageById(ID);
                CrrcySign.Text = crcymod.CrrcySign;
                // The shown total is converted, e.g. price 100 at rate 0.15 shows 15. Payment
                // links below still carry the unconverted model.Price.
                TotalPrice.Text = (Convert.ToDecimal(model.Price.ToString()) * crcymod.ExchangeRate).ToString();
                crrcynum = SSF_CrrcyManager.GetSSF_CrrcyById(crcymod.CrrcyId).CrrcyNum;
                // ordernum is filled only when a currency is chosen, so without Crrcy it stays
                // empty.
                ordernum = model.FormId;
            }
            #endregion
            SSF_PayType paytype = new SSF_PayType();
            paytype = SSF_PayTypeManager.GetSSF_PayTypeById(model.PayType);
            // With no matching pay type, no payment control is changed and the link keeps its
            // markup state.
            if (paytype != null)
            {
                // Cash on delivery and prepaid balance need no online step, so they go to the else
                // branch, which only shows the name.
                if (paytype.PayTypeName != "货到付款" && paytype.PayTypeName != "预存款支付")
                {
                    #region 支付

                    if (paytype.PayTypeName == "支付宝在线支付")
                    {
                        int zfbint = SSF_PayTypeManager.GetIfType(1);
                        string AddUrl = "";
                        // Values 1 to 4 pick an Alipay subfolder; any other value leaves AddUrl
                        // empty, giving "/PayOnline/Alipay/alipayto.aspx".
                        if (zfbint == 1)
                        {
                            AddUrl = "Escow/";
                        }
                        else if (zfbint == 2)
                        {
                            AddUrl = "Direct/";
                        }
                        else if (zfbint == 3)
                        {
                            AddUrl = "Dualfun/";
                        }
                        else if (zfbint == 4)
                        {
                            AddUrl = "Gateway/";
                        }
                        // Both links share one URL, built from the raw price and the order's
                        // FormId.
                        HyperLink1.NavigateUrl = LJZF.NavigateUrl = "/PayOnline/Alipay/" + AddUrl + "alipayto.aspx?Price=" + model.Price + "&out_trade_no=" + model.FormId;
                        LJZF.Text = "支付宝在线支付";
                    }

                    if (paytype.PayTypeName == "网银在线支付")
                    {
                        HyperLink1.NavigateUrl = LJZF.NavigateUrl = "/PayOnline/ChinaBank/Send.aspx?v_amount=" + model.Price + "&v_oid=" + model.FormId;
                        LJZF.Text = "网银在线支付";
                    }
                    if (paytype.PayTypeName == "快钱在线支付")
                    {
                        HyperLink1.NavigateUrl = LJZF.NavigateUrl = "/PayOnline/99Bill/Send.aspx?orderAmount=" + model.Price + "&OrderId=" + model.FormId;
                        LJZF.Text = "快钱在线支付";
                    }
                    if (paytype.PayTypeName == "财付通在线支付")
                    {
                        int type = SSF_PayTypeManager.GetIfType(6);
                        string AddUrl = "";
                        // Only mode 1 adds the "/tenpay_med" folder; otherwise the URL is
                        // "/PayOnline/tenpayApp/Default.aspx".
                        if (type == 1)
                        {
                            AddUrl = "/tenpay_med";
                        }
                        HyperLink1.NavigateUrl = LJZF.NavigateUrl = "/PayOnline/tenpayApp" + AddUrl + "/Default.aspx?orderAmount=" + model.Price + "&orderForm=" + model.FormId;
                        LJZF.Text = "财付通在线支付";
                    }
                    if (paytype.PayTypeName == "银行汇款")
                    {
                        // Bank transfer has no online link; it shows the bank list and binds every
                        // bank that GetShowAllSSF_Banks returns.
                        HyperLink1.Visible = false;
                        LJZF.Text = "银行汇款";
                        BankList.Visible = true;
                        reptBankList.DataSource = SSF_BankManager.GetShowAllSSF_Banks();
                        reptBankList.DataBind();

                    }
                    if (paytype.PayTypeName == "Paypal")
                    {
                        HyperLink1.Visible = false;
                        LJZF.Text = "Paypal";
                        String PayTotalPrice = TotalPrice.Text;
                        // Uses the possibly converted TotalPrice text, e.g. sign "$" and 15 give
                        // "$15.00".
                        payprcie = CrrcySign.Text + Convert.ToDecimal(PayTotalPrice).ToString("0.00");
                        paypalzh = paytype.OnLineId;
                        // The return address is the configured domain plus "/Success.aspx".
                        returnurl = SSF_ConfigManager.GetSSF_ConfigById(1).Domain + "/Success.aspx"; ;
                    }
                    if (paytype.PayTypeName == "盛付通")
                    {
                        int type = SSF_PayTypeManager.GetIfType(9);
                        HyperLink1.NavigateUrl = LJZF.NavigateUrl = "/PayOnline/ShengPay/SendOrder.aspx?orderAmount=" + model.Price + "&OrderId=" + model.FormId;
                        LJZF.Text = "盛付通在线支付";
                    }
                    #endregion
                }
                else
                {
                    // The else branch shows the pay type name and hides both the bank list and the
                    // link.
                    LJZF.Text = paytype.PayTypeName;
                    BankList.Visible = false;
                    HyperLink1.Visible = false;
                }
            }
        }
        else
        {
            // A FormId with no order gives an alert and a move to the home page; no labels except
            // OrderId and Label1 are filled.
            Response.Write("<script>alert('该订单不存在或已被系统删除！');window.location='/Default.aspx';</script>");
        }
    }

    public String GetSet()
    {
        // Returns whatever another page stored under "result" in the session, or an empty string
        // when nothing is stored.
        if (Session["result"] != null)
        {
            return Session["result"].ToString();
        }

        return "";

    }
}
