/*
 * Serves the admin order list: it shows orders a page at a time, filtered by the search boxes or
 * by status buttons, and lets the admin move one order through payment, shipping, completion,
 * return and refund states, cancel it, soft-delete checked orders, or export the filtered set.
 * Listing paths pass the same nineteen filter arguments to both GetOrderList, which binds
 * rptOrderList, and getFooter, which rebuilds the pager controls. Binding rptOrderList raises
 * ItemCreated and ItemDataBound for each order row. Those handlers fill and wire a nested
 * per-order repeater whose commands reach rptshoplist_ItemCommand and then UpdateOrder. Paging and
 * search handlers read the filter back from the search controls, while a first GET that carries
 * pageIndex and pageCondition restores it from a comma-separated string.
 */
using System.Web.Profile;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Inherits OrderPublic, which supplies the OdListOurput method that btnTbEl_Click calls;
/// IRequiresSessionState marks the page as needing read/write session state.
/// </summary>
public class Admin_alvedor_Order_OrderList : DALTELIX.PageClass.OrderPublic, System.Web.SessionState.IRequiresSessionState {
    /// <summary>
    /// Bound only for the length of btnTbEl_Click and emptied again there, so on a normal render it
    /// shows no rows.
    /// </summary>
    protected Repeater rptOutOrder;
    /// <summary>
    /// Receives the search filter from ibtSearch_Click in the same comma layout that Page_Load
    /// splits out of pageCondition.
    /// </summary>
    protected HiddenField HidPSPC;
    /// <summary>
    /// While this is empty, the first-load script asks the BLL for the admin message; Page_Load
    /// sets it to "p" afterwards.
    /// </summary>
    protected HiddenField hidOtherContrl;
    protected TextBox SearchOrderId;
    protected TextBox SearchUserId;
    protected TextBox SearchTimeP;
    protected TextBox SearchTimeN;
    protected DropDownList OrderPay;
    protected DropDownList OrderPost;
    protected TextBox SearchName;
    protected TextBox SearchPhone;
    protected TextBox SearchAddress;
    protected Button ibtSearch;
    protected Button btnAll;
    protected Button btnWaitPay;
    protected Button btnWaitSend;
    protected Button btnAlreadySend;
    protected Button btnSeccess;
    protected Button btnGiveBack;
    protected Button btnCancel;
    protected Button btnTbEl;
    protected LinkButton DCA;
    protected LinkButton DCF;
    protected LinkButton DCN;
    protected LinkButton lbDel;
    protected Repeater rptOrderList;
    protected Label lblallcount;
    protected Label lblp;
    protected Label lblpc;
    protected LinkButton hlfir;
    protected LinkButton hlp;
    protected LinkButton hln;
    protected LinkButton hlla;
    protected DropDownList ddlp;
    protected HtmlForm form1;
    /// <summary>
    /// Typed view of Context.Profile; the cast fails at runtime if the configured profile is not a
    /// DefaultProfile.
    /// </summary>
    protected new DefaultProfile Profile {
        get {
            return ((DefaultProfile)(this.Context.Profile));
        }
    }
    
