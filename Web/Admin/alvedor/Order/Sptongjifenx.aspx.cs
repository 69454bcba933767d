#pragma warning disable 1591

/// <summary>
/// Admin_alvedor_Order_Sptongjifenx class.
/// </summary>
public class Admin_alvedor_Order_Sptongjifenx : global::System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    /// Head1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    /// <summary>
    /// HidPSPC control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField HidPSPC;
    
    /// <summary>
    /// hidOtherContrl control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    
    /// <summary>
    /// HiddenField1 control.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
    
    /// <summary>
    /// form1 control.
    /// </summary>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Profile property.
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance property.
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return ((global::System.Web.HttpApplication)(this.Context.ApplicationInstance));
        }
    }
    
    /// <summary>
    /// Page_Load method.
    /// </summary>
    protected void Page_Load(object sender, global::System.EventArgs e) {
        // All of the following runs only on the first GET, never on postbacks.
        if (!this.Page.IsPostBack) {
            // A request with no referring page is sent back to the start page, and nothing else
            // runs for it.
            if (Request.UrlReferrer == null) {
                Response.Redirect("../default.aspx");
                return;
            }
            // Without a pageIndex parameter, the page only registers the client resize script and
            // stops before any statistics are computed.
            if (Request["pageIndex"] == null) {
                // The admin message is fetched only while the hidden field is empty. Once it holds
                // "p", the script receives an empty message.
                string message = hidOtherContrl.Value == "" ? global::DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("销售统计分析") : "";
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + message + "','Sptongjifenx');</script>");
                hidOtherContrl.Value = "p";
                return;
            }
            GetOrderPrices();
        }
    }
    
    /// <summary>
    /// GetOrderPrices method.
    /// </summary>
    public static string GetOrderPrices() {
        // When there is no revenue total, the result is "0" rather than "0.00". Otherwise it has
        // two decimals, e.g. 1234.5 gives "1234.50".
        if (global::DALTELIX.BLL.SSF_OrderFormManager.GetAllPrices() != null) {
            return global::System.Convert.ToDecimal(global::DALTELIX.BLL.SSF_OrderFormManager.GetAllPrices()).ToString("0.00");
        }
        return "0";
    }
    
    /// <summary>
    /// GetAllMem method.
    /// </summary>
    public static int GetAllMem() {
        // This count is taken from the full member list, not from GetMemberCount.
        return global::DALTELIX.BLL.SSF_MemberManager.GetAllSSF_Members().Count;
    }
    
    /// <summary>
    /// GetAllCount method.
    /// </summary>
    public static int GetAllCount() {
        return global::DALTELIX.BLL.SSF_ProductManager.GetAllCount();
    }
    
    /// <summary>
    /// GetOrderCount method.
    /// </summary>
    public static int GetOrderCount() {
        return global::DALTELIX.BLL.SSF_OrderFormManager.GetAllCount();
    }
    
    /// <summary>
    /// GetMemberCount method.
    /// </summary>
    public static int GetMemberCount() {
        return global::DALTELIX.BLL.SSF_MemberManager.GetMemberCount();
    }
    
    /// <summary>
    /// GetAllUe method.
    /// </summary>
    public static string GetAllUe(decimal num, int count) {
        // A zero count returns "0.00" instead of throwing DivideByZeroException on the decimal
        // division. Example: 250 and 4 give "62.50".
        if (count != 0) {
            return (num / count).ToString("0.00");
        }
        return "0.00";
    }
    
    /// <summary>
    /// GetAllDuS method.
    /// </summary>
    public static string GetAllDuS(decimal num, int count) {
        // The quotient is shown as a percentage, so 3 and 4 give "75.00%". A zero count gives
        // "0.00%".
        if (count != 0) {
            return (num * 100 / count).ToString("0.00") + "%";
        }
        return "0.00%";
    }
    
    /// <summary>
    /// GetMem method.
    /// </summary>
    public static string GetMem(decimal num, int count) {
        if (count != 0) {
            return (num / count).ToString("0.00");
        }
        return "0.00";
    }
    
    /// <summary>
    /// GetAMen method.
    /// </summary>
    public static string GetAMen(decimal num, int count) {
        if (count != 0) {
            return (num * 100 / count).ToString("0.00") + "%";
        }
        return "0.00%";
    }
    
    /// <summary>
    /// GavMe method.
    /// </summary>
    public static string GavMe(decimal num, int count) {
        if (count != 0) {
            return (num / count).ToString("0.00");
        }
        return "0.00";
    }
}
