/*
 * Runs the order confirmation step of the shop. On first load it checks that ordering is allowed
 * and that the cart has rows, then fills the address, delivery, payment, coupon and invoice
 * controls and shows the cart. Prices move through hidden fields and labels: GetOrderFormInfo puts
 * the goods total after any promotion into hfAllPrice and a first payable total into Label2 and
 * lblPayment, and ComputeAllPrice rebuilds the total from hfAllPrice on later postbacks. Region
 * dropdowns, saved addresses and the delivery list call GetPostPriceByKg and GetPostPrice, which
 * price postage from the cart weight and per-region templates. Button2_Click stores the order from
 * the current labels and hidden fields, updates balances, cart rows and coupons, and redirects to
 * the confirmation page.
 */
using System;
using System.Web.UI;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using DALTELIX.TemplateCommon;
using System.Web;
using NVelocity;
using DALTELIX.BLL.Pattern_Member;
using System.Web.UI.Design;
using DALTELIX.WEB;
using DALTELIX.CreateTemplate;
           /// <summary>
           /// Implementing IRequiresSessionState makes Session available, which Page_Load uses when
           /// it clears Session["result"] on every request.
           /// </summary>
           public   class Pattern_1_Shop_MakeSure:System.Web.UI.Page,System.Web.SessionState.IRequiresSessionState {
               protected System.Web.UI.ScriptManager ScriptManager1;
               /// <summary>
               /// Holds "0" when the matched promotion has rule 5; ComputeAllPrice then adds no
               /// postage, and each cart row's Label4 shows the free-postage text instead of the
               /// delivery name.
               /// </summary>
               protected HiddenField hfPostPrice;
               /// <summary>
               /// Goods total after the promotion, without postage, as set by GetOrderFormInfo;
               /// every ComputeAllPrice run starts from this value and does nothing while it reads
               /// "0".
               /// </summary>
               protected HiddenField hfAllPrice;
               /// <summary>
               /// Amount taken off by a rule 2 or rule 3 promotion; when it is non-empty at order
               /// time it adds YHType flag 1 and becomes the order's YHMoney.
               /// </summary>
               protected HiddenField dazhe;
               protected HiddenField jian;
               protected HiddenField huiyuanzhe;
               /// <summary>
               /// Amount taken off by the applied coupon, written by ComputeAllPrice; when it is
               /// non-empty at order time it adds YHType flag 2 and becomes the order's JMoney.
               /// </summary>
               protected HiddenField youhuiquan;
               protected RadioButtonList RadioButtonList1;
               protected RadioButton RadioButton1;
               protected Label lblSSQ;
               protected DropDownList Province;
               protected DropDownList City;
               protected DropDownList Area;
               protected Panel plSSQ;
               protected Label lblAddress;
               protected TextBox AddressTxt;
               protected Label AddressHints;
               protected Panel plAddress;
               protected Label lblTrueName;
               protected TextBox TrueName;
               protected Label TrueNameHints;
               protected Panel plTrueName;
               protected Label lblPhone;
               protected TextBox Phone;
               protected RegularExpressionValidator RegularExpressionValidator3;
               protected Label PhoneHints;
               protected Panel plPhone;
               protected Label lblEmail;
               protected TextBox Email;
               protected RegularExpressionValidator RegularExpressionValidator2;
               protected Label EmailHints;
               protected Panel plEmail;
               protected Label lblYB;
               protected TextBox Yb;
               protected RegularExpressionValidator RegularExpressionValidator1;
               protected Label YBHints;
               protected Panel plYB;
               protected Label lblDeliveryTime;
               protected TextBox DeliveryTime;
               protected Label DeliveryTimeHints;
               protected Panel plTime;
               protected Label lblReTime;
               protected RadioButtonList rblReTime;
               protected Label ReTimeHints;
               protected Panel plReTime;
               protected System.Web.UI.UpdatePanel UpdatePanel2;
               protected RadioButtonList PostType;
               protected RadioButtonList rblPayType;
               protected Label MyCount;
               protected Label error;
               protected HyperLink PayOnline;
               protected Panel plMyCount;
               protected DropDownList ddlCrrcy;
               protected Panel plCrrcy;
               protected Repeater Repeater1;
               protected CheckBox CheckBox1;
               protected Label lblYHQ;
               protected Label lblYHQXx;
               protected RadioButton RadioButton2;
               protected RadioButtonList RadioButtonList2;
               /// <summary>
               /// Id of an applied coupon that can't be reused; Button2_Click uses it to delete the
               /// buyer's matching coupon holding once the order exists.
               /// </summary>
               protected HiddenField hidlist;
               /// <summary>
               /// Account of the coupon chosen from RadioButtonList2, which Button2_Click marks as
               /// used after the order is stored.
               /// </summary>
               protected HiddenField HiddenField2;
               protected Panel plrbl2;
               protected RadioButton RadioButton3;
               protected TextBox TextBox1;
               protected RequiredFieldValidator rfvAccount;
               protected TextBox TextBox2;
               protected Button UserCoupon;
               protected Label lblLiuYan;
               protected Label lblLiuYanXx;
               protected HtmlTextArea Introduction;
               protected Panel plLiuYan;
               protected Label lblCxActivity;
               protected CheckBox IsUseInvoice;
               protected Label lblInvoice;
               protected Label lblInvoiceXx;
               protected Label InvoiceImpost;
               protected TextBox InvoicesRise;
               protected Panel plInvoicesRise;
               protected Panel plInvoice;
               protected HiddenField hfAll;
               /// <summary>
               /// Label2 and lblPayment both show the payable total; Button2_Click reads lblPayment
               /// as the order price and Label2 for the prepaid-balance check and the message text.
               /// </summary>
               protected Label Label2;
               /// <summary>
               /// Invoice tax from the last ComputeAllPrice run, formatted to two decimals and
               /// stored as the order's ImpostMoney.
               /// </summary>
               protected HiddenField invPri;
               protected Panel plYHQ;
               protected Panel propanel;
               protected System.Web.UI.UpdatePanel UpdatePanel1;
               protected Label lblPayment;
               protected System.Web.UI.UpdatePanel UpdatePanel3;
               protected Button Button2;
               protected HtmlForm form1;
               /// <summary>
               /// cf is loaded from config record 1 when the page object is built and feeds the
               /// header, footer, home link and template URL helpers; Page_Load reads the same
               /// record again into cs for the closed-site check.
               /// </summary>
               private DALTELIX.Models.SSF_Config cf= DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1); protected void Page_Load(object sender, EventArgs e) {
                SSF_Config cs = SSF_ConfigManager.GetSSF_ConfigById(1);
                // IsClose 1 sends every visitor to the closed page before anything else runs.
                if (cs.IsClose == 1)
                {
                    Response.Redirect("/Close.aspx");
                }
                // Buffering, an expiry in the past and the no-cache headers keep the browser from
                // reusing a cached copy of this page and its computed totals.
                Response.Buffer = true;
                Response.ExpiresAbsolute = System.DateTime.Now.AddSeconds(-1);
                Response.Expires = 0;
                Response.CacheControl = "no-cache";
                Response.AddHeader("Pragma", "No-Cache");
                // Session["result"] is cleared on every request, postbacks included.
                if (Session["result"] != null)
                {
                    Session["result"] = null;
                }
                if (!IsPostBack)
                {
                    DALTELIX.Models.SSF_Set set = DALTELIX.BLL.SSF_SetManager.GetSSF_SetById(1);
                    // When IsUserBuy is 0 an order needs a Login cookie; without one a client-side
                    // script sends the visitor to the login page, and the rest of the first-load
                    // setup is skipped.
                    if (set.IsUserBuy == 0 && Request.Cookies["Login"] == null)
                    {
                        Response.Write("<script>window.location.href='/Pattern_1/Member/Login.aspx';</script>");   
                    }
                    else
                    {
                        // An empty cart, in the gift or non-gift mode chosen by the IsGift query
                        // value, stops the setup here with an alert and a redirect to the cart
                        // page.
                        List<SSF_ShopCart> listr = GetShopCart();
                        if (listr.Count <= 0)
                        {
                            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('您的购物车内没有商品！不能下订单！');window.location.href='/Pattern_1/Shop/ShopCart.aspx';</script>", false);
                            return;
                        }
                        // Order matters here: GetPostPriceByKg binds PostType, which
                        // GetOrderFormInfo reads for its postage; GetOrderFormInfo fills
                        // lblPayment, which GetProCoupon converts to a decimal; the repeater is
                        // bound after PostType so each row's Label4 can copy the selected delivery
                        // text.
                        BindDrop();
                        GetPostPriceByKg(0);
                        GetOrderFormInfo();
                        GetProCoupon();
                        GetMyAddress();
                        GetUserAddress();
                        GetUser();
                        this.Repeater1.DataSource = GetShopCart();
                        this.Repeater1.DataBind();
                        // GetSet runs last and shows or hides the address panels from the
                        // address-field settings.
                        GetSet();
                    }
                    // This startup script is registered on every first load, whether or not the
                    // login redirect was written.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", CopyrightUpdate.PageASK, false);
                }
    }
      
      
      /// <summary>
      /// Returns the buyer id: the first value of the Login cookie, else the first value of the
      /// NoLogin cookie, else a new GUID that is also sent back as a NoLogin cookie under the key
      /// NoLoginId. Cart, address, coupon and order lookups across the page all take their id from
      /// here.
      /// </summary>
      public string GetUser()
        {
            string UserId="";
            if (Request.Cookies["Login"] != null)
            {
                HttpCookie hc = Request.Cookies["Login"];
                UserId = Request.Cookies["Login"].Values[0].ToString();
            }
            else
            {
                if (Request.Cookies["NoLogin"] != null)
                {
                    HttpCookie hc = Request.Cookies["NoLogin"];
                    UserId = Request.Cookies["NoLogin"].Values[0].ToString();
                }
                else
                {
                    // Format "N" gives the GUID as 32 hex digits without hyphens.
                    string no = Guid.NewGuid().ToString("N");
                    HttpCookie hc = new HttpCookie("NoLogin");
                    hc.Values.Add("NoLoginId", no);
                    Response.AppendCookie(hc);
                    UserId = no;
                }
            }
            return UserId;
        }

       
        /// <summary>
        /// Prefills the new-address fields from the member profile for the current id; a visitor
        /// with no member record gets empty fields.
        /// </summary>
        public void GetUserAddress()
        {
            string UserId = GetUser();
            SSF_Member sm = new SSF_Member();
            sm = SSF_MemberManager.GetSSF_MemberByUserId(UserId.Trim());
            if (sm != null)
            {
                TrueName.Text = sm.TrueName.Trim();
                // A non-empty Mobile is used, trimmed; otherwise the Phone value is shown as it
                // is.
                if (sm.Mobile !="" && sm.Mobile !=null)
                {
                    Phone.Text = sm.Mobile.Trim();
                }
                else
                {
                    Phone.Text = sm.Phone;
                }
                Yb.Text = sm.Code.Trim();
            }
        }
       
        /// <summary>
        /// Renders the head template with the site config and returns only what follows the first
        /// container"&gt; marker; output such as &lt;div class="container"&gt;MENU returns MENU. A
        /// template without that marker goes to CheckHeader.
        /// </summary>
        public string GetHeader()
        {
            List<string> blocks = new List<string>();
            string strOutput = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
            if (strOutput.IndexOf("container\">") == -1)
            {
                return CheckHeader();
            }
            else
            {
                return strOutput.Substring(strOutput.IndexOf("container\">") + "container\">".Length);
            }
        }
        /// <summary>
        /// Writes an alert script that points back to the referring page, or the home page when
        /// there is no referrer, and returns an empty header; the referrer is JavaScript-encoded
        /// before it goes into the script.
        /// </summary>
        protected string CheckHeader()
        {
            string pageurl = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
            Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(pageurl) + "');</script>");
            return "";
        }
        /// <summary>
        /// Renders the foot template, removes every closing form, body and html tag from it, and
        /// replaces each $path with the template folder from GetUrl.
        /// </summary>
        public string GetBottom()
        {
            List<string> blocks = new List<string>();
            string strOutput = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
            return strOutput.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
        }
        
        /// <summary>
        /// 获取首页链接
        /// </summary>
        /// <returns>页面链接</returns>
        public string GetDefaltNav()
        {
            // IsHtml 0 selects the dynamic home page; any other value selects the static one.
            if (cf.IsHtml == 0)
            {
                return "/Default.aspx";
            }
            else
            {
                return "/Default.html";
            }
        }
        
        /// <summary>
        /// 获取系统当前模板的URL路径
        /// </summary>
        /// <returns>页面链接地址</returns>
        public string GetUrl()
        {
            // The template URL is /HTMLModel followed by the MUrl of the model type that cf.Model
            // points to.
            DALTELIX.Models.SSF_ModelType model = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
            return "/HTMLModel" + model.MUrl;
        }
        public string GetTitle()
        {
            return "订单确认 - " + cf.AllTitle + CopyrightUpdate.copyright;
        }
        /// <summary>
        /// Fills the order's address fields and reports through flag whether they are complete.
        /// With RadioButton1 unchecked a saved address must be selected and is copied field by
        /// field; with it checked the typed fields are checked against the address-field settings
        /// and, for a member, also saved as a new receive address. A false flag makes Button2_Click
        /// refuse to store the order.
        /// </summary>
        private SSF_OrderForm GetsofAddress(SSF_OrderForm sof,out bool flag)
        {
            flag = true;
            string Address = string.Empty;
            string UserId = GetUser();
            if (!RadioButton1.Checked)
            {
                // No saved address chosen: return at once with flag false and the order untouched.
                if (RadioButtonList1.SelectedIndex < 0)
                {
                    flag = false;
                    return sof;
                }
                // The item value is the receive-address Id bound by GetMyAddress.
                int AddressId = int.Parse(RadioButtonList1.Items[RadioButtonList1.SelectedIndex].Value);
                SSF_ReceiveAddress ra = SSF_ReceiveAddressManager.GetSSF_ReceiveAddressById(AddressId);
                sof.Address = ra.Address;
                sof.GatherName = ra.ReceiveName;
                sof.Telphone = ra.Phone;
                sof.PostCode = ra.ZipCode;
                sof.Email = ra.Email;
                sof.PostTime = ra.ReDate;
                sof.ProvinsId = ra.ProvinceCode;
                sof.CityId = ra.CityCode;
                sof.AreaId = ra.AreaCode;
            }
            else
            {
                // The settings list is read by position, the same layout GetSet uses: 0 name, 2
                // street address, 3 postcode, 4 phone, 5 email, 6 delivery time. Each field that
                // is shown but left empty returns flag false straight away, so the list needs at
                // least seven entries.
                List<SSF_ReAddressSet> listset = SSF_ReAddressSetManager.GetAllSSF_ReAddressSets() as List<SSF_ReAddressSet>;
                if (listset[2].IsShow == 1 && AddressTxt.Text == "")
                {
                    flag = false;
                    return sof;
                }
                if (listset[0].IsShow == 1 && TrueName.Text == "")
                {
                    flag = false;
                    return sof;
                }
                if (listset[4].IsShow == 1 && Phone.Text == "")
                {
                    flag = false;
                    return sof;
                }
                if (listset[3].IsShow == 1 && Yb.Text == "")
                {
                    flag = false;
                    return sof;
                }
                if (listset[5].IsShow == 1 && Email.Text == "")
                {
                    flag = false;
                    return sof;
                }
                if (listset[6].IsShow == 1 && DeliveryTime.Text == "")
                {
                    flag = false;
                    return sof;
                }
                Address = AddressTxt.Text;
                // All three region dropdowns must hold a real code; an empty value or the
                // placeholder "0" clears flag, but the method carries on filling the other fields.
                if (Province.SelectedValue != "" && City.SelectedValue != "" && Area.SelectedValue != "" && Province.SelectedValue != "0" && City.SelectedValue != "0" && Area.SelectedValue != "0")
                {
                    sof.ProvinsId = Province.SelectedValue;
                    sof.CityId = City.SelectedValue;
                    sof.AreaId = Area.SelectedValue;
                    sof.Address = Address;
                }
                else
                {
                    flag = false;
                }
                sof.GatherName = TrueName.Text;
                // An entry longer than 11 characters is stored as Telphone and anything up to 11
                // as Mobile; for example, a 12-character entry goes to Telphone and an
                // 11-character entry goes to Mobile.
                if (Phone.Text.Length > 11)
                {
                    sof.Telphone = Phone.Text;
                }
                else
                {
                    sof.Mobile = Phone.Text;
                }
                sof.PostCode = Yb.Text;
                sof.Email = Email.Text;
                if (DeliveryTime.Text != "")
                {
                    // A non-empty delivery time must parse as a date, because Convert.ToDateTime
                    // throws otherwise.
                    sof.PostTime = Convert.ToDateTime(DeliveryTime.Text);
                }
                SSF_Member sm = new SSF_Member();
                sm = SSF_MemberManager.GetSSF_MemberByUserId(UserId.Trim());
                // Members get the typed address saved as a new row each time an order is placed
                // this way, even when the region check above cleared flag; a visitor without a
                // member record saves nothing.
                if (sm != null)
                {
                    SSF_ReceiveAddress ra = new SSF_ReceiveAddress();
                    ra.AreaCode = Area.SelectedValue;
                    ra.CityCode = City.SelectedValue;
                    ra.ProvinceCode = Province.SelectedValue;
                    ra.Address = sof.Address;
                    ra.Phone = Phone.Text;
                    ra.ReceiveName = TrueName.Text;
                    ra.ZipCode = Yb.Text;
                    ra.UserId = UserId;
                    ra.Email = Email.Text;
                    if (DeliveryTime.Text != "")
                    {
                        ra.ReDate = Convert.ToDateTime(DeliveryTime.Text);
                    }
                    SSF_ReceiveAddressManager.AddSSF_ReceiveAddress(ra);
                }
            }
            return sof;
        }
        /// <summary>
        /// 获取订单表需要的信息
        /// </summary>
        private void GetOrderFormInfo()
        {
            // First unpublishes promotions whose start and end dates have both passed, saving each
            // change at once, so their Issue is 0 when the match below checks it.
            IList<SSF_Activity> allActivites = SSF_ActivityManager.GetAllSSF_Activities();
            if (allActivites.Count > 0)
            {
                foreach (SSF_Activity model in allActivites)
                {
                    DateTime begTime = model.BegDate;
                    if (begTime.CompareTo(DateTime.Now) < 0)
                    {
                        if (model.EndDate.CompareTo(DateTime.Now) < 0 && model.Issue == 1)
                        {
                            model.Issue = 0;
                            SSF_ActivityManager.ModifySSF_Activity(model);
                        }
                    }
                }
            }
            // payprice starts as the sum of TotalPrice over the rows GetShopCart returns; for
            // example, rows of 120 and 80 give 200.
            decimal payprice = 0;
            List<SSF_ShopCart> listShopCart = GetShopCart();
            foreach (SSF_ShopCart sc in listShopCart)
            {
                payprice += sc.TotalPrice;
            }
            lblCxActivity.Text = "";
            // The promotion is chosen by the cart total, and only a published one (Issue 1) has an
            // effect. ActivityRule picks that effect: rules 1 and 4 only show the name and need
            // both the Login and NoLogin cookies, rule 2 scales the total, rule 3 subtracts a
            // fixed sum, and rule 5 marks postage as free.
            SSF_Activity nActvity = SSF_ActivityManager.GetSSF_ActivityByPrice(payprice);
            if (nActvity != null)
            {
                if (nActvity.Issue == 1)
                {
                    if (nActvity.ActivityRule == 1 && Request.Cookies["Login"] != null && Request.Cookies["NoLogin"] != null)
                    {
                        lblCxActivity.Text += nActvity.ActivityName;
                    }
                    if (nActvity.ActivityRule == 2)
                    {
                        // Condition is in tenths: with payprice 200 and Condition 8, dazhe gets
                        // 200 - 160 = 40 and payprice becomes 160.
                        decimal dazhe = Convert.ToDecimal(nActvity.Condition);
                        this.dazhe.Value = (payprice - payprice * dazhe / 10).ToString();//打折
                        payprice = payprice * dazhe / 10;
                        lblCxActivity.Text += nActvity.ActivityName;
                    }
                    if (nActvity.ActivityRule == 3)
                    {
                        // Condition is a fixed amount: with payprice 200 and Condition 30,
                        // payprice becomes 170 and dazhe holds 30.
                        decimal jian = Convert.ToDecimal(nActvity.Condition);
                        payprice -= jian;
                        lblCxActivity.Text += nActvity.ActivityName;
                        this.dazhe.Value =jian.ToString();//减价
                    }
                    if (nActvity.ActivityRule == 4 && Request.Cookies["Login"] != null && Request.Cookies["NoLogin"] != null)
                    {
                        lblCxActivity.Text += nActvity.ActivityName;
                    }
                    if (nActvity.ActivityRule == 5)
                    {
                        lblCxActivity.Text += nActvity.ActivityName;
                        // Rule 5 only sets the free-postage marker, which ComputeAllPrice and the
                        // cart rows act on; the first total set below is computed the same way for
                        // every rule.
                        hfPostPrice.Value = "0";
                    }
                }
            }
            // Postage for the first delivery type bound by GetPostPriceByKg: its IsUnify value is
            // passed as the postage template id together with the cart weight. The shown total is
            // goods after the promotion plus that postage, e.g. 160 + 12 = 172.
            SSF_PostType model4 = SSF_PostTypeManager.GetSSF_PostTypeById(Convert.ToInt32(this.PostType.SelectedValue));
            decimal cost = GetPostPrice(model4.IsUnify, GetKg());
            Label2.Text = (payprice + cost).ToString();
            lblPayment.Text = (payprice + cost).ToString();
            // Each visible pay type is listed as its name with its description in brackets, and
            // the first one is selected; the special handling below checks only that first item.
            IList<SSF_PayType> listpay2 = SSF_PayTypeManager.GetAllSSF_PayTypesShow();
            List<SSF_PayType> listpay = listpay2 as List<SSF_PayType>;
            if (listpay.Count > 0)
            {
                foreach (SSF_PayType pt in listpay)
                {
                    pt.PayTypeName = pt.PayTypeName + "[" + pt.ShuoMing + "]";
                }
                rblPayType.DataSource = listpay;
                rblPayType.DataTextField = "PayTypeName";
                rblPayType.DataValueField = "Id";
                rblPayType.DataBind();
                rblPayType.Items[0].Selected = true;
                // Value 7 is the prepaid-balance option. A logged-in member sees the balance, and
                // the option is disabled with a message when the balance is below Label2's total.
                // Without a Login cookie the option is disabled and unselected.
                if (rblPayType.Items[0].Value == "7")
                {
                    if (Request.Cookies["Login"] != null)
                    {
                        plMyCount.Visible = true;
                        SSF_Member m = MemberManager.GetSSF_MemberByUserId(Request.Cookies["Login"].Values[0]);
                        MyCount.Text = m.MyCount.ToString();
                        if (m.MyCount < Convert.ToDecimal(Label2.Text))
                        {
                            this.rblPayType.Items[0].Enabled = false;
                            error.Text = " 您的账户余额不足，请充值后支付";
                        }
                    }
                    else
                    {
                        this.rblPayType.Items[0].Enabled = false;
                        this.rblPayType.Items[0].Selected = false;
                    }
                }
                // Value 8 or 9 as the first option loads the currency list and shows its panel.
                if (rblPayType.Items[0].Value == "8")
                {
                    ddlCrrcy.DataSource = SSF_CrrcyManageManager.GetAllSSF_CrrcyManages();
                    ddlCrrcy.DataTextField = "CrrcyName";
                    ddlCrrcy.DataValueField = "Id";
                    ddlCrrcy.DataBind();
                    plCrrcy.Visible = true;
                }
                if (rblPayType.Items[0].Value == "9")
                {
                    ddlCrrcy.DataSource = SSF_CrrcyManageManager.GetAllSSF_CrrcyManages();
                    ddlCrrcy.DataTextField = "CrrcyName";
                    ddlCrrcy.DataValueField = "Id";
                    ddlCrrcy.DataBind();
                    plCrrcy.Visible = true;
                }
            }
            // Both hidden fields keep the goods total after the promotion but without postage;
            // ComputeAllPrice rebuilds the payable total from hfAllPrice on each later postback.
            this.hfAllPrice.Value = payprice.ToString();
            hfAll.Value = payprice.ToString();
        }
        /// <summary>
        /// Returns padding, a label and the ProStandardValue of one cart row, or an empty string
        /// when the id is not a number or the row has no value. The id is parsed as a long before
        /// it goes into the SQL text, so only a number reaches the query, and the first returned
        /// row is read.
        /// </summary>
        public string GetSizeAndColor(string shopCartId)
        {
            string SizeColor = string.Empty;
            string UserId = GetUser();
            long cartId;
            if (!long.TryParse(shopCartId, out cartId))
            {
                return SizeColor;
            }
            string sql = "select * from SSF_ShopCart where Id=" + cartId;
            List<SSF_ShopCart> listShopCart = SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql(sql).ToList();
            if (listShopCart[0] != null && listShopCart[0].ProStandardValue != "")
            {
                SizeColor += "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;颜色：" + listShopCart[0].ProStandardValue;
            }
            return SizeColor;
        }
        /// <summary>
        /// 得收获地址信息
        /// </summary>
        private void GetMyAddress()
        {
            // Binds the member's saved addresses to RadioButtonList1; each item's text is built by
            // the SQL from street, receiver, postcode and phone, and its value is the address Id.
            // Visitors with no member record get nothing bound, and a null result from the address
            // lookup hides the list.
            string UserId = GetUser();
            SSF_Member sm = new SSF_Member();
            sm = SSF_MemberManager.GetSSF_MemberByUserId(UserId.Trim());
            if (sm != null)
            {
                List<SSF_ReceiveAddress> addresses = SSF_ReceiveAddressManager.GetSSF_ReceiveAddressByUserId(sm.UserId);
                if (addresses == null)
                {
                    this.RadioButtonList1.Visible = false;
                }
                else
                {
                    // The query joins the columns into one MyAddress text and doubles single
                    // quotes in the user id so that it stays a single string literal.
                    string sql = "select Id,'收货地址：'+CAST(Address as varchar(8000))+'，收货人名称：'+ReceiveName+'";
                    sql += "，邮编：'+ZipCode+'，电话：'+Phone+''as MyAddress from SSF_ReceiveAddress where UserId='" + (sm.UserId ?? "").Replace("'", "''") + "'";
                    RadioButtonList1.DataSource = SSF_ReceiveAddressManager.GetAllSSF_ReceiveAddresssBysSql(sql);
                    RadioButtonList1.DataValueField = "Id";
                    RadioButtonList1.DataTextField = "MyAddress";
                    RadioButtonList1.DataBind();
                }
            }
        }
        
        private void GetProCoupon()
        {
            // Binds the coupons the buyer holds for the current total. lblPayment must already
            // hold a number or the decimal conversion throws, which is why Page_Load calls this
            // after GetOrderFormInfo.
            string UserId = GetUser();
            RadioButtonList2.DataSource = SSF_MemberChangeManager.GetSSF_MyCouponByUserId(UserId, Convert.ToDecimal(this.lblPayment.Text));
            RadioButtonList2.DataValueField = "Id";
            RadioButtonList2.DataTextField = "CouponName";
            RadioButtonList2.DataBind();
        }
        protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the delivery list without a regional type first. It then looks for a post
            // area with a delivery type, from the most specific level down: area (3), city (2),
            // province (1). The first level that has one rebinds the list with its regional type;
            // then the total is recomputed, the new-address panel hidden and the client getTable
            // script run.
            GetPostPriceByKg(0);
            int AddressId = Convert.ToInt32(this.RadioButtonList1.SelectedValue);
            SSF_ReceiveAddress ra = SSF_ReceiveAddressManager.GetSSF_ReceiveAddressById(AddressId);
            if (SetPostTypes(ra.AreaCode, 3))
            {
                SetPostType(ra.AreaCode, 3);
            }
            else if (SetPostTypes(ra.CityCode, 2))
            {
                SetPostType(ra.CityCode, 2);
            }
            else if (SetPostTypes(ra.ProvinceCode, 1))
            {
                SetPostType(ra.ProvinceCode, 1);
            }
            ComputeAllPrice();
            this.UpdatePanel2.Visible = false;
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>getTable();</script>", false);
        }
        protected void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the new-address option shows the entry panel; unchecking it leaves the
            // panel as it is.
            if (RadioButton1.Checked)//选择新的收货地址
            {
                this.UpdatePanel2.Visible = true;
            }

            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>getTable();</script>", false);
        }
        /// <summary>
        /// Binds provinces and puts a placeholder with value "0" at the top of each of the three
        /// region lists; that "0" is what GetsofAddress and GetPostPrice treat as no selection.
        /// </summary>
        protected void BindDrop()
        {
            Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
            Province.DataTextField = "name";
            Province.DataValueField = "code";
            Province.DataBind();
            Province.Items.Insert(0, "请选择省份....");
            Province.Items[0].Value = "0";

            City.Items.Insert(0, "请选择城市....");
            City.Items[0].Value = "0";
            Area.Items.Insert(0, "请选择区域....");
            Area.Items[0].Value = "0";
        }

        protected void Province_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // A new province rebinds the cities and resets the area list to its placeholder. If
            // the province has a post area with a delivery type, the delivery list is rebound for
            // it, and then the total is recomputed.
            GetPostPriceByKg(0);
            SSF_CityManager.GetCitiesByProvince(Province.SelectedValue);
            City.DataSource = SSF_CityManager.GetCitiesByProvince(Province.SelectedValue);
            City.DataTextField = "name";
            City.DataValueField = "code";
            City.DataBind();
            City.Items.Insert(0, "请选择城市....");
            City.Items[0].Value = "0";
            
                // Every binding on this page puts the "0" placeholder first, so this test holds
                // and the area list is emptied back to the placeholder alone.
                if (Area.Items[0].Value == "0")
                {
                    Area.Items.Clear();
                    Area.Items.Insert(0, "请选择区域....");
                    Area.Items[0].Value = "0";
                }
                if (SetPostTypes(Province.SelectedValue, 1))
                {
                    SetPostType(Province.SelectedValue, 1);
                }
                ComputeAllPrice();
            
            
        }
        protected void City_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new city rebinds the areas with a placeholder, then tries the city's post area and
            // falls back to the province's.
            GetPostPriceByKg(0);
            Area.DataSource = SSF_AreaManager.GetAreasByCity(City.SelectedValue);
            Area.DataTextField = "name";
            Area.DataValueField = "code";
            Area.DataBind();
            Area.Items.Insert(0, "请选择区域....");
            Area.Items[0].Value = "0";
            
                if (SetPostTypes(City.SelectedValue, 2))
                {
                    SetPostType(City.SelectedValue, 2);
                }
                else if (SetPostTypes(Province.SelectedValue, 1))
                {
                    SetPostType(Province.SelectedValue, 1);
                }
                ComputeAllPrice();
            
        }
        protected void Area_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An area change tries area, then city, then province for a post area with a delivery
            // type, the same fallback order used when a saved address is chosen.
            GetPostPriceByKg(0);
            if (SetPostTypes(Area.SelectedValue, 3))
            {
                SetPostType(Area.SelectedValue, 3);
            }
            else if (SetPostTypes(City.SelectedValue, 2))
            {
                SetPostType(City.SelectedValue, 2);
            }
            else if (SetPostTypes(Province.SelectedValue, 1))
            {
                SetPostType(Province.SelectedValue, 1);
            }
            ComputeAllPrice();
        }

        /// <summary>
        /// Tells whether a region code at the given level (1 province, 2 city, 3 area) has a post
        /// area whose money row leads to post areas with an existing delivery type. An empty code
        /// or no matching post area gives false, and only the first entry of that list decides the
        /// result, since the loop returns on its first pass.
        /// </summary>
        protected bool SetPostTypes(string code, int type)
        {
            if (code != "")
            {
                SSF_PostArea model = SSF_PostAreaManager.GetPostAreaByCodeandType(code, type);
                if (model != null && model.Id != 0)
                {
                    SSF_PostAreaMoney mmodel = SSF_PostAreaMoneyManager.GetSSF_PostAreaMoneyById(model.AreaMoneyId);
                    IList<SSF_PostArea> paList = SSF_PostAreaManager.GetPostAreaListByMoneyId(mmodel.PostAreaId);
                    foreach (SSF_PostArea pa in paList)
                    {
                        SSF_PostType pt = SSF_PostTypeManager.GetSSF_PostTypeById(pa.TypeId);
                        if (pt != null)
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// 通过地区设置物流方式
        /// </summary>
        /// <param name="code">省 市 县代码</param>
        /// <param name="type">类型</param>
        protected void SetPostType(string code, int type)
        {
            // An empty code leaves the delivery list unchanged; a code with no post area rebinds
            // it without a regional type.
            if (code != "")
            {
                SSF_PostArea model = SSF_PostAreaManager.GetPostAreaByCodeandType(code, type);
                if (model != null && model.Id != 0)
                {
                    GetPostPriceByKg(model.AreaMoneyId);
                }
                else
                {
                    GetPostPriceByKg(0);
                }
            }
        }

        /// <summary>
        /// 通过重量（存在）绑定物流方式
        /// </summary>
        protected void GetPostPriceByKg(int amId)
        {
            // Binds PostType from all delivery types, each name followed by its postage for the
            // current cart weight, with the type's IsUnify used as the postage template id. A
            // non-zero amId leads through its money row to a post area and that area's TypeId. The
            // matching type is taken out of the list and added again at the end, priced with
            // TypeId as the template id. The list must be non-empty, because its first item is
            // then selected.
            List<SSF_PostType> list = SSF_PostTypeManager.GetPostTypeList() as List<SSF_PostType>;
            foreach (SSF_PostType pt in list)
            {
                decimal postPrice = GetPostPrice(pt.IsUnify, GetKg());
                // Zero postage is shown with a colon as 0.00; any other value uses
                // ToString(".00"), so 12.5 shows as 12.50 and 0.5 as .50. Button2_Click parses
                // this text back when postage comes out negative.
                if (postPrice == 0.00m)
                {
                    pt.TypeName += "<span class=font_2>(邮费:0.00元)</span>";
                }
                else
                {
                    pt.TypeName += "<span class=font_2>(邮费" + postPrice.ToString(".00") + "元)</span>";
                }
            }
            if (amId != 0)
            {
                string postType = "";
                SSF_PostAreaMoney pam = SSF_PostAreaMoneyManager.GetSSF_PostAreaMoneyById(amId);
                int postAreaId = pam.PostAreaId;
                SSF_PostArea pa = SSF_PostAreaManager.GetSSF_PostAreaById(postAreaId);
                int postTypeId = pa.TypeId;
                decimal pinPostPrice = GetPostPrice(postTypeId, GetKg());
                postType = SSF_PostTypeManager.GetSSF_PostTypeById(postTypeId).TypeName + "<span class=font_2>(邮费" + pinPostPrice.ToString(".00") + "元)</span>";
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].Id == postTypeId)
                    {
                        list.Remove(list[i]);
                    }
                }
                SSF_PostType ptModel = new SSF_PostType();
                ptModel.Id = postTypeId;
                ptModel.TypeName = postType;
                list.Add(ptModel);
            }
            PostType.DataSource = list;
            PostType.DataTextField = "TypeName";
            PostType.DataValueField = "Id";
            PostType.DataBind();
            PostType.Items[0].Selected = true;
        }
        /// <summary>
        /// 通过物流方式ID和重量获取该物流方式的价格
        /// </summary>
        /// <param name="PostType">物流方式ID</param>
        /// <param name="Kg">总重量</param>
        /// <returns>价格</returns>
        public decimal GetPostPrice(int PostType, decimal Kg)
        {
            // Prices postage for one template and weight. The region comes from the three
            // dropdowns; on a postback with all three at "0" it comes from the selected saved
            // address instead, and with none selected an alert is queued and address id 0 is
            // looked up. A missing template gives 0.
            decimal price = 0;
            SSF_Model.SSF_PostTemplate ptmodel = SSF_PostTemplateManager.GetSSF_PostTemplateById(PostType);
            if (ptmodel != null)
            {
                SSF_PostAreaMoney pammodel = null;
                string province = this.Province.SelectedValue;
                string city = this.City.SelectedValue;
                string area = this.Area.SelectedValue;
                if (this.Page.IsPostBack)
                {
                    if (province == "0" && city == "0" && area == "0")
                    {
                        int AddressId = 0;
                        if (this.RadioButtonList1.SelectedValue != "")
                        {
                            AddressId = Convert.ToInt32(this.RadioButtonList1.SelectedValue);
                        }
                        else
                        {
                            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('请选择配送地址！');</script>", false);
                        }
                        SSF_ReceiveAddress ra = SSF_ReceiveAddressManager.GetSSF_ReceiveAddressById(AddressId);
                        if (ra != null && ra.Id != 0) {
                            province = ra.ProvinceCode ;
                            city = ra.CityCode;
                            area = ra.AreaCode  ;
                        }
                    }
                }
                SSF_PostArea pa = GetPostArea(province, 1, ptmodel.Id);
                SSF_PostArea pa2 = GetPostArea(city, 2, ptmodel.Id);
                SSF_PostArea pa3 = GetPostArea(area, 3, ptmodel.Id);
                // No level has a post area under this template, so the template's own rates apply.
                // Otherwise the most specific level wins, because area is checked after city and
                // city after province, and that money row's rates are used only if it belongs to
                // this template.
                if ((pa == null || pa.Id == 0) && (pa2 == null || pa2.Id == 0) && (pa3 == null || pa3.Id == 0))
                {
                    price = GPostPrice(ptmodel.SmallerThan, ptmodel.STMoney, ptmodel.GreaterThan, Kg, ptmodel.GreaterMoney);
                }
                else
                {
                    if (pa != null)
                    {
                        pammodel = SSF_PostAreaMoneyManager.GetSSF_PostAreaMoneyById(pa.AreaMoneyId);
                    }
                    if (pa2 != null && pa2.Id!=0)
                    {
                        pammodel = SSF_PostAreaMoneyManager.GetSSF_PostAreaMoneyById(pa2.AreaMoneyId);
                    }
                    if (pa3 != null && pa3.Id != 0)
                    {
                        pammodel = SSF_PostAreaMoneyManager.GetSSF_PostAreaMoneyById(pa3.AreaMoneyId);
                    }
                    if (pammodel.PostTempId == ptmodel.Id)
                    {

                        price = GPostPrice(pammodel.SmallerThan, pammodel.STMoney, pammodel.GreaterThan, Kg, pammodel.GreaterMoney);
                    }
                    else
                    {
                        price = GPostPrice(ptmodel.SmallerThan, ptmodel.STMoney, ptmodel.GreaterThan, Kg, ptmodel.GreaterMoney);
                    }

                }
            }
            return price;

        }
        /// <summary>
        /// 地区在该运费模板的区域运费中的地区行（同一地区可在每个模板各有运费）；没有时Id为0
        /// </summary>
        protected SSF_PostArea GetPostArea(string code, int type, int templateId)
        {
            // Scans the post areas for the code and level and returns the first whose money row
            // has templateId as its template; a new SSF_PostArea with Id 0 is returned when none
            // match, which callers test with Id == 0.
            foreach (SSF_PostArea pa in SSF_PostAreaManager.GetPostAreaListByCodeandType(code, type))
            {
                if (SSF_PostAreaMoneyManager.GetSSF_PostAreaMoneyById(pa.AreaMoneyId).PostTempId == templateId)
                {
                    return pa;
                }
            }
            return new SSF_PostArea();
        }
        /// <summary>
        /// 通过公式获得总物流费用
        /// </summary>
        /// <param name="SmallerThan">首重</param>
        /// <param name="STMoney">首重量价格</param>
        /// <param name="GreaterThan">续重</param>
        /// <param name="Kg">总重量</param>
        /// <param name="GreaterMoney">续重价格</param>
        /// <returns>总价格</returns>
        protected decimal GPostPrice(decimal SmallerThan, decimal STMoney, decimal GreaterThan, decimal Kg, decimal GreaterMoney)
        {
            // Weight up to SmallerThan costs STMoney. Above it, the excess is compared with the
            // step GreaterThan: up to one step adds GreaterMoney once, and more adds GreaterMoney
            // per step, with a part step charged as a whole one. For example, with SmallerThan 1,
            // STMoney 10, GreaterThan 1 and GreaterMoney 5, 0.8 kg gives 10, 1.5 kg gives 15 and
            // 3.5 kg gives 25.
            decimal totalPrice = 0;
            if (Kg <= SmallerThan)
            {
                totalPrice = STMoney;
            }
            else
            {
                decimal balance = Kg - SmallerThan;
                // Only reached when Kg exceeds SmallerThan; with GreaterThan 0 the excess can't be
                // within it and the else-if below is skipped too, so the result stays 0.
                if (balance <= GreaterThan)
                {
                    totalPrice = STMoney + GreaterMoney;
                }
                else if (GreaterThan != 0)
                {
                    // Rounding up works on the text of balance / GreaterThan. When splitting on
                    // '.' gives both an integer and a fractional part, the integer part plus one
                    // is charged, so 2.5 charges 3 steps: 10 + 5 × 3 = 25. A quotient whose text
                    // has no fractional part, such as 2, is multiplied in directly: 10 + 5 × 2 =
                    // 20.
                    int partCount = 0;
                    int Money = 0;
                    decimal Price2 = balance / GreaterThan;
                    string[] str = (Price2.ToString()).Split('.');
                    foreach (string s in str)
                    {
                        if (s != "")
                        {
                            partCount += 1;
                        }
                    }
                    if (partCount > 1)
                    {
                        if (str[0].ToString() != "")
                        {
                            Money = Convert.ToInt32(str[0].ToString()) + 1; 
                            totalPrice = STMoney + GreaterMoney * (Convert.ToDecimal(Money));
                        }
                    }
                    else
                    {
                        totalPrice = STMoney + GreaterMoney * (Price2);
                    }
                }
            }
            return totalPrice;
        }
        public decimal GetKg()
        {
            // Sums product weight times row count over the rows GetAllSSF_ShopCartsByUserId
            // returns for the buyer with the "0" argument, skipping gift rows. A ProNumber with
            // commas counts each listed product at the row's count, so "A,B" with count 2 and
            // weights 0.5 and 1 adds 3. Unknown product numbers add nothing.
            decimal Kg = 0;
            string UserId = GetUser();
            List<SSF_ShopCart> list = new List<SSF_ShopCart>();
            list = SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(UserId.Trim(), "0").ToList();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].IsGift == 1)
                    {
                        continue;
                    }
                    string shopcartproId = list[i].ProNumber;
                    string[] strpro = shopcartproId.Split(',');
                    if (strpro.Length > 1)
                    {
                        foreach (string s in strpro)
                        {
                            SSF_Product sp = SSF_ProductManager.GetSSF_ProductByNumber(s);
                            if (sp != null)
                            {
                                Kg += sp.ProKg * Convert.ToDecimal(list[i].ProCount);
                            }
                        }
                    }
                    else
                    {
                        SSF_Product sp = SSF_ProductManager.GetSSF_ProductByNumber(list[i].ProNumber);
                        if (sp != null)
                        {
                            Kg += sp.ProKg * Convert.ToDecimal(list[i].ProCount);
                        }
                    }
                }
            }
            return Kg;
        }
        /// <summary>
        /// 购物车总记录
        /// </summary>
        /// <returns></returns>
        public List<SSF_ShopCart> GetShopCart()
        {
            // Loads the buyer's cart rows with State 0 and OderFormId '0': gift rows only when the
            // query string has IsGift=1, which also hides propanel, and non-gift rows otherwise.
            // Single quotes in the id are doubled before it goes into the SQL text. Button2_Click
            // later sets State 1 and the order's FormId on these rows, which takes them out of
            // this query.
            string UserId = GetUser();
            string safeUserId = (UserId ?? "").Replace("'", "''");
            List<SSF_ShopCart> list = new List<SSF_ShopCart>();
            if (Request.QueryString["IsGift"] != null && Request.QueryString["IsGift"].ToString() == "1")
            {
                list = SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql("SELECT * FROM SSF_ShopCart where UserId='" + safeUserId + "' and State=0 and OderFormId='0' and IsGift=1").ToList();
                this.propanel.Visible = false;
            }
            else
            {
                list = SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql("SELECT * FROM SSF_ShopCart where UserId='" + safeUserId + "' and State=0 and OderFormId='0' and IsGift=0").ToList();
            }
            return list;
        }

        /// <summary>
        /// 购物车记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // For each cart row, binds the nested Repeater2 to the products in its ProNumber.
            // Label4 gets the free-postage text when hfPostPrice is "0", else the selected
            // delivery text, so PostType must be bound before this repeater.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Repeater r2 = (Repeater)e.Item.FindControl("Repeater2");
                Label l4 = (Label)e.Item.FindControl("Label4");
                string ProId = DataBinder.Eval(e.Item.DataItem, "ProNumber").ToString();//产品编号
                if (r2 != null && ProName(ProId).Count > 0)
                {
                    r2.DataSource = ProName(ProId).ToList();
                    // The handler is attached before DataBind so that it runs for every product
                    // item of this row.
                    r2.ItemDataBound += new RepeaterItemEventHandler(r2_ItemDataBound);
                    r2.DataBind();
                }
                if (hfPostPrice.Value == "0")
                {
                    l4.Text = "免运费";
                }
                else
                {
                    l4.Text = this.PostType.SelectedItem.Text;
                }

            }
        }
        protected void r2_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Finds its cart row by walking up from the product item to Repeater2 and then to the
            // outer RepeaterItem, whose HiddenField1 holds the row id. For non-gift rows Label3
            // lists each spec name with its value. A value containing /Files/ is shown in Image1
            // and spanLableImage instead of in the text, and each spec overwrites the image URL
            // and visibility, so the last spec decides them.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Label l3 = (Label)e.Item.FindControl("Label3");
                Image i1 = (Image)e.Item.FindControl("Image1");
                HtmlGenericControl span1 = (HtmlGenericControl)e.Item.FindControl("spanLableImage");
                Repeater re = (Repeater)e.Item.NamingContainer;
                RepeaterItem ri = (RepeaterItem)re.NamingContainer;
                HiddenField hf = (HiddenField)ri.FindControl("HiddenField1");
                // HiddenField1 must hold an integer id, or int.Parse throws.
                int shopcartId = int.Parse(hf.Value);
                SSF_ShopCart s = SSF_ShopCartManager.GetSSF_ShopCartById(shopcartId);
                if (s.IsGift == 0)
                {
                    l3.Text = "";
                    string ProNum = DataBinder.Eval(e.Item.DataItem, "Number").ToString();//产品编号
                    SSF_Product p = SSF_ProductManager.GetSSF_ProductByNumber(ProNum);
                    SSF_ShopCart sc = SSF_ShopCartManager.GetSSF_ShopCartById(shopcartId);
                    foreach (SSF_StandardValue s2 in SSF_StandardValueManager.GetSSF_StandardValListByStr(sc.ProStandardValue))
                    {
                        SSF_Standard s3 = SSF_StandardManager.GetSSF_StandardById(s2.StandardId);
                        l3.Text += s3.StandardName + "：" + (s2.StandardValue.IndexOf("/Files/") == -1 ? s2.StandardValue + ";&nbsp;" : "");//规格名称
                        i1.ImageUrl = s2.StandardValue;
                        i1.Visible = (s2.StandardValue.IndexOf("/Files/")  == -1 ? false : true);
                        span1.Visible = (s2.StandardValue.IndexOf("/Files/")  == -1 ? false : true);
                    }
                }
            }
        }
        public IList<SSF_Product> ProName(string ProNumber)
        {
            // Splits a comma-separated product number list, trims each part and keeps, in list
            // order, the products found with a non-zero Id; for example, "A, B" looks up "A" and
            // "B".
            List<SSF_Product> listPro = new List<SSF_Product>();
            string[] stringpro = ProNumber.Split(',');
            for (int i = 0; i < stringpro.Length; i++)
            {
                SSF_Product product = new SSF_Product();
                product = SSF_ProductManager.GetSSF_ProductByNumber(stringpro[i].ToString().Trim());
                if (product != null && product.Id != 0)
                {
                    listPro.Add(product);
                }
            }
            return listPro;
        }
        protected void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the coupon box only enables the two coupon modes. Unchecking it hides the
            // coupon list and disables every coupon input, and ComputeAllPrice then skips coupons
            // because it tests CheckBox1 first.
            if (CheckBox1.Checked)
            {
                RadioButton2.Enabled = true;
                RadioButton3.Enabled = true;
            }
            else
            {
                plrbl2.Visible = false;
                RadioButton2.Enabled = false;
                RadioButton3.Enabled = false;
                TextBox1.Enabled = false;
                TextBox2.Enabled = false;
                rfvAccount.Enabled = false;
                UserCoupon.Visible = false;
            }
        }

        protected void RadioButtonList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a coupon from the list switches off code entry and recomputes, which applies
            // the chosen coupon.
            TextBox1.Enabled = false;
            TextBox2.Enabled = false;
            RadioButton3.Checked = false;
            ComputeAllPrice();
        }
        protected void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing the held-coupon mode rebinds the coupon list against the current lblPayment
            // when the visitor has either cookie, clears any typed code and recomputes. Unchecking
            // the mode empties the list and recomputes without it.
            if (CheckBox1.Checked)
            {
                if (RadioButton2.Checked)
                {
                    if (Request.Cookies["Login"] != null || Request.Cookies["NoLogin"] != null)
                    {
                        string UserId = GetUser();
                        plrbl2.Visible = true;
                        GetProCoupon();
                    }
                    TextBox1.Text = "";
                    ComputeAllPrice();
                    TextBox1.Enabled = false;
                    TextBox2.Enabled = false;
                    RadioButton3.Checked = false;
                    rfvAccount.Enabled = false;
                    UserCoupon.Visible = false;
                    plrbl2.Visible = true;
                }
                else
                {
                    RadioButtonList2.Items.Clear();
                    ComputeAllPrice();
                }
            }
        }

        protected void GetSet()
        {
            // Shows or hides each address panel from the address-field settings, read by position:
            // 0 name, 1 region, 2 street address, 3 postcode, 4 phone, 5 email, 6 delivery time, 7
            // message, 8 coupon, 9 invoice, 10 receive time. A non-empty list must hold at least
            // eleven entries; an empty one leaves every panel as declared.
            List<SSF_ReAddressSet> list = SSF_ReAddressSetManager.GetAllSSF_ReAddressSets() as List<SSF_ReAddressSet>;
            if (list.Count != 0)
            {
                if (list[0].IsShow == 1)
                {
                    plTrueName.Visible = true;
                    lblTrueName.Text = list[0].RAName;
                    this.TrueNameHints.Text = list[0].Hints;
                }
                else
                {
                    plTrueName.Visible = false;
                }
                if (list[1].IsShow == 1)
                {
                    plSSQ.Visible = true;
                    lblSSQ.Text = list[1].RAName;
                }
                else
                {
                    plSSQ.Visible = false;
                }
                if (list[2].IsShow == 1)
                {
                    plAddress.Visible = true;
                    lblAddress.Text = list[2].RAName;
                    this.AddressHints.Text = list[2].Hints;
                }
                else
                {
                    plAddress.Visible = false;
                }
                if (list[3].IsShow == 1)
                {
                    plYB.Visible = true;
                    lblYB.Text = list[3].RAName;
                    this.YBHints.Text = list[3].Hints;
                }
                else
                {
                    plYB.Visible = false;
                }
                if (list[4].IsShow == 1)
                {
                    plPhone.Visible = true;
                    lblPhone.Text = list[4].RAName;
                    this.PhoneHints.Text = list[4].Hints;
                }
                else
                {
                    plPhone.Visible = false;
                }
                if (list[5].IsShow == 1)
                {
                    plEmail.Visible = true;
                    lblEmail.Text = list[5].RAName;
                    this.EmailHints.Text = list[5].Hints;
                }
                else
                {
                    plEmail.Visible = false;
                }
                if (list[6].IsShow == 1)
                {
                    plTime.Visible = true;
                    lblDeliveryTime.Text = list[6].RAName;
                    this.DeliveryTimeHints.Text = list[6].Hints;
                }
                else
                {
                    plTime.Visible = false;
                }
                if (list[7].IsShow == 1)
                {
                    plLiuYan.Visible = true;
                    lblLiuYan.Text = list[7].RAName;
                    // The hints for message, coupon and invoice are put in brackets after the
                    // label, and only when they are non-empty.
                    if (list[7].Hints != "")
                    {
                        lblLiuYanXx.Text = "(" + list[7].Hints + ")";
                    }
                }
                else
                {
                    plLiuYan.Visible = false;
                }
                if (list[8].IsShow == 1)
                {
                    plYHQ.Visible = true;
                    lblYHQ.Text = list[8].RAName;
                    if (list[8].Hints != "")
                    {
                        lblYHQXx.Text = "(" + list[8].Hints + ")";
                    }
                }
                else
                {
                    plYHQ.Visible = false;
                }
                if (list[9].IsShow == 1)
                {
                    plInvoice.Visible = true;
                    lblInvoice.Text = list[9].RAName;
                    if (list[9].Hints != "")
                    {
                        lblInvoiceXx.Text = "(" + list[9].Hints + ")";
                    }
                    // The invoice tax rate from settings record 1 goes into InvoiceImpost, which
                    // ComputeAllPrice reads as a percentage.
                    DALTELIX.Models.SSF_Set set = DALTELIX.BLL.SSF_SetManager.GetSSF_SetById(1);
                    InvoiceImpost.Text = set.InvoiceImpost.ToString();
                }
                else
                {
                    plInvoice.Visible = false;
                }
                if (list[10].IsShow == 1)
                {
                    plReTime.Visible = true;
                    lblReTime.Text = list[10].RAName;
                    this.ReTimeHints.Text = list[10].Hints;
                }
                else
                {
                    plReTime.Visible = false;
                }
            }
        }
        protected void IsUseInvoice_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputes first so the invoice tax is added or dropped, then shows the invoice
            // title box only while invoicing is checked.
            ComputeAllPrice();
            if (IsUseInvoice.Checked)
            {
                plInvoicesRise.Visible = true;
            }
            else
            {
                plInvoicesRise.Visible = false;
            }
        }
        protected void SendOrderEmail(string userid, string useremail, string orderId)
        {
            // Builds the order mail from mailbox record 1: FromTitle is the subject and
            // FromContent the body. $UserName$ is replaced by the member's TrueName or by a
            // generic greeting, and $OrderId$ by the order id. Send failures are rethrown to the
            // caller.
            SSF_MailBox smodel = SSF_MailBoxManager.GetSSF_MailBoxById(1);
            SSF_Member m = SSF_MemberManager.GetSSF_MemberByUserId(userid);
            Email objMail = new Email();
            string To = useremail;
            string Subject = smodel.FromTitle;
            string Body = smodel.FromContent;
            if (m != null && m.TrueName != "")
            {
                Body = Body.Replace("$UserName$", m.TrueName);
            }
            else
            {
                Body = Body.Replace("$UserName$", "亲爱的顾客");
            }
             Body = Body.Replace("$OrderId$", orderId);
            try
            {
                objMail.Send(To, Subject, Body);
            }
            catch (Exception Exc)
            {
                throw;
            }
        }
        protected void AddPayOnline(string orderId, string userId, decimal payprice, int paytype)
        {
            // Records a payment row only for visitors with a Login cookie and a non-empty order
            // id. The row is marked paid when the pay type's name equals the prepaid-balance name,
            // and a paid row also writes a financing entry for the amount.
            if (Request.Cookies["Login"] != null)
            {
                SSF_PayOnline model = new SSF_PayOnline();
                if (orderId != "")
                {
                    model.UserId = userId;
                    model.PayType = paytype;
                    model.PayPrice = payprice;
                    model.FormId = orderId;
                    model.AddDate = System.DateTime.Now;
                    if (SSF_PayTypeManager.GetSSF_PayTypeById(paytype).PayTypeName == "预存款支付")
                    {
                        model.PayOk = 1;
                    }
                    else
                    {
                        model.PayOk = 0;
                    }
                    SSF_PayOnlineManager.AddSSF_PayOnline(model);
                    if (model.PayOk == 1)
                    {
                        SSF_FinancingManager.AddFinancing(userId, payprice, 1, "客户购买商品消费");
                    }
                }
            }
        }
        protected void RadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to code entry empties the coupon list and recomputes without a listed
            // coupon. It then enables the account and password boxes with their required validator
            // and shows the apply button.
            if (RadioButton3.Checked)
            {
                RadioButtonList2.Items.Clear();
                ComputeAllPrice();
                TextBox1.Enabled = true;
                TextBox2.Enabled = true;
                RadioButton2.Checked = false;
                plrbl2.Visible = false;
                rfvAccount.Enabled = true;
                UserCoupon.Visible = true;
            }
        }

        protected void rblPayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Option 7 shows the balance panel and option 8 loads and shows the currency list; any
            // other option hides both. The client getTable script is run again after the partial
            // update.
            if (rblPayType.SelectedValue == "7")
            {
                plMyCount.Visible = true;
            }
            else
            {
                plMyCount.Visible = false;
            }
            if (rblPayType.SelectedValue == "8")
            {
                ddlCrrcy.DataSource = SSF_CrrcyManageManager.GetAllSSF_CrrcyManages();
                ddlCrrcy.DataTextField = "CrrcyName";
                ddlCrrcy.DataValueField = "Id";
                ddlCrrcy.DataBind();
                plCrrcy.Visible = true;
            }
            else
            {
                plCrrcy.Visible = false;
            }
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>getTable();</script>", false);
        }
        /// <summary>
        /// 获取会员优惠
        /// </summary>
        /// <returns>会员优惠</returns>
        public string GetMemberPrice(string standardValue)
        {
            // Returns the member-grade text for a cart row; visitors without a Login cookie get
            // the no-discount text. A member with DJ 0 is looked up through MemberManager and
            // falls back to the registered-member text when nothing is found; any other DJ is read
            // by id. A non-empty standardValue gives the grade name with the fixed-price text; an
            // empty one gives the grade name, its Discount and the 折 suffix.
            if (Request.Cookies["Login"] != null)
            {
                SSF_Member m = SSF_MemberManager.GetSSF_MemberByUserId(Request.Cookies["Login"].Values[0]);
                if (m.DJ == 0)//无等级会员
                {
                    SSF_MemberDJ mdj = MemberManager.GetMemberDJByUserId(Request.Cookies["Login"].Values[0]);
                    if (mdj != null)
                    {
                        if (standardValue != "")
                        {
                            return mdj.DJName + "&nbsp;指定价格";
                        }
                        else
                        {
                            return mdj.DJName + "&nbsp;"+ mdj.Discount+"折";
                        }
                    }
                    else
                    {
                        return "注册会员";
                    }
                }
                else
                {
                    SSF_MemberDJ sdj = SSF_MemberDJManager.GetSSF_MemberDJById(m.DJ);
                    if (standardValue != "")
                    {
                        return sdj.DJName + "&nbsp;指定价格";
                    }
                    else
                    {
                        return sdj.DJName + "&nbsp;" + sdj.Discount + "折";
                    }
                }
            }
            else
            {
                return "无优惠";
            }
        }

        protected void PostType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A delivery change needs either a selected saved address or the new-address mode,
            // else only an alert is shown. It clears any typed coupon code, recomputes, and copies
            // the new delivery text into every cart row's Label4.
            if (RadioButtonList1.SelectedValue != "" || RadioButton1.Checked)
            {
                // With TextBox1 empty, ComputeAllPrice no longer applies a code-entered coupon,
                // and Button2_Click no longer finds the account it compares with ViewState.
                this.TextBox1.Text = "";
                ComputeAllPrice();
                foreach (RepeaterItem rii in Repeater1.Items)
                {
                    Label l4 = rii.FindControl("Label4") as Label;
                    if (PostType.SelectedItem != null)
                    {
                        l4.Text = PostType.SelectedItem.Text;
                    }

                }

                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>getTable();</script>", false);
            }
            else
            {
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('请选择配送地址！');</script>", false);
            }
        }

        public decimal GetProOldPrice(string pronum, string ProStandardValue)
        {
            // Returns a product's price: the spec's BPrice when ProStandardValue is a positive
            // number, otherwise the product's MainPrice, and 0.00 for an empty number or an
            // unknown product. A non-empty ProStandardValue must be numeric, since
            // Convert.ToDecimal converts it.
            if (pronum != "")
            {
                SSF_Product sp = SSF_ProductManager.GetSSF_ProductByNumber(pronum);
                if (ProStandardValue != null
                    && ProStandardValue != ""
                    && Convert.ToDecimal(ProStandardValue) > 0)
                {
                    SSF_ProStandardValue proStandardModel = SSF_ProStandardValueManager.GetSSF_ProStandardValueByProIdAndStandarValue(sp.Id, ProStandardValue);
                    return proStandardModel.BPrice;
                }
                else if (sp != null && sp.Id != 0)
                {
                    return sp.MainPrice;
                }
            }
            return 0.00m;
        }
        /// <summary>
        /// 计算所有价格
        /// </summary>
        protected void ComputeAllPrice()
        {
            // Rebuilds the payable total from hfAllPrice in a fixed order: postage, then invoice
            // tax on the amount so far, then coupons. Nothing changes while hfAllPrice reads "0".
            string UserId = GetUser();
            if (hfAllPrice.Value != "0")
            {
                decimal AllPrice = Convert.ToDecimal(hfAllPrice.Value);
                // Postage is added only when a delivery type is selected and hfPostPrice is not
                // "0"; it is recomputed from the selected type's IsUnify template and the current
                // weight.
                if (this.PostType.SelectedValue != "" && hfPostPrice.Value != "0")
                {
                    SSF_PostType model = SSF_PostTypeManager.GetSSF_PostTypeById(Convert.ToInt32(this.PostType.SelectedValue));
                    decimal PostMoney = GetPostPrice(model.IsUnify, GetKg());
                    AllPrice += PostMoney;
                }
                if (IsUseInvoice.Checked)
                {
                    // Tax is AllPrice × InvoiceImpost × 0.01, taken after postage: 200 with a rate
                    // of 6 adds 12.00, giving 212.
                    decimal i = AllPrice * Convert.ToDecimal(InvoiceImpost.Text) * Convert.ToDecimal(0.01);
                    this.invPri.Value = i.ToString("0.00");
                    AllPrice += i;
                }
                if (CheckBox1.Checked)
                {
                    if (RadioButton2.Checked)
                    {
                        if (RadioButtonList2.SelectedValue != "0" && RadioButtonList2.SelectedValue != "")
                        {
                            SSF_CouponList clModel2 = SSF_CouponListManager.GetSSF_CouponListById(Convert.ToInt32(RadioButtonList2.SelectedValue));
                            SSF_Coupon cqModel = SSF_CouponManager.GetSSF_CouponById(clModel2.CouponId);
                            if (cqModel != null && cqModel.Id != 0)
                            {
                                // LowestMoney is compared with lblPayment, the total from the
                                // previous calculation, not with AllPrice; the coupon applies only
                                // when the threshold is strictly below that total.
                                if (cqModel.LowestMoney < Convert.ToDecimal(lblPayment.Text))
                                {
                                    // Mode 1 subtracts ReplaceMoney; mode 2 keeps ReplaceMoney
                                    // tenths of the total, so 212 with ReplaceMoney 9 gives 190.8
                                    // and youhuiquan 21.2.
                                    if (cqModel.CouMode == 1)
                                    {
                                        AllPrice -= cqModel.ReplaceMoney;
                                        youhuiquan.Value = cqModel.ReplaceMoney.ToString();

                                    }
                                    if (cqModel.CouMode == 2)
                                    {
                                        youhuiquan.Value = (AllPrice - AllPrice * cqModel.ReplaceMoney * Convert.ToDecimal(0.1)).ToString();
                                        AllPrice = AllPrice * cqModel.ReplaceMoney * Convert.ToDecimal(0.1);
                                    }
                                    SSF_CouponList clModel = SSF_CouponListManager.GetSSF_CouponListById(clModel2.Id);
                                    // Only a coupon that can't be reused is recorded in hidlist
                                    // for removal from the buyer's holdings; HiddenField2 keeps
                                    // the account either way.
                                    if (clModel != null && clModel.Id != 0 && cqModel.IsRepeatUse != 1)
                                    {
                                        hidlist.Value = clModel.Id.ToString();
                                    }
                                    HiddenField2.Value = clModel2.Account;
                                }
                            }
                        }
                    }
                    else {
                        // With code entry chosen, the listed coupons are cleared, so only a typed
                        // code can apply.
                        RadioButtonList2.Items.Clear();
                    }
                    // A typed coupon must exist with the matching password and belong to a coupon
                    // that still exists. It must also be strictly inside its start and end dates,
                    // unused or reusable, and over the threshold. Each failure shows an alert and
                    // returns before the labels are updated, which leaves the previous total
                    // shown.
                    if (RadioButton3.Checked && TextBox1.Text != "")
                    {
                        string Account = TextBox1.Text.Trim();
                        string Password = TextBox2.Text.Trim();
                        SSF_CouponList clModel = SSF_CouponListManager.GetSSF_CouponListByByAccount(Account);
                        if (clModel != null && clModel.Password == Password)
                        {
                            SSF_Coupon cqModel = SSF_CouponManager.GetSSF_CouponById(clModel.CouponId);
                            if (cqModel != null && cqModel.Id != 0)
                            {
                                DateTime begTime = cqModel.BegDate;
                                if (begTime.CompareTo(DateTime.Now) < 0)
                                {
                                    if (cqModel.EndDate.CompareTo(DateTime.Now) > 0)
                                    {
                                        if (clModel.IsUse == 0 || cqModel.IsRepeatUse == 1)
                                        {
                                            if (cqModel.LowestMoney < Convert.ToDecimal(lblPayment.Text))
                                            {
                                                if (cqModel.CouMode == 1)
                                                {
                                                    AllPrice -= cqModel.ReplaceMoney;
                                                    youhuiquan.Value = cqModel.ReplaceMoney.ToString();
                                                }
                                                if (cqModel.CouMode == 2)
                                                {
                                                    youhuiquan.Value = (AllPrice - AllPrice * cqModel.ReplaceMoney * Convert.ToDecimal(0.1)).ToString();
                                                    AllPrice = AllPrice * cqModel.ReplaceMoney * Convert.ToDecimal(0.1);
                                                }
                                                SSF_CouponList clModel2 = SSF_CouponListManager.GetSSF_CouponListById(clModel.Id);
                                                if (clModel2 != null && clModel2.Id != 0 && cqModel.IsRepeatUse != 1)
                                                {
                                                    hidlist.Value = clModel2.Id.ToString();
                                                }
                                                System.Web.UI.ScriptManager.RegisterStartupScript(UpdatePanel2, this.GetType(), "", "<script>alert('优惠券使用成功！');</script>", false);
                                                // The accepted account is kept in ViewState;
                                                // Button2_Click marks a typed coupon as used only
                                                // when TextBox1 still equals this value.
                                                ViewState["CouponAccount"] = Account;
                                            }
                                            else
                                            {
                                                System.Web.UI.ScriptManager.RegisterStartupScript(UpdatePanel2, this.GetType(), "", "<script>alert('订单金额满"+cqModel.LowestMoney+"元才可以使用此优惠券！');</script>", false);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            System.Web.UI.ScriptManager.RegisterStartupScript(UpdatePanel2, this.GetType(), "", "<script>alert('您的优惠劵不能重复使用！');</script>", false);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        System.Web.UI.ScriptManager.RegisterStartupScript(UpdatePanel2, this.GetType(), "", "<script>alert('此优惠券已到期！');</script>", false);
                                        return;
                                    }
                                }
                                else
                                {
                                    System.Web.UI.ScriptManager.RegisterStartupScript(UpdatePanel2, this.GetType(), "", "<script>alert('此优惠券已到期！');</script>", false);
                                    return;
                                }

                            }
                            else
                            {
                                System.Web.UI.ScriptManager.RegisterStartupScript(UpdatePanel2, this.GetType(), "", "<script>alert('此优惠已被删除！');</script>", false);
                                return;
                            }
                        }
                        else
                        {
                            System.Web.UI.ScriptManager.RegisterStartupScript(UpdatePanel2, this.GetType(), "", "<script>alert('此优惠券不存在或者已使用！');</script>", false);
                            return;
                        }
                    }
                }
                // Both labels get the total with the format ".00", which drops a leading zero, so
                // 0.5 shows as .50.
                Label2.Text = AllPrice.ToString(".00");
                lblPayment.Text = AllPrice.ToString(".00");
            }
        }

        protected void UserCoupon_Click(object sender, EventArgs e)
        {
            // The apply button only recomputes; all coupon checks are in ComputeAllPrice.
            ComputeAllPrice();
        }
        public string GetImg(string str, int num)
        {
            // Wraps the image URL from PublicParam.MakeImage in an 80 by 50 pixel img tag whose
            // mouse handlers call openimg and closeimg with num.
            string url = (PublicParam.MakeImage(str) as SSF_GetValue).INeedValue;
            return "<img src='" + url + "' alt='查看图片' onmouseover='openimg(" + num + ")' onmouseout='closeimg(" + num + ")' width='80px' height='50px' />";
        }
        public string getpic(string str)
        {
            // Returns the markup GetBigPicOk builds for the image URL at 150 by 150.
            string url = (PublicParam.MakeImage(str) as SSF_GetValue).INeedValue ;
            return DALTELIX.BLL.MakePublicManager.GetBigPicOk(url, "150", "150", "查看图片", "").ToString();
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            #region 优惠券一次性使用
            // Picks the coupon account to mark as used once the order exists: the listed coupon's
            // account from HiddenField2, or a typed account only if it equals the one
            // ComputeAllPrice accepted and saved in ViewState.
            string Account = "";
            if (RadioButtonList2.SelectedValue != "0" && RadioButtonList2.SelectedValue != "")
            {
                Account = HiddenField2.Value.Trim();
            }
            if (RadioButton3.Checked && TextBox1.Text.Trim() != "" && TextBox1.Text.Trim() == (ViewState["CouponAccount"] as string))
            {
                Account = TextBox1.Text.Trim();
            }
            #endregion

            // Places the order from the current cart. Postage is recomputed, group-buy entries are
            // recorded, and the order fields come from GetsofAddress and the page's labels and
            // hidden fields. After the order is stored, cart rows, payments, coupons and referral
            // commission are updated before the redirect to OrderOk.aspx.
            List<SSF_ShopCart> listShop2cart = GetShopCart();
            if (listShop2cart.Count > 0)
            {
                string UserId = GetUser();
                decimal postcost=0;
                if (this.PostType.SelectedValue != "")
                {
                    SSF_PostType ptmodel = SSF_PostTypeManager.GetSSF_PostTypeById(Convert.ToInt32(this.PostType.SelectedValue));
                    postcost = GetPostPrice(ptmodel.IsUnify, GetKg());
                    // When postage comes out negative, the amount is read back from the selected
                    // item's text: the last nine characters (the unit and the closing span tag)
                    // are cut, and parsing starts four characters after the first "(".
                    if (postcost < 0)
                    {
                        string str = this.PostType.SelectedItem.Text.Substring(0, (this.PostType.SelectedItem.Text.Length - 9));
                        postcost = Convert.ToDecimal(str.Substring(str.IndexOf("(") + 4));
                    }
                }
                bool resflag = true;
                HiddenField hf = new HiddenField();
                SSF_Product p = new SSF_Product();
                List<SSF_GroupBuy> groupbuy = new List<SSF_GroupBuy>();
                // Outside gift mode, each cart row's HiddenField2number holds its product numbers.
                // Every product with a group-buy entry gets a group-member record with the buyer's
                // unit price and count from the cart, and IsOrder 0. p is left at the last product
                // looked up.
                if (Request.QueryString["IsGift"] == null || Request.QueryString["IsGift"].ToString()!="1")
                {
                    foreach (RepeaterItem r in this.Repeater1.Items)
                    {
                        hf = (HiddenField)r.FindControl("HiddenField2number");
                        // 如果产品编号包含逗号，就有多个产品
                        if (hf.Value.IndexOf(',') > 0)
                        {
                            foreach (string s in hf.Value.Split(','))
                            {
                                p = SSF_ProductManager.GetSSF_ProductByNumber(s);
                                int ProId = p.Id; //产品ID
                                SSF_GroupBuy group = SSF_GroupBuyManager.GetSSF_GroupBuyById2(ProId);

                                if (group != null && group.Id != 0)//是否为抢购产品
                                {
                                    groupbuy.Add(group);
                                    SSF_GroupMember model2 = new SSF_GroupMember();
                                    model2.MemId = UserId;
                                    model2.ProId = ProId;
                                    model2.GUnitPrice = Convert.ToDecimal(SSF_ShopCartManager.GetAllSSF_ShopCartsBypus(UserId, p.Number));
                                    model2.Gcount = SSF_ShopCartManager.GetAllSSF_ShopCartsBypusa(UserId, p.Number);
                                    model2.IsOrder = 0;
                                    model2.AddDate = System.DateTime.Now;
                                    SSF_GroupMemberManager.AddSSF_GroupMember(model2);
                                }
                            }
                        }
                        else
                        {
                            p = SSF_ProductManager.GetSSF_ProductByNumber(hf.Value);
                            int ProId = p.Id; //产品ID
                            SSF_GroupBuy group = SSF_GroupBuyManager.GetSSF_GroupBuyById2(ProId);
                            if (group != null && group.Id != 0)//是否为抢购产品
                            {
                                groupbuy.Add(group);
                                SSF_GroupMember model2 = new SSF_GroupMember();
                                model2.MemId = UserId;
                                model2.ProId = ProId;
                                model2.GUnitPrice = Convert.ToDecimal(SSF_ShopCartManager.GetAllSSF_ShopCartsBypus(UserId, p.Number));
                                model2.Gcount = SSF_ShopCartManager.GetAllSSF_ShopCartsBypusa(UserId, p.Number);
                                model2.IsOrder = 0;
                                model2.AddDate = System.DateTime.Now;
                                SSF_GroupMemberManager.AddSSF_GroupMember(model2);


                            }
                        }
                    }
                }
                SSF_OrderForm model = new SSF_OrderForm();
                // The order kind follows the loop: any group-buy product gives state 1; otherwise
                // IsCx 1 on the last product looked up gives state 2, else 0. Every branch fills
                // the address the same way and sets a FormId from the current time down to
                // milliseconds (yyMMddhhmmssfff).
                if (groupbuy.Count > 0)//抢购产品
                {
                    model = GetsofAddress(model, out resflag);
                    model.FormId = System.DateTime.Now.ToString("yyMMddhhmmssfff");
                    model.UserId = UserId;
                    model.State = 0;
                    model.ProGroupBuySecKillState = 1;

                }
                else if (p.IsCx == 1)//秒杀产品
                {
                    model = GetsofAddress(model, out resflag);
                    model.FormId = System.DateTime.Now.ToString("yyMMddhhmmssfff");
                    model.UserId = UserId;
                    model.State = 0;
                    model.ProGroupBuySecKillState = 2;
                }
                else
                {
                    model = GetsofAddress(model, out resflag);
                    model.FormId = System.DateTime.Now.ToString("yyMMddhhmmssfff");
                    model.UserId = UserId;
                    model.State = 0;
                    model.ProGroupBuySecKillState = 0;
                }
                // ProPrice is the payable total less postage, so it still includes invoice tax and
                // any coupon change.
                model.ProPrice = Convert.ToDecimal(lblPayment.Text) - postcost;
                if(PostType.SelectedValue != "")
                {
                    model.PostType = Convert.ToInt32(this.PostType.SelectedValue);
                }
                model.Ip = GetRealIP.GetIP();
                model.Introduction = Introduction.Value.ToString();
                if (IsUseInvoice.Checked)
                {
                    model.IsUseInvoice = 1;
                    model.InvoicesRise = InvoicesRise.Text.Trim();
                    model.ImpostMoney = Convert.ToDecimal(invPri.Value);
                }
                string PayType = "0";
                PayType = this.rblPayType.SelectedValue;
                string Crrcy = "";
                if (PayType == "8")
                {
                    Crrcy = ddlCrrcy.SelectedValue;
                }
                // An empty or "0" pay type stops here with an alert, before the order is stored.
                if (PayType == "0" || PayType == "")
                {
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('请选择支付方式！');</script>", false);
                    return;
                }
                model.PayType = Convert.ToInt32(PayType);
                model.Price = Convert.ToDecimal(this.lblPayment.Text);
                model.PostPrice = postcost;
                // A false flag from GetsofAddress skips storing the order and shows the
                // incomplete-address alert.
                if (resflag)
                {
                    int prepaid = 0;
                    if (Request.Cookies["Login"] != null)
                    {
                        SSF_Member m = MemberManager.GetSSF_MemberByUserId(Request.Cookies["Login"].Values[0]);
                        SSF_PayType pt = SSF_PayTypeManager.GetSSF_PayTypeById(Convert.ToInt32(PayType));
                        // A prepaid payment is recognised by the pay type's name, and too little
                        // balance refuses the order. Otherwise Label2's total is taken off the
                        // balance and the member saved. A paid payment row is then added with pay
                        // type 7, and the order's ZFState is set to 1.
                        if (pt.PayTypeName == "预存款支付" && m.MyCount < Convert.ToDecimal(Label2.Text))
                        {
                            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('预付款不足，请选择其他支付方式！');closezhiezhao();</script>", false);
                            return;
                        }
                        else if (pt.PayTypeName == "预存款支付" && m.MyCount >= Convert.ToDecimal(Label2.Text))
                        {
                            if (IsUseInvoice.Checked)
                            {
                                m.MyCount = m.MyCount - Convert.ToDecimal(Label2.Text);
                            }
                            else
                            {
                                m.MyCount = m.MyCount - Convert.ToDecimal(Label2.Text);
                            }
                            prepaid = 1;
                            SSF_MemberManager.ModifySSF_Member(m);//更新会员预存款
                            AddPayOnline(model.FormId, model.UserId, model.Price, 7);
                            model.ZFState = 1;
                        }
                    }
                    // A buyer with a member record gets the order's Email set and a mail sent
                    // here, before the order is stored; since SendOrderEmail rethrows mail
                    // failures, such a failure stops the order from being added.
                    SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(UserId);
                    if (member != null && member.Id != 0)
                    {
                        model.Email = member.Email;
                        SendOrderEmail(model.UserId, member.Email, model.FormId);
                    }
                    // rblReTime must have a selection holding an integer, because its value is
                    // converted with Convert.ToInt32 unconditionally.
                    model.ReTime = Convert.ToInt32(rblReTime.SelectedValue);
                    // AddSSF_OrderForm returns the stored order, which the rest of the method
                    // updates and uses for its FormId.
                    SSF_OrderForm order = SSF_OrderFormManager.AddSSF_OrderForm(model);
                    SSF_OrderOperator so = new SSF_OrderOperator();
                    so.OperatorName = "会员：" + GetUser();
                    so.OperatorCount = "买家下单成功";
                    so.OperatorTime = System.DateTime.Now;
                    so.OrderId = order.FormId;
                    SSF_OrderOperatorManager.AddSSF_OrderOperator(so);
                    //短信下单
                    SSF_Set set = SSF_SetManager.GetSSF_SetById(1);
                    // IsUserBuy 0 is the setting under which Page_Load requires a Login cookie,
                    // and this text-message step reads that cookie's first value for the member.
                    // The message content is the stored message, the order id and Label2's total,
                    // and the send result is logged.
                    if (set.IsUserBuy == 0)
                    {
                        if (ShortInterFace.getTrueFalse(6))
                        {
                            if (ShortInterFace.getTelphoneNaN(Request.Cookies["Login"].Values[0].ToString()) != "")
                            {
                                List<string> content = new List<string>();
                                content.Add(SSF_ShortMessageManager.GetOnlySSF_ShortMessages("" + 6));
                                content.Add(model.FormId);
                                content.Add(Label2.Text);
                                string str = ShortInterFace.getSend(ShortInterFace.PValueList(ShortInterFace.getContentValue(content, 6), Request.Cookies["Login"].Values[0].ToString()));
                                SSF_ShortMessageThink sst = new SSF_ShortMessageThink();
                                sst.SetState = ShortInterFace.stateValue(str);
                                sst.MemberUid = Request.Cookies["Login"].Values[0].ToString();
                                sst.ShortContent = ShortInterFace.contentIm;
                                sst.StarTime = DateTime.Now;
                                SSF_ShortMessageThinkManager.AddSSF_ShortMessageThink(sst);
                            }
                        }
                    }
                    // After a prepaid payment, a second operator entry is recorded, along with a
                    // second message that carries the order Price.
                    if (prepaid == 1)
                    {
                        SSF_OrderOperator so2 = new SSF_OrderOperator();
                        so2.OperatorName = "会员：" + Request.Cookies["login"].Value.Replace("UserId=", "");
                        so2.OperatorCount = "买家支付成功";
                        so2.OperatorTime = System.DateTime.Now;
                        so2.OrderId = model.FormId;
                        SSF_OrderOperatorManager.AddSSF_OrderOperator(so2);
                        if (ShortInterFace.getTrueFalse(5))
                        {
                            if (ShortInterFace.getTelphoneNaN(Request.Cookies["Login"].Values[0].ToString()) != "")
                            {
                                List<string> content = new List<string>();
                                content.Add(SSF_ShortMessageManager.GetOnlySSF_ShortMessages("" + 5));
                                content.Add(model.FormId);
                                content.Add(model.Price.ToString());
                                string str = ShortInterFace.getSend(ShortInterFace.PValueList(ShortInterFace.getContentValue(content, 5), Request.Cookies["Login"].Values[0].ToString()));
                                SSF_ShortMessageThink sst = new SSF_ShortMessageThink();
                                sst.SetState = ShortInterFace.stateValue(str);
                                sst.MemberUid = Request.Cookies["Login"].Values[0].ToString();
                                sst.ShortContent = ShortInterFace.contentIm;
                                sst.StarTime = DateTime.Now;
                                SSF_ShortMessageThinkManager.AddSSF_ShortMessageThink(sst);
                            }
                        }
                    }
                    // YHType collects discount flags as a comma list: 1 for a promotion amount in
                    // dazhe and 2 for a coupon amount in youhuiquan, so both give "1,2" when
                    // YHType starts empty.
                    if (dazhe.Value != "")
                    {
                        if (order.YHType != "")
                        {
                            order.YHType += ",1";
                        }
                        else
                        {
                            order.YHType = "1";
                        }
                        order.YHMoney = Convert.ToDecimal(dazhe.Value);//打折
                    }
                    if (youhuiquan.Value != "")
                    {
                        if (order.YHType != "")
                        {
                            order.YHType += ",2";
                        }
                        else
                        {
                            order.YHType = "2";
                        }
                        order.JMoney = Convert.ToDecimal(youhuiquan.Value);//优惠券
                    }
                    SSF_OrderFormManager.ModifySSF_OrderForm(order);
                    if (order != null)
                    {
                        // When the buyer was referred, the referrer gets a commission of Price ×
                        // TiCheng / 100, stored with IsOrder 0; for example, 300 with TiCheng 5
                        // gives 15.
                        SSF_Popularize slt = SSF_PopularizeManager.GetPopularizeListByRecommended(UserId);
                        SSF_SetPopularize sst = SSF_SetPopularizeManager.GetSSF_SetPopularizeById(1);
                        if (slt.Id != 0)
                        {
                            SSF_TCPopularize stt = new SSF_TCPopularize();
                            stt.Recommend = slt.Recommend;
                            stt.Recommended = slt.Recommended;
                            stt.OrderFrom = order.FormId;
                            stt.TcPrice = order.Price * sst.TiCheng / 100;
                            stt.BuyDate = System.DateTime.Now;
                            stt.IsOrder = 0;
                            SSF_TCPopularizeManager.AddSSF_TCPopularize(stt);
                        }
                        // Sends the order mail to the address stored on the order when it is
                        // non-empty.
                        if (order.Email != "")
                        {
                            SendOrderEmail(UserId, order.Email, order.FormId);
                        }
                            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('email');</script>", false);

                        // Each cart row is moved to the order with State 1 and the order's FormId,
                        // which removes it from GetShopCart's query. For single-product non-gift
                        // rows, a matching group-member record at the product's MainPrice with
                        // IsOrder 0 is switched to ordered.
                        for (int i = 0; i < listShop2cart.Count; i++)
                        {
                            listShop2cart[i].State = 1;
                            listShop2cart[i].OderFormId = order.FormId;
                            SSF_ShopCartManager.ModifySSF_ShopCart(listShop2cart[i]);
                            if (listShop2cart[i].IsGift != 1)
                            {
                                string[] pids = listShop2cart[i].ProNumber.Split(",".ToCharArray());
                                if (pids.Length < 2)
                                {
                                    if (SSF_GroupMemberManager.GetSSF_GroupMemberByUserIdProId(UserId, SSF_ProductManager.GetSSF_ProductByNumber(listShop2cart[i].ProNumber).Id.ToString(), SSF_ProductManager.GetSSF_ProductByNumber(listShop2cart[i].ProNumber).MainPrice, 0).Count > 0)
                                    {
                                        SSF_GroupMember sgm = SSF_GroupMemberManager.GetSSF_GroupMemberByUserIdProId(UserId, SSF_ProductManager.GetSSF_ProductByNumber(listShop2cart[i].ProNumber).Id.ToString(), SSF_ProductManager.GetSSF_ProductByNumber(listShop2cart[i].ProNumber).MainPrice, 0)[0];
                                        sgm.IsOrder = 1;
                                        SSF_GroupMemberManager.ModifySSF_GroupMember(sgm);
                                    }
                                }
                            }
                        }
                        // Non-prepaid orders get their unpaid payment row here; prepaid orders
                        // already got a paid row above.
                        if (prepaid != 1)
                        {
                            AddPayOnline(order.FormId, order.UserId, order.Price, order.PayType);
                        }
                        SSF_BuyRecordManager.AddBuyRecordByFormId(order.FormId);
                        string UserId2 = GetUser();
                        // A non-reusable coupon recorded in hidlist is removed from the buyer's
                        // coupon holdings; the coupon account in Account is then marked as used if
                        // it is still unused.
                        if (hidlist.Value != "")
                        {
                            SSF_CouponList scc = SSF_CouponListManager.GetSSF_CouponListById(Convert.ToInt32(hidlist.Value));
                            SSF_MemberChange s = SSF_MemberChangeManager.GetSSF_MemberChangeByUserIdCoupon(UserId2, scc.Id);
                            if (s != null && s.Id != 0)
                            {
                                SSF_MemberChangeManager.DeleteSSF_MemberChange(s);
                            }
                        }
                        if (Account != "")
                        {
                            SSF_CouponList clModel = SSF_CouponListManager.GetSSF_CouponListByByAccount(Account);
                            if (clModel != null && clModel.IsUse == 0)
                            {
                                clModel.IsUse = 1;
                                SSF_CouponListManager.ModifySSF_CouponList(clModel);
                            }
                        }
                        // Response.Redirect ends the request here; Crrcy stays empty unless pay
                        // type 8 was chosen.
                        Response.Redirect("OrderOk.aspx?Crrcy=" + Crrcy + "&OrderId=" + model.FormId);
                    }
                    else
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('下单失败，请详细检查您填写的信息！');</script>", false);
                    }
                }
                else
                {
                    // Reached when GetsofAddress cleared its flag; the group-member records
                    // written earlier in this method stay in place.
                    System.Web.UI.ScriptManager.RegisterStartupScript(UpdatePanel2, this.GetType(), "onclick", "<script>alert('您的订单地址电话等没填写完整！不能下订单！');closezhiezhao();</script>", false);
                    return;
                }
            }
            else
            {
                // With no cart rows nothing is written, and only an alert is shown.
                System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('下单失败，您的购物车内没有商品！');</script>", false);
            }
        }




    }