    protected new System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }
    
    /// <summary>
    /// Work happens only on the initial GET; on postbacks this method does nothing, and
    /// rptOrderList keeps its rows from view state until an event handler rebinds it.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        if ((this.IsPostBack == false)) {
            // A request with no Referer header, such as a typed-in URL, is sent back to the admin
            // default page before anything is bound.
            if ((this.Request.UrlReferrer == null)) {
                this.Response.Redirect("../default.aspx");
                return;
            }
            // Without pageIndex, no list is bound on the server; the page only emits a script that
            // calls isMoreCondition and reSizeThisDiv in the browser.
            if ((this.Request["pageIndex"] == null)) {
                // Stays empty unless State or type is present, so that isMoreCondition is left out
                // of the script.
                string v_str_Cons = "";
                if (((this.Request.QueryString["State"] != null) 
                            && ((this.Request.QueryString["State"].ToString() != "") 
                            && (this.Request.QueryString["type"] == null)))) {
                    // Fifteen leading commas, then "0,0,0,", so with State=3 the string is
                    // ",,,,,,,,,,,,,,,0,0,0,3," and State is field index 18. A non-numeric State
                    // makes Convert.ToInt32 throw a FormatException.
                    v_str_Cons = ((",,,,,,,,,,,,,,,0,0,0," + System.Convert.ToInt32(this.Request.QueryString["State"].ToString())) + ",");
                }
                // Case where only type is given: type becomes field index 15 and indexes 16–18 are
                // "0".
                if (((this.Request.QueryString["State"] == null) 
                            && ((this.Request.QueryString["type"] != null) 
                            && (this.Request.QueryString["type"].ToString() != "")))) {
                    v_str_Cons = ((",,,,,,,,,,,,,,," + (System.Convert.ToInt32(this.Request.QueryString["type"].ToString()) + ",0,0,0,")));
                }
                // With both present, this branch replaces whichever string the first two built.
                // For example, type=2 and State=5 give ",,,,,,,,,,,,,,,2,0,0,5,", with type at
                // index 15 and State at index 18.
                if (((this.Request.QueryString["State"] != null) 
                            && ((this.Request.QueryString["State"].ToString() != "") 
                            && ((this.Request.QueryString["type"] != null) 
                            && (this.Request.QueryString["type"].ToString() != ""))))) {
                    v_str_Cons = (",,,,,,,,,,,,,,," + (System.Convert.ToInt32(this.Request.QueryString["type"].ToString()) + (",0,0," + (System.Convert.ToInt32(this.Request.QueryString["State"].ToString()) + ","))));
                }
                // The admin message is fetched only while hidOtherContrl is empty. Otherwise an
                // empty first argument is passed to reSizeThisDiv, and 'OrderList' is always the
                // second argument.
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", (((("<script type=text/javascript >" 
                                + ((v_str_Cons != "") 
                                    ? ("isMoreCondition(\'" + (v_str_Cons + "\');")) 
                                    : "")) 
                                + ("reSizeThisDiv(\'" 
                                + ((this.hidOtherContrl.Value == "") 
                                    ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("订单管理") 
                                    : "")))) 
                                + "\',\'OrderList');</script>"));
                // Set after the script is built, so this request still receives the message.
                this.hidOtherContrl.Value = "p";
                return;
            }
            // Binds the pay and post dropdowns before the SelectedValue assignments below, so the
            // restored values can match bound items.
            this.GetMessage();
            // Convert.ToInt32 throws a FormatException for a non-numeric pageIndex. The value must
            // lie between 1 and the page count for getFooter's ddlp.SelectedValue assignment.
            int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
            string[] v_array_Coditions;
            if ((this.Request["pageCondition"] != null 
                        && (this.Request["pageCondition"] != ""))) {
                // After URL-decoding, the split is positional: index 0 is a label and is skipped,
                // indexes 1–14 are strings, and 15–18 are parsed as ints. At least 19 fields are
                // needed, and any comma inside a field moves every later field by one.
                v_array_Coditions = this.Server.UrlDecode(this.Request["pageCondition"].ToString()).ToString().Split(',');
                this.getFooter(v_int_currentpage, v_array_Coditions[1], v_array_Coditions[2], v_array_Coditions[3], v_array_Coditions[4], v_array_Coditions[5], v_array_Coditions[6], v_array_Coditions[7], v_array_Coditions[8], v_array_Coditions[9], v_array_Coditions[10], v_array_Coditions[11], v_array_Coditions[12], v_array_Coditions[13], v_array_Coditions[14], System.Convert.ToInt32(v_array_Coditions[15]), System.Convert.ToInt32(v_array_Coditions[16]), System.Convert.ToInt32(v_array_Coditions[17]), System.Convert.ToInt32(v_array_Coditions[18]));
                this.GetOrderList(v_int_currentpage, v_array_Coditions[1], v_array_Coditions[2], v_array_Coditions[3], v_array_Coditions[4], v_array_Coditions[5], v_array_Coditions[6], v_array_Coditions[7], v_array_Coditions[8], v_array_Coditions[9], v_array_Coditions[10], v_array_Coditions[11], v_array_Coditions[12], v_array_Coditions[13], v_array_Coditions[14], System.Convert.ToInt32(v_array_Coditions[15]), System.Convert.ToInt32(v_array_Coditions[16]), System.Convert.ToInt32(v_array_Coditions[17]), System.Convert.ToInt32(v_array_Coditions[18]));
                // Writes the restored filter back into the search controls, because the paging
                // handlers rebuild their filter from these controls and not from the query string.
                this.SearchOrderId.Text = v_array_Coditions[2];
                this.SearchUserId.Text = v_array_Coditions[1];
                this.SearchTimeP.Text = v_array_Coditions[3];
                this.SearchTimeN.Text = v_array_Coditions[4];
                // Setting SelectedValue to a value with no matching item throws, so indexes 9 and
                // 10 must be one of the bound Ids or the placeholder "0".
                this.OrderPost.SelectedValue = v_array_Coditions[10];
                this.OrderPay.SelectedValue = v_array_Coditions[9];
                this.SearchName.Text = v_array_Coditions[11];
                this.SearchPhone.Text = v_array_Coditions[12];
                this.SearchAddress.Text = v_array_Coditions[13];
                return;
            }
            // pageIndex without pageCondition: only the state query value is used, and it is
            // passed as the type argument. ASP.NET query-string keys ignore case, so this matches
            // "State" too.
            int v_int_type = 0;
            if ((this.Request.QueryString["state"] != null)) {
                v_int_type = System.Convert.ToInt32(this.Request.QueryString["state"]);
            }
            this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", v_int_type, 0, 0, 0);
            this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", v_int_type, 0, 0, 0);
        }
    }
    
    /// <summary>
    /// Rebinds both filter dropdowns from the BLL lists, with the Id as each item's value.
    /// </summary>
    protected void GetMessage() {
        this.OrderPay.DataSource = DALTELIX.BLL.SSF_PayTypeManager.GetAllSSF_PayTypes();
        this.OrderPay.DataTextField = "PayTypeName";
        this.OrderPay.DataValueField = "Id";
        this.OrderPay.DataBind();
        // The inserted placeholder has value "0", so "0" is the pay-type and post-type filter
        // whenever nothing is chosen.
        this.OrderPay.Items.Insert(0, new System.Web.UI.WebControls.ListItem("请选择支付方式", "0"));
        this.OrderPost.DataSource = DALTELIX.BLL.SSF_PostTypeManager.GetAllSSF_PostTypes();
        this.OrderPost.DataTextField = "TypeName";
        this.OrderPost.DataValueField = "Id";
        this.OrderPost.DataBind();
        this.OrderPost.Items.Insert(0, new System.Web.UI.WebControls.ListItem("请选择配送方式", "0"));
    }
    
    /// <summary>
    /// Passes all nineteen filter arguments to the BLL unchanged; DataBind then raises
    /// rptOrderList_ItemCreated and rptOrderList_ItemDataBound for each row.
    /// </summary>
    protected void GetOrderList(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk, int proGroupBuySecKillState) {
        this.rptOrderList.DataSource = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormListByCondition(currentpage, userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip, type, paytypename, junk, proGroupBuySecKillState);
        this.rptOrderList.DataBind();
    }
    
    /// <summary>
    /// Rebuilds the pager for the given page and filter: the page count, the total order count, the
    /// ddlp page list, and which first/prev/next/last buttons are enabled.
    /// </summary>
    public void getFooter(int page, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk, int proGroupBuySecKillState) {
        // The page count and the total row count come from two separate BLL calls with the same
        // filter; only the count call takes the page number.
        int v_int_SumCount = DALTELIX.BLL.SSF_OrderFormManager.GetOrderPageCount(page, userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip, type, paytypename, junk, proGroupBuySecKillState);
        this.lblallcount.Text = DALTELIX.BLL.SSF_OrderFormManager.GetOrderAllCount(userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip, type, paytypename, junk, proGroupBuySecKillState).ToString();
        // A zero page count is raised to 1 so that ddlp has at least the item "1" and "1 of 1" is
        // shown for an empty result.
        if ((v_int_SumCount == 0)) {
            v_int_SumCount = 1;
        }
        this.lblp.Text = page.ToString();
        this.lblpc.Text = v_int_SumCount.ToString();
        // Refills ddlp with "1".."N". For example, a count of 3 gives items "1","2","3", and page
        // must be one of them or the SelectedValue assignment throws.
        this.ddlp.Items.Clear();
        int v_int_i;
        for (v_int_i = 0; (v_int_i < v_int_SumCount); v_int_i = (v_int_i + 1)) {
            this.ddlp.Items.Add(System.Convert.ToString((v_int_i + 1)));
        }
        this.ddlp.SelectedValue = page.ToString();
        // On the last page, next and last are disabled; with one page and page 1, all four pager
        // buttons end up disabled.
        if ((v_int_SumCount == page)) {
            this.hln.Enabled = false;
            this.hlla.Enabled = false;
        }
        else {
            this.hln.Enabled = true;
            this.hlla.Enabled = true;
        }
        // Returns early because on page 1 first and prev stay disabled and there is nothing left
        // to enable.
        if ((page == 1)) {
            this.hlfir.Enabled = false;
            this.hlp.Enabled = false;
            return;
        }
        this.hlfir.Enabled = true;
        this.hlp.Enabled = true;
    }
    
    /// <summary>
    /// Jumps to page 1 using the filter currently in the search controls. The type, paytypename,
    /// junk and proGroupBuySecKillState arguments are reset to 0, so a status-button filter is not
    /// kept.
    /// </summary>
    protected void hlfir_Click(object sender, System.EventArgs e) {
        if ((this.lblp.Text.Equals("1") == false)) {
            string v_str_OrderId = this.SearchOrderId.Text.Trim();
            string v_str_UserId = this.SearchUserId.Text;
            string v_str_TimeP = this.SearchTimeP.Text;
            string v_str_TimeN = this.SearchTimeN.Text;
            string v_str_PostType = this.OrderPost.SelectedValue;
            string v_str_PayType = this.OrderPay.SelectedValue;
            string v_str_Name = this.SearchName.Text;
            string v_str_Phone = this.SearchPhone.Text;
            string v_str_Address = this.SearchAddress.Text;
            this.GetOrderList(1, v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
            this.getFooter(1, v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
        }
    }
    
    protected void hlla_Click(object sender, System.EventArgs e) {
        // Goes on only when ddlp's selected page is below its item count, that is, not already
        // last; an empty selection maps to 9999999 and fails the test. The target is the last
        // page, Items.Count.
        if (((((this.ddlp.SelectedValue == "") 
                        ? 9999999 
                        : System.Convert.ToInt32(this.ddlp.SelectedValue)) 
                    < this.ddlp.Items.Count) 
                    && (this.lblpc.Text.Equals("0") == false))) {
            string v_str_OrderId = this.SearchOrderId.Text.Trim();
            string v_str_UserId = this.SearchUserId.Text;
            string v_str_TimeP = this.SearchTimeP.Text;
            string v_str_TimeN = this.SearchTimeN.Text;
            string v_str_PostType = this.OrderPost.SelectedValue;
            string v_str_PayType = this.OrderPay.SelectedValue;
            string v_str_Name = this.SearchName.Text;
            string v_str_Phone = this.SearchPhone.Text;
            string v_str_Address = this.SearchAddress.Text;
            this.GetOrderList(this.ddlp.Items.Count, v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
            this.getFooter(this.ddlp.Items.Count, v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
        }
    }
    
    /// <summary>
    /// Same filter rebuild as hlfir_Click, but steps back one page from the number shown in lblp;
    /// nothing happens when lblp reads "1".
    /// </summary>
    protected void hlp_Click(object sender, System.EventArgs e) {
        if ((this.lblp.Text.Equals("1") == false)) {
            string v_str_OrderId = this.SearchOrderId.Text.Trim();
            string v_str_UserId = this.SearchUserId.Text;
            string v_str_TimeP = this.SearchTimeP.Text;
            string v_str_TimeN = this.SearchTimeN.Text;
            string v_str_PostType = this.OrderPost.SelectedValue;
            string v_str_PayType = this.OrderPay.SelectedValue;
            string v_str_Name = this.SearchName.Text;
            string v_str_Phone = this.SearchPhone.Text;
            string v_str_Address = this.SearchAddress.Text;
            // lblp holds the page getFooter last wrote, so with lblp "4" this loads page 3; lblp
            // must be numeric or Convert.ToInt32 throws.
            this.GetOrderList((System.Convert.ToInt32(this.lblp.Text) - 1), v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
            this.getFooter((System.Convert.ToInt32(this.lblp.Text) - 1), v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
        }
    }
    
    /// <summary>
    /// Uses the same last-page guard as hlla_Click, then advances one page from lblp. For example,
    /// with lblp "2" and three ddlp items, page 3 is loaded.
    /// </summary>
    protected void hln_Click(object sender, System.EventArgs e) {
        if (((((this.ddlp.SelectedValue == "") 
                        ? 9999999 
                        : System.Convert.ToInt32(this.ddlp.SelectedValue)) 
                    < this.ddlp.Items.Count) 
                    && (this.lblpc.Text.Equals("0") == false))) {
            string v_str_OrderId = this.SearchOrderId.Text.Trim();
            string v_str_UserId = this.SearchUserId.Text;
            string v_str_TimeP = this.SearchTimeP.Text;
            string v_str_TimeN = this.SearchTimeN.Text;
            string v_str_PostType = this.OrderPost.SelectedValue;
            string v_str_PayType = this.OrderPay.SelectedValue;
            string v_str_Name = this.SearchName.Text;
            string v_str_Phone = this.SearchPhone.Text;
            string v_str_Address = this.SearchAddress.Text;
            this.GetOrderList((System.Convert.ToInt32(this.lblp.Text) + 1), v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
            this.getFooter((System.Convert.ToInt32(this.lblp.Text) + 1), v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
        }
    }
    
    /// <summary>
    /// Loads whichever page number the admin picks in ddlp, with the filter read from the search
    /// controls.
    /// </summary>
    protected void ddlp_SelectedIndexChanged(object sender, System.EventArgs e) {
        string v_str_OrderId = this.SearchOrderId.Text.Trim();
        string v_str_UserId = this.SearchUserId.Text;
        string v_str_TimeP = this.SearchTimeP.Text;
        string v_str_TimeN = this.SearchTimeN.Text;
        string v_str_PostType = this.OrderPost.SelectedValue;
        string v_str_PayType = this.OrderPay.SelectedValue;
        string v_str_Name = this.SearchName.Text;
        string v_str_Phone = this.SearchPhone.Text;
        string v_str_Address = this.SearchAddress.Text;
        this.GetOrderList(System.Convert.ToInt32(this.ddlp.SelectedValue), v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
        this.getFooter(System.Convert.ToInt32(this.ddlp.SelectedValue), v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
    }
    
    /// <summary>
    /// Starts a new search at page 1 from the current control values. The order id is trimmed; the
    /// other text fields are passed as typed.
    /// </summary>
    protected void ibtSearch_Click(object sender, System.EventArgs e) {
        string v_str_OrderId = this.SearchOrderId.Text.Trim();
        string v_str_UserId = this.SearchUserId.Text;
        string v_str_TimeP = this.SearchTimeP.Text;
        string v_str_TimeN = this.SearchTimeN.Text;
        string v_str_PostType = this.OrderPost.SelectedValue;
        string v_str_PayType = this.OrderPay.SelectedValue;
        string v_str_Name = this.SearchName.Text;
        string v_str_Phone = this.SearchPhone.Text;
        string v_str_Address = this.SearchAddress.Text;
        // Field layout: 0 "pageIndex", 1 user, 2 order id, 3 and 4 times, 5–8 empty, 9 pay type,
        // 10 post type, 11 name, 12 phone, 13 address, 14 empty, 15–18 "0". That makes nineteen
        // fields, matching the indexes Page_Load reads.
        this.HidPSPC.Value = ("pageIndex," 
                    + v_str_UserId 
                    + "," 
                    + v_str_OrderId 
                    + "," 
                    + v_str_TimeP 
                    + "," 
                    + v_str_TimeN 
                    + ",,,,," 
                    + v_str_PayType 
                    + "," 
                    + v_str_PostType 
                    + "," 
                    + v_str_Name 
                    + "," 
                    + v_str_Phone 
                    + "," 
                    + v_str_Address 
                    + ",,0,0,0,0");
        this.GetOrderList(1, v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
        this.getFooter(1, v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
    }
    
    /// <summary>
    /// Runs for data rows only, skipping header, footer and separator items. It binds the order's
    /// cart lines into the nested repeater and sets which controls are visible for that order.
    /// </summary>
    protected void rptOrderList_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        if (((e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem) 
                    || (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item))) {
            // The template must contain rptShopList and hfOrderId; if either is missing, the "as"
            // cast yields null and the next lines throw.
            Repeater RptList = e.Item.FindControl("rptShopList") as Repeater;
            HiddenField v_str_FormId = e.Item.FindControl("hfOrderId") as HiddenField;
            RptList.DataSource = DALTELIX.BLL.SSF_ShopCartManager.GetAllSSF_ShopCartFormid(v_str_FormId.Value);
            RptList.DataBind();
            // Only the first nested row carries the order-level controls, so orders with no cart
            // lines show none of them.
            if ((RptList.Items.Count > 0)) {
                Panel v_pl_Partner = RptList.Items[0].FindControl("plshow") as Panel;
                v_pl_Partner.Visible = true;
                Panel v_pl_opPartner = RptList.Items[0].FindControl("plopshow") as Panel;
                // The order is loaded again by form id for each row, which adds a BLL call per
                // order listed.
                DALTELIX.Models.SSF_OrderForm v_index_OrdForm = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(v_str_FormId.Value);
                // EndState 1 hides the plopshow panel, which holds the operation controls.
                if ((v_index_OrdForm.EndState == 1)) {
                    v_pl_opPartner.Visible = false;
                }
                LinkButton v_lb_Cancel = RptList.Items[0].FindControl("lbCancel") as LinkButton;
                // The cancel link is shown only when ZFState, FHState and EndState are all 0.
                if (((v_index_OrdForm.ZFState == 0) 
                            && ((v_index_OrdForm.FHState == 0) 
                            && (v_index_OrdForm.EndState == 0)))) {
                    v_lb_Cancel.Visible = true;
                }
            }
        }
    }
    
    /// <summary>
    /// ItemCreated also runs when rows are rebuilt from view state on postback, so the nested
    /// ItemCommand handler is attached in time for a clicked command to be raised.
    /// </summary>
    protected void rptOrderList_ItemCreated(object sender, RepeaterItemEventArgs e) {
        if (((e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem) 
                    || (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item))) {
            Repeater RptList = e.Item.FindControl("rptShopList") as Repeater;
            RptList.ItemCommand += new System.Web.UI.WebControls.RepeaterCommandEventHandler(this.rptshoplist_ItemCommand);
        }
    }
    
    /// <summary>
    /// Handles the nested repeater's commands: "cancel" closes an order directly, and "op" advances
    /// it one step through UpdateOrder.
    /// </summary>
    private void rptshoplist_ItemCommand(object source, RepeaterCommandEventArgs e) {
        // The cancel command sets EndState to 2 whatever the current state, saves, and logs the
        // change.
        if ((e.CommandName == "cancel")) {
            string v_str_Id = e.CommandArgument.ToString();
            DALTELIX.Models.SSF_OrderForm v_index_ordform = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(v_str_Id);
            v_index_ordform.EndState = 2;
            DALTELIX.BLL.SSF_OrderFormManager.ModifySSF_OrderForm(v_index_ordform);
            // Convert.ToInt32 returns 0 when pageIndex is absent, which is the usual case on a
            // postback without it in the URL.
            int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
            DALTELIX.Models.SSF_OrderOperator v_sod_OrderOp = new DALTELIX.Models.SSF_OrderOperator();
            // The operator name is built from the AdminId value of the "Admin" cookie; if that
            // cookie is absent, the indexer returns null and this line throws.
            v_sod_OrderOp.OperatorName = ("管理员：" + this.Request.Cookies["Admin"]["AdminId"].ToString());
            v_sod_OrderOp.OperatorCount = "卖家关闭订单";
            v_sod_OrderOp.OperatorTime = System.DateTime.Now;
            v_sod_OrderOp.OrderId = v_index_ordform.FormId;
            DALTELIX.BLL.SSF_OrderOperatorManager.AddSSF_OrderOperator(v_sod_OrderOp);
            // Rebinds with an empty filter, so any search or status filter in effect is dropped
            // after the cancel.
            this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 0, 0, 0, 0);
            this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 0, 0, 0, 0);
        }
        // The command argument is the order's form id, which UpdateOrder uses to look the order
        // up.
        if ((e.CommandName == "op")) {
            string v_str_OrderId = e.CommandArgument.ToString();
            this.UpdateOrder(v_str_OrderId);
        }
    }
    
    /// <summary>
    /// Applies one state transition chosen from the order's current ZFState, FHState and EndState,
    /// saves it, writes an operator log record with the step's text, and rebinds the list with an
    /// empty filter.
    /// </summary>
    protected void UpdateOrder(string orderid) {
        string v_str_type = "";
        DALTELIX.Models.SSF_OrderForm v_index_ordform = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
        // The values are captured before any change, so each branch tests the original state and
        // at most one transition runs per call.
        int v_int_ZFState = v_index_ordform.ZFState;
        int v_int_FHState = v_index_ordform.FHState;
        int v_int_EndState = v_index_ordform.EndState;
        // PayType 4 has no collect-payment step: from FHState 0 the order ships straight away. The
        // other pay types must first move ZFState from 0 to 1.
        if ((v_index_ordform.PayType == 4)) {
            if ((v_int_EndState == 0)) {
                // Shipping sets FHState 1 and calls SetProCount for this order.
                if ((v_int_FHState == 0)) {
                    v_index_ordform.FHState = 1;
                    v_str_type = "卖家发货";
                    DALTELIX.BLL.SSF_OrderFormManager.SetProCount(orderid);
                }
                else {
                    // FHState 1 completes the order with EndState 1. UpdateInt runs before the
                    // save at the end, while EndState has been changed only on the in-memory
                    // object.
                    if ((v_int_FHState == 1)) {
                        v_index_ordform.EndState = 1;
                        v_str_type = "卖家订单完成";
                        this.UpdateInt(v_index_ordform);
                    }
                    else {
                        // FHState 4 becomes FHState 2 with ZFState 3, and SetProductCount is
                        // called for the order.
                        if ((v_int_FHState == 4)) {
                            v_index_ordform.FHState = 2;
                            v_str_type = "卖家确认退货";
                            v_index_ordform.ZFState = 3;
                            DALTELIX.BLL.SSF_OrderFormManager.SetProductCount(orderid);
                        }
                        else {
                            // FHState 2 with ZFState 3 gives ZFState 2, FHState 0 and EndState 2.
                            if (((v_int_FHState == 2) 
                                        && (v_int_ZFState == 3))) {
                                v_index_ordform.ZFState = 2;
                                v_index_ordform.FHState = 0;
                                v_index_ordform.EndState = 2;
                                v_str_type = "卖家确认退款";
                            }
                        }
                    }
                }
            }
            else {
                // EndState 2 is set back to 0. EndState 1 matches no branch, so the order is saved
                // unchanged and the log text stays empty.
                if ((v_int_EndState == 2)) {
                    v_index_ordform.EndState = 0;
                    v_str_type = "卖家恢复订单";
                }
            }
        }
        else {
            // Worked path for a PayType other than 4, starting with all states 0: the first op
            // sets ZFState 1, the second sets FHState 1 and calls SetProCount, and the third sets
            // EndState 1 and calls UpdateInt.
            if ((v_int_EndState == 0)) {
                if ((v_int_FHState == 0)) {
                    // ZFState 3 while FHState is 0 is the only refund path before shipping: it
                    // sets ZFState 2 and EndState 2, and FHState stays 0.
                    if ((v_int_ZFState == 0)) {
                        v_index_ordform.ZFState = 1;
                        v_str_type = "卖家收款";
                    }
                    else {
                        if ((v_int_ZFState == 1)) {
                            v_index_ordform.FHState = 1;
                            v_str_type = "卖家发货";
                            DALTELIX.BLL.SSF_OrderFormManager.SetProCount(orderid);
                        }
                        else {
                            if ((v_int_ZFState == 3)) {
                                v_index_ordform.ZFState = 2;
                                v_index_ordform.EndState = 2;
                                v_str_type = "卖家确认退款";
                            }
                        }
                    }
                }
                else {
                    // From here the transitions match the PayType 4 branch.
                    if ((v_int_FHState == 1)) {
                        v_index_ordform.EndState = 1;
                        v_str_type = "卖家订单完成";
                        this.UpdateInt(v_index_ordform);
                    }
                    else {
                        if ((v_int_FHState == 4)) {
                            v_index_ordform.FHState = 2;
                            v_str_type = "卖家确认退货";
                            v_index_ordform.ZFState = 3;
                            DALTELIX.BLL.SSF_OrderFormManager.SetProductCount(orderid);
                        }
                        else {
                            if (((v_int_FHState == 2) 
                                        && (v_int_ZFState == 3))) {
                                v_index_ordform.ZFState = 2;
                                v_index_ordform.FHState = 0;
                                v_index_ordform.EndState = 2;
                                v_str_type = "卖家确认退款";
                            }
                        }
                    }
                }
            }
            else {
                if ((v_int_EndState == 2)) {
                    v_index_ordform.EndState = 0;
                    v_str_type = "卖家恢复订单";
                }
            }
        }
        // Saves even when no transition matched, and a log row is then written with an empty
        // operation text.
        DALTELIX.BLL.SSF_OrderFormManager.ModifySSF_OrderForm(v_index_ordform);
        DALTELIX.Models.SSF_OrderOperator v_sod_OrderOp = new DALTELIX.Models.SSF_OrderOperator();
        v_sod_OrderOp.OperatorName = ("管理员：" + this.Request.Cookies["Admin"]["AdminId"].ToString());
        v_sod_OrderOp.OperatorCount = v_str_type;
        v_sod_OrderOp.OperatorTime = System.DateTime.Now;
        v_sod_OrderOp.OrderId = v_index_ordform.FormId;
        DALTELIX.BLL.SSF_OrderOperatorManager.AddSSF_OrderOperator(v_sod_OrderOp);
        // pageIndex comes from the request, and Convert.ToInt32 gives 0 when it is absent.
        int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
        this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 0, 0, 0, 0);
        this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 0, 0, 0, 0);
    }
    
    /// <summary>
    /// Runs when an order is completed. For a known member it calls SetMemberJF, and when
    /// popularize record 1 has IsJf set, it marks the member's referral record as ordered and adds
    /// that record's TcPrice to the referrer's MyCount.
    /// </summary>
    protected void UpdateInt(DALTELIX.Models.SSF_OrderForm of) {
        DALTELIX.Models.SSF_Member v_MemberModel = DALTELIX.BLL.SSF_MemberManager.GetSSF_MemberByUserId(of.UserId);
        // Nothing happens for a user id that has no member record.
        if ((v_MemberModel != null)) {
            DALTELIX.BLL.SSF_MemberManager.SetMemberJF(of.FormId, of.UserId);
            // The setting is read from the popularize record with Id 1; the result is dereferenced
            // without a null check.
            DALTELIX.Models.SSF_Popularize v_plmodel = DALTELIX.BLL.SSF_PopularizeManager.GetSSF_PopularizeById(1);
            if ((v_plmodel.IsJf != 0)) {
                DALTELIX.Models.SSF_TCPopularize v_pinfomodel = DALTELIX.BLL.SSF_TCPopularizeManager.GetPopularizeListByRecommended(of.UserId);
                // An Id of 0 is treated as no referral record. The lookup result is read without a
                // null check.
                if ((v_pinfomodel.Id != 0)) {
                    v_pinfomodel.IsOrder = 1;
                    v_pinfomodel.BuyDate = System.DateTime.Now;
                    DALTELIX.BLL.SSF_TCPopularizeManager.ModifySSF_TCPopularize(v_pinfomodel);
                    DALTELIX.Models.SSF_Member v_rmmodel = DALTELIX.BLL.SSF_MemberManager.GetSSF_MemberByUserId(v_pinfomodel.Recommend);
                    // MyCount is increased only for an existing referrer with a nonzero Id; each
                    // completion adds TcPrice again, so a second completion of the same order
                    // would add it twice.
                    if (((v_rmmodel != null) 
                                && (v_rmmodel.Id != 0))) {
                        v_rmmodel.MyCount = (v_rmmodel.MyCount + v_pinfomodel.TcPrice);
                        DALTELIX.BLL.SSF_MemberManager.ModifySSF_Member(v_rmmodel);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Clears all filters; the status buttons then set exactly one highlight by giving the clicked
    /// button "order_sel_default" and the rest "order_sel".
    /// </summary>
    protected void btnAll_Click(object sender, System.EventArgs e) {
        int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
        this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 0, 0, 0, 0);
        this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 0, 0, 0, 0);
        this.btnAll.CssClass = "order_sel_default";
        this.btnWaitPay.CssClass = "order_sel";
        this.btnWaitSend.CssClass = "order_sel";
        this.btnAlreadySend.CssClass = "order_sel";
        this.btnSeccess.CssClass = "order_sel";
        this.btnGiveBack.CssClass = "order_sel";
        this.btnCancel.CssClass = "order_sel";
    }
    
    protected void btnWaitPay_Click(object sender, System.EventArgs e) {
        int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
        // Passes 8 as the type argument; each status button differs only in this value, with 11,
        // 3, 4 and 10 used by the next buttons.
        this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 8, 0, 0, 0);
        this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 8, 0, 0, 0);
        this.btnAll.CssClass = "order_sel";
        this.btnWaitPay.CssClass = "order_sel_default";
        this.btnWaitSend.CssClass = "order_sel";
        this.btnAlreadySend.CssClass = "order_sel";
        this.btnSeccess.CssClass = "order_sel";
        this.btnGiveBack.CssClass = "order_sel";
        this.btnCancel.CssClass = "order_sel";
    }
    
    protected void btnWaitSend_Click(object sender, System.EventArgs e) {
        int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
        this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 11, 0, 0, 0);
        this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 11, 0, 0, 0);
        this.btnAll.CssClass = "order_sel";
        this.btnWaitPay.CssClass = "order_sel";
        this.btnWaitSend.CssClass = "order_sel_default";
        this.btnAlreadySend.CssClass = "order_sel";
        this.btnSeccess.CssClass = "order_sel";
        this.btnGiveBack.CssClass = "order_sel";
        this.btnCancel.CssClass = "order_sel";
    }
    
    protected void btnAlreadySend_Click(object sender, System.EventArgs e) {
        int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
        this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 3, 0, 0, 0);
        this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 3, 0, 0, 0);
        this.btnAll.CssClass = "order_sel";
        this.btnWaitPay.CssClass = "order_sel";
        this.btnWaitSend.CssClass = "order_sel";
        this.btnAlreadySend.CssClass = "order_sel_default";
        this.btnSeccess.CssClass = "order_sel";
        this.btnGiveBack.CssClass = "order_sel";
        this.btnCancel.CssClass = "order_sel";
    }
    
    protected void btnSeccess_Click(object sender, System.EventArgs e) {
        int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
        this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 4, 0, 0, 0);
        this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 4, 0, 0, 0);
        this.btnAll.CssClass = "order_sel";
        this.btnWaitPay.CssClass = "order_sel";
        this.btnWaitSend.CssClass = "order_sel";
        this.btnAlreadySend.CssClass = "order_sel";
        this.btnSeccess.CssClass = "order_sel_default";
        this.btnGiveBack.CssClass = "order_sel";
        this.btnCancel.CssClass = "order_sel";
    }
    
    protected void btnGiveBack_Click(object sender, System.EventArgs e) {
        int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
        this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 10, 0, 0, 0);
        this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 10, 0, 0, 0);
        this.btnAll.CssClass = "order_sel";
        this.btnWaitPay.CssClass = "order_sel";
        this.btnWaitSend.CssClass = "order_sel";
        this.btnAlreadySend.CssClass = "order_sel";
        this.btnSeccess.CssClass = "order_sel";
        this.btnGiveBack.CssClass = "order_sel_default";
        this.btnCancel.CssClass = "order_sel";
    }
    
    protected void btnCancel_Click(object sender, System.EventArgs e) {
        int v_int_currentpage = System.Convert.ToInt32(this.Request["pageIndex"]);
        // Unlike the other status buttons, this one leaves type at 0 and passes 1 as the junk
        // argument.
        this.GetOrderList(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 0, 0, 1, 0);
        this.getFooter(v_int_currentpage, "", "", "", "", "", "", "y", "", "", "", "", "", "", "", 0, 0, 1, 0);
        this.btnAll.CssClass = "order_sel";
        this.btnWaitPay.CssClass = "order_sel";
        this.btnWaitSend.CssClass = "order_sel";
        this.btnAlreadySend.CssClass = "order_sel";
        this.btnSeccess.CssClass = "order_sel";
        this.btnGiveBack.CssClass = "order_sel";
        this.btnCancel.CssClass = "order_sel_default";
    }
    
    /// <summary>
    /// Soft-deletes the checked rows by setting State to -1 on each order, looked up by the numeric
    /// id in its CheckId label, and counts how many changed.
    /// </summary>
    protected void lbDel_Click(object sender, System.EventArgs e) {
        int v_int_num = 0;
        try {
            foreach (RepeaterItem eachItem in this.rptOrderList.Items) {
                System.Web.UI.WebControls.CheckBox CheckID = (System.Web.UI.WebControls.CheckBox)(eachItem.FindControl("CheckOne"));
                Label CheckId = ((Label)(eachItem.FindControl("CheckId")));
                if (CheckID.Checked) {
                    // A non-numeric CheckId label throws here and is caught below; orders already
                    // saved earlier in the loop stay changed.
                    int v_int_id = System.Convert.ToInt32(CheckId.Text);
                    DALTELIX.Models.SSF_OrderForm of = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormById(v_int_id);
                    of.State = -1;
                    DALTELIX.BLL.SSF_OrderFormManager.ModifySSF_OrderForm(of);
                    v_int_num++;
                    // Written once for each checked row, so several checked rows produce several
                    // identical alert scripts in the response.
                    this.Response.Write("<script language=javascript>alert(\'订单已放入回收站!\');location=\'OrderList.aspx\'</script>");
                }
            }
            if ((v_int_num == 0)) {
                this.Response.Write("<script language=javascript>alert(\'请选择一项进行删除!\');location=\'OrderList.aspx\'</script>");
            }
        }
        catch {
            // The catch takes any exception from the loop, shows a failure alert and sends the
            // browser back one history step.
            this.Response.Write("<script language=javascript>alert(\'删除失败！\');location=\'javascript:history. go(-1)\'</script>");
        }
    }
    
    /// <summary>
    /// Ticks CheckOne in every row currently in rptOrderList; only the rows on the shown page are
    /// affected.
    /// </summary>
    protected void DownCheckAll(object sender, System.EventArgs e) {
        foreach (RepeaterItem eachItem in this.rptOrderList.Items) {
            System.Web.UI.WebControls.CheckBox CheckID = (System.Web.UI.WebControls.CheckBox)((System.Web.UI.WebControls.CheckBox)(eachItem.FindControl("CheckOne")));
            CheckID.Checked = true;
        }
    }
    
    /// <summary>
    /// Inverts each row's CheckOne on the current page.
    /// </summary>
    protected void DownCheckFan(object sender, System.EventArgs e) {
        foreach (RepeaterItem eachItem in this.rptOrderList.Items) {
            System.Web.UI.WebControls.CheckBox CheckID = (System.Web.UI.WebControls.CheckBox)((System.Web.UI.WebControls.CheckBox)(eachItem.FindControl("CheckOne")));
            if (CheckID.Checked) {
                CheckID.Checked = false;
            }
            else {
                CheckID.Checked = true;
            }
        }
    }
    
    /// <summary>
    /// Clears CheckOne on every row of the current page.
    /// </summary>
    protected void DownCheckNone(object sender, System.EventArgs e) {
        foreach (RepeaterItem eachItem in this.rptOrderList.Items) {
            System.Web.UI.WebControls.CheckBox CheckID = (System.Web.UI.WebControls.CheckBox)(eachItem.FindControl("CheckOne"));
            CheckID.Checked = false;
        }
    }
    
    /// <summary>
    /// Fills rptOutOrder with orders matching the current search controls, with the status
    /// arguments at 0, and hands it to the inherited OdListOurput.
    /// </summary>
    protected void btnTbEl_Click(object sender, System.EventArgs e) {
        string v_str_OrderId = this.SearchOrderId.Text.Trim();
        string v_str_UserId = this.SearchUserId.Text;
        string v_str_TimeP = this.SearchTimeP.Text;
        string v_str_TimeN = this.SearchTimeN.Text;
        string v_str_PostType = this.OrderPost.SelectedValue;
        string v_str_PayType = this.OrderPay.SelectedValue;
        string v_str_Name = this.SearchName.Text;
        string v_str_Phone = this.SearchPhone.Text;
        string v_str_Address = this.SearchAddress.Text;
        // 10000000 is passed in the page-number position of the same BLL query that GetOrderList
        // uses.
        this.rptOutOrder.DataSource = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormListByCondition(10000000, v_str_UserId, v_str_OrderId, v_str_TimeP, v_str_TimeN, "", "", "y", "", v_str_PayType, v_str_PostType, v_str_Name, v_str_Phone, v_str_Address, "", 0, 0, 0, 0);
        this.rptOutOrder.DataBind();
        this.OdListOurput(this.rptOutOrder);
        // Clearing the source and rebinding empties rptOutOrder again after OdListOurput has used
        // it.
        this.rptOutOrder.DataSource = null;
        this.rptOutOrder.DataBind();
    }
}
